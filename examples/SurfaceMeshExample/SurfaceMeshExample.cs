using UnityEngine;
using EasyRoads3Dv3;
using System;
using System.Collections.Generic;

//the start: does the host's part, laying out a road network as EasyRoads3D does, and makes the surfaces of a Y crossing and a roundabout
public static class SurfaceMeshExample {
	public static void Main(){
		// Layer 8 and terrain height 2 are the values the tests check against: the surface goes on
		// layer 8, and surrounding points end at 2 - 5 = -3 in the crossing's local space.
		ERModularBase baseScript = RoadNetwork(8, 2);
		Transform roadObjects = baseScript.transform.Find("Road Objects");
		ERCrossingPrefabs crossing = Crossing("Y Crossing", new Vector3(10, 5, 20), roadObjects, 3);
		// Only the Y crossing is given its base. The roundabout below is not, and the tests expect
		// its update to find the base through the parents.
		crossing.baseScript = baseScript;
		// Pass a copy, because siblings without a road type are removed from the list handed in.
		SurfaceMeshCreator.UpdateYCrossingSurfaces(crossing, null, new List<ERConnectionSibling>(crossing.crossingElements), ref crossing.surfaceMeshVecs);
		Print(crossing);
		ERCrossingPrefabs roundabout = Roundabout(new Vector3(-30, 5, 0), roadObjects);
		SurfaceMeshCreator.UpdateRoundaboutSurfaces(roundabout, null, ref roundabout.surfaceMeshVecs);
		Print(roundabout);
	}
	
	//"Road Network" with its base script and a child "Road Objects", and a terrain at terrainY
	public static ERModularBase RoadNetwork(int sLayer, float terrainY){
		GameObject network = new GameObject("Road Network");
		ERModularBase baseScript = network.AddComponent<ERModularBase>();
		baseScript.sLayer = sLayer;
		new GameObject("Road Objects").transform.parent = network.transform;
		GameObject terrain = new GameObject("Terrain");
		terrain.transform.position = new Vector3(0, terrainY, 0);
		terrain.AddComponent<Terrain>();
		return baseScript;
	}
	
	//a crossing of evenly spread roads; each corner between two roads bends in from one road's mouth to the other's
	public static ERCrossingPrefabs Crossing(string name, Vector3 position, Transform parent, int roads){
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.transform.parent = parent;
		ERCrossingPrefabs scr = go.AddComponent<ERCrossingPrefabs>();
		// For 3 roads the step is 2π/3, about 2.09 rad. Road i's left corner and road i+1's right
		// corner both end at angle a + step/2, so neighbouring corners meet.
		float step = 2 * MathF.PI / roads;
		for(int i=0; i<roads; i++){
			ERConnectionSibling sibling = new ERConnectionSibling();
			sibling.roadType = new ERRoadType();
			float a = i * step;
			// Indent corners lie at radius 6 and surrounding ones at 9, so the surrounding ring
			// stays outside the indent. The 0.3 rad offset sets the mouth's half-width.
			sibling.leftIndentvecs = Corner(a + 0.3f, a + step / 2, 6);
			sibling.rightIndentvecs = Corner(a - 0.3f, a - step / 2, 6);
			sibling.leftSurroundingvecs = Corner(a + 0.3f, a + step / 2, 9);
			sibling.rightSurroundingvecs = Corner(a - 0.3f, a - step / 2, 9);
			// The V3 fields hold the mouth corner, which is the first point of each indent list.
			sibling.leftIndentV3 = sibling.leftIndentvecs[0];
			sibling.rightIndentV3 = sibling.rightIndentvecs[0];
			scr.crossingElements.Add(sibling);
		}
		return scr;
	}
	
	public static ERCrossingPrefabs Roundabout(Vector3 position, Transform parent){
		ERCrossingPrefabs scr = Crossing("Roundabout", position, parent, 4);
		scr.roundaboutScript = scr.gameObject.AddComponent<ERRoundabout>();
		// This shares the list rather than copying it, so changes to crossingElements show here
		// too.
		scr.roundaboutScript.connections = scr.crossingElements;
		return scr;
	}
	
	//three points from the mouth's corner at angle a to the middle between two roads at angle b, closer in
	static List<Vector3> Corner(float a, float b, float radius){
		List<Vector3> corner = new List<Vector3>();
		for(int i=0; i<3; i++){
			// Angles run a, (a+b)/2, b and radii r, 0.85r, 0.7r. For radius 6 that gives 6, 5.1
			// and 4.2, so each point sits closer to the centre.
			float angle = a + (b - a) * i / 2;
			float r = radius * (1 - 0.15f * i);
			corner.Add(new Vector3(MathF.Cos(angle) * r, 0, MathF.Sin(angle) * r));
		}
		return corner;
	}
	
	static void Print(ERCrossingPrefabs scr){
		GameObject surface = scr.transform.Find("surface").gameObject;
		Mesh mesh = surface.GetComponent<MeshFilter>().sharedMesh;
		// Three indices per triangle.
		Console.WriteLine(scr.gameObject.name + ": " + mesh.vertices.Length + " vertices, " + mesh.triangles.Length / 3 + " triangles, layer " + surface.layer + ", material " + surface.GetComponent<MeshRenderer>().sharedMaterial.name);
		List<string> vertices = new List<string>();
		foreach(Vector3 v in mesh.vertices) vertices.Add(string.Format("({0:0.##} {1:0.##} {2:0.##})", v.x, v.y, v.z));
		Console.WriteLine("  vertices: " + string.Join(" ", vertices));
		Console.WriteLine("  triangles: " + string.Join(" ", mesh.triangles));
	}
}
