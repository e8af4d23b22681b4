using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// HUD and round controller: runs the start countdown, the accuracy bar, shot spawning and rating,
/// and the on-screen layout for two fixed screen resolutions.
/// </summary>
public class Hud : MonoBehaviour 
{
	public GameObject buttonManipulator;
	public ButtonManipulator buttonsScript;
	public GameObject hands;
	private RaycastHit ray;
	public Texture2D cover;
	public int resolutionWidth;
	public int resolutionHeight;
	public Texture2D GetPrepared,shootTxt,perfectTxt,goodTxt,ouchTxt,bar,exitInGame,disableSoundInGame,enableSoundInGame,pauseOn,pauseOff,cover1024,cover800,accuracyBar;
	public bool aiming;
	public float min,max,mover;
	public GameObject ball;
	private bool inMax;
	private float speed;
	public bool pressed;
	private bool canShoot,cuente;
	public float timerToStart;
	private float i;
	private bool a;
	public int counterShot;
	private bool shoot;
	public bool perfect,good,ouch;
	private GameObject ballInPreview;
	public Material specialBall,simpleBall;
	private bool goingToStart;
	public float timerGame;
	public int timerGameInt;
	public GUISkin skin1,skin2,skin3;
	public int score;
	private bool oneCallToAcc;
	public int puntosSeguidos;
	public bool showxPts;
	public int reservePrefectsAcumulated;
	private Color32 color;
	private float shake;
	private bool quit;
	private bool pause;
	public int channelCount;
	private IList<AudioSource> _channels;
	public AudioClip[] clips;
	private bool onceSoundFiveback;
	public bool savingScore;


	// Use this for initialization
	void Start () 
	{
		onceSoundFiveback=false;
		_channels = new List<AudioSource>();
		//first of this script, we assign the Button Manipulator GameObject which contains the script ButtonManipulator and speed variable 
		//so we can get the difficulty level selected
		buttonManipulator = GameObject.FindWithTag("ButtonsManipulator");
		buttonsScript = buttonManipulator.GetComponent<ButtonManipulator>();
		// Each later difficulty check overrides an earlier one, so if several flags are on, the
		// hardest wins. If none is on, speed stays 0 and the accuracy bar never moves.
		if(buttonsScript.easyScript.onOff==true)
		{
			speed=350;
		}
		if(buttonsScript.normalScript.onOff==true)
		{
			speed=550;
		}
		if(buttonsScript.proScript.onOff==true)
		{
			speed=800;
		}
		score=0;
		counterShot=0;
		a=false;
		min=-100;				//Accuracy bar variables, we use the position in -x or +x for comparing with the center bar to
		mover=-100;				//see if the player makes a perfect, good or ouch shot
		max=85;
		// The countdown runs while timerToStart is above 1, so 6 gives about five seconds. The
		// display shows "Starts in:" 5 down to 1.
		timerToStart=6;
		puntosSeguidos=0;
		resolutionWidth=Screen.currentResolution.width;
		resolutionHeight=Screen.currentResolution.height;
		quit=false;
		pause=false;
		savingScore=false;
		// FindChannel walks channelCount entries of _channels, so the list must be filled here
		// before any PlaySound call. Sound 2 loops, so it keeps one channel busy for the whole
		// scene; with channelCount 1, every later sound is dropped.
		for (int i = 0;  i < channelCount;  i++) 
		{
			_channels.Add(gameObject.AddComponent<AudioSource>());
		}
		PlaySound(2, true);
	}

	void Update () 		//Mainly this is the main function that manipulates all the settings of the game
	{
		// Mute is re-applied every frame, so toggling muteSound elsewhere takes effect on all
		// channels by the next Update.
		if (buttonsScript.muteSound) 
		{
			foreach (var channel in _channels) 
			{
				channel.mute = true;
			}
		}
		else
		{
			foreach (var channel in _channels) 
			{
				channel.mute=false;
			}
		}
		//If we are not in a Load Level then we start counting the time, so it has to start on overcome the 
		//timertostart variable, as allways we wait for 5 seconds.
		if (timerToStart>1)
		{
			// After quit is set, the countdown freezes, so the round never starts from the
			// menu-return state.
			if(quit!=true)
			{
				timerToStart -= Time.deltaTime;
				canShoot=false;
				pressed=true;
				goingToStart=true;
				//This was my decision but i think that it should be fine to have a timer, 
				//so from here you come to believe that time finished so the game is starting
				if(onceSoundFiveback==false)
				{
					PlaySound(0, false);
					onceSoundFiveback=true;
				}
			}
		}
		//Once timer goes to 0 we can start shooting, so canshoot is set true and pressed is false as we wont
		//have our accuracy bar performing our ball
		else if(timerToStart<=1)
		{
			// Runs once per scene. Forcing timerToStart to 0 is what lets the accuracy-bar block
			// run, since that block needs timerToStart <= 0 and the countdown stops at 1.
			if(a==false)
			{
				PlaySound(1, false);
				timerToStart=0;
				canShoot=true;
				pressed=false;
				shoot=true;
				goingToStart=false;
				a=true;
			}
			//As all the time we start timergame to count down in case we are not in a load level
			if(!buttonsScript.stopTime)
			{
				timerGame-=Time.deltaTime;
			}
		}

		//Here is the function that sends the ball when you touch the touch-screen or click with the mouse in the device so the event is
		//sent throught the ray
		//But first we verify that the game is not pausing because of any variable in another scripts, so thanks to Button manipulator 
		//"permitDestroy" we can verify if we are in a load level or not. If there is any other variable that tells us that we are in a 
		//Load level then we proceed to send the ball.
		if (buttonsScript.permitDestroy==false || buttonsScript.stopTime==false)
		{
			if (canShoot)
			{
				ballInPreview=GameObject.FindWithTag("BallPreview");
				// counterShot is zero-based, so the 5th, 10th, 15th, 20th and 25th balls are
				// previewed with the special material.
				if(counterShot==4 || counterShot==9 || counterShot==14 || counterShot==19 || counterShot==24) //Here the games tells the class which material to set on the preview ball (the standby ball)
				{
					ballInPreview.renderer.material=specialBall;
				}
				else
				{
					ballInPreview.renderer.material=simpleBall;
				}
				if(!pause)
				{
					if(Input.GetMouseButtonDown(0))
					{
						Ray rayo= camera.ScreenPointToRay(Input.mousePosition);
						// Only clicks whose ray hits a collider on layer 11 count as a shot.
						if (Physics.Raycast(rayo, out ray) && ray.collider.gameObject.layer==11)
						{
							// Balls spawn only for counterShot 0..24, which is 25 balls. The
							// counter still increases on later hits because canShoot is not
							// cleared past that point.
							if (counterShot<=24) //total of waves
							{
								pressed=true;
								Instantiate(ball, (transform.position +transform.forward*0.25f), ball.transform.rotation);
								hands.SetActiveRecursively(false);
								cuente=true;
								canShoot=false;
							}
							counterShot+=1;
						}
					}
				}
			}
		
			//Here we verify if the player reached the limit of shots, so cuente is false so we stop counting when 
			//all the balls of the scenario destroys
			if(counterShot>=25 || buttonsScript.stopTime)
			{
				cuente=false;
			}
			//if cuente is true then we start counting, so we wait one second so the ball can reach the shooting position
			//and after that we set off the hands (who are holding the ball) and set pressed so the preview ball for the player
			//cant move, finally we set canShooth true so the player can shoot again.
			if(cuente==true)
			{
				// i accumulates real frame time up to one second. It is a field, not the loop
				// variable in Start, and it is reset to 0 only when the wait completes.
				if(i<1)
				{
					pressed=true;
					i+=Time.deltaTime;
				}
				else
				{
					// Clearing perfect, good, ouch and oneCallToAcc here readies the rating for
					// the next shot. shoot brings back the GO texture.
					pressed=false;
					hands.SetActiveRecursively(true);
					i=0;
					cuente=false;
					canShoot=true;
					perfect=false;
					good=false;
					ouch=false;
					shoot=true;
					oneCallToAcc=false;
				}
			}

			//Here we verify if the timer to start has reached 0 and timegame has a time to play
			//We will work on the inMax variable which is the one who let us make a fake-moving on the 
			//accuracy bar in a pingpong mode, so we add or substract the speed by deltatime
			//until it reaches a limit, first stays in max and then we reverse the speed
			//until it reaches a min which inverts it again.

			//If the player shoots 
			//either a ball appear in early part or on time. First situation puts the player as perfect so the score adds to his
			//score and it also adds to his x(n)pts, the other situation breaks his x(n)pts and sets 
			//him his points functions, it uses the accuracy bar size, getting it smaller by his size value
			//if it is in the middle we can ensure the gameobject only reach 20 pixels moving to the left and 10 to the right.
			//Be carefull on this part of editing or should you find a problem. Thats the place!!
			if(timerToStart<=0 && timerGame>1)
			{
				// Ping-pong of mover between -100 and 85. It can overshoot either limit by up to
				// speed*deltaTime before turning. A full sweep is 185 units, about 0.53 s at speed
				// 350, 0.34 s at 550 and 0.23 s at 800.
				if(pressed==false)
				{
					if(inMax==false)
					{
						if(mover<=85)
						{
							mover+=Time.deltaTime*speed;
						}
						else if(mover>=85)
						{
							inMax=true;
						}
					}
					// This is not an else, so on the frame inMax turns true the bar already starts
					// moving back.
					if(inMax==true)
					{
						if(mover>=-100)
						{
							mover+=Time.deltaTime*-speed;
						}
						else if(mover<=-100)
						{
							inMax=false;
						}
					}
				}
				else if(pressed==true)
				{
					// Perfect zone is -20..10 inclusive, 30 units wide. It extends the streak and
					// the best-streak record.
					if(mover<=10 && mover>=-20 && oneCallToAcc==false)
					{
						puntosSeguidos++;
						PerfectsAcumulated(puntosSeguidos);
						perfect=true;
						shoot=false;
						oneCallToAcc=true;
					}
					// Good zone is -45 up to -20 and just above 10 up to 25. It breaks the streak.
					if((mover<-20 && mover>=-45) || (mover>10 && mover<=25))
					{
						if(oneCallToAcc==false)
						{
							puntosSeguidos=0;
							good=true;
							shoot=false;
							oneCallToAcc=true;
						}
					}
					// Everything else inside -200..250 is ouch. It always hides GO, but it only
					// sets ouch after the start sequence has run once.
					if((mover<-45 && mover>-200) || (mover>25 && mover<250))
					{
						shoot=false;
						if(a==true)
						{
							if(oneCallToAcc==false)
							{
								puntosSeguidos=0;
								ouch=true;
								oneCallToAcc=true;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Keeps the highest streak reached this scene. It compares against the field puntosSeguidos,
	/// not the argument.
	/// </summary>
	void PerfectsAcumulated(int i)
	{
		if(reservePrefectsAcumulated<puntosSeguidos)
		{
			reservePrefectsAcumulated=puntosSeguidos;
		}
	}

	/// <summary>
	/// Adds the value unchecked; a negative argument lowers the score.
	/// </summary>
	public void PlusScore(int i)
	{
		score+=i;
	}

	void OnGUI()
	{
		int h=0;
		// Floor of the countdown, so 5.9 shows as 5 and the last number shown is 1.
		h=Mathf.FloorToInt(timerToStart);
		timerGameInt=Mathf.FloorToInt(timerGame);
		// Drawn for any resolution, unlike the rest of the HUD below. Every label pair is drawn
		// twice: skin3 offset by 5 px as a shadow, with skin1 on top.
		if(savingScore==true && quit==false)
		{
			GUI.Label(new Rect((Screen.width/2)-170, (Screen.height/2)-100, 500, 100),"     Saving score...", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-175, (Screen.height/2)-105, 500, 100),"     Saving score...", skin1.label);
		}
		// Screen.currentResolution is the display's resolution, not the window's. Any display
		// other than exactly 1024x600 or 800x480 gets no HUD at all, including no pause, quit or
		// mute buttons.
		if (resolutionWidth == 1024 && resolutionHeight == 600)  
		{
			GUI.DrawTexture(new Rect(0,-2, Screen.width,125), cover1024);
			GUI.DrawTexture(new Rect((Screen.width/2)-98,55,200,20), bar);
			// The marker is drawn at the screen centre plus mover, so mover is a pixel offset. The
			// 200 px bar starts 98 px left of centre.
			GUI.DrawTexture(new Rect((Screen.width/2)+mover,55,20,20), accuracyBar);

			if(goingToStart==true)
			
			{
				GUI.Label(new Rect((Screen.width/2)-95, 95, 350, 250), "Starts in:"+h, skin3.label);
				GUI.Label(new Rect((Screen.width/2)-100, 90, 350, 250), "Starts in:"+h, skin1.label);
				if(buttonsScript.twoPlayers==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), "Player 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), "player 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), "Player 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), "player 2", skin1.label);
					}
				}
				if(buttonsScript.waveSoloRepeat==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 1", skin1.label);
					}
					else if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 2", skin1.label);
					}
				}
				if(buttonsScript.finalGame==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 2", skin1.label);
					}
					if(buttonsScript.waves==2)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 3", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 3", skin1.label);
					}
					if(buttonsScript.waves==3)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 4", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 4", skin1.label);
					}
					if(buttonsScript.waves==4)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 5", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 5", skin1.label);
					}
				}
			}
			else
			{
				if(buttonsScript.twoPlayers==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), "Player 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), "player 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), "Player 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), "player 2", skin1.label);
					}
				}
				if(buttonsScript.waveSoloRepeat==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 1", skin1.label);
					}
					else if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 2", skin1.label);
					}
				}
				if(buttonsScript.finalGame==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 2", skin1.label);
					}
					if(buttonsScript.waves==2)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 3", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 3", skin1.label);
					}
					if(buttonsScript.waves==3)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 4", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 4", skin1.label);
					}
					if(buttonsScript.waves==4)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 5", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 5", skin1.label);
					}
				}
			}
			// The timer's x position shifts as the number of digits drops, to keep the number
			// aligned in the cover art.
			if(timerGame>20)
			{
				GUI.Label(new Rect(145, 55, 100, 50), ""+timerGameInt, skin2.label);
			}
			if(timerGame<=20 && timerGame>=10)
			{
				GUI.Label(new Rect(159, 55, 100, 50), ""+timerGameInt, skin2.label);
			}
			if(timerGame<=10)
			{
				GUI.Label(new Rect(167, 55, 100, 50), ""+timerGameInt, skin2.label);
			}
			// The score's x position shifts left as digits are added. Scores of 100 or more share
			// the two-digit position.
			if(score<=9)
			{
				GUI.Label(new Rect(58, 55, 100, 50), ""+score,skin2.label);
			}
			else if(score>=10 && score<=19)
			{
				GUI.Label(new Rect(48, 55, 100, 50), ""+score,skin2.label);
			}
			else if(score>=20)
			{
				GUI.Label(new Rect(35, 55, 100, 50), ""+score,skin2.label);
			}
			if(puntosSeguidos!=0)
			{
				// This writes into the shared skin1 asset. The green stays on after the streak
				// ends and colours every later skin1 label, including pause and quit text.
				color.r=0;
				color.g=190;
				color.b=15;
				color.a=255;
				skin1.label.normal.textColor=color;
				if(puntosSeguidos<=10)
				{
					GUI.Label(new Rect((Screen.width/2)-20, 90, 250, 100), "x"+puntosSeguidos,skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25, 85, 250, 100), "x"+puntosSeguidos,skin1.label);
				}
				if(puntosSeguidos>=11 && puntosSeguidos<=20)
				{
					// The integer overload of Random.Range excludes the max, so shake is 0 or 1
					// here, and 0..2 for streaks of 21 and up. It is re-rolled on every OnGUI
					// event, which makes the label jitter.
					shake=UnityEngine.Random.Range(0,2); //2
					GUI.Label(new Rect((Screen.width/2)-20+shake, 90+shake, 250, 100), "x"+puntosSeguidos+"!",skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25+shake, 85+shake, 250, 100), "x"+puntosSeguidos+"!",skin1.label);
				}
				if(puntosSeguidos>=21)
				{
					shake=UnityEngine.Random.Range(0,3); //3
					GUI.Label(new Rect((Screen.width/2)-20+shake, 90+shake, 250, 100), "x"+puntosSeguidos+"!!",skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25+shake, 85+shake, 250, 100), "x"+puntosSeguidos+"!!",skin1.label);
				}
			}
			if(GUI.Button(new Rect((Screen.width/2)+175,3,45,45),"", skin2.button))
			{
				pause=!pause;
			}
			// timeScale is rewritten on every OnGUI call, so while this HUD is drawn, any
			// timeScale set elsewhere is overridden. A timeScale of 0 zeroes deltaTime, which
			// freezes both timers, the bar and the one-second wait.
			if(pause == true)
			{
				GUI.Label(new Rect((Screen.width/2)-170, (Screen.height/2)-100, 500, 100),"             pause", skin3.label);
				GUI.Label(new Rect((Screen.width/2)-175, (Screen.height/2)-105, 500, 100),"             pause", skin1.label);
				skin2.button.normal.background=pauseOn;
				Time.timeScale=0;
			}
			else
			{
				skin2.button.normal.background=pauseOff;
				Time.timeScale=1;
			}
			// Quit sets the ButtonManipulator state used to leave the level and clears the saved
			// score, timer and perfects. It sets quit, which freezes the start countdown in
			// Update.
			if(GUI.Button(new Rect((Screen.width/2)+375,3,45,45),"", skin3.button))
			{
				buttonsScript.waves=6;
				buttonsScript.permitDestroy=true;
				buttonsScript.scoreSaved=0;
				buttonsScript.timerSaved=0;
				buttonsScript.perfectsSaved=0;
				quit=true;
			}
			if(quit==true)
			{
				GUI.Label(new Rect((Screen.width/2)-170, (Screen.height/2)-100, 500, 100),"going back to menu", skin3.label);
				GUI.Label(new Rect((Screen.width/2)-175, (Screen.height/2)-105, 500, 100),"going back to menu", skin1.label);
			}
			// The mute button swaps both normal and hover backgrounds, so it shows the action the
			// next click will take.
			if(buttonsScript.muteSound==false)
			{
				skin1.button.normal.background=disableSoundInGame;
				skin1.button.hover.background=disableSoundInGame;
				if(GUI.Button(new Rect((Screen.width/2)+275,3,45,45),"", skin1.button))
				{
					buttonsScript.muteSound=!buttonsScript.muteSound;
				}
			}
			else
			{
				skin1.button.normal.background=enableSoundInGame;
				skin1.button.hover.background=enableSoundInGame;
				if(GUI.Button(new Rect((Screen.width/2)+275,3,45,45),"", skin1.button))
				{
					buttonsScript.muteSound=!buttonsScript.muteSound;
				}
			}
			// GetPrepared shows only until the start sequence in Update has run once.
			if(a==false)
			{
				GUI.DrawTexture(new Rect((Screen.width/2)-95,5,200,50), GetPrepared);      //texture GetPrepared
			}
			if(a==true)
			{
				// More than one of these flags can be true in the same frame; textures are drawn
				// in this order, so later ones cover earlier ones.
				if(shoot==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), shootTxt);//texture GO
				}
				if(perfect==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), perfectTxt);//texture PERFECT
				}
				if(good==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), goodTxt);//texture GOOD
				}
				if(ouch==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), ouchTxt);//texture OUCH
				}
			}
		}
		// Same layout as the 1024x600 branch with offsets adjusted for 800x480. Changes to one
		// branch have to be repeated in the other.
		if(resolutionWidth == 800 && resolutionHeight == 480)  
		{
			GUI.DrawTexture(new Rect(0,-2, Screen.width,125), cover800);
			GUI.DrawTexture(new Rect((Screen.width/2)-98,55,200,20), bar);
			GUI.DrawTexture(new Rect((Screen.width/2)+mover,55,20,20), accuracyBar);
			if(goingToStart==true)
			{
				GUI.Label(new Rect((Screen.width/2)-95, 95, 350, 250), "Starts in:"+h, skin3.label);
				GUI.Label(new Rect((Screen.width/2)-100, 90, 350, 250), "Starts in:"+h, skin1.label);
				if(buttonsScript.twoPlayers==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), "Player 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), "player 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), "Player 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), "player 2", skin1.label);
					}
				}
				if(buttonsScript.waveSoloRepeat==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 1", skin1.label);
					}
					else if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 2", skin1.label);
					}
				}
				if(buttonsScript.finalGame==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 2", skin1.label);
					}
					if(buttonsScript.waves==2)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 3", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 3", skin1.label);
					}
					if(buttonsScript.waves==3)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 4", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 4", skin1.label);
					}
					if(buttonsScript.waves==4)
					{
						GUI.Label(new Rect((Screen.width/2)-70, 150, 350, 250), " Wave 5", skin3.label);
						GUI.Label(new Rect((Screen.width/2)-75, 145, 350, 250), " Wave 5", skin1.label);
					}
				}
			}
			else
			{
				if(buttonsScript.twoPlayers==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), "Player 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), "player 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), "Player 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), "player 2", skin1.label);
					}
				}
				if(buttonsScript.waveSoloRepeat==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 1", skin1.label);
					}
					else if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 2", skin1.label);
					}
				}
				if(buttonsScript.finalGame==true)
				{
					if(buttonsScript.waves==0)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 1", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 1", skin1.label);
					}
					if(buttonsScript.waves==1)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 2", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 2", skin1.label);
					}
					if(buttonsScript.waves==2)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 3", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 3", skin1.label);
					}
					if(buttonsScript.waves==3)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 4", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 4", skin1.label);
					}
					if(buttonsScript.waves==4)
					{
						GUI.Label(new Rect(20, Screen.height-65, 350, 250), " Wave 5", skin3.label);
						GUI.Label(new Rect(15, Screen.height-70, 350, 250), " Wave 5", skin1.label);
					}
				}
			}
			if(timerGame>20)
			{
				GUI.Label(new Rect(147, 56, 100, 50), ""+timerGameInt, skin2.label);
			}
			if(timerGame<=20 && timerGame>=10)
			{
				GUI.Label(new Rect(161, 56, 100, 50), ""+timerGameInt, skin2.label);
			}
			if(timerGame<=10)
			{
				GUI.Label(new Rect(170, 56, 100, 50), ""+timerGameInt, skin2.label);
			}
			if(score<=9)
			{
				GUI.Label(new Rect(59, 56, 100, 50), ""+score,skin2.label);
			}
			else if(score>=10 && score<=19)
			{
				GUI.Label(new Rect(51, 56, 100, 50), ""+score,skin2.label);
			}
			else if(score>=20)
			{
				GUI.Label(new Rect(37, 56, 100, 50), ""+score,skin2.label);
			}
			if(puntosSeguidos!=0)
			{
				color.r=0;
				color.g=190;
				color.b=15;
				color.a=255;
				skin1.label.normal.textColor=color;
				if(puntosSeguidos<=10)
				{
					GUI.Label(new Rect((Screen.width/2)-20, 80, 250, 100), "x"+puntosSeguidos,skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25, 75, 250, 100), "x"+puntosSeguidos,skin1.label);
				}
				if(puntosSeguidos>=11 && puntosSeguidos<=20)
				{
					shake=UnityEngine.Random.Range(0,2);
					GUI.Label(new Rect((Screen.width/2)-20+shake, 80+shake, 250, 100), "x"+puntosSeguidos+"!",skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25+shake, 75+shake, 250, 100), "x"+puntosSeguidos+"!",skin1.label);
				}
				if(puntosSeguidos>=21)
				{
					shake=UnityEngine.Random.Range(0,3);
					GUI.Label(new Rect((Screen.width/2)-20+shake, 80+shake, 250, 100), "x"+puntosSeguidos+"!!",skin3.label);
					GUI.Label(new Rect((Screen.width/2)-25+shake, 75+shake, 250, 100), "x"+puntosSeguidos+"!!",skin1.label);
				}
			}
			if(GUI.Button(new Rect((Screen.width/2)+150,3,45,45),"", skin2.button))
			{
				pause=!pause;
			}
			if(pause == true)
			{
				GUI.Label(new Rect((Screen.width/2)-170, (Screen.height/2)-100, 500, 100),"             pause", skin3.label);
				GUI.Label(new Rect((Screen.width/2)-175, (Screen.height/2)-105, 500, 100),"             pause", skin1.label);
				skin2.button.normal.background=pauseOn;
				Time.timeScale=0;
			}
			else
			{
				skin2.button.normal.background=pauseOff;
				Time.timeScale=1;
			}
			if(GUI.Button(new Rect((Screen.width/2)+300,3,45,45),"", skin3.button))
			{
				buttonsScript.waves=6;
				buttonsScript.permitDestroy=true;
				buttonsScript.scoreSaved=0;
				buttonsScript.timerSaved=0;
				buttonsScript.perfectsSaved=0;
				quit=true;
			}
			if(quit==true)
			{
				GUI.Label(new Rect((Screen.width/2)-170, (Screen.height/2)-100, 500, 100),"going back to menu", skin3.label);
				GUI.Label(new Rect((Screen.width/2)-175, (Screen.height/2)-105, 500, 100),"going back to menu", skin1.label);
			}
			if(buttonsScript.muteSound==false)
			{
				skin1.button.normal.background=disableSoundInGame;
				skin1.button.hover.background=disableSoundInGame;
				if(GUI.Button(new Rect((Screen.width/2)+225,3,45,45),"", skin1.button))
				{
					buttonsScript.muteSound=!buttonsScript.muteSound;
				}
			}
			else
			{
				skin1.button.normal.background=enableSoundInGame;
				skin1.button.hover.background=enableSoundInGame;
				if(GUI.Button(new Rect((Screen.width/2)+225,3,45,45),"", skin1.button))
				{
					buttonsScript.muteSound=!buttonsScript.muteSound;
				}
			}
			if(a==false)
			{
				GUI.DrawTexture(new Rect((Screen.width/2)-95,5,200,50), GetPrepared);
			}
			if(a==true)
			{
				if(shoot==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), shootTxt);//texture GO
				}
				if(perfect==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), perfectTxt);
				}
				if(good==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), goodTxt);
				}
				if(ouch==true)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50), ouchTxt);
				}
			}
		}
	}
	/// <summary>
	/// Plays clip id on the first idle channel. If all channels are busy, the request is dropped
	/// silently. id must be a valid index into clips.
	/// </summary>
	public void PlaySound(int id, bool loop)
	{
		int channelId = FindChannel();
		
		if (channelId == -1) 
		{
			return;
		}
		
		_channels[channelId].clip = clips[id];
		_channels[channelId].loop = loop;
		_channels[channelId].Play();
    }

	/// <summary>
	/// Returns the first channel not playing, or -1. A looping source never becomes free.
	/// </summary>
	public int FindChannel()
	{
		for (var i = 0; i < channelCount; i++) 
		{
			if (_channels[i].isPlaying == false) 
			{
				return i;
			}
		}
		
		return -1;
	}
}
