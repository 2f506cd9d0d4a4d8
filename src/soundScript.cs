/*
 * Plays this object's AudioSource only while the object is inside the screen rectangle, in front
 * of the camera, and the object volume is at least 0.1; otherwise it stops the sound. Start looks
 * up "Main" and "Camera". Until mainScript is found, Update only keeps retrying that lookup. After
 * that, each frame it projects the position to screen space and applies mS_.volumeObjects as the
 * volume.
 */
using System;
using UnityEngine;

[Serializable]
public class soundScript : MonoBehaviour
{
    private mainScript mS_;
    private GameObject camera_;
    private Camera cameraObject_;
    private Vector3 screenPos;
    private AudioSource audioSource;

    public soundScript()
    {

    }

    public virtual void Start()
    {
        GameObject main_ = GameObject.Find("Main");
        if (main_)
        {
            mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
        }
        camera_ = GameObject.Find("Camera");
        cameraObject_ = camera_.GetComponent<Camera>();
        audioSource = (AudioSource)GetComponent(typeof(AudioSource));
    }

    public virtual void Update()
    {
        // Nothing else runs until mainScript is found, so the source keeps whatever play state it
        // had.
        if (!mS_)
        {
            GameObject main_ = GameObject.Find("Main");
            if (main_)
            {
                mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
            }
        }
        else
        {
            if (!audioSource)
            {
                return;
            }

            // x and y are in pixels, and z is the distance in front of the camera; a negative z
            // means the object is behind it.
            screenPos = cameraObject_.WorldToScreenPoint(transform.position);

            if (screenPos.x < 0 || screenPos.x > Screen.width)
            {
                StopSound();
                return;
            }
            else if (screenPos.y < 0 || screenPos.y > Screen.height)
            {
                StopSound();
                return;
            }
            else if (screenPos.z < 0 || mS_.volumeObjects < 0.1f)
            {
                StopSound();
                return;
            }

            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }

            audioSource.volume = mS_.volumeObjects;
        }
    }

    /// <summary>
    /// Assumes audioSource is set; Update checks for that before calling.
    /// </summary>
    public virtual void StopSound()
    {
        if (audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }

    public virtual void Main()
    {
    }
}
