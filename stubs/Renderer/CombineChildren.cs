// Stand-in for the project's copy of the engine's CombineChildren mesh-combine script (on a room's
// RoomTiles and RoomWalls; roomScript calls StartCombineNoShadow). Meshes are not combined here:
// the pieces under the object move, as they are, into a new child "Combined mesh" (tagged with the
// given tag, if any), which is what the scripts find and remove (roomScript.RemoveMyWalls).
using System.Collections.Generic;
using UnityEngine;

public class CombineChildren : MonoBehaviour
{
	public void StartCombineNoShadow(string s)
	{
		List<Transform> pieces = new List<Transform>();
		foreach (Transform t in transform)
			if (t.name != "Combined mesh") pieces.Add(t);
		if (pieces.Count == 0) return;
		GameObject combined = new GameObject("Combined mesh");
		if (s.Length > 0) combined.tag = s;
		combined.transform.SetParent(transform, false);
		foreach (Transform t in pieces) t.SetParent(combined.transform, true);
	}
}
