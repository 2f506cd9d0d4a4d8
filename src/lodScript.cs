/*
 * Hides this object's renderer while the camera found by the name "Camera" is zoomed out past
 * maxCameraOrtho, and shows it again otherwise, checking every half second.
 */
using UnityEngine;

[System.Serializable]
public class lodScript : MonoBehaviour {
    public float maxCameraOrtho = 20;
    GameObject camera_;
    float timer;

    public void Update () {

        //do my update on a half second interval
        timer += Time.deltaTime;
     
        // Time past the half second is dropped because the timer resets to zero; the tick that
        // first finds the camera changes nothing.
        if (timer < 0.5)
            return;
        else
            timer = 0;

        //for some reason, Camera.main doesn't work: use find()
        if(!camera_)
            FindCamera();
        else if(camera_.GetComponent<Camera>().orthographicSize > maxCameraOrtho) {
                if(GetComponent<Renderer>().enabled != false)
                    GetComponent<Renderer>().enabled = false;
        }
        else if (GetComponent<Renderer>().enabled == false) 
            GetComponent<Renderer>().enabled = true;
    }

    public void FindCamera() {
        camera_ = GameObject.Find("Camera");
    }

    public void Main () {
    
    }

}
