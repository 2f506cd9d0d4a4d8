// Scene part for the tutorial (not engine): in the engine's scene each of tutorialScript.steps is a
// hint panel with its text and a button that ends the tutorial (tutorialScript.CloseTutorial); the
// code's steps go from 0 to 27 (the review's close at step 26 moves on to the last panel, which
// only says goodbye). Here each step element shows its hint (Text_EN 970 + step) and carries
// that button.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class WorldScene
	{
		private const int FirstHint = 970, EndLabel = 998;

		public static void Wire(GameObject main)
		{
			var tutorial = main.GetComponent<tutorialScript>();
			if (!tutorial || tutorial.steps == null) return;
			for (int i = 0; i < tutorial.steps.Length; i++)
			{
				GameObject step = tutorial.steps[i];
				if (!step) continue;
				step.AddComponent<setTextScript>().textID = FirstHint + i;
				GameObject end = MainBuilder.Ui("Tutorial_End", step.transform, "Button", "Text");
				end.AddComponent<setTextScript>().textID = EndLabel;
				end.GetComponent<Button>().onClick.AddListener(tutorial.CloseTutorial);
			}
		}
	}
}
