/*
 * Launches a freshly spawned ball once, in Start, and schedules its removal four seconds later. It
 * reads its state from the Hud component on the object tagged "CameraInGame": the shot counter
 * picks the ball's look, the game-mode fields pick one of three launch profiles, and the perfect,
 * good and ouch flags pick force sets within that profile. A random variant from 0 to 3 then
 * selects one force vector, built in the camera's own axes, plus a fixed spin.
 */
using UnityEngine;

public class Ball : MonoBehaviour 
{

	
	GameObject changeManipulator;
	ChangesManipulator changeScript;

	/// <summary>
	/// Public, but Start overwrites it with the tag lookup, so any value assigned in the inspector
	/// is replaced; its forward, up and right axes are the frame every launch force is built in.
	/// </summary>
	public GameObject camTrans;
	/// <summary>
	/// Source of every decision in Start: shot counter, mode flags and the shot-quality flags.
	/// </summary>
	Hud cameraHud;	
	public Material special;
	/// <summary>
	/// Random variant index, 0 to 3, chosen once per ball in Start.
	/// </summary>
	int variantes;
	void Start ()
	{

		// FindWithTag returns null when no active object carries the tag, and the GetComponent
		// call after it would then throw, so the tagged camera must exist before any ball spawns.
		camTrans = GameObject.FindWithTag("CameraInGame");
		cameraHud = camTrans.GetComponent<Hud>();
	
		// Marks every fifth shot up to 25: a counterShot of 10 moves the ball to layer 10 and
		// swaps in the special material, while 30 or 7 leave it unchanged.
		if (cameraHud.counterShot == 5 || cameraHud.counterShot == 10 ||cameraHud.counterShot == 15||cameraHud.counterShot == 20 || cameraHud.counterShot == 25)
		{
			gameObject.layer = 10;
			renderer.material = special;
		}

		// The integer overload of Random.Range excludes its upper bound, so this yields 0, 1, 2 or
		// 3 with equal odds and every variant branch below is reachable.
		variantes = Random.Range(0, 4);

		// Profile choice: middleSoloGame false uses this first set; otherwise a randomStartPos of
		// 0 uses the second set, and any other randomStartPos value uses the third.
		if (cameraHud.buttonsScript.middleSoloGame == false)
		{
			// The three quality flags are tested with separate ifs, not else-if, so if two are
			// true their forces add up on the same frame, and if none is true the ball gets no
			// push and only spins and falls.
			if (cameraHud.perfect)
			{	
				if (variantes == 0)
				{
					// Example: with camera forward (0,0,1), up (0,1,0) and right (1,0,0) this
					// gives (0.5, 207, 155); the force is applied once with the default force
					// mode, so the launch speed also depends on the body's mass and the fixed time
					// step.
					rigidbody.AddForce (camTrans.transform.forward * 155 + camTrans.transform.up * 207 + camTrans.transform.right *0.5f);
					// Every branch applies the same spin of 100 about the world forward axis, not
					// the camera's, so the spin direction does not follow camera rotation.
					rigidbody.AddTorque(Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 155.5f + camTrans.transform.up * 207 + camTrans.transform.right*0.5f);
					rigidbody.AddTorque(Vector3.forward * 1 * 100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 155.5f + camTrans.transform.up * 208 + camTrans.transform.right *-0.5f);
					rigidbody.AddTorque(Vector3.forward * 1 * 100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 155.5f + camTrans.transform.up * 208 + camTrans.transform.right *-0.5f);
					rigidbody.AddTorque(Vector3.forward * 1 *100 );
				}
			}
			
			// Variant 3 here is the flat, long shot (250 forward, 120 up, 2 right) that the ouch
			// set also uses as its variant 0.
			if (cameraHud.good)
			{
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 155 + camTrans.transform.up * 208 +camTrans.transform.right *0.5f);
					rigidbody.AddTorque(Vector3.forward * 1 * 100 );
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 156 + camTrans.transform.up * 205 + camTrans.transform.right*1.4f);
					rigidbody.AddTorque(Vector3.forward * 1 * 100 );
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 155.5f + camTrans.transform.up * 208 + camTrans.transform.right *-0.6f);
					rigidbody.AddTorque(Vector3.forward * 1 * 100 );
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 250 + camTrans.transform.up * 120 + camTrans.transform.right *2 );
					rigidbody.AddTorque(Vector3.forward * 1 *100 );
				}			
			}
			
			// Ouch forces use larger sideways terms (5, 2, -2 right) and larger forward pushes
			// than perfect or good in this profile.
			if (cameraHud.ouch)
			{				
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 250 + camTrans.transform.up * 120 + camTrans.transform.right *2);
					rigidbody.AddTorque(Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 156 + camTrans.transform.up * 255 + camTrans.transform.right * 5);
					rigidbody.AddTorque(Vector3.forward * 1 *100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 210 + camTrans.transform.up * 200 + camTrans.transform.right *-2);
					rigidbody.AddTorque(Vector3.forward * 1 *100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 210 + camTrans.transform.up * 200 + camTrans.transform.right *-2);
					rigidbody.AddTorque(Vector3.forward * 1 * 100);
				}
				
			}
		}


		else if (cameraHud.buttonsScript.randomStartPos == 0)
		{
			// Second profile: forward around 175 and up 250 to 260, stronger than the first for
			// the same quality.
			if (cameraHud.perfect)
			{	
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 176 + camTrans.transform.up * 250 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 176 + camTrans.transform.up * 255 + camTrans.transform.right*0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 176 + camTrans.transform.up * 250 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 *100 );
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 176 + camTrans.transform.up * 255 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
			}
			
			// Variant 3 (200 forward, 200 up, 10 right) matches the ouch set's variant 0, so a
			// good shot can land like a miss.
			if (cameraHud.good)
			{
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 175 + camTrans.transform.up * 260 +camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 175 + camTrans.transform.up * 260 + camTrans.transform.right*2);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 175 + camTrans.transform.up * 260 + camTrans.transform.right *-2);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 200 + camTrans.transform.up * 200 + camTrans.transform.right *10);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}			
			}
			
			// Variants 2 and 3 here reuse the first profile's ouch variants 2 and 3 at 225/300/-2
			// and 210/200/-2.
			if (cameraHud.ouch)
			{				
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 200 + camTrans.transform.up * 200 + camTrans.transform.right *10);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 300 + camTrans.transform.up * 200 + camTrans.transform.right *-10);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 225 + camTrans.transform.up * 300 + camTrans.transform.right *-2);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 210 + camTrans.transform.up * 200 + camTrans.transform.right *-2);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				
			}
		}


		else 
		{
			// Third profile, for any randomStartPos other than 0; perfect variants 1 and 3 are
			// identical (201 forward, 248 up), so those two variants hit the same force.
			if (cameraHud.perfect)
			{	
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 165 + camTrans.transform.up * 300 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 201 + camTrans.transform.up * 248 + camTrans.transform.right*0.5f);
					rigidbody.AddTorque (Vector3.forward *1 * 100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 200 + camTrans.transform.up * 250 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 201 + camTrans.transform.up * 248 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque(Vector3.forward * 1 *100);
				}
			}
			
			// Good variants 0 and 2 are both 165 forward and 300 up, matching perfect variant 0.
			if (cameraHud.good)
			{
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 165 + camTrans.transform.up * 300 +camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 201 + camTrans.transform.up * 248 + camTrans.transform.right*0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 165 + camTrans.transform.up * 300 + camTrans.transform.right *0.5f);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 300 + camTrans.transform.up * 150 + camTrans.transform.right *10);
					rigidbody.AddTorque (Vector3.forward * 1 * 100);
				}			
			}
			
			// Ouch variant 0 repeats good variant 3 (300 forward, 150 up, 10 right); after this
			// the ball is destroyed four seconds from Start whatever it hit.
			if (cameraHud.ouch)
			{				
				if (variantes == 0)
				{
					rigidbody.AddForce (camTrans.transform.forward * 300 + camTrans.transform.up * 150 + camTrans.transform.right * 10);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 1)
				{
					rigidbody.AddForce (camTrans.transform.forward * 300 + camTrans.transform.up * 200 + camTrans.transform.right *-10);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 2)
				{
					rigidbody.AddForce (camTrans.transform.forward * 225 + camTrans.transform.up * 300 + camTrans.transform.right *-2);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}
				if (variantes == 3)
				{
					rigidbody.AddForce (camTrans.transform.forward * 210 + camTrans.transform.up * 200 + camTrans.transform.right *-2);
					rigidbody.AddTorque (Vector3.forward * 1 *100);
				}				
			}

		}


		//Aqui destruye el objeto
		Destroy(gameObject, 4);
	}

	
}
