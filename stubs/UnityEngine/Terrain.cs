// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	//a flat terrain at its own transform's height; the last one added is the active one
	public class Terrain : Component {
		public static Terrain activeTerrain;
		public Terrain(){ activeTerrain = this; }
		public float SampleHeight(Vector3 worldPosition){ return 0; }
	}
}
