using UnityEngine;

public class Coins : MonoBehaviour {

	public int coins;
	public int score;

	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void EarnCoins(int i){
		coins += i;
	}
	
	/// <summary>
	/// There is no lower bound, so callers must check the balance before spending.
	/// </summary>
	public void UseCoins(int i){
		coins -= i;
	}
	
	public void PlusScore(int i){
		score += i;
	}
}
