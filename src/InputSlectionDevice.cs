/*
 * Picks the desktop or mobile FPS input controller on this object by platform, then lets the
 * "guishow" pref switch the mobile one on or off every frame.
 */
using UnityEngine;

public class InputSlectionDevice : MonoBehaviour {

	private FPSInputController editorInput;
	private FPSInputControllerMobile mobileInput;

    // Use this for initialization
	void Start () 
	{
		editorInput = gameObject.GetComponent<FPSInputController>();
		mobileInput = gameObject.GetComponent<FPSInputControllerMobile>();

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
			editorInput.enabled = false;
			mobileInput.enabled = true;
		}else
        {
			editorInput.enabled = true;
			mobileInput.enabled = false;

		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Overrides the Start choice each frame; a missing key reads 0, which disables mobile
		// input.
		if (PlayerPrefs.GetInt ("guishow") == 1) {
			
			mobileInput.enabled = true;
		} 
		else
		{
			mobileInput.enabled = false;
		}
	}
}
