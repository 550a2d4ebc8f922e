// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class Component : Object {
		public GameObject gameObject{ get; internal set; }
		public Transform transform{ get{ return gameObject.transform; } }
	}
}
