// Stand-in for UnityEngine.UI.Scrollbar: a Selectable with a position value.
namespace UnityEngine.UI
{
	public class Scrollbar : Selectable
	{
		public float value;
	}
}
