// Stand-in for UnityEngine.UI.CanvasScaler: holds the reference resolution that the GUI size
// option sets. Nothing is scaled.
namespace UnityEngine.UI
{
	public class CanvasScaler : MonoBehaviour
	{
		public Vector2 referenceResolution = new Vector2(800f, 600f);
	}
}
