/*
 * Swaps textures and visibility on a versus-screen portrait according to ButtonManipulator's
 * current screen name and, for id 1, a score comparison. The id field picks the role: 0 is the
 * player face, 1 is the opponent's happy or sad face, and 2 is the opponent portrait, which
 * ModeChange.nameVs selects. On any screen other than versus1 to versus6 or final, id 0 falls back
 * to its first texture and ids 1 and 2 are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChangeCharacterVs : MonoBehaviour {
	/// <summary>
	/// The index layout differs per id: id 0 uses 0 to 2, id 1 uses the pairs 0 to 9 plus 10 and 11
	/// for the final, and id 2 uses 0 to 4.
	/// </summary>
	public List<Texture2D> happySadList;
	public GameObject buttons;
	private ButtonManipulator buttonScript;
	public GameObject score;
	private ScoreManipulator scoreScript;
	public GameObject mode;
	private ModeChange modeScript;
	public int id;
	// Use this for initialization
	void Start () {
		buttonScript = buttons.GetComponent<ButtonManipulator> ();
		// ScoreManipulator and ModeChange are fetched only for the ids whose Update branch reads
		// them.
		if (id == 1) {
			scoreScript = score.GetComponent<ScoreManipulator> ();
		}
		if (id == 2 || id == 1) {
			modeScript = mode.GetComponent<ModeChange>();
		}
		if (id == 0) {
			renderer.material.mainTexture = happySadList[0];
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (buttonScript.buttonPressedStr == "versus1" || buttonScript.buttonPressedStr == "versus2" 
		    || buttonScript.buttonPressedStr == "versus3"  || buttonScript.buttonPressedStr == "versus4" 
		    || buttonScript.buttonPressedStr == "versus5" || buttonScript.buttonPressedStr == "versus6" || buttonScript.buttonPressedStr == "final") {
			if (id == 0) {
				if (buttonScript.consistP2) {
					renderer.material.mainTexture = happySadList[2];
				} else {
					renderer.material.mainTexture = happySadList[1];
				}
			}
			if (id == 1) {
				renderer.enabled = true;
				if(buttonScript.buttonPressedStr == "final"){
					// A saved score at or below the opponent's vsScore picks the first texture of
					// each pair, and a higher one picks the second; for example, scoreSaved 5
					// against vsScore 7 with nameVs emma gives index 2.
					if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
						renderer.material.mainTexture = happySadList [10];
					} else {
						renderer.material.mainTexture = happySadList [11];
					}
				}else{
					// Each known opponent name owns two consecutive indices; an unknown name
					// leaves the texture unchanged while the renderer stays shown.
					if (modeScript.nameVs == "johnny") {
						if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
							renderer.material.mainTexture = happySadList [0];
						} else {
							renderer.material.mainTexture = happySadList [1];
						}
					}
					
					if (modeScript.nameVs == "emma") {
						if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
							renderer.material.mainTexture = happySadList [2];
						} else {
							renderer.material.mainTexture = happySadList [3];
						}
					}
					
					if (modeScript.nameVs == "lenny") {
						if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
							renderer.material.mainTexture = happySadList [4];
						} else {
							renderer.material.mainTexture = happySadList [5];
						}
					}
					
					if (modeScript.nameVs == "nick") {
						if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
							renderer.material.mainTexture = happySadList [6];
						} else {
							renderer.material.mainTexture = happySadList [7];
						}
					}
					
					if (modeScript.nameVs == "mark") {
						if (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore) {
							renderer.material.mainTexture = happySadList [8];
						} else {
							renderer.material.mainTexture = happySadList [9];
						}
					}
				}
			}
			if (id == 2) {
				if(buttonScript.buttonPressedStr == "final"){
					// The portrait is hidden on the final screen, where id 1 shows its final pair
					// instead.
					renderer.enabled = false;
				}else{
					renderer.enabled = true;
					
					
					if (modeScript.nameVs == "johnny") {
						
						renderer.material.mainTexture = happySadList [0];
						
					}
					
					if (modeScript.nameVs == "emma") {
						
						renderer.material.mainTexture = happySadList [1];
						
					}
					
					if (modeScript.nameVs == "lenny") {
						
						renderer.material.mainTexture = happySadList [2];
						
					}
					
					if (modeScript.nameVs == "nick") {
						
						renderer.material.mainTexture = happySadList [3];
						
					}
					
					if (modeScript.nameVs == "mark") {
						
						renderer.material.mainTexture = happySadList [4];
						
					}
				}
			}
		} else {
			if(id == 0){
				renderer.material.mainTexture = happySadList[0];
			}
			if(id == 1){
				renderer.enabled = false;
			}
			if(id == 2){
				renderer.enabled = false;
			}
		}
	}
}
