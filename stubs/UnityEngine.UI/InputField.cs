// Stand-in for UnityEngine.UI.InputField: a Selectable holding the typed text. Like the engine's
// field it never holds null: setting null gives "".
namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		private string m_Text = string.Empty;

		public string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}
	}
}
