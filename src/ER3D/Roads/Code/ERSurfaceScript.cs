using UnityEngine;

namespace EasyRoads3Dv3{
	//marks a crossing's surface object
	public class ERSurfaceScript : MonoBehaviour {
	}
}
