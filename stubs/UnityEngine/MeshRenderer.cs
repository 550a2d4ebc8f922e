// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class MeshRenderer : Component {
		public bool enabled = true;
		public Material sharedMaterial;
	}
}
