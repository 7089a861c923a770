using System.Collections;
using UnityEngine;

public class WebCamHandler : MonoBehaviour {
	public static WebCamHandler Instance;
	public int requestWidth = 320;
	public int requestHeight = 240;
	public bool iosFix = false;
	private WebCamTexture webcam;
	private UITexture texture;
	private WebCamDevice[] devices;
	private string deviceName;
	private WebCamTexture wct;
	private string resultString;
	private bool update;
	private Color32[] data;
	private Quaternion baseRotation;
	 
	void Awake () {
		Instance = this;
		texture = GetComponent<UITexture>();
		IOSFix();
		SwitchOffIfWP8();
	}
	 
	IEnumerator Start () {		
		// The answer comes after the request returns, so it is waited for.
		yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
		 
		if (Application.HasUserAuthorization(UserAuthorization.WebCam)) {
			devices = WebCamTexture.devices;
			// The first listed camera is used.
			deviceName = devices[0].name;
			// The size and 24 fps are requests. The device may deliver other values.
			wct = new WebCamTexture(deviceName, requestWidth, requestHeight, 24);

			// The same texture is set on the UITexture and on its material.
			texture.mainTexture = wct;
			texture.material.mainTexture = wct;
			baseRotation = transform.rotation;
			wct.Play();

			resultString = "no problems";
		}
		else {
			resultString = "no permission!";
		}
	}
	 
	void Update () {
		// Nothing to update..
	}

	public void StartWebCam () {
		// wct only exists if Start got camera permission.
		if(wct && !wct.isPlaying) {
			wct.Play();
		}
	}
	public void StopWebCam () {
		if(wct && wct.isPlaying) {
			wct.Stop();
		}
	}

	private void IOSFix () {
		// iOS cameras deliver their frames vertically mirrored, so the picture is turned upside down.
		if(iosFix) {
			transform.localScale = new Vector3(transform.localScale.x, -transform.localScale.y, transform.localScale.z);
		}
	}
	private void SwitchOffIfWP8 () {
#if UNITY_WP8
		gameObject.SetActive(false);
#endif
	}
}
