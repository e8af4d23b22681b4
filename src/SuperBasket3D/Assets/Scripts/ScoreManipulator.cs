/*
 * Writes a result summary into its TextMesh every frame in which all of ButtonManipulator's listed
 * flags are false and buttonPressedStr is not empty. The summary holds score, time and perfects,
 * the rival's score in versus, a second player's figures and winner, pass or fail, and coins. It
 * reads saved values from ButtonManipulator and VsSombra, and leaves passed, notPassed and
 * coinsEarned in public fields.
 */
using UnityEngine;

public class ScoreManipulator : MonoBehaviour {
	public GameObject buttons;
	public ButtonManipulator buttonScript;
	public GameObject vsSombra;
	public VsSombra vsSombraScript;
	public bool passed;
	public bool notPassed;
	public int coinsEarned;
	private TextMesh thisMesh;

	void Start () {
		buttonScript = buttons.GetComponent<ButtonManipulator>();
		vsSombraScript = vsSombra.GetComponent<VsSombra>();
		thisMesh = GetComponent<TextMesh>();
	}

	void Update () {
		if (!buttonScript.gameStarted && !buttonScript.twoPlayers && !buttonScript.waveSoloRepeat && !buttonScript.finalGame
			&& !buttonScript.middleSolo && !buttonScript.pts && !buttonScript.vs && !buttonScript.waveSolo && !buttonScript.final
			&& buttonScript.buttonPressedStr != string.Empty) {
			bool versus = buttonScript.buttonPressedStr.StartsWith("versus") || buttonScript.buttonPressedStr == "final";
			if (versus) {
				// Versus needs strictly more than the rival, so 10 against 10 is not passed; the
				// other challenges use >=, so 10 against an objective of 10 passes.
				passed = buttonScript.scoreSaved > vsSombraScript.vsScore;
			} else {
				passed = buttonScript.scoreSaved >= buttonScript.objectivePts;
			}
			notPassed = !passed;
			// Both players' saved scores are added even without consistP2, so 12 and 0 give 12
			// coins.
			coinsEarned = buttonScript.scoreSaved + buttonScript.scoreSaved2;

			string text = "score " + buttonScript.scoreSaved + "\ntime " + buttonScript.timerSaved + "\nperfects x" + buttonScript.perfectsSaved;
			if (versus) {
				text += "\nrival " + vsSombraScript.vsScore;
			}
			if (buttonScript.consistP2) {
				text += "\nplayer 2 score " + buttonScript.scoreSaved2 + "\ntime " + buttonScript.timerSaved2 + "\nperfects x" + buttonScript.perfectsSaved2;
				if (buttonScript.scoreSaved > buttonScript.scoreSaved2) {
					text += "\nplayer 1 wins";
				} else if (buttonScript.scoreSaved2 > buttonScript.scoreSaved) {
					text += "\nplayer 2 wins";
				} else {
					text += "\ndraw";
				}
			}
			if (passed) {
				text += "\npassed";
			} else {
				text += "\nnot passed";
			}
			thisMesh.text = text + "\ncoins +" + coinsEarned;
		} else {
			// Only the coins are reset here; the text and passed/notPassed keep their last values.
			coinsEarned = 0;
		}
	}
}
