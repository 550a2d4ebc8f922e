/*
 * Builds the flat "surface" mesh of a crossing prefab. Vertex 0 is a center point, and an inner
 * ring of indent points around it is fanned into triangles. An outer ring of surrounding points is
 * then bridged to the inner ring with quads. The roundabout variant walks
 * roundaboutScript.connections by position, while the Y-crossing variant walks a filtered sibling
 * list and maps each sibling to its crossing element through GetConnectionIndex. Both write
 * per-connection start/end vertex indices and positions back onto those elements or siblings. They
 * store the vertex array and a copy on scr, list the outer-ring indices in surfaceSurroundingInts,
 * and find or create a hidden child "surface" object that holds the mesh.
 */
using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3Dv3{
	/// <summary>
	/// An empty menu path keeps this component out of Unity's Add Component menu.
	/// </summary>
	[AddComponentMenu("")]
	public class SurfaceMeshCreator : MonoBehaviour {
		//CROSSINGS
		
		public static void UpdateRoundaboutSurfaces(ERCrossingPrefabs scr, Vector3[] meshVecs, ref Vector3[] surfaceMeshVecs){
			scr.surfaceSurroundingInts.Clear();
			List<int> surfaceTris = new List<int>();
			List<Vector3> surfaceV3 = new List<Vector3>();
			List<Vector2> surfaceUV = new List<Vector2>();
			List<Vector3> segmentVecs = new List<Vector3>();
			// Vertex 0 is the fan center at the local origin, and every fan triangle uses it.
			// Inner-ring vertices get UV v=1 and outer-ring vertices get v=0.
			surfaceV3.Add(Vector3.zero);
			surfaceUV.Add (new Vector2(0,1));
			// The base script is looked up on the grandparent, or else the great-grandparent.
			// Without a grandparent the method returns before the surface is touched.
			if(scr.baseScript == null){
				if(scr.transform.parent == null) return;
				if(scr.transform.parent.parent == null) return;
				if(scr.transform.parent.parent.gameObject.GetComponent<ERModularBase>()) {
					scr.baseScript = scr.transform.parent.parent.gameObject.GetComponent<ERModularBase>();
				}
				else scr.baseScript = scr.transform.parent.parent.parent.gameObject.GetComponent<ERModularBase>();
			}
			for(int i=0; i<scr.roundaboutScript.connections.Count; i++){
				// For connection i, the left side of the previous connection is appended first
				// (connection 0 wraps to the last one), then the right side of i. This keeps the
				// ring going around the crossing, and leftIndent records where that left run
				// starts in surfaceV3.
				if(i == 0){
					scr.crossingElements[scr.roundaboutScript.connections.Count-1].leftIndent = surfaceV3.Count;
					scr.crossingElements[scr.roundaboutScript.connections.Count-1].leftIndentV3 = scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftIndentvecs[0];
					// Whether the raw left indent vectors or computed inner indent points are used
					// is decided by element i's triangulateRight flag.
					if(scr.crossingElements[i].triangulateRight){
						surfaceV3.AddRange(scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftIndentvecs);
						for(int m=0; m<scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftIndentvecs.Count; m++){
							surfaceUV.Add (new Vector2(0,1));
						}
					}
					else{
						QDOODOQQDQODD.SetLeftInnerIndentPoints(scr.roundaboutScript.connections.Count-1, scr);
						surfaceV3.AddRange(scr.crossingElements[scr.crossingElements.Count-1].leftInnerIndentPoints);
						for(int m=0; m<scr.crossingElements[scr.crossingElements.Count-1].leftInnerIndentPoints.Count; m++){
							surfaceUV.Add (new Vector2(0,1));
						}
					}
				}
				else{
					scr.crossingElements[i-1].leftIndent = surfaceV3.Count;
					scr.crossingElements[i-1].leftIndentV3 = scr.roundaboutScript.connections[i-1].leftIndentvecs[0];
					if(scr.crossingElements[i].triangulateRight){
						surfaceV3.AddRange(scr.roundaboutScript.connections[i-1].leftIndentvecs);
						for(int m=0; m<scr.roundaboutScript.connections[i-1].leftIndentvecs.Count; m++){
							surfaceUV.Add (new Vector2(0,1));
						}
					}
					else{
						QDOODOQQDQODD.SetLeftInnerIndentPoints(i-1, scr);
						surfaceV3.AddRange(scr.crossingElements[i-1].leftInnerIndentPoints);
						for(int m=0; m<scr.crossingElements[i-1].leftInnerIndentPoints.Count; m++){
							surfaceUV.Add (new Vector2(0,1));
						}
					}
				}
				segmentVecs.Clear ();
				if(scr.crossingElements[i].triangulateRight){
					segmentVecs.AddRange(scr.roundaboutScript.connections[i].rightIndentvecs);
				}
				else{
					QDOODOQQDQODD.SetRightInnerIndentPoints(i, scr);
					segmentVecs.AddRange(scr.crossingElements[i].rightInnerIndentPoints);	
				}
				// The right-side points are reversed so they continue the ring in the same
				// rotational direction as the left-side run.
				segmentVecs.Reverse ();
				surfaceV3.AddRange(segmentVecs);
				for(int m=0; m<segmentVecs.Count; m++){
					surfaceUV.Add (new Vector2(0,1));
				}
				// rightIndent is the index of the last vertex appended, which is the end of this
				// connection's arc on the inner ring.
				scr.crossingElements[i].rightIndent = surfaceV3.Count-1;
				scr.crossingElements[i].rightIndentV3 = surfaceV3[surfaceV3.Count-1];
			}
			// Fan triangulation builds (0, i, i+1) for each consecutive ring pair. For ring
			// vertices 1..6 this gives (0,1,2) through (0,5,6), and the triangle below closes the
			// ring with (0,6,1).
			for(int i=1; i<surfaceV3.Count-1; i++){
				surfaceTris.Add (0);
				surfaceTris.Add (i);
				surfaceTris.Add (i+1);
			}
			surfaceTris.Add (0);
			surfaceTris.Add (surfaceV3.Count-1);
			surfaceTris.Add (1);
			// totalV is the start of the inner-ring run that matches the current outer run, and it
			// starts at 1 to skip the center. totV is the start of the outer run added in this
			// pass.
			int totalV = 1;
			int totV = 0;
			for(int i=0; i<scr.roundaboutScript.connections.Count; i++){
				totV = surfaceV3.Count;
				if(i == 0){
					scr.crossingElements[scr.roundaboutScript.connections.Count-1].leftSurrounding = surfaceV3.Count;
					scr.crossingElements[scr.roundaboutScript.connections.Count-1].leftSurroundingV3 = scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftSurroundingvecs[0];
					surfaceV3.AddRange(scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftSurroundingvecs);
					for(int m=0; m<scr.roundaboutScript.connections[scr.roundaboutScript.connections.Count-1].leftSurroundingvecs.Count; m++){
						surfaceUV.Add (new Vector2(0,0));
					}
				}
				else{
					scr.crossingElements[i-1].leftSurrounding = surfaceV3.Count;
					scr.crossingElements[i-1].leftSurroundingV3 = scr.roundaboutScript.connections[i-1].leftSurroundingvecs[0];
					surfaceV3.AddRange(scr.roundaboutScript.connections[i-1].leftSurroundingvecs);
					for(int m=0; m<scr.roundaboutScript.connections[i-1].leftSurroundingvecs.Count; m++){
						surfaceUV.Add (new Vector2(0,0));
					}
				}
				segmentVecs.Clear();
				segmentVecs.AddRange(scr.roundaboutScript.connections[i].rightSurroundingvecs);
				segmentVecs.Reverse ();
				surfaceV3.AddRange(segmentVecs);
				for(int m=0; m<segmentVecs.Count; m++){
					surfaceUV.Add (new Vector2(0,0));
				}
				scr.crossingElements[i].rightSurrounding = surfaceV3.Count-1;
				scr.crossingElements[i].rightSurroundingV3 = surfaceV3[surfaceV3.Count-1];
				// mapV counts the outer vertices added for this connection. Because totalV
				// advances by the same mapV, the bridge assumes each connection's inner and outer
				// runs have equal length.
				int mapV = surfaceV3.Count-totV;
				for(int m=0; m<mapV; m++){
					scr.surfaceSurroundingInts.Add(totV+m);
				}
				for(int m=0; m<mapV-1; m++){
					// Quads are built only when triangulateRight is set. With mapV=4, totalV=1 and
					// totV=20, the first quad is (1,20,2) and (2,20,21), and three quads are built
					// in all.
					if(scr.crossingElements[i].triangulateRight){
						surfaceTris.Add (totalV+m);
						surfaceTris.Add (totV+m);
						surfaceTris.Add (totalV+m+1);
						surfaceTris.Add (totalV+m+1);
						surfaceTris.Add (totV+m);
						surfaceTris.Add (totV+m+1);
					}
				}
				totalV += mapV;
			}
			
			scr.surfaceMeshVecs = surfaceV3.ToArray();
			// The child is found by name or created aligned to the crossing's transform, so the
			// local-space vertices line up with it.
			if(scr.surfaceObject == null){
				if(scr.transform.Find("surface")){
					scr.surfaceObject = scr.transform.Find("surface").gameObject;
					scr.surfaceObject.hideFlags = HideFlags.HideInHierarchy;
				}
				else{
					scr.surfaceObject = new GameObject("surface");
					scr.surfaceObject.hideFlags = HideFlags.HideInHierarchy;
					scr.surfaceObject.transform.position = scr.transform.position;
					scr.surfaceObject.transform.rotation = scr.transform.rotation;
					scr.surfaceObject.transform.parent = scr.transform;
					if(scr.baseScript != null) scr.surfaceObject.layer = scr.baseScript.sLayer;
					scr.surfaceObject.AddComponent<ERSurfaceScript>();
				}
			}
			// Components are ensured on every call, but the material is loaded from Resources only
			// when the renderer is first added.
			if(scr.surfaceObject.GetComponent<MeshFilter>() == null) scr.surfaceObject.AddComponent<MeshFilter>();
			if(scr.surfaceObject.GetComponent<MeshRenderer>() == null){
				scr.surfaceObject.AddComponent<MeshRenderer>();
				scr.surfaceObject.GetComponent<MeshRenderer>().sharedMaterial = Resources.Load ("Materials/surfaceMaterial") as Material;
			}
			if(scr.surfaceObject.GetComponent<MeshCollider>() == null) scr.surfaceObject.AddComponent<MeshCollider>();
			if(scr.surfaceObject.GetComponent<ERSurfaceScript>() == null) scr.surfaceObject.AddComponent<ERSurfaceScript>();
			Mesh surfaceMesh;
			// An existing shared mesh is reused and cleared, so old triangles never reference
			// vertices past the new count.
			if(scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh != null){
				surfaceMesh = scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh;
			}
			else{
				surfaceMesh = new Mesh();
				surfaceMesh.name = "surface";
				scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh = surfaceMesh;
			}
			if(scr.baseScript != null) scr.surfaceObject.layer = scr.baseScript.sLayer;
			surfaceMesh.Clear();
			// With no connections the mesh is left empty, and tmpSurfaceMeshVecs keeps its
			// previous contents.
			if(scr.roundaboutScript.connections.Count == 0) return;
			surfaceMesh.vertices = scr.surfaceMeshVecs;
			surfaceMesh.uv = surfaceUV.ToArray();
			// Tangents are assigned as an all-zero array of matching length.
			surfaceMesh.tangents = new Vector4[scr.surfaceMeshVecs.Length];
			surfaceMesh.triangles = surfaceTris.ToArray();
			surfaceMesh.RecalculateNormals();
			surfaceMesh.RecalculateBounds();
			// Clearing the collider's mesh before reassigning it makes the collider take up the
			// changed geometry of the same mesh object.
			scr.surfaceObject.GetComponent<MeshCollider>().sharedMesh = null;
			scr.surfaceObject.GetComponent<MeshCollider>().sharedMesh = surfaceMesh;
			if(scr.baseScript != null){
				// When hideSurfaces is set, the renderer and collider are disabled and the object
				// is deactivated and reactivated.
				if(scr.baseScript.hideSurfaces){
					scr.surfaceObject.GetComponent<MeshRenderer>().enabled = false;
					scr.surfaceObject.GetComponent<MeshCollider>().enabled = false;
					scr.surfaceObject.SetActive (false);
				   	scr.surfaceObject.SetActive (true);
				}
			}
			// tmpSurfaceMeshVecs receives a separate copy of the final vertex array.
			scr.tmpSurfaceMeshVecs = new Vector3[scr.surfaceMeshVecs.Length];
			System.Array.Copy(scr.surfaceMeshVecs,scr.tmpSurfaceMeshVecs, scr.surfaceMeshVecs.Length);
		}
		
		public static void UpdateYCrossingSurfaces(ERCrossingPrefabs scr, Vector3[] meshVecs, List<ERConnectionSibling> siblings, ref Vector3[] surfaceMeshVecs){
			scr.surfaceSurroundingInts.Clear();
			List<int> surfaceTris = new List<int>();
			List<Vector3> surfaceV3 = new List<Vector3>();
			List<Vector2> surfaceUV = new List<Vector2>();
			List<Vector3> segmentVecs = new List<Vector3>();
			List<bool> inclMap = new List<bool>();
			List<int> connectionOffsets = new List<int>();
			surfaceV3.Add(Vector3.zero);
			surfaceUV.Add (new Vector2(0,1));
			// Siblings without a road type have their sidewalk objects destroyed and are removed
			// from the caller's list. The i-- revisits the index that the removal shifted down.
			for(int i=0; i<siblings.Count; i++){
				if(siblings[i].roadType == null){ //no road type, don't include
					if(siblings[i].rightSidewalkGO != null){
						DestroyImmediate(siblings[i].rightSidewalkGO);
					}
					if(siblings[i].leftSidewalkGO != null){
						DestroyImmediate(siblings[i].leftSidewalkGO);
					}
					siblings.RemoveAt(i);
					i--;
				}
			}
			bool canTriL = true;
			List<bool> conTri = new List<bool>();
			for(int i=0; i<siblings.Count; i++){
				// connectionOffsets gets two entries per sibling: the last vertex index before its
				// left run, and the last one after it. inclMap gets a matching true for each.
				connectionOffsets.Add(surfaceV3.Count-1);
				if(i == 0){
					siblings[siblings.Count-1].leftIndent = surfaceV3.Count;
					// leftIndentV3 is set only when indent points exist, so an empty list leaves
					// the previous value.
					if(siblings[siblings.Count-1].leftIndentvecs.Count > 0) siblings[siblings.Count-1].leftIndentV3 = siblings[siblings.Count-1].leftIndentvecs[0];
					int conIndx = QDOODOQQDQODD.GetConnectionIndex(scr, siblings[siblings.Count-1]);
					// canTriL is stored in conTri for sibling i. It comes from the previous
					// sibling's element and later decides whether sibling i's outer quads are
					// built.
					canTriL = scr.crossingElements[conIndx].triangulateLeft;
					if(scr.crossingElements[conIndx].triangulateLeft){
						surfaceV3.AddRange(siblings[siblings.Count-1].leftIndentvecs);
					}
					else{
						QDOODOQQDQODD.SetLeftInnerIndentPoints(conIndx, scr);
						surfaceV3.AddRange(scr.crossingElements[conIndx].leftInnerIndentPoints);
					}
					// Starting from the current UV count pads exactly the vertices just appended,
					// whichever source list was used.
					for(int m=surfaceUV.Count; m<surfaceV3.Count; m++){
						surfaceUV.Add (new Vector2(0,1));
					}
				}
				else{
					siblings[i-1].leftIndent = surfaceV3.Count;
					if(siblings[i-1].leftIndentvecs.Count > 0) siblings[i-1].leftIndentV3 = siblings[i-1].leftIndentvecs[0];
					int conIndx = QDOODOQQDQODD.GetConnectionIndex(scr, siblings[i-1]);
					canTriL = scr.crossingElements[conIndx].triangulateLeft;
					if(scr.crossingElements[conIndx].triangulateLeft){
						surfaceV3.AddRange(siblings[i-1].leftIndentvecs);
					}
					else{
						QDOODOQQDQODD.SetLeftInnerIndentPoints(conIndx, scr);
						surfaceV3.AddRange(scr.crossingElements[conIndx].leftInnerIndentPoints);
					}
					for(int m=surfaceUV.Count; m<surfaceV3.Count; m++){
						surfaceUV.Add (new Vector2(0,1));
					}
				}
				inclMap.Add (true);
				conTri.Add (canTriL);
				
				connectionOffsets.Add(surfaceV3.Count-1);
				int conInd = QDOODOQQDQODD.GetConnectionIndex(scr, siblings[i]);
				inclMap.Add (true);
				
				segmentVecs.Clear ();
				if(scr.crossingElements[conInd].triangulateRight){
					segmentVecs.AddRange(siblings[i].rightIndentvecs);
				}
				else{
					QDOODOQQDQODD.SetRightInnerIndentPoints(conInd, scr);
					segmentVecs.AddRange(scr.crossingElements[conInd].rightInnerIndentPoints);	
				}
					
				segmentVecs.Reverse ();
				surfaceV3.AddRange(segmentVecs);
				for(int m=0; m<segmentVecs.Count; m++){
					surfaceUV.Add (new Vector2(0,1));
				}
				// Each sibling's run ends with an extra midpoint between its stored left and right
				// indent positions. Therefore rightIndent points at Count-2, the last right point,
				// rather than at the midpoint.
				surfaceV3.Add (Vector3.Lerp(siblings[i].leftIndentV3, siblings[i].rightIndentV3, 0.5f)); //add center point
				surfaceUV.Add(new Vector2(0,1));
				siblings[i].rightIndent = surfaceV3.Count-2;
				siblings[i].rightIndentV3 = surfaceV3[surfaceV3.Count-2];
			}
			int inClCounter = 0;
			int iCounter = 1;
			// When i reaches the next recorded offset, the lookup moves to the next inclMap entry.
			// Every entry added above is true, so every consecutive pair gets a fan triangle.
			for(int i=1; i<surfaceV3.Count-1; i++){
				if(i == connectionOffsets[iCounter] && iCounter + 1 < connectionOffsets.Count){
					inClCounter++;
					iCounter++;
				}
				if(inclMap[inClCounter]){
					surfaceTris.Add (0);
					surfaceTris.Add (i);
					surfaceTris.Add (i+1);
				}
			}
					
			// This closes the fan from the last ring vertex back to vertex 1.
			if(inclMap.Count > 0 && inclMap[0]){
				surfaceTris.Add (0);
				surfaceTris.Add (surfaceV3.Count-1);
				surfaceTris.Add (1);
			}
			
			// conId tracks the start of the inner run for the current sibling. It advances by
			// mapV+1 because each inner run also holds the midpoint vertex that the outer run
			// lacks.
			int conId = 1;
			int totV = surfaceV3.Count;
			for(int i=0; i<siblings.Count; i++){
				totV = surfaceV3.Count;
				//LEFT SIDEWALK
				if(i == 0){
					siblings[siblings.Count-1].leftSurrounding = surfaceV3.Count;
					if(siblings[siblings.Count-1].leftSurroundingvecs.Count > 0) siblings[siblings.Count-1].leftSurroundingV3 = siblings[siblings.Count-1].leftSurroundingvecs[0];
					surfaceV3.AddRange(siblings[siblings.Count-1].leftSurroundingvecs);
					for(int m=0; m<siblings[siblings.Count-1].leftSurroundingvecs.Count; m++){
						surfaceUV.Add (new Vector2(0,0));
					}
				}
				else{
					siblings[i-1].leftSurrounding = surfaceV3.Count;
					if(siblings[i-1].leftSurroundingvecs.Count > 0) siblings[i-1].leftSurroundingV3 = siblings[i-1].leftSurroundingvecs[0];
					surfaceV3.AddRange(siblings[i-1].leftSurroundingvecs);
					for(int m=0; m<siblings[i-1].leftSurroundingvecs.Count; m++){
						surfaceUV.Add (new Vector2(0,0));
					}
				}
				//RIGHT SIDEWALK
				segmentVecs.Clear();
				segmentVecs.AddRange(siblings[i].rightSurroundingvecs);
				segmentVecs.Reverse ();
				surfaceV3.AddRange(segmentVecs);
				for(int m=0; m<segmentVecs.Count; m++){
					surfaceUV.Add (new Vector2(0,0));
				}
				siblings[i].rightSurrounding = surfaceV3.Count-1;
				siblings[i].rightSurroundingV3 = surfaceV3[surfaceV3.Count-1];
				int mapV = surfaceV3.Count-totV;
				for(int m=0; m<mapV; m++){
					scr.surfaceSurroundingInts.Add(totV+m);
					// Each outer vertex goes to world space, is passed by reference to
					// baseScript.ODOQOQQCCD, and is converted back to local space. This pass, and
					// the layer assignments below, dereference baseScript without a null check.
					Vector3 edited = scr.transform.TransformPoint(surfaceV3[totV+m]);
					scr.baseScript.ODOQOQQCCD(ref edited);
					surfaceV3[totV+m] = scr.transform.InverseTransformPoint(edited);
				}
				// The quad bridge uses the same winding as the roundabout version, but it is gated
				// by conTri[i] instead of triangulateRight.
				if(conTri[i]){
					for(int m=0; m<mapV-1; m++){
						surfaceTris.Add (conId+m);
						surfaceTris.Add (totV+m);
						surfaceTris.Add (conId+m+1);
						surfaceTris.Add (conId+m+1);
						surfaceTris.Add (totV+m);
						surfaceTris.Add (totV+m+1);
					}
				}
				conId += mapV+1;
			}
			scr.surfaceMeshVecs = surfaceV3.ToArray();
			if(scr.surfaceObject == null){
				if(scr.transform.Find("surface")){
					scr.surfaceObject = scr.transform.Find("surface").gameObject;
					scr.surfaceObject.hideFlags = HideFlags.HideInHierarchy;
				}
				else{
					scr.surfaceObject = new GameObject("surface");
					scr.surfaceObject.hideFlags = HideFlags.HideInHierarchy;
					scr.surfaceObject.transform.position = scr.transform.position;
					scr.surfaceObject.transform.rotation = scr.transform.rotation;
					scr.surfaceObject.transform.parent = scr.transform;
					scr.surfaceObject.layer = scr.baseScript.sLayer;
					scr.surfaceObject.AddComponent<ERSurfaceScript>();
				}
			}
			if(scr.surfaceObject.GetComponent<MeshFilter>() == null) scr.surfaceObject.AddComponent<MeshFilter>();
			if(scr.surfaceObject.GetComponent<MeshRenderer>() == null){
				scr.surfaceObject.AddComponent<MeshRenderer>();
				scr.surfaceObject.GetComponent<MeshRenderer>().sharedMaterial = Resources.Load ("Materials/surfaceMaterial") as Material;
			}
			if(scr.surfaceObject.GetComponent<MeshCollider>() == null) scr.surfaceObject.AddComponent<MeshCollider>();
			if(scr.surfaceObject.GetComponent<ERSurfaceScript>() == null) scr.surfaceObject.AddComponent<ERSurfaceScript>();
			// The hierarchy hiding is reapplied on every call, including when the child object
			// already existed.
			scr.surfaceObject.hideFlags = HideFlags.HideInHierarchy;
		   
			Mesh surfaceMesh;
			if(scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh != null){  
				surfaceMesh = scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh;
			}
			else{
				surfaceMesh = new Mesh();
				surfaceMesh.name = "surface";
				scr.surfaceObject.GetComponent<MeshFilter>().sharedMesh = surfaceMesh;
			}
			scr.surfaceObject.layer = scr.baseScript.sLayer;
			surfaceMesh.Clear();
			// If the filtering above removed every sibling, the mesh stays cleared and empty.
			if(siblings.Count == 0) return;
			surfaceMesh.vertices = scr.surfaceMeshVecs;
			surfaceMesh.uv = surfaceUV.ToArray();
			surfaceMesh.tangents = new Vector4[scr.surfaceMeshVecs.Length];
			surfaceMesh.triangles = surfaceTris.ToArray();
			surfaceMesh.RecalculateNormals();
			surfaceMesh.RecalculateBounds();
			scr.surfaceObject.GetComponent<MeshCollider>().sharedMesh = null;
			scr.surfaceObject.GetComponent<MeshCollider>().sharedMesh = surfaceMesh;
			if(scr.baseScript != null){
				if(scr.baseScript.hideSurfaces){
					scr.surfaceObject.GetComponent<MeshRenderer>().enabled = false;
					scr.surfaceObject.GetComponent<MeshCollider>().enabled = false;
					scr.surfaceObject.SetActive (false);
				   	scr.surfaceObject.SetActive (true);
				}
			}
			scr.tmpSurfaceMeshVecs = new Vector3[scr.surfaceMeshVecs.Length];
			System.Array.Copy(scr.surfaceMeshVecs, scr.tmpSurfaceMeshVecs, scr.surfaceMeshVecs.Length);
		}
	}
}
