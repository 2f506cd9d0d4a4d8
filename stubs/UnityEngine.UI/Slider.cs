// Stand-in for UnityEngine.UI.Slider: a Selectable with a value. The scripts never read a range,
// so the value is not clamped.
namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		public float value;
	}
}
