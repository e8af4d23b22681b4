/*
 * Drives one menu button's look and lifetime from its inspector settings. In Start, a button whose
 * Mode is one of the sixteen buyButton values looks up the ButtonManipulator on the buttons object
 * and destroys itself if the matching buyButton flag there is already set. Each frame, buttons
 * with id -1, -2 or -3 show the buttonOn or buttonOff material according to onOff, and id -1
 * starts switched on.
 */
using UnityEngine;

public class ButtonsId : MonoBehaviour {
	public int id;
	public int idLineToPay;
	public int idLineToPlay;
	
	public string Mode;
	
	public Material buttonOn;
	public Material buttonOff;
	public bool onOff;
	
	public GameObject buttons;
	/// <summary>
	/// Assigned only for buyButton modes; the checks below read it only after their Mode comparison
	/// has succeeded, because &amp;&amp; stops at a false left side.
	/// </summary>
	private ButtonManipulator buttonScript;
	void Start () {
		if (Mode == "buyButton1" ||Mode == "buyButton2" ||Mode == "buyButton3" ||Mode == "buyButton4" ||
		    Mode == "buyButton5" ||Mode == "buyButton6" ||Mode == "buyButton7" ||Mode == "buyButton8" ||
		    Mode == "buyButton9" ||Mode == "buyButton10" ||Mode == "buyButton11" ||Mode == "buyButton12" ||
		    Mode == "buyButton13" ||Mode == "buyButton14" ||Mode == "buyButton15" ||Mode == "buyButton16" ){
			
			buttonScript = buttons.GetComponent<ButtonManipulator>();}
		
		if (id == -1) {
			onOff = true;
		}
		
		if (Mode == "buyButton1" && buttonScript.buyButton1) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton2" && buttonScript.buyButton2) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton3" && buttonScript.buyButton3) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton4" && buttonScript.buyButton4) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton5" && buttonScript.buyButton5) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton6" && buttonScript.buyButton6) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton7" && buttonScript.buyButton7) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton8" && buttonScript.buyButton8) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton9" && buttonScript.buyButton9) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton10" && buttonScript.buyButton10) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton11" && buttonScript.buyButton11) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton12" && buttonScript.buyButton12) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton13" && buttonScript.buyButton13) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton14" && buttonScript.buyButton14) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton15" && buttonScript.buyButton15) {
			Destroy (gameObject);
		}
		
		if (Mode == "buyButton16" && buttonScript.buyButton16) {
			Destroy (gameObject);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Other ids never get their material changed here, so onOff has no visible effect on them.
		if (id == -1 || id == -2 || id == -3) {
			if (onOff) {
				renderer.material = buttonOn;
			}else{
				renderer.material  = buttonOff;
			}
		}
		
	}
}
