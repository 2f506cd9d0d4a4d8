/*
 * Applies the saved display settings at start, then loads "sceneMain" after any key, the left
 * mouse button, or 2.5 seconds. Frame rate is capped at 60.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class splashScript : MonoBehaviour
{
    private float timer;
    private bool fullscreen;

    public splashScript()
    {

    }

    public virtual void Start()
    {
        Application.targetFrameRate = 60;

        // Fullscreen defaults to true when nothing is saved. A saved value other than 0 or 1
        // leaves it false.
        if (PlayerPrefs.HasKey("fullscreen"))
        {
            int i = PlayerPrefs.GetInt("fullscreen");

            if (i == 0)
            {
                fullscreen = false;
            }

            if (i == 1)
            {
                fullscreen = true;
            }
        }
        else
        {
            fullscreen = true;
        }

        if (PlayerPrefs.HasKey("screenX"))
        {
            int scrX = PlayerPrefs.GetInt("screenX");
            int scrY = PlayerPrefs.GetInt("screenY");

            // A missing screenY reads as 0, so the saved size is only applied when both values are
            // positive.
            if (scrX > 0 && scrY > 0)
            {
                Screen.SetResolution(scrX, scrY, fullscreen);
            }
        }
        else
        {
            // With no saved width, the game uses 1024x768 windowed, whatever the saved fullscreen
            // flag says.
            Screen.SetResolution(1024, 768, false);
        }
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;

        if (Input.anyKey || Input.GetMouseButton(0) || timer > 2.5f)
        {
            SceneManager.LoadScene("sceneMain");
        }
    }

    public virtual void Main()
    {
    }
}
