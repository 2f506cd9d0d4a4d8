// Stand-in for the A* Pathfinding Project's Seeker, the path-finding component on each worker.
// In the global namespace, as in the asset version the scripts were written for (pathfindScript
// names it without a using). There is no graph: the path is the straight way from start to end,
// and the callback runs at once, before StartPath returns.
using Pathfinding;
using UnityEngine;

public class Seeker : MonoBehaviour
{
	public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
	{
		Path p = new Path();
		p.vectorPath.Add(start);
		p.vectorPath.Add(end);
		p.error = false;
		if (callback != null) callback(p);
		return p;
	}
}
