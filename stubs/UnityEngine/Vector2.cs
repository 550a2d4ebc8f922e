// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}
}
