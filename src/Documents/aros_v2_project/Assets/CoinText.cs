/*
 * Copies the coin count from the linked Coins component into this object's TextMesh every frame.
 */
using UnityEngine;

public class CoinText : MonoBehaviour {
	public GameObject coins;
	 private Coins coinsScript;
	private TextMesh thisMesh;
	void Start () {
		thisMesh = GetComponent<TextMesh>();
		coinsScript = coins.GetComponent<Coins>();
		

	}
	
	// Update is called once per frame
	void Update () {
		thisMesh.text = coinsScript.coins.ToString(); 
	}
}
