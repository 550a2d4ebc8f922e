// Plain stand-in for the Unity engine (not here, not rebuilt): only what EasyRoads3D calls.
using System.Collections.Generic;

namespace UnityEngine{
	public class GameObject : Object {
		public readonly Transform transform;
		public int layer;
		public bool activeSelf{ get; private set; }
		List<Component> components = new List<Component>();
		public GameObject(string name){
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component{
			foreach(Component component in components){
				if(component is T) return (T)component;
			}
			return null;
		}
		/// <summary>
		/// Only sets the flag; Unity also makes its children inactive in the hierarchy.
		/// </summary>
		public void SetActive(bool value){ activeSelf = value; }
	}
}
