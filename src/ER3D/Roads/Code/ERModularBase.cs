using UnityEngine;

namespace EasyRoads3Dv3{
	//the road network's base
	public class ERModularBase : MonoBehaviour {
		public int sLayer;
		public bool hideSurfaces;
		
		//puts a world position on the active terrain
		public void ODOQOQQCCD(ref Vector3 pos){
			Terrain terrain = Terrain.activeTerrain;
			if(terrain == null) return;
			pos.y = terrain.SampleHeight(pos) + terrain.transform.position.y;
		}
	}
}
