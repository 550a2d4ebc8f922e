// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class Behaviour : Component {
		public bool enabled = true;
	}
}
