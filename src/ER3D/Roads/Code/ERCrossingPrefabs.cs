/*
 * A crossing's connections, optional roundabout and base, and the surface object and vertex arrays
 * SurfaceMeshCreator fills for it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3Dv3{
	public class ERCrossingPrefabs : MonoBehaviour {
		public ERModularBase baseScript;
		public ERRoundabout roundaboutScript;
		public List<ERConnectionSibling> crossingElements = new List<ERConnectionSibling>();
		public GameObject surfaceObject;
		public Vector3[] surfaceMeshVecs;
		public Vector3[] tmpSurfaceMeshVecs;
		public List<int> surfaceSurroundingInts = new List<int>();
	}
}
