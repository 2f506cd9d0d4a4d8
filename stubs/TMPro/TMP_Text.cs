// Stand-in for TextMeshPro's TMP_Text, the base of its UI text component: holds the string.
// Setting null gives "" (setTextScript reads text.Length after setting entries that may be null).
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_Text : Graphic
	{
		private string m_text = string.Empty;

		public string text
		{
			get { return m_text; }
			set { m_text = value ?? string.Empty; }
		}
	}
}
