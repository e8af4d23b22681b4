/*
 * Writes the chosen mode into its own TextMesh, adding a rival name on a second line when
 * ButtonManipulator.vs is set. It redraws once each time i is 0, then sets i to 1 so later frames
 * leave the text alone.
 */
using UnityEngine;

public class ModeChange : MonoBehaviour {
	public int i;
	public string nameVs;
	public GameObject buttons;
	private ButtonManipulator buttonScript;
	private TextMesh thisMesh;

	void Start () {
		buttonScript = buttons.GetComponent<ButtonManipulator>();
		thisMesh = GetComponent<TextMesh>();
	}

	// i is set to 0 by ButtonManipulator each time a challenge is chosen
	void Update () {
		if (i == 0) {
			if (buttonScript.buttonPressedStr == "versus1") {
				nameVs = "johnny";
			}
			if (buttonScript.buttonPressedStr == "versus2") {
				nameVs = "emma";
			}
			if (buttonScript.buttonPressedStr == "versus3") {
				nameVs = "lenny";
			}
			if (buttonScript.buttonPressedStr == "versus4") {
				nameVs = "nick";
			}
			if (buttonScript.buttonPressedStr == "versus5") {
				nameVs = "mark";
			}
			// nameVs keeps its last value when buttonPressedStr matches none of versus1 to
			// versus5, so a stale name is shown if vs is set in that case.
			if (buttonScript.vs) {
				thisMesh.text = buttonScript.mode + "\n" + nameVs;
			} else {
				thisMesh.text = buttonScript.mode;
			}
			i = 1;
		}
	}
}
