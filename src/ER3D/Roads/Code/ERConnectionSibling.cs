/*
 * Data for one road joining a crossing: left and right points of its curved indent and wider
 * surrounding edge, and straight inner points derived from the indents.
 */
using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3Dv3{
	//one connection of a crossing
	[System.Serializable]
	public class ERConnectionSibling {
		public ERRoadType roadType;
		public GameObject leftSidewalkGO;
		public GameObject rightSidewalkGO;
		public List<Vector3> leftIndentvecs = new List<Vector3>();
		public List<Vector3> rightIndentvecs = new List<Vector3>();
		public List<Vector3> leftSurroundingvecs = new List<Vector3>();
		public List<Vector3> rightSurroundingvecs = new List<Vector3>();
		public List<Vector3> leftInnerIndentPoints = new List<Vector3>();
		public List<Vector3> rightInnerIndentPoints = new List<Vector3>();
		/// <summary>
		/// Surface mesh vertex indices; the tests expect the vertex at each to equal the matching
		/// V3 field.
		/// </summary>
		public int leftIndent;
		public int rightIndent;
		public int leftSurrounding;
		public int rightSurrounding;
		public Vector3 leftIndentV3;
		public Vector3 rightIndentV3;
		public Vector3 leftSurroundingV3;
		public Vector3 rightSurroundingV3;
		public bool triangulateLeft = true;
		public bool triangulateRight = true;
	}
}
