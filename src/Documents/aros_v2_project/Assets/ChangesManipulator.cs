/*
 * Sets up, runs and tears down one solo shooting round. On the first frame after ButtonManipulator
 * reports gameStarted, the round timer is reset, and when pts is set, PtsSolo picks a random side,
 * start corner, materials and crowds and spawns the table, crowds and in-game camera. While update
 * is true, each frame enables only the chosen hoop's colliders and steps the camera through five
 * positions as the Hud's shot counter grows. Three seconds after 25 shots, WaitAndDestroy removes
 * the spawned objects and clears the flags for the next round.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChangesManipulator : MonoBehaviour {
	public GameObject cameraInMenu;
	public GameObject cameraInGame;
	public GameObject buttonManipulator;
	public ButtonManipulator buttonsScript;
	public GameObject posGroup1;
	public GameObject posGroup2;
	public GameObject posGroup1Position;
	public GameObject posGroup2Position;
	
	/// <summary>
	/// Guards the one-time setup per round; WaitAndDestroy clears it.
	/// </summary>
	private bool startOnce;
	
	
	
	/// <summary>
	/// A value of 0 uses hoop 1 with listPos1, posGroup1 and the hoop-1 crowd; a value of 1 uses
	/// hoop 2 with listPos2, posGroup2 and the hoop-2 crowd.
	/// </summary>
	public int randomStartPos;
	/// <summary>
	/// A value of 0 walks the camera from index 0 up to 4, and a value of 1 walks it from 4 down to
	/// 0.
	/// </summary>
	public int randomStartCorner;
	public List<GameObject> listPos1;
	public List<GameObject> listPos2;
	
	public GameObject[] colliderHoop1;
	public GameObject[] colliderHoop2;
	
	public Transform[] crowdPositions;
	
	
	
	private int hoopMtlRandom;
	public Material[] hoopMaterials;
	
	private int courtMtlRandom;
	public Material[] courtMaterials;
	public Material[] courtMaterials2;
	
	/// <summary>
	/// The layout PtsSolo expects: 0 and 1 are hoops, 2 and 3 are court, 4 and 5 are middle crowd
	/// variants, 6 and 7 are hoop-2 crowd variants, and 8 is the hoop-1 crowd.
	/// </summary>
	public GameObject[] assets;
	
	private GameObject provCamera;
	private GameObject provCrowdMiddle;
	private GameObject provCrowdHoop2;
	private GameObject provCrowdHoop1;
	private GameObject provTable1;
	private GameObject provTable2;
	private int middleCrowdDecision;
	private int hoop2CrowdDecision;
	
	public int counterShots;
	
	public bool update;
	
	public Hud hudScript;
	
	/// <summary>
	/// Seconds accumulated after startDestroying, so the final score stays visible before teardown.
	/// </summary>
	private float timeToSeeScore;
	
	public bool startDestroying;

	
	
	
	
	
	void Start () {
		buttonsScript = buttonManipulator.GetComponent<ButtonManipulator> ();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		if (buttonsScript.gameStarted) {
			if (!startOnce) {
				timeToSeeScore = 0;
				if (buttonsScript.pts) {
					PtsSolo();
				}
				startOnce = true;
			} 
			if (update) {
				if (randomStartPos == 0) {
					// Both arrays are indexed with the same i, so colliderHoop1 needs at least as
					// many entries as colliderHoop2, and the reverse holds in the side-1 loop.
					for (int i = 0; i < colliderHoop2.Length; i++) {
						colliderHoop2 [i].gameObject.collider.enabled = false;
						colliderHoop1 [i].gameObject.collider.enabled = true;
					}
					if (randomStartCorner == 0) {
						// The ranges share their end values and the later check wins, so at
						// exactly 10 shots the camera ends at listPos1[2]. With 12 shots only the
						// second test passes, which also gives listPos1[2], and below 5 shots the
						// camera stays where PtsSolo put it.
						if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos1 [1].transform.position;	
						}
						if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos1 [2].transform.position;	
						}
						if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos1 [3].transform.position;	
						}
						if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos1 [4].transform.position;	
						}
						if (hudScript.counterShot >= 25) {
							startDestroying = true;
						}
					}
					
					if (randomStartCorner == 1) {
						if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos1 [3].transform.position;	
						}
						if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos1 [2].transform.position;	
						}
						if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos1 [1].transform.position;	
						}
						if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos1 [0].transform.position;	
						}
						if (hudScript.counterShot >= 25) {
							startDestroying = true;
						}
					}
				
				} if (randomStartPos == 1) {
					for (int a = 0; a < colliderHoop1.Length; a++) {
						colliderHoop1 [a].gameObject.collider.enabled = false;
						colliderHoop2 [a].gameObject.collider.enabled = true;
					}
					if (randomStartCorner == 0) {
						if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos2 [1].transform.position;	
						}
						if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos2 [2].transform.position;	
						}
						if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos2 [3].transform.position;	
						}
						if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos2 [4].transform.position;	
						}
						if (hudScript.counterShot >= 25) {
							startDestroying = true;
						}
					}
					
					if (randomStartCorner == 1) {
						if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos2 [3].transform.position;	
						}
						if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos2 [2].transform.position;	
						}
						if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos2 [1].transform.position;	
						}
						if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos2 [0].transform.position;	
						}
						if (hudScript.counterShot >= 25) {
							startDestroying = true;
						}
					}
				}
			} if (startDestroying) {
				// Adding Time.deltaTime each frame makes teardown follow about three seconds after
				// the 25th shot.
				if (timeToSeeScore < 3){
					timeToSeeScore += Time.deltaTime;
				} else {
					WaitAndDestroy();
				}
			}
		}
	}
	
	
	
	
	
	void PtsSolo () {
		
		
		// Random.Range with int arguments excludes the maximum, so side and corner are 0 or 1, the
		// hoop material is 0 or 1, the court material is 0 to 2, the middle crowd asset is 4 or 5,
		// and the hoop-2 crowd asset is 6 or 7.
		randomStartPos = Random.Range (0, 2);
		randomStartCorner = Random.Range (0, 2);
		
		hoopMtlRandom = Random.Range (0, 2);
		courtMtlRandom = Random.Range (0, 3);
		
		
		middleCrowdDecision = Random.Range (4, 6);
		hoop2CrowdDecision = Random.Range (6, 8);
		
		
		
		//Hoops
		
		assets [0].renderer.material = hoopMaterials [hoopMtlRandom];
		assets [1].renderer.material = hoopMaterials [hoopMtlRandom];	
		
		//Court
		
		assets [2].renderer.material = courtMaterials2 [courtMtlRandom];
		// The same random index feeds both court arrays, so courtMaterials and courtMaterials2
		// each need at least three entries.
		assets [3].renderer.material = courtMaterials [courtMtlRandom];	
		
		//Crowds	
		
		provCrowdMiddle = (GameObject)Instantiate (assets [middleCrowdDecision]);
		provCrowdMiddle.transform.position = crowdPositions [0].position;
		
		//Desk decision and hoop position decision
		
		if (randomStartPos == 0) {
			provTable1 = (GameObject)Instantiate (posGroup1);
			provTable1.transform.position = posGroup1Position.transform.position;
			
			provCrowdHoop1 = (GameObject)Instantiate (assets [8]);
			provCrowdHoop1.transform.position = crowdPositions [2].position;
			
			if (randomStartCorner == 0) {
				// The camera starts at the end of listPos where its corner's walk begins.
				provCamera = (GameObject)Instantiate (cameraInGame);
				provCamera.transform.position = listPos1 [0].transform.position;
			}  
			
			if (randomStartCorner == 1) {
				provCamera = (GameObject)Instantiate (cameraInGame);
				provCamera.transform.position = listPos1 [4].transform.position;
			}
		} 
		if (randomStartPos == 1) {
			
			provTable2 = (GameObject)Instantiate (posGroup2);
			provTable2.transform.position = posGroup2Position.transform.position;
			
			provCrowdHoop2 = (GameObject)Instantiate (assets [hoop2CrowdDecision]);
			provCrowdHoop2.transform.position = crowdPositions [1].position;
			
			
			if (randomStartCorner == 0) {
				provCamera = (GameObject)Instantiate (cameraInGame);
				provCamera.transform.position = listPos2 [0].transform.position;
			} 
			
			if (randomStartCorner == 1) {
				provCamera = (GameObject)Instantiate (cameraInGame);
				provCamera.transform.position = listPos2 [4].transform.position;
			}
		}
		
		// hudScript comes from the spawned camera, and update is raised only afterwards, so Update
		// never reads the shot counter before the camera exists.
		hudScript = provCamera.GetComponent<Hud> ();
		update = true;
	}
	
	
	void WaitAndDestroy(){
		
		// Only one side's table and hoop crowd were spawned, so the null checks skip the other
		// side's objects.
		if(provCamera != null) Destroy(provCamera.gameObject);
		if(provTable1 != null) Destroy(provTable1.gameObject);
		if(provTable2 != null) Destroy(provTable2.gameObject);
		if(provCrowdHoop1 != null) Destroy(provCrowdHoop1.gameObject);
		if(provCrowdHoop2 != null) Destroy(provCrowdHoop2.gameObject);
		if(provCrowdMiddle != null) Destroy(provCrowdMiddle.gameObject);
		
		// Clearing gameStarted and these flags stops Update's round logic until a new game starts,
		// and lets startOnce run the setup again.
		buttonsScript.gameStarted = false;
		update = false;
		startOnce = false;
		startDestroying = false;
		
		
	}
}
