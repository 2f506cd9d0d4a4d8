// Stand-in for the A* Pathfinding Project's Path (namespace Pathfinding): the result a Seeker hands
// to its callback, the corner points of the way and whether the search failed.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public delegate void OnPathDelegate(Path p);

	public class Path
	{
		public List<Vector3> vectorPath = new List<Vector3>();
		public bool error;
	}
}
