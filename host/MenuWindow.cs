// Scene part, not engine: a window of the scene. Its children are shown while mainScript.menuState
// is one of its states (or always, for the in-game bars) and hidden otherwise, as the scene's
// menuScript panels do (menuScript holds only five states; GUI_Error alone has 31).
using UnityEngine;

namespace Host
{
	public class MenuWindow : MonoBehaviour
	{
		public int[] states = new int[0];
		public bool always;

		private mainScript mS_;
		private bool shown = true;

		public void Start()
		{
			Refresh();
		}

		public void Update()
		{
			Refresh();
		}

		public void Refresh()
		{
			if (!mS_)
			{
				GameObject main = GameObject.Find("Main");
				if (main) mS_ = (mainScript)main.GetComponent(typeof(mainScript));
			}
			bool want = always || (mS_ && System.Array.IndexOf(states, mS_.menuState) >= 0);
			if (want == shown) return;
			shown = want;
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.SetActive(want);
		}
	}
}
