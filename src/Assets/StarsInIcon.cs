/*
 * Shows a one-, two- or three-star image for the entry chosen by id, and keeps the counts for
 * entries 0 to 16 in PreviewLabs.PlayerPrefs under keys "savedStars0" to "savedStars16". Start
 * hides the renderer, loads all 17 counts into fields and passes the one matching id to SetStars.
 * SetStars reloads every count and picks a texture for the renderer. It then stores the count in
 * the id's field and writes all 17 keys back. Several icons can share these keys, since each one
 * replaces only its own slot before saving.
 */
using UnityEngine;

public class StarsInIcon : MonoBehaviour {
    
    /// <summary>
    /// Selects the slot, 0 to 16, that this icon reads in Start and writes in SetStars; any other
    /// value matches no slot, so Start never shows the icon and SetStars changes only the renderer
    /// before saving.
    /// </summary>
    public int id;
    
    /// <summary>
    /// Images for counts 3, 2 and 1; SetStars puts one of them on containStarsEasy just before
    /// copying that material.
    /// </summary>
    public Texture2D ThreeEasy;
    public Texture2D TwoEasy;
    public Texture2D OneEasy;
    /// <summary>
    /// Shared material asset whose mainTexture SetStars overwrites on each call, so it ends up
    /// holding the texture of whichever count was set last.
    /// </summary>
    public Material containStarsEasy;
    /// <summary>
    /// One field per slot, mirrored from the keys of the same name; LoadEasyStars replaces any
    /// values set in the inspector as soon as Start runs.
    /// </summary>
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
    /// Hiding first means a stored 0 or an id outside 0–16 leaves the icon hidden. Example: with id
    /// 5 and a stored 2, SetStars(2) shows TwoEasy and writes 2 back to "savedStars5".
    /// </summary>
    void Start () {
        
        renderer.enabled = false;
        LoadEasyStars();
        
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
            SetStars (savedStars8);
        }
        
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
    /// Reloads every slot first because the save at the end writes all 17 keys; without it, counts
    /// this instance read earlier would overwrite newer values that other icons stored under the
    /// same keys.
    /// </summary>
    public void SetStars(int cuantity){
        LoadEasyStars();
        
        // A count below 0 or above 3 matches no branch here, so the renderer keeps its current
        // state, but the value is still stored for the slot.
        if (cuantity == 0)
        {
            renderer.enabled = false;
        }
        
        if (cuantity == 1)
        {
            renderer.enabled = true;
            // The texture is set on the shared material before the copy so that the copy carries
            // it; the renderer then holds its own instance, which later changes to the shared
            // material do not alter.
            containStarsEasy.mainTexture = OneEasy;
            renderer.material = new Material(containStarsEasy);           
        }
        
        if (cuantity == 2)
        {
            renderer.enabled = true;
            containStarsEasy.mainTexture = TwoEasy;
            renderer.material = new Material(containStarsEasy);
            
        }
        
        if (cuantity == 3)
        {
            renderer.enabled = true;
            containStarsEasy.mainTexture = ThreeEasy;
            renderer.material = new Material(containStarsEasy);
           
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
        
        SaveEasyStars();
        
        
    }
    
    /// <summary>
    /// Key names must match LoadEasyStars exactly; the other two icon classes add a "p" or "n"
    /// suffix to the same names, so the three sets of counts stay apart.
    /// </summary>
    void SaveEasyStars()
    {
        PreviewLabs.PlayerPrefs.SetInt("savedStars0",savedStars0);
        PreviewLabs.PlayerPrefs.SetInt("savedStars1",savedStars1);
        PreviewLabs.PlayerPrefs.SetInt("savedStars2",savedStars2);
        PreviewLabs.PlayerPrefs.SetInt("savedStars3",savedStars3);
        PreviewLabs.PlayerPrefs.SetInt("savedStars4",savedStars4);
        PreviewLabs.PlayerPrefs.SetInt("savedStars5",savedStars5);
        PreviewLabs.PlayerPrefs.SetInt("savedStars6",savedStars6);
        PreviewLabs.PlayerPrefs.SetInt("savedStars7",savedStars7);
        PreviewLabs.PlayerPrefs.SetInt("savedStars8",savedStars8);
        PreviewLabs.PlayerPrefs.SetInt("savedStars9",savedStars9);
        PreviewLabs.PlayerPrefs.SetInt("savedStars10",savedStars10);
        PreviewLabs.PlayerPrefs.SetInt("savedStars11",savedStars11);
        PreviewLabs.PlayerPrefs.SetInt("savedStars12",savedStars12);
        PreviewLabs.PlayerPrefs.SetInt("savedStars13",savedStars13);
        PreviewLabs.PlayerPrefs.SetInt("savedStars14",savedStars14);
        PreviewLabs.PlayerPrefs.SetInt("savedStars15",savedStars15);
        PreviewLabs.PlayerPrefs.SetInt("savedStars16",savedStars16);
    }
    
    void LoadEasyStars()
    {
        savedStars0 = PreviewLabs.PlayerPrefs.GetInt("savedStars0");
        savedStars1 = PreviewLabs.PlayerPrefs.GetInt("savedStars1");
        savedStars2 = PreviewLabs.PlayerPrefs.GetInt("savedStars2");
        savedStars3 = PreviewLabs.PlayerPrefs.GetInt("savedStars3");
        savedStars4 = PreviewLabs.PlayerPrefs.GetInt("savedStars4");
        savedStars5 = PreviewLabs.PlayerPrefs.GetInt("savedStars5");
        savedStars6 = PreviewLabs.PlayerPrefs.GetInt("savedStars6");
        savedStars7 = PreviewLabs.PlayerPrefs.GetInt("savedStars7");
        savedStars8 = PreviewLabs.PlayerPrefs.GetInt("savedStars8");
        savedStars9 = PreviewLabs.PlayerPrefs.GetInt("savedStars9");
        savedStars10 = PreviewLabs.PlayerPrefs.GetInt("savedStars10");
        savedStars11 = PreviewLabs.PlayerPrefs.GetInt("savedStars11");
        savedStars12 = PreviewLabs.PlayerPrefs.GetInt("savedStars12");
        savedStars13 = PreviewLabs.PlayerPrefs.GetInt("savedStars13");
        savedStars14 = PreviewLabs.PlayerPrefs.GetInt("savedStars14");
        savedStars15 = PreviewLabs.PlayerPrefs.GetInt("savedStars15");
        savedStars16 = PreviewLabs.PlayerPrefs.GetInt("savedStars16");
    }
}
