using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3Dv3{
	public static class QDOODOQQDQODD {
		/// <summary>
		/// Gives -1 when the sibling is not among crossingElements.
		/// </summary>
		public static int GetConnectionIndex(ERCrossingPrefabs scr, ERConnectionSibling sibling){
			return scr.crossingElements.IndexOf(sibling);
		}
		
		public static void SetLeftInnerIndentPoints(int index, ERCrossingPrefabs scr){
			// Replaces the list rather than filling it in place. The index must be valid in
			// crossingElements.
			scr.crossingElements[index].leftInnerIndentPoints = InnerIndentPoints(scr.crossingElements[index].leftIndentvecs);
		}
		
		public static void SetRightInnerIndentPoints(int index, ERCrossingPrefabs scr){
			scr.crossingElements[index].rightInnerIndentPoints = InnerIndentPoints(scr.crossingElements[index].rightIndentvecs);
		}
		
		//as many points as the curved indent, evenly spaced on the straight line from its first point to its last
		static List<Vector3> InnerIndentPoints(List<Vector3> indentVecs){
			List<Vector3> points = new List<Vector3>();
			for(int i=0; i<indentVecs.Count; i++){
				// For 3 points t runs 0, 0.5, 1. Max(1, …) keeps a single point from dividing by
				// zero and gives back that point. An empty list yields an empty list.
				points.Add(Vector3.Lerp(indentVecs[0], indentVecs[indentVecs.Count-1], i / (float)System.Math.Max(1, indentVecs.Count-1)));
			}
			return points;
		}
	}
}
