// Stand-in for Graph Maker's WMG_Axis_Graph, a chart's axes: holds the y-axis settings.
using UnityEngine;

public class WMG_Axis_Graph : MonoBehaviour
{
	public float yAxisMaxValue;
	public int numDecimalsYAxisLabels;
}
