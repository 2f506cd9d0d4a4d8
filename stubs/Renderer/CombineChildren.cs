// Stand-in for the project's copy of the engine's CombineChildren mesh-combine script (on a room's
// RoomTiles; roomScript calls StartCombineNoShadow). Meshes are not combined here.
using UnityEngine;

public class CombineChildren : MonoBehaviour
{
	public void StartCombineNoShadow(string s)
	{
	}
}
