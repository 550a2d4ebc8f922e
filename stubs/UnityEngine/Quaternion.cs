// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}
}
