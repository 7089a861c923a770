/*
 * Runs the level picker: switching moves levelIndex around items as a ring and shows the chosen
 * item, Load opens that level in BestGame and shows the game, and Close returns to the picker.
 */
using UnityEngine;

public class BestSelect : MonoBehaviour {
	public static BestSelect Instance;
	/* Vars */
	public GameObject selectContainer;
	public GameObject gameContainer;
	public GameObject[] items;
	private int levelIndex = 0;
	private int maxIndex;
	private int prevIndex = 0;

	/* System functions */
	void Awake () {
		Instance = this;
		// items must have at least one element, because items[0] is shown as the starting choice.
		maxIndex = items.Length-1;
		items[0].SetActive(true);
	}

	void Start () {
		ShowSelect();
	}

	void Update () {
	}
	
	/* Controls */
	public void SwitchLeft () {
		prevIndex = levelIndex;
		if(levelIndex == 0) {
			// Moving left from index 0 wraps to the last item; with three items, 0 becomes 2.
			levelIndex = maxIndex;
		} else {
			levelIndex -= 1;
		}
		items[prevIndex].SetActive(false);
		items[levelIndex].SetActive(true);
	}
	public void SwitchRight () {
		prevIndex = levelIndex;
		items[levelIndex].SetActive(false);
		if(levelIndex == maxIndex) {
			levelIndex = 0;
		} else {
			levelIndex += 1;
		}
		items[prevIndex].SetActive(false);
		items[levelIndex].SetActive(true);
	}

	/* Open and Close */
	public void ShowSelect () {
		selectContainer.SetActive(true);
		gameContainer.SetActive(false);
	}
	public void CloseSelect () {
		selectContainer.SetActive(false);
		gameContainer.SetActive(true);
	}
	public void Load () {
		BestGame.Instance.Open(levelIndex);
		CloseSelect();
	}
	public void Close () {
		ShowSelect();
		BestGame.Instance.Close();
	}
}
