// Stand-in for the NGUI widgets, which can't be had here: they hold what NGUI would draw, no more.
using UnityEngine;

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
	public Material material;
}

public class UI2DSprite : MonoBehaviour {
	public Sprite sprite2D;
}

public class TweenAlpha : MonoBehaviour {
	public float value;
	public void PlayForward () { enabled = true; }
	public void ResetToBeginning () { value = 0f; }
}
