/*
 * Has no members; a connection without one is left out.
 */
namespace EasyRoads3Dv3{
	public class ERRoadType {
	}
}
