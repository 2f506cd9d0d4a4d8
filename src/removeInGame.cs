/*
 * Destroys its GameObject at Start unless the active scene is named sceneMain.
 */
using UnityEngine;

[System.Serializable]

public class removeInGame : MonoBehaviour
{
	void Start()
	{
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "sceneMain")		Destroy(gameObject);
	}
}
