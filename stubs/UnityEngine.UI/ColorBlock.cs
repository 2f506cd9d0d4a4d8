// Stand-in for UnityEngine.UI.ColorBlock, the tint colours of a Selectable. A struct: the scripts
// read it, change a colour and assign it back.
namespace UnityEngine.UI
{
	public struct ColorBlock
	{
		public Color normalColor;
		public Color highlightedColor;
		public Color pressedColor;

		public static ColorBlock defaultColorBlock
		{
			get
			{
				ColorBlock cb = new ColorBlock();
				cb.normalColor = Color.white;
				cb.highlightedColor = Color.white;
				cb.pressedColor = Color.white;
				return cb;
			}
		}
	}
}
