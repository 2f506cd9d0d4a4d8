// Stand-in for UnityEngine.UI.Selectable, the base of the UI controls (Button, Toggle, Slider,
// Scrollbar, InputField): whether it takes input, its tint colours and its keyboard navigation.
namespace UnityEngine.UI
{
	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
		public ColorBlock colors = ColorBlock.defaultColorBlock;
		public Navigation navigation = Navigation.defaultNavigation;

		// Keyboard focus is not modelled: nothing reads it back.
		public void Select()
		{
		}
	}
}
