// Scene part, not engine: the persistent onClick listener a prefab's button carries in the engine's
// asset file (e.g. the resolution button calls its own resolutionButton.Click; a room panel's release
// button, its parent's roomButton.ButtonSpielVeroeffentlichen). Being a component with plain fields,
// it is copied by Instantiate and wires the copy's button when the copy starts.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public class PersistentClick : MonoBehaviour
	{
		public string component;
		public string method;

		public void Start()
		{
			Button button = GetComponent<Button>();
			Component target = GetComponent(component) ?? (transform.parent ? transform.parent.GetComponent(component) : null);
			if (button && target) button.onClick.AddListener(() => Commands.Call(target, method, null));
		}
	}
}
