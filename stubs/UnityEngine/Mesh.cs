// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
namespace UnityEngine{
	public class Mesh : Object {
		/// <summary>
		/// A plain array here, whereas Unity's vertices property returns a copy.
		/// </summary>
		public Vector3[] vertices;
		public Vector2[] uv;
		public Vector4[] tangents;
		public int[] triangles;
		public Mesh(){ Clear(); }
		public void Clear(){
			vertices = new Vector3[0];
			uv = new Vector2[0];
			tangents = new Vector4[0];
			triangles = new int[0];
		}
		//normals and bounds are the renderer's work: nothing to do here
		public void RecalculateNormals(){}
		public void RecalculateBounds(){}
	}
}
