// Stand-in for UnityEngine.UI.Button: a Selectable with an onClick event. A click is
// onClick.Invoke() (the host's press command and cancelScript do that).
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		// The listeners live beside the button, not in a field, so that a clone made by
		// Instantiate starts with its own empty event (the engine does not copy listeners added
		// at run time either) and never shares the original's.
		private static readonly ConditionalWeakTable<Button, ButtonClickedEvent> events =
			new ConditionalWeakTable<Button, ButtonClickedEvent>();

		public ButtonClickedEvent onClick
		{
			get { return events.GetValue(this, b => new ButtonClickedEvent()); }
			set { events.AddOrUpdate(this, value ?? new ButtonClickedEvent()); }
		}
	}
}
