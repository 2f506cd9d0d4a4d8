// Stand-in for Graph Maker's WMG_Series, one line of a chart: holds the points set on it.
using System.Collections.Generic;
using UnityEngine;

public class WMG_Series : MonoBehaviour
{
	public List<Vector2> pointValues = new List<Vector2>();
}
