// Stand-in for UnityEngine.UI.LayoutElement: holds the minimum height of a list row. No layout
// is computed.
namespace UnityEngine.UI
{
	public class LayoutElement : MonoBehaviour
	{
		public float minHeight = -1f;
	}
}
