// Stand-in for the engine's event system: the pointer enter/exit handler interfaces. The host has no
// screen-space UI under the pointer, so nothing raises them; a component may still implement them.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerEnterHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
