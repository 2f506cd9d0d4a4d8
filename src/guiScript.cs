/*
 * Looks up the mainScript on its own GameObject at Start and stores it.
 */
using UnityEngine;

[System.Serializable]
public class guiScript : MonoBehaviour
{
    private mainScript mS_;

    public virtual void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
    }
}
