/*
 * Destroys its GameObject at Start when the active scene is named sceneMain.
 */
using UnityEngine;

[System.Serializable]

public class removeInMainMenu : MonoBehaviour
{
	void Start()
	{
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sceneMain")		Destroy(gameObject);
	}
}
