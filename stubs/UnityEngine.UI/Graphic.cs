// Stand-in for UnityEngine.UI.Graphic, the base of the UI's visible elements (Image, Text and
// TextMeshPro's text). Only its colour is used; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
}
