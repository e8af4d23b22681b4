/*
 * Each frame, this script ranks the score just reached as one to three stars, shows or hides its
 * own renderer, and passes the rank to a stars-in-icon component. ButtonManipulator supplies the
 * mode flags, the pressed mode string, the difficulty string, the saved score and the objective,
 * and ScoreManipulator supplies the opponent score through vsSombraScript. The mode string picks
 * one index into three parallel star lists, and the score band picks the count passed to SetStars.
 * The difficulty string picks which of the three components gets that count and which of nine
 * textures goes onto containStarsMtl. The mode blocks run one after another without else, so when
 * several apply in one frame, the last one to write renderer.enabled or the texture decides what
 * is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarScript : MonoBehaviour {

	/// <summary>
	/// Nine textures, one for each star count (one to three) and difficulty. Every SetStars call
	/// below is paired with writing the matching one of these into containStarsMtl.mainTexture, so
	/// the icon count and the texture change together.
	/// </summary>
	public Texture2D ThreePro;
	public Texture2D TwoPro;
	public Texture2D OnePro;
	public Texture2D ThreeNormal;
	public Texture2D TwoNormal;
	public Texture2D OneNormal;
	public Texture2D ThreeEasy;
	public Texture2D TwoEasy;
	public Texture2D OneEasy;
	
	/// <summary>
	/// Material whose mainTexture is swapped by the ranking code; the last texture written stays
	/// until another band replaces it, even across frames where nothing matches.
	/// </summary>
	public Material containStarsMtl;

	public GameObject buttonGo;
	/// <summary>
	/// Cached in Start from buttonGo; Update reads its flags, strings and scores every frame
	/// without a null check.
	/// </summary>
	ButtonManipulator buttonScript;

	/// <summary>
	/// Starts with the Inspector value, but is overwritten from easyStarsList whenever a mode
	/// string matches, and the cached component is refreshed with it.
	/// </summary>
	public GameObject starEasy;
	StarsInIcon starsEasyScript;

	public GameObject starNormal;
	/// <summary>
	/// The normal-difficulty counterpart, filled from normalStarsList at the same index as the easy
	/// one.
	/// </summary>
	StartsInIconNormal starsNormalScript;

	public GameObject starPro;
	/// <summary>
	/// The pro-difficulty counterpart, filled from proStarsList at the same index.
	/// </summary>
	StarsInIconPro starsProScript;

	/// <summary>
	/// Three parallel lists, where one index picks the easy, normal and pro icon of the same mode,
	/// so their order must match. Index 16 is the highest read, so each list needs at least 17
	/// entries; a shorter list throws ArgumentOutOfRangeException when a mode past its end is
	/// played.
	/// </summary>
	public List <GameObject> easyStarsList;
	public List <GameObject> normalStarsList;
	public List <GameObject> proStarsList;

	/// <summary>
	/// Its ScoreManipulator exposes vsSombraScript.vsScore, the opponent score that the versus and
	/// final ranking measures the lead against.
	/// </summary>
	public GameObject score;
	ScoreManipulator scoreScript;

	// Use this for initialization
	void Start () {
		// Both component lookups happen once here, before Unity's first Update call, so Update can
		// rely on the cached references.
		buttonScript = buttonGo.GetComponent<ButtonManipulator>();
		scoreScript = score.GetComponent<ScoreManipulator>();
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Hides the stars for a two-player game with consistP2 set. A later block in the same
		// frame can still re-enable the renderer, for example the versus else branch when
		// gameStarted or finalGame is also set.
		if (buttonScript.twoPlayers && buttonScript.consistP2)
		{
			this.renderer.enabled = false;
		}

		// Versus and final ranking: the count depends on how far scoreSaved exceeds vsScore, and
		// objectivePts plays no part.
		if(buttonScript.gameStarted || buttonScript.finalGame)
		{

			// While pts is set, the whole versus ranking is skipped, leaving the renderer and
			// texture as earlier blocks or frames left them.
			if (!buttonScript.pts)
			{

				//If the requirements are not met, hide the stars texture
				if ((!buttonScript.consistP2) 
				    && (buttonScript.scoreSaved <= scoreScript.vsSombraScript.vsScore))
				{
					// With consistP2 set this hiding is skipped, so the else branch runs even when
					// scoreSaved is at or below vsScore.
					this.renderer.enabled = false;
				}

				else
				{

					// Icon index per versus mode: versus1 uses 10, versus2 8, versus3 12, versus4
					// 13, versus5 14 and final 4. If no string matches, the components chosen on
					// an earlier frame stay in use for the bands below.
					if(buttonScript.buttonPressedStr == "versus1")
					{
						starEasy = easyStarsList[10];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[10];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[10];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

					}

					if(buttonScript.buttonPressedStr == "versus2")
					{
						starEasy = easyStarsList[8];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[8];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[8];
						starsProScript = starPro.GetComponent<StarsInIconPro>();
	
					}

					if(buttonScript.buttonPressedStr == "versus3")
					{
						starEasy = easyStarsList[12];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[12];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[12];
						starsProScript = starPro.GetComponent<StarsInIconPro>();
		
					 }

					if(buttonScript.buttonPressedStr == "versus4")
					{
						starEasy = easyStarsList[13];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[13];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[13];
						starsProScript = starPro.GetComponent<StarsInIconPro>();
		
					}

					if(buttonScript.buttonPressedStr == "versus5")
					{
						starEasy = easyStarsList[14];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[14];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[14];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

					}


					if(buttonScript.buttonPressedStr == "final")
					{
						starEasy = easyStarsList[4];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[4];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[4];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

					}


					// One star for a lead of at least 1 and under 2 points. Example: with vsScore
					// 10, scoreSaved 11 gives one star, 12 gives two, and 13 or more gives three.
					if ( (buttonScript.scoreSaved >= scoreScript.vsSombraScript.vsScore + 1) &&  (buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore + 2) )
					{
						// A diff other than easy, normal or pro makes no SetStars call and no
						// texture change, yet the renderer is still enabled further down.
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(1);
							containStarsMtl.mainTexture = OneEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(1);
							containStarsMtl.mainTexture = OneNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(1);
							containStarsMtl.mainTexture = OnePro;
						}
					
					}

					// The three bands do not overlap, so this block makes at most one SetStars
					// call per frame.
					if (buttonScript.scoreSaved >= scoreScript.vsSombraScript.vsScore + 2 &&  (buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore + 3) )
					{
						if(buttonScript.diff == "easy")
						{
							print("a");
							starsEasyScript.SetStars(2);
							containStarsMtl.mainTexture = TwoEasy;
						}

						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(2);
							containStarsMtl.mainTexture = TwoNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(2);
							containStarsMtl.mainTexture = TwoPro;
						}
						
					}
					
					// This band has no upper bound, so any lead of 3 or more gives the maximum of
					// three stars.
					if (buttonScript.scoreSaved >= scoreScript.vsSombraScript.vsScore + 3 )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeNormal;
						}
						
						if( buttonScript.diff == "pro")
						{
							starsProScript.SetStars(3);
							containStarsMtl.mainTexture = ThreePro;
						}
					}

					// Shown whenever the else branch runs, even if no band matched, such as a
					// score at or below vsScore let through by consistP2; the texture then stays
					// as it was last set.
					this.renderer.enabled = true;
					
				}
				
			}

			


		}
		
		// Solo target ranking for games that are not versus: objectivePts decides visibility, and
		// fixed thresholds for each mode decide the count. This block runs after the versus block,
		// so if both run in one frame, its renderer.enabled value wins.
		if(buttonScript.gameStarted && (!buttonScript.vs) )
		{

				// Below the objective no stars are awarded and the icon is hidden.
				if (buttonScript.scoreSaved < buttonScript.objectivePts)
				{
					this.renderer.enabled = false;
				}

				else 
				{
					
					// Enabled before any band is checked, so a score at or above objectivePts but
					// under the mode's first threshold shows whatever texture was set last.
					this.renderer.enabled = true;

					// 30pts1 uses index 0 with thresholds 10, 15 and 18. For example, scoreSaved
					// 16 falls in the band from 15 up to 18 and gives two stars.
					if(buttonScript.buttonPressedStr == "30pts1")
					{
						starEasy = easyStarsList[0];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[0];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[0];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

						// These bands sit inside the mode branch, so a pressed string other than
						// the four 30pts strings leaves the stars and texture untouched.
						if (buttonScript.scoreSaved >= 10 &&  (buttonScript.scoreSaved < 15) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(1);
								containStarsMtl.mainTexture = OneEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(1);
								containStarsMtl.mainTexture = OneNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(1);
								containStarsMtl.mainTexture = OnePro;
							}
						}
					
						if (buttonScript.scoreSaved >= 15 &&  (buttonScript.scoreSaved < 18) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(2);
								containStarsMtl.mainTexture = TwoEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(2);
								containStarsMtl.mainTexture = TwoNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(2);
								containStarsMtl.mainTexture = TwoPro;
							}
							
						}
						
						if (buttonScript.scoreSaved >= 18 )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeNormal;
							}
							
							if( buttonScript.diff == "pro")
							{
								starsProScript.SetStars(3);
								containStarsMtl.mainTexture = ThreePro;
							}
						}
					}


					// 30pts2 uses index 1 with thresholds 15, 18 and 20, so scoreSaved 19 gives
					// two stars and 20 gives three.
					if(buttonScript.buttonPressedStr =="30pts2")
					{
						starEasy = easyStarsList[1];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[1];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[1];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

						if (buttonScript.scoreSaved >= 15 &&  (buttonScript.scoreSaved < 18) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(1);
								containStarsMtl.mainTexture = OneEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(1);
								containStarsMtl.mainTexture = OneNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(1);
								containStarsMtl.mainTexture = OnePro;
							}
							
						}
						
						if (buttonScript.scoreSaved >= 18 &&  (buttonScript.scoreSaved < 20) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(2);
								containStarsMtl.mainTexture = TwoEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(2);
								containStarsMtl.mainTexture = TwoNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(2);
								containStarsMtl.mainTexture = TwoPro;
							}
							
						}
						
						if (buttonScript.scoreSaved >= 20 )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeNormal;
							}
							
							if( buttonScript.diff == "pro")
							{
								starsProScript.SetStars(3);
								containStarsMtl.mainTexture = ThreePro;
							}
						}
					}

					// 30pts3 uses index 2 with thresholds 20, 22 and 25, so scoreSaved 21 gives
					// one star and 25 gives three.
					if(buttonScript.buttonPressedStr =="30pts3")
					{
						starEasy = easyStarsList[2];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[2];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();

						starPro = proStarsList[2];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

						if (buttonScript.scoreSaved >= 20 &&  (buttonScript.scoreSaved < 22) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(1);
								containStarsMtl.mainTexture = OneEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(1);
								containStarsMtl.mainTexture = OneNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(1);
								containStarsMtl.mainTexture = OnePro;
							}
						}
						
						if (buttonScript.scoreSaved >= 22 &&  (buttonScript.scoreSaved < 25) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(2);
								containStarsMtl.mainTexture = TwoEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(2);
								containStarsMtl.mainTexture = TwoNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(2);
								containStarsMtl.mainTexture = TwoPro;
							}
							
						}
						
						if (buttonScript.scoreSaved >= 25)
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeNormal;
							}
							
							if( buttonScript.diff == "pro")
							{
								starsProScript.SetStars(3);
								containStarsMtl.mainTexture = ThreePro;
							}
						}
					}


					// 30pts4 uses index 3 with thresholds 25, 27 and 29, so scoreSaved 28 gives
					// two stars.
					if(buttonScript.buttonPressedStr =="30pts4")
					{
						starEasy = easyStarsList[3];
						starsEasyScript = starEasy.GetComponent<StarsInIcon>();
						
						starNormal = normalStarsList[3];
						starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
						
						starPro = proStarsList[3];
						starsProScript = starPro.GetComponent<StarsInIconPro>();

						if (buttonScript.scoreSaved >= 25 &&  (buttonScript.scoreSaved < 27) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(1);
								containStarsMtl.mainTexture = OneEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(1);
								containStarsMtl.mainTexture = OneNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(1);
								containStarsMtl.mainTexture = OnePro;
							}
						}
						
						if (buttonScript.scoreSaved >= 27 &&  (buttonScript.scoreSaved < 29) )
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(2);
								containStarsMtl.mainTexture = TwoEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(2);
								containStarsMtl.mainTexture = TwoNormal;
							}
							
							if(buttonScript.diff == "pro")
							{
								starsProScript.SetStars(2);
								containStarsMtl.mainTexture = TwoPro;
							}
							
						}
						
						if (buttonScript.scoreSaved >= 29)
						{
							if(buttonScript.diff == "easy")
							{
								starsEasyScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeEasy;
							}
							
							if(buttonScript.diff == "normal")
							{
								starsNormalScript.SetStars(3);
								containStarsMtl.mainTexture = ThreeNormal;
							}
							
							if( buttonScript.diff == "pro")
							{
								starsProScript.SetStars(3);
								containStarsMtl.mainTexture = ThreePro;
							}
						}
					}
				
				}
		}

		// Repeating wave mode, whose thresholds are relative to objectivePts instead of fixed.
		// This check does not depend on gameStarted, so it can run in the same frame as the blocks
		// above and override their visibility.
		if(buttonScript.waveSoloRepeat)
		{
			
			// Staying below the objective hides the stars, as in the other solo blocks.
			if (buttonScript.scoreSaved < buttonScript.objectivePts)
			{
				this.renderer.enabled = false;
			}
			
			else 
			{
				
				this.renderer.enabled = true;

				// Icon index per wave mode: waveSolo uses 15, waveSolo2 11, waveSolo3 9 and
				// waveSolo4 16.
				if(buttonScript.buttonPressedStr == "waveSolo")
				{
					starEasy = easyStarsList[15];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[15];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[15];
					starsProScript = starPro.GetComponent<StarsInIconPro>();
				}

				if(buttonScript.buttonPressedStr == "waveSolo2")
				{
					starEasy = easyStarsList[11];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[11];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[11];
					starsProScript = starPro.GetComponent<StarsInIconPro>();
				}

				if(buttonScript.buttonPressedStr == "waveSolo3")
				{
					starEasy = easyStarsList[9];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[9];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[9];
					starsProScript = starPro.GetComponent<StarsInIconPro>();
				}

				if(buttonScript.buttonPressedStr == "waveSolo4")
				{
					starEasy = easyStarsList[16];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[16];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[16];
					starsProScript = starPro.GetComponent<StarsInIconPro>();
				}


				// These bands sit outside the mode checks, so they update whichever components
				// were last selected, including ones left from another mode if no wave string
				// matches. Example: with objectivePts 20, scoreSaved 21 gives one star, 22 gives
				// two, and 24 gives three.
				if (buttonScript.scoreSaved >= buttonScript.objectivePts &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 2)) )
				{
					if(buttonScript.diff == "easy")
					{
						starsEasyScript.SetStars(1);
						containStarsMtl.mainTexture = OneEasy;
					}
					
					if(buttonScript.diff == "normal")
					{
						starsNormalScript.SetStars(1);
						containStarsMtl.mainTexture = OneNormal;
					}
					
					if(buttonScript.diff == "pro")
					{
						starsProScript.SetStars(1);
						containStarsMtl.mainTexture = OnePro;
					}
				}
				
				// Two stars covers the two points starting 2 above the objective, so it ends where
				// the three-star band begins.
				if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 2) &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 4)))
				{
					if(buttonScript.diff == "easy")
					{
						starsEasyScript.SetStars(2);
						containStarsMtl.mainTexture = TwoEasy;
					}
					
					if(buttonScript.diff == "normal")
					{
						starsNormalScript.SetStars(2);
						containStarsMtl.mainTexture = TwoNormal;
					}
					
					if(buttonScript.diff == "pro")
					{
						starsProScript.SetStars(2);
						containStarsMtl.mainTexture = TwoPro;
					}
					
				}
				
				// This band has no upper bound: 4 or more above the objective is always three
				// stars.
				if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 4) )
				{
					if(buttonScript.diff == "easy")
					{
						starsEasyScript.SetStars(3);
						containStarsMtl.mainTexture = ThreeEasy;
					}
					
					if(buttonScript.diff == "normal")
					{
						starsNormalScript.SetStars(3);
						containStarsMtl.mainTexture = ThreeNormal;
					}
					
					if( buttonScript.diff == "pro")
					{
						starsProScript.SetStars(3);
						containStarsMtl.mainTexture = ThreePro;
					}
				}
				
			}
			
		}

		// Middle solo ranking uses the same bands relative to the objective as the wave block.
		// Each mode branch holds its own copy of the bands, so an unmatched string sets no stars,
		// although the renderer is still shown.
		if(buttonScript.middleSoloGame)
		{
			
			// Below the objective nothing is ranked and the icon is hidden.
			if (buttonScript.scoreSaved < buttonScript.objectivePts)
			{
				this.renderer.enabled = false;
			}
			
			else 
			{
				
				this.renderer.enabled = true;
				
				// middleSolo uses index 5; middleSolo2 uses 7 and middleSolo3 uses 6.
				if(buttonScript.buttonPressedStr == "middleSolo")
				{
					starEasy = easyStarsList[5];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[5];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[5];
					starsProScript = starPro.GetComponent<StarsInIconPro>();


					// Example: with objectivePts 15, scoreSaved 15 gives one star, 17 gives two
					// and 19 gives three.
					if (buttonScript.scoreSaved >= buttonScript.objectivePts &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 2)) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(1);
							containStarsMtl.mainTexture = OneEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(1);
							containStarsMtl.mainTexture = OneNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(1);
							containStarsMtl.mainTexture = OnePro;
						}
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 2) &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 4)))
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(2);
							containStarsMtl.mainTexture = TwoEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(2);
							containStarsMtl.mainTexture = TwoNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(2);
							containStarsMtl.mainTexture = TwoPro;
						}
						
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 4) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeNormal;
						}
						
						if( buttonScript.diff == "pro")
						{
							starsProScript.SetStars(3);
							containStarsMtl.mainTexture = ThreePro;
						}
					}
				}
				
				// The same three bands, applied to the icons at index 7.
				if(buttonScript.buttonPressedStr == "middleSolo2")
				{
					starEasy = easyStarsList[7];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[7];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[7];
					starsProScript = starPro.GetComponent<StarsInIconPro>();

					if (buttonScript.scoreSaved >= buttonScript.objectivePts &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 2)) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(1);
							containStarsMtl.mainTexture = OneEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(1);
							containStarsMtl.mainTexture = OneNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(1);
							containStarsMtl.mainTexture = OnePro;
						}
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 2) &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 4)))
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(2);
							containStarsMtl.mainTexture = TwoEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(2);
							containStarsMtl.mainTexture = TwoNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(2);
							containStarsMtl.mainTexture = TwoPro;
						}
						
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 4) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeNormal;
						}
						
						if( buttonScript.diff == "pro")
						{
							starsProScript.SetStars(3);
							containStarsMtl.mainTexture = ThreePro;
						}
					}
				}
				
				// The same three bands again, applied to the icons at index 6.
				if(buttonScript.buttonPressedStr == "middleSolo3")
				{
					starEasy = easyStarsList[6];
					starsEasyScript = starEasy.GetComponent<StarsInIcon>();
					
					starNormal = normalStarsList[6];
					starsNormalScript = starNormal.GetComponent<StartsInIconNormal>();
					
					starPro = proStarsList[6];
					starsProScript = starPro.GetComponent<StarsInIconPro>();

					if (buttonScript.scoreSaved >= buttonScript.objectivePts &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 2)) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(1);
							containStarsMtl.mainTexture = OneEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(1);
							containStarsMtl.mainTexture = OneNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(1);
							containStarsMtl.mainTexture = OnePro;
						}
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 2) &&  (buttonScript.scoreSaved < (buttonScript.objectivePts + 4)))
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(2);
							containStarsMtl.mainTexture = TwoEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(2);
							containStarsMtl.mainTexture = TwoNormal;
						}
						
						if(buttonScript.diff == "pro")
						{
							starsProScript.SetStars(2);
							containStarsMtl.mainTexture = TwoPro;
						}
						
					}
					
					if (buttonScript.scoreSaved >= (buttonScript.objectivePts + 4) )
					{
						if(buttonScript.diff == "easy")
						{
							starsEasyScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeEasy;
						}
						
						if(buttonScript.diff == "normal")
						{
							starsNormalScript.SetStars(3);
							containStarsMtl.mainTexture = ThreeNormal;
						}
						
						if( buttonScript.diff == "pro")
						{
							starsProScript.SetStars(3);
							containStarsMtl.mainTexture = ThreePro;
						}
					}
				}
				
			}
			
		}
		
		
	}

	
	

}
