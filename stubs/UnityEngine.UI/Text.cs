// Stand-in for UnityEngine.UI.Text: holds its string. Like the engine's text component it never
// holds null: setting null gives "".
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		private string m_Text = string.Empty;

		public string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}
	}
}
