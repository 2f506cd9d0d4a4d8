/*
 * Plays this object's ambient sound at random moments, taking the volume and the phone and bird
 * disable flags from the mainScript on the "Main" object each time it fires; nothing plays in
 * "sceneMain".
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ambienceSoundScript : MonoBehaviour
{
	
	
				private AudioSource audioSource;
				private mainScript mS_;		
		
		
		
				public virtual void Start ()
				{
							mS_ = (mainScript)GameObject.Find ("Main").GetComponent (typeof(mainScript));
							audioSource = (AudioSource)GetComponent (typeof(AudioSource));
				}
		
				public virtual void Update ()
				{
							// Integer Range excludes 2500, so each frame has a 1 in 2500 chance to
							// pass; the checks below run only on that frame.
							if (UnityEngine.Random.Range (0, 2500) == 1) {
										if (!mS_ || !audioSource)
												return;
										if (SceneManager.GetActiveScene().name == "sceneMain")
												return;
										if (name == "SoundAmbiencePhone" && mS_.telefonDisabled == true)
												return;
										if (name == "SoundAmbienceBird" && mS_.birdDisabled == true)
												return;
						
										audioSource.volume = mS_.volumeAmbience;
										audioSource.Play ();
							}
				}
	
}
