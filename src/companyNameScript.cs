/*
 * Each frame it looks up the "Main" object, then its mainScript, and once both are found it copies
 * companyName into this TextMesh.
 */
using UnityEngine;

[System.Serializable]
public class companyNameScript : MonoBehaviour {
	
	private GameObject main_;
	private mainScript mS_;
	TextMesh tm;
	
	public void Start () {
		tm = (TextMesh) GetComponent(typeof(TextMesh));
	}
	
	public void Update () {
		if(main_)
		{
			if(!mS_)
				mS_ = (mainScript) main_.GetComponent(typeof(mainScript));
			else
				tm.text = mS_.companyName;
		}
		else
		main_ = GameObject.Find("Main");
	}
}
