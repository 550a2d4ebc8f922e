// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class Object {
		public string name;
		public HideFlags hideFlags;
		//a destroyed GameObject leaves its parent, so Find no longer sees it
		public static void DestroyImmediate(Object obj){
			GameObject gameObject = obj as GameObject;
			if(gameObject != null) gameObject.transform.parent = null;
		}
		/// <summary>
		/// Only null is false here. In Unity a destroyed object is false too.
		/// </summary>
		public static implicit operator bool(Object obj){ return obj != null; }
	}
}
