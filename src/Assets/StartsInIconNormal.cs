/*
 * Does the same job as StarsInIconPro for a third set of 17 entries, kept under keys
 * "savedStars0n" to "savedStars16n" and drawn with the Normal textures. Start hides the renderer,
 * loads every count and passes the one for id to SetStars. SetStars reloads, sets the image,
 * stores the count and rewrites all 17 keys.
 */
using UnityEngine;

public class StartsInIconNormal : MonoBehaviour {

	
	public int id;
	
	public Texture2D ThreeNormal;
	public Texture2D TwoNormal;
	public Texture2D OneNormal;
	/// <summary>
	/// Shared material; SetStars sets its mainTexture and then hands the renderer a copy, so the
	/// asset holds whichever texture was chosen last.
	/// </summary>
	public Material containStarsNormal;
	public int savedStars0;
	public int savedStars1;
	public int savedStars2;
	public int savedStars3;
	public int savedStars4;
	public int savedStars5;
	public int savedStars6;
	public int savedStars7;
	public int savedStars8;
	public int savedStars9;
	public int savedStars10;
	public int savedStars11;
	public int savedStars12;
	public int savedStars13;
	public int savedStars14;
	public int savedStars15;
	public int savedStars16;
	
	
	/// <summary>
	/// Example: with id 12 and a stored 3, SetStars(3) shows ThreeNormal and writes 3 back to
	/// "savedStars12n"; a stored 0 leaves the icon hidden.
	/// </summary>
	void Start () {
		
		renderer.enabled = false;
		LoadStars();
		
		if(id == 0)
		{
			SetStars (savedStars0);
		}
		
		if(id == 1)
		{
			SetStars (savedStars1);
		}
		
		if(id == 2)
		{
			SetStars (savedStars2);
		}
		
		if(id == 3)
		{
			SetStars (savedStars3);
		}
		
		if(id == 4)
		{
			SetStars (savedStars4);
		}
		
		if(id == 5)
		{
			SetStars (savedStars5);
		}
		
		if(id == 6)
		{
			SetStars (savedStars6);
		}
		
		if(id == 7)
		{
			SetStars (savedStars7);
		}
		
		if(id == 8)
		{
			SetStars (savedStars8);        }
		
		if(id == 9)
		{
			SetStars (savedStars9);
		}
		
		if(id == 10)
		{
			SetStars (savedStars10);
		}
		
		if(id == 11)
		{
			SetStars (savedStars11);
		}
		
		if(id == 12)
		{
			SetStars (savedStars12);
		}
		
		if(id == 13)
		{
			SetStars (savedStars13);
		}
		
		if(id == 14)
		{
			SetStars (savedStars14);
		}
		
		if(id == 15)
		{
			SetStars (savedStars15);
		}
		
		if(id == 16)
		{
			SetStars (savedStars16);
		}
		
		
	}   
	
	void Update () {
		
	}
	
	/// <summary>
	/// Reloading before the write stops this instance's older field values from overwriting other
	/// icons' counts when SaveStars writes all 17 keys.
	/// </summary>
	public void SetStars(int cuantity){
		LoadStars();
		
		// No branch handles 0, so a visible icon set to 0 stays visible with its old texture while
		// the 0 is saved.
		if (cuantity == 1)
		{
			renderer.enabled = true;
			containStarsNormal.mainTexture = OneNormal;
			renderer.material = new Material(containStarsNormal);           
		}
		
		if (cuantity == 2)
		{
			renderer.enabled = true;
			containStarsNormal.mainTexture = TwoNormal;
			renderer.material = new Material(containStarsNormal);
			
		}
		
		if (cuantity == 3)
		{
			renderer.enabled = true;
			containStarsNormal.mainTexture = ThreeNormal;
			renderer.material = new Material(containStarsNormal);
			
		}
		
		
		if(id == 0)
		{
			savedStars0 = cuantity;
		}
		
		if(id == 1)
		{
			savedStars1 = cuantity;
		}
		
		if(id == 2)
		{
			savedStars2 = cuantity;
		}
		
		if(id == 3)
		{
			savedStars3 = cuantity;
		}
		
		if(id == 4)
		{
			savedStars4 = cuantity;        
		}
		
		if(id == 5)
		{
			savedStars5 = cuantity;
		}
		
		if(id == 6)
		{
			savedStars6 = cuantity;
		}
		
		if(id == 7)
		{
			savedStars7 = cuantity;
		}
		
		if(id == 8)
		{
			savedStars8 = cuantity;
		}
		
		if(id == 9)
		{
			savedStars9 = cuantity;
		}
		
		if(id == 10)
		{
			savedStars10 = cuantity;
		}
		
		if(id == 11)
		{
			savedStars11 = cuantity;
		}
		
		if(id == 12)
		{
			savedStars12 = cuantity;
		}
		
		if(id == 13)
		{
			savedStars13 = cuantity;
		}
		
		if(id == 14)
		{
			savedStars14 = cuantity;
		}
		
		if(id == 15)
		{
			savedStars15 = cuantity;
		}
		
		if(id == 16)
		{
			savedStars16 = cuantity;
		}
		
		SaveStars();
		
		
	}
	
	/// <summary>
	/// Keys end in "n" and must match LoadStars one for one.
	/// </summary>
	void SaveStars()
	{
		PreviewLabs.PlayerPrefs.SetInt("savedStars0n",savedStars0);
		PreviewLabs.PlayerPrefs.SetInt("savedStars1n",savedStars1);
		PreviewLabs.PlayerPrefs.SetInt("savedStars2n",savedStars2);
		PreviewLabs.PlayerPrefs.SetInt("savedStars3n",savedStars3);
		PreviewLabs.PlayerPrefs.SetInt("savedStars4n", savedStars4);
		PreviewLabs.PlayerPrefs.SetInt("savedStars5n", savedStars5);
		PreviewLabs.PlayerPrefs.SetInt("savedStars6n", savedStars6);
		PreviewLabs.PlayerPrefs.SetInt("savedStars7n", savedStars7);
		PreviewLabs.PlayerPrefs.SetInt("savedStars8n", savedStars8);
		PreviewLabs.PlayerPrefs.SetInt("savedStars9n", savedStars9);
		PreviewLabs.PlayerPrefs.SetInt("savedStars10n", savedStars10);
		PreviewLabs.PlayerPrefs.SetInt("savedStars11n", savedStars11);
		PreviewLabs.PlayerPrefs.SetInt("savedStars12n", savedStars12);
		PreviewLabs.PlayerPrefs.SetInt("savedStars13n", savedStars13);
		PreviewLabs.PlayerPrefs.SetInt("savedStars14n", savedStars14);
		PreviewLabs.PlayerPrefs.SetInt("savedStars15n", savedStars15);
		PreviewLabs.PlayerPrefs.SetInt("savedStars16n", savedStars16);
	}
	
	void LoadStars()
	{
		savedStars0 = PreviewLabs.PlayerPrefs.GetInt("savedStars0n");
		savedStars1 = PreviewLabs.PlayerPrefs.GetInt("savedStars1n");
		savedStars2 = PreviewLabs.PlayerPrefs.GetInt("savedStars2n");
		savedStars3 = PreviewLabs.PlayerPrefs.GetInt("savedStars3n");
		savedStars4 = PreviewLabs.PlayerPrefs.GetInt("savedStars4n");
		savedStars5 = PreviewLabs.PlayerPrefs.GetInt("savedStars5n");
		savedStars6 = PreviewLabs.PlayerPrefs.GetInt("savedStars6n");
		savedStars7 = PreviewLabs.PlayerPrefs.GetInt("savedStars7n");
		savedStars8 = PreviewLabs.PlayerPrefs.GetInt("savedStars8n");
		savedStars9 = PreviewLabs.PlayerPrefs.GetInt("savedStars9n");
		savedStars10 = PreviewLabs.PlayerPrefs.GetInt("savedStars10n");
		savedStars11 = PreviewLabs.PlayerPrefs.GetInt("savedStars11n");
		savedStars12 = PreviewLabs.PlayerPrefs.GetInt("savedStars12n");
		savedStars13 = PreviewLabs.PlayerPrefs.GetInt("savedStars13n");
		savedStars14 = PreviewLabs.PlayerPrefs.GetInt("savedStars14n");
		savedStars15 = PreviewLabs.PlayerPrefs.GetInt("savedStars15n");
		savedStars16 = PreviewLabs.PlayerPrefs.GetInt("savedStars16n");
	}
}
