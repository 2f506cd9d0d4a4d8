// Stand-in for the engine's UnityEngine.Events: UnityAction and the parameterless UnityEvent that
// Button.onClick derives from. Listeners are called in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			if (call != null) listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		// A listener added or removed while the event runs takes effect from the next Invoke.
		public void Invoke()
		{
			UnityAction[] calls = listeners.ToArray();
			for (int i = 0; i < calls.Length; i++) calls[i]();
		}
	}
}
