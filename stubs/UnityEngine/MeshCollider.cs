// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class MeshCollider : Component {
		public bool enabled = true;
		public Mesh sharedMesh;
	}
}
