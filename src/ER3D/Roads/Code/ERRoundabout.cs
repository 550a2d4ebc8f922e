/*
 * Holds a roundabout's connections; the example shares the crossing's list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3Dv3{
	public class ERRoundabout : MonoBehaviour {
		public List<ERConnectionSibling> connections = new List<ERConnectionSibling>();
	}
}
