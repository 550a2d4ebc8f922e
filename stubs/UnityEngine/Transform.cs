// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
using System.Collections.Generic;

namespace UnityEngine{
	//the stand-in neither rotates nor scales: a local point is its offset from the world position
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Transform parent{
			get{ return parentTransform; }
			set{
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
			}
		}
		/// <summary>
		/// This matches only an exact direct-child name. Unity also accepts a path such as "a/b".
		/// </summary>
		public Transform Find(string name){
			foreach(Transform child in children){
				if(child.gameObject.name == name) return child;
			}
			return null;
		}
		public Vector3 TransformPoint(Vector3 point){ return point + position; }
		public Vector3 InverseTransformPoint(Vector3 point){ return point - position; }
	}
}
