/*
 * Opens the URL held in andoidURL when OnClick is called on this object.
 */
using UnityEngine;

public class BestOpenUrl : MonoBehaviour {
	public string andoidURL;

	void Awake () {
	}

	void OnClick () {
		Application.OpenURL(andoidURL);
	}

}
