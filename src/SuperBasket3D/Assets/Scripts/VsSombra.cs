using UnityEngine;

public class VsSombra : MonoBehaviour {
	public int vsScore;
	// versus1, versus2, versus3, versus4, versus5, final (the five rivals' scores added up, as the final adds up its five waves)
	public int[] rivalScores = { 12, 15, 18, 21, 24, 90 };
	public GameObject buttons;
	private ButtonManipulator buttonScript;

	void Start () {
		buttonScript = buttons.GetComponent<ButtonManipulator>();
	}

	void Update () {
		// Runs every frame. While buttonPressedStr names none of these, vsScore keeps its last
		// value.
		if (buttonScript.buttonPressedStr == "versus1") {
			vsScore = rivalScores[0];
		}
		if (buttonScript.buttonPressedStr == "versus2") {
			vsScore = rivalScores[1];
		}
		if (buttonScript.buttonPressedStr == "versus3") {
			vsScore = rivalScores[2];
		}
		if (buttonScript.buttonPressedStr == "versus4") {
			vsScore = rivalScores[3];
		}
		if (buttonScript.buttonPressedStr == "versus5") {
			vsScore = rivalScores[4];
		}
		if (buttonScript.buttonPressedStr == "final") {
			vsScore = rivalScores[5];
		}
	}
}
