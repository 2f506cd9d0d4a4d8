// Stand-in for the A* Pathfinding Project's AstarPath, the scene's path-finding graph (global
// namespace). The scripts call AstarPath.active.Scan() after walls or objects change; there is no
// graph to rebuild, so Scan does nothing. active is never null: it is the last AstarPath that woke
// up in a scene, or else a loose instance that belongs to no object.
using UnityEngine;

public class AstarPath : MonoBehaviour
{
	private static AstarPath current;

	public static AstarPath active
	{
		get
		{
			if ((object)current == null) current = new AstarPath();
			return current;
		}
		set { current = value; }
	}

	public void Awake()
	{
		current = this;
	}

	public void Scan()
	{
	}
}
