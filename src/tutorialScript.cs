/*
 * Runs the in-game tutorial as a numbered sequence of steps, each with an optional panel in steps
 * and an optional highlight in targets at the same index. Each frame outside the scene named
 * sceneMain, Update shows only the current step, sets game speed to zero and steers mainScript's
 * menuState to fit the step. NextStep and PrevStep move the index. A negative step or mainScript's
 * tutorialDeaktivieren flag ends the tutorial through CloseTutorial, which stores the choice in
 * PlayerPrefs and destroys the step objects.
 */
using System;
using UnityEngine.SceneManagement;

[Serializable]
public class tutorialScript : UnityEngine.MonoBehaviour
{
	private mainScript mS_;
	
	private textScript tS_;
	
	/// <summary>
	/// Index into steps and targets. It must stay below steps.Length while the tutorial runs, and
	/// any negative value ends the tutorial on the next Update.
	/// </summary>
	public int step;
	
	public UnityEngine.GameObject tutorialObject;
	
	public UnityEngine.GameObject[] steps;
	
	public UnityEngine.GameObject[] targets;
	/// <summary>
	/// Hides every step and target at startup. targets must be at least as long as steps, since
	/// both are read with the same index.
	/// </summary>
	public virtual void Start() {
		this.mS_ = (mainScript)(this.GetComponent(typeof(mainScript)));
		this.tS_ = (textScript)(this.GetComponent(typeof(textScript)));
		for (int i = 0; i < this.steps.Length; i++) {
			if (this.steps[i]) {
				(this.steps[i]).SetActive(false);
			}
			if (this.targets[i]) {
				(this.targets[i]).SetActive(false);
			}
		}
	}
	public virtual void Update() {
		// The tutorial does nothing while the active scene is sceneMain.
		if (SceneManager.GetActiveScene().name == "sceneMain") {
			return;
		}
		if (this.step < 0) {
			this.mS_.tutorialDeaktivieren = true;
		}
		if (this.mS_.tutorialDeaktivieren == true) {
			this.CloseTutorial();
		}
		else {
			// Making it the last sibling keeps it drawn above the other UI under the same parent.
			this.tutorialObject.transform.SetAsLastSibling();
			this.DeaktiviereInactiveSteps();
			if (this.steps[this.step]) {
				(this.steps[this.step]).SetActive(true);
			}
			if (this.targets[this.step]) {
				(this.targets[this.step]).SetActive(true);
			}
			if (this.mS_.bueroS_) {
				this.mS_.bueroS_.BankAufnehmen(-1);
			}
			// Each listed case, 0 to 19, sets gameSpeedOrg to 0, and steps outside that range
			// match no case. Several cases accept one menu and force another otherwise. For
			// example, at step 1 menuState stays 222 if it already is 222, and otherwise becomes
			// 1.
			switch (this.step) {
			case 0:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState != 1) {
					this.mS_.menuState = 0;
				}
				break;



			case 1:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState != 222) {
					this.mS_.menuState = 1;
				}
				break;



			case 2:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState != 223) {
					this.mS_.menuState = 222;
				}
				break;



			case 3:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 4:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState != 2) {
					this.mS_.menuState = 0;
				}
				break;



			case 5:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState != 225) {
					this.mS_.menuState = 2;
				}
				break;



			case 6:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 7:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 8:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 9:
 				if (this.mS_.menuState != 2) {
					this.mS_.menuState = 225;
				}
				this.mS_.gameSpeedOrg = 0;
				break;



			case 10:
				if (this.mS_.menuState != 0) {
					this.mS_.menuState = 2;
				}
				this.mS_.gameSpeedOrg = 0;
				break;



			case 11:
				if (this.mS_.menuState != 23) {
					this.mS_.menuState = 0;
				}
				this.mS_.gameSpeedOrg = 0;
				break;



			case 12:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 13:
				this.mS_.menuState = 0;
				this.mS_.gameSpeedOrg = 0;
				break;



			case 14:
				this.mS_.menuState = 0;
				this.mS_.gameSpeedOrg = 0;
				break;



			case 15:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 16:
				this.mS_.gameSpeedOrg = 0;
				// Steps 16, 17 and 19 move back one step when menuState reaches 3, 8 or 13
				// respectively.
				if (this.mS_.menuState == 3) {
					this.PrevStep();
				}
				break;



			case 17:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState == 8) {
					this.PrevStep();
				}
				break;



			case 18:
				this.mS_.gameSpeedOrg = 0;
				break;



			case 19:
				this.mS_.gameSpeedOrg = 0;
				if (this.mS_.menuState == 13) {
					this.PrevStep();
				}
				break;
			}
		}
	}
	/// <summary>
	/// Once the first call has destroyed the objects, steps[0] tests false. Later calls, which come
	/// every frame because step is -1, then only reset the preference, the flag and step.
	/// </summary>
	public virtual void CloseTutorial() {
		UnityEngine.PlayerPrefs.SetInt("tutorialDeaktivieren", 1);
		this.mS_.tutorialDeaktivieren = true;
		this.step = -1;
		if (!this.steps[0]) {
			return;
		}
		for (int i = 0; i < this.steps.Length; i++) {
			if (this.steps[i]) {
				UnityEngine.Object.Destroy(this.steps[i]);
			}
			if (this.targets[i]) {
				UnityEngine.Object.Destroy(this.targets[i]);
			}
		}
	}
	/// <summary>
	/// Hides the current step before advancing, and the next Update shows the new one. Callers must
	/// not advance past the last step, because Update indexes steps with the new value.
	/// </summary>
	public virtual void NextStep() {
		if (this.steps[this.step]) {
			(this.steps[this.step]).SetActive(false);
		}
		if (this.targets[this.step]) {
			(this.targets[this.step]).SetActive(false);
		}
		this.step += 1;
	}
	/// <summary>
	/// Going back from step 0 gives -1, which the next Update treats as closing the tutorial.
	/// </summary>
	public virtual void PrevStep() {
		if (this.steps[this.step]) {
			(this.steps[this.step]).SetActive(false);
		}
		if (this.targets[this.step]) {
			(this.targets[this.step]).SetActive(false);
		}
		this.step -= 1;
	}
	/// <summary>
	/// Hides every step and target except the current one, so only a single step is ever visible.
	/// </summary>
	public virtual void DeaktiviereInactiveSteps() {
		for (int i = 0; i < this.steps.Length; i++) {
			if (this.step != i) {
				if (this.steps[i]) {
					(this.steps[i]).SetActive(false);
				}
				if (this.targets[i]) {
					(this.targets[i]).SetActive(false);
				}
			}
		}
	}
}
