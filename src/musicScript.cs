/*
 * Plays random tracks from musicList on the AudioSource of the object named Music, following
 * mainScript's music volume and on/off setting when a Main object exists.
 */
using UnityEngine;


[System.Serializable]
public class musicScript : MonoBehaviour {
private mainScript mS_;

public AudioClip[] musicList;
private AudioSource music_source;
public float volume=1.0f;
	
    // Use this for initialization
    void Start () {
		GameObject mainObj_ = GameObject.Find("Main");
		if(mainObj_)mS_ = mainObj_.GetComponent<mainScript>();
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name!="sceneMain"){
	        music_source = GameObject.Find("Music").GetComponent<AudioSource>();
	        music_source.clip = musicList[Random.Range(0, musicList.Length)];
		}
    }
	
	// Update is called once per frame
	void Update () {
		UpdateMusic();
	}	
	
	void UpdateMusic(){
		// If the source is still missing, it is looked up and nothing else happens this frame.
		if(!music_source)music_source = GameObject.Find("Music").GetComponent<AudioSource>();
		else{
	        if(mS_){
				volume = mS_.volumeMusic;
				if(mS_.musicDisabled==true){music_source.Stop();   return;}
			}
			music_source.volume=volume;
	        // When a track ends, another is picked at random; integer Random.Range excludes the
	        // upper bound, so any entry can be chosen.
	        if (!music_source.isPlaying) {
	            music_source.clip = musicList[Random.Range(0, musicList.Length)];
				music_source.volume=volume;
	            music_source.Play();
	        }
		}
	}
}
