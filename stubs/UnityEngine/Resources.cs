// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
using System.IO;

namespace UnityEngine{
	public static class Resources {
		//a Material named after the file when Resources/<path>.mat lies beside the running program
		public static Object Load(string path){
			if(!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".mat"))) return null;
			Material material = new Material();
			material.name = Path.GetFileName(path);
			return material;
		}
	}
}
