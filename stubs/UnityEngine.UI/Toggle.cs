// Stand-in for UnityEngine.UI.Toggle: a Selectable with an on/off state.
namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		public bool isOn;
	}
}
