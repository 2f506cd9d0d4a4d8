// Stand-in for UnityEngine.UI.Image: holds the sprite and the fill amount that the bars set.
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}
}
