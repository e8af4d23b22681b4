/*
 * Plays the end-of-round result effect while the menu is idle, meaning every listed
 * ButtonManipulator mode flag is clear. A passed result waits just over a second, then plays sound
 * 5 and spawns the fireworks prefab at pos; a not-passed result waits the same time and plays
 * sound 6.
 */
using UnityEngine;

public class Firework : MonoBehaviour {
	public GameObject fireworks;
	public Transform pos;
	public GameObject score;
	public ScoreManipulator scoreScript;
	/// <summary>
	/// Nothing in this class resets once or timer, so the effect fires a single time for this
	/// component.
	/// </summary>
	public bool once;
	public float timer;
	public AudioClip cheers;
	public AudioClip boo;
	
	
	public AudioSource cameraSource;
	
	public GameObject cameraInMenu;
	// Use this for initialization
	void Start () {
		scoreScript = score.GetComponent<ScoreManipulator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!scoreScript.buttonScript.gameStarted && 
		   !scoreScript.buttonScript.twoPlayers && 
		   !scoreScript.buttonScript.waveSoloRepeat && 
		   !scoreScript.buttonScript.finalGame && 
		   !scoreScript.buttonScript.middleSolo && 
		   !scoreScript.buttonScript.pts && 
		   !scoreScript.buttonScript.vs && 
		   !scoreScript.buttonScript.waveSolo && 
		   !scoreScript.buttonScript.final){
			if(scoreScript.passed){
			
				if(timer <=1){
					timer += Time.deltaTime;
				}else if(!once){
					scoreScript.buttonScript.PlaySound(5, false, 1.0f);
					GameObject prov = (GameObject)Instantiate(fireworks);
					prov.transform.position = pos.position;
					once = true;
				}
				
				
			
			}
			if(scoreScript.notPassed){
				if(timer <=1){
					timer += Time.deltaTime;
				}else {
					if(!once){
						scoreScript.buttonScript.PlaySound(6, false, 1.0f);
					}
					once = true;
				}
			
			}
		}
	}
}
