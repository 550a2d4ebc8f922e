/*
 * Builds scenes through SurfaceMeshExample and checks the surface meshes SurfaceMeshCreator makes
 * for a three-road Y crossing and a four-road roundabout. Each fact runs an update, then reads the
 * mesh back from the crossing's child named surface, checking counts, indices, heights,
 * untriangulated sides, dropped siblings, reuse and a missing base.
 */
using UnityEngine;
using EasyRoads3Dv3;
using System.Collections.Generic;
using Xunit;

//scenes are laid out as the example does: Road Network (ERModularBase) > Road Objects > crossing
public class SurfaceMeshCreatorTests {
	/// <summary>
	/// xUnit builds a new instance per fact, so each gets a fresh network; its terrain becomes the
	/// static active terrain, at y 2.
	/// </summary>
	ERModularBase baseScript = SurfaceMeshExample.RoadNetwork(8, 2);
	
	Transform RoadObjects(){ return baseScript.transform.Find("Road Objects"); }
	
	ERCrossingPrefabs YCrossing(){
		ERCrossingPrefabs scr = SurfaceMeshExample.Crossing("Y Crossing", new Vector3(10, 5, 20), RoadObjects(), 3);
		scr.baseScript = baseScript;
		return scr;
	}
	
	static void UpdateY(ERCrossingPrefabs scr, List<ERConnectionSibling> siblings){
		SurfaceMeshCreator.UpdateYCrossingSurfaces(scr, null, siblings, ref scr.surfaceMeshVecs);
	}
	
	static Mesh SurfaceMesh(ERCrossingPrefabs scr){
		return scr.transform.Find("surface").gameObject.GetComponent<MeshFilter>().sharedMesh;
	}
	
	/// <summary>
	/// Needs at least one triangle, and every index must name an existing vertex.
	/// </summary>
	static void AssertTrianglesInside(Mesh mesh){
		Assert.NotEmpty(mesh.triangles);
		Assert.All(mesh.triangles, t => Assert.InRange(t, 0, mesh.vertices.Length - 1));
	}
	
	[Fact]
	public void RoundaboutSurfaceIsBuiltOnTheBaseFoundThroughItsParents(){
		ERCrossingPrefabs scr = SurfaceMeshExample.Roundabout(new Vector3(-30, 5, 0), RoadObjects());
		SurfaceMeshCreator.UpdateRoundaboutSurfaces(scr, null, ref scr.surfaceMeshVecs);
		// The fact never sets baseScript, so the update is expected to find it up through Road
		// Objects.
		Assert.Same(baseScript, scr.baseScript);
		GameObject surface = scr.transform.Find("surface").gameObject;
		Assert.NotNull(surface.GetComponent<ERSurfaceScript>());
		// 8 is the sLayer passed to RoadNetwork.
		Assert.Equal(8, surface.layer);
		// The stub Resources.Load gives this material only if Resources/surfaceMaterial.mat lies
		// beside the test program.
		Assert.Equal("surfaceMaterial", surface.GetComponent<MeshRenderer>().sharedMaterial.name);
		Mesh mesh = SurfaceMesh(scr);
		Assert.Same(mesh, surface.GetComponent<MeshCollider>().sharedMesh);
		// One extra vertex plus six indent and six surrounding points for each of four
		// connections: 1 + 24 + 24 = 49.
		Assert.Equal(1 + 4 * 6 + 4 * 6, mesh.vertices.Length);
		Assert.Equal(mesh.vertices.Length, mesh.uv.Length);
		AssertTrianglesInside(mesh);
		foreach(ERConnectionSibling element in scr.crossingElements){
			Assert.Equal(element.leftIndentV3, mesh.vertices[element.leftIndent]);
			Assert.Equal(element.rightIndentV3, mesh.vertices[element.rightIndent]);
			Assert.Equal(element.leftSurroundingV3, mesh.vertices[element.leftSurrounding]);
			Assert.Equal(element.rightSurroundingV3, mesh.vertices[element.rightSurrounding]);
		}
		// Equal content, yet a separate array.
		Assert.Equal(scr.surfaceMeshVecs, scr.tmpSurfaceMeshVecs);
		Assert.NotSame(scr.surfaceMeshVecs, scr.tmpSurfaceMeshVecs);
	}
	
	[Fact]
	public void YCrossingPutsItsSurroundingPointsOnTheTerrain(){
		ERCrossingPrefabs scr = YCrossing();
		UpdateY(scr, new List<ERConnectionSibling>(scr.crossingElements));
		Mesh mesh = SurfaceMesh(scr);
		// Three connections times three left and three right surrounding points give 18.
		Assert.Equal(18, scr.surfaceSurroundingInts.Count);
		for(int i=0; i<mesh.vertices.Length; i++){
			// Flat stub terrain at y 2 under a crossing at y 5 gives surrounding vertices local y
			// -3; the rest keep Corner's 0.
			Assert.Equal(scr.surfaceSurroundingInts.Contains(i) ? 2 - 5 : 0, mesh.vertices[i].y);
		}
		Assert.Equal(mesh.vertices.Length, mesh.uv.Length);
		AssertTrianglesInside(mesh);
	}
	
	static void AssertInnerPointsInMesh(List<Vector3> indentVecs, List<Vector3> innerPoints, Vector3 vertex){
		Assert.Equal(indentVecs.Count, innerPoints.Count);
		// The middle straight point is the chord midpoint; Corner pulls its curved middle point
		// inward, so the two differ.
		Assert.Equal(Vector3.Lerp(indentVecs[0], indentVecs[2], 0.5f), innerPoints[1]);
		Assert.NotEqual(indentVecs[1], innerPoints[1]);
		Assert.Equal(innerPoints[1], vertex);
	}
	
	[Fact]
	public void UntriangulatedConnectionUsesStraightInnerPointsAndGetsNoStrip(){
		ERCrossingPrefabs yCrossing = YCrossing();
		ERConnectionSibling element = yCrossing.crossingElements[2];
		element.triangulateLeft = false;
		List<ERConnectionSibling> siblings = new List<ERConnectionSibling>(yCrossing.crossingElements);
		siblings.Reverse(); //another order than crossingElements: each still takes its own element's flags
		UpdateY(yCrossing, siblings);
		Mesh mesh = SurfaceMesh(yCrossing);
		AssertInnerPointsInMesh(element.leftIndentvecs, element.leftInnerIndentPoints, mesh.vertices[element.leftIndent + 1]);
		// With triangulateLeft off, that side's surrounding vertex is in no triangle, while
		// another connection's still is.
		Assert.DoesNotContain(element.leftSurrounding, mesh.triangles);
		Assert.Contains(yCrossing.crossingElements[0].leftSurrounding, mesh.triangles);
		
		ERCrossingPrefabs roundabout = SurfaceMeshExample.Roundabout(new Vector3(-30, 5, 0), RoadObjects());
		element = roundabout.crossingElements[2];
		element.triangulateRight = false;
		SurfaceMeshCreator.UpdateRoundaboutSurfaces(roundabout, null, ref roundabout.surfaceMeshVecs);
		mesh = SurfaceMesh(roundabout);
		AssertInnerPointsInMesh(element.rightIndentvecs, element.rightInnerIndentPoints, mesh.vertices[element.rightIndent - 1]);
		Assert.DoesNotContain(element.rightSurrounding, mesh.triangles);
		Assert.Contains(roundabout.crossingElements[0].rightSurrounding, mesh.triangles);
	}
	
	[Fact]
	public void SiblingsWithoutRoadTypeAreLeftOut(){
		ERCrossingPrefabs scr = YCrossing();
		ERConnectionSibling dropped = scr.crossingElements[1];
		dropped.roadType = null;
		dropped.leftSidewalkGO = new GameObject("left sidewalk");
		dropped.leftSidewalkGO.transform.parent = scr.transform;
		List<ERConnectionSibling> siblings = new List<ERConnectionSibling>(scr.crossingElements);
		UpdateY(scr, siblings);
		// The stub DestroyImmediate unparents the sidewalk, so Find no longer sees it.
		Assert.Null(scr.transform.Find("left sidewalk"));
		// The update removes the dropped sibling from the passed list itself.
		Assert.DoesNotContain(dropped, siblings);
		Assert.Equal(1 + 2 * 7 + 2 * 6, SurfaceMesh(scr).vertices.Length);
		
		foreach(ERConnectionSibling sibling in siblings) sibling.roadType = null;
		UpdateY(scr, siblings);
		Assert.Empty(SurfaceMesh(scr).vertices);
	}
	
	[Fact]
	public void SurfaceIsHiddenReusedAndNeedsABase(){
		baseScript.hideSurfaces = true;
		ERCrossingPrefabs scr = YCrossing();
		UpdateY(scr, new List<ERConnectionSibling>(scr.crossingElements));
		GameObject surface = scr.surfaceObject;
		Mesh mesh = SurfaceMesh(scr);
		Assert.False(surface.GetComponent<MeshRenderer>().enabled);
		Assert.False(surface.GetComponent<MeshCollider>().enabled);
		scr.surfaceObject = null;
		UpdateY(scr, new List<ERConnectionSibling>(scr.crossingElements));
		// With the field cleared, the existing child named surface is found again and its mesh
		// kept.
		Assert.Same(surface, scr.surfaceObject);
		Assert.Same(mesh, SurfaceMesh(scr));
		
		// A null parent leaves no ERModularBase above it, so no surface is made.
		ERCrossingPrefabs loose = SurfaceMeshExample.Roundabout(Vector3.zero, null);
		SurfaceMeshCreator.UpdateRoundaboutSurfaces(loose, null, ref loose.surfaceMeshVecs);
		Assert.Null(loose.surfaceObject);
		Assert.Null(loose.transform.Find("surface"));
	}
}
