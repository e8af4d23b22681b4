/*
 * Scores a ball passing through a hoop and reacts with animation and sound. On trigger entry, it
 * takes the Hud from the camera tagged CameraInGame; a layer 9 collider adds 1 point and a layer
 * 10 collider adds 2. It then plays one of the first two hoop animations on hoop1 or hoop2 as
 * chosen by id, maybe a crowd shout, and, unless muted, the net sound. Crowd sounds go through a
 * pool of AudioSources added to the two crowd objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class HoopTrigger : MonoBehaviour {
	public int id;
	public GameObject hoop1;
	public GameObject hoop2;
	public int animationRandom;
	public GameObject coins;
	public Coins coinsScript;

	public GameObject cameraInGame;
	public Hud hudScript;
	public List<string> animationList;
	public AudioClip net;
	
	
	public GameObject tribunaOne;
	public GameObject tribunatwo;
	
	private int shout;
	
	
	public int channelCount;
	private IList<AudioSource> _channels;
	public AudioClip[] clips;

	// Use this for initialization
	void Start () {
		coinsScript = coins.GetComponent<Coins> ();
		
		
		// Each pass adds one source to each crowd object, so the pool holds twice channelCount
		// sources.
		_channels = new List<AudioSource>();
		for (int i = 0; i < channelCount; ++i)
		{
			
			_channels.Add(tribunaOne.AddComponent<AudioSource>());
			_channels.Add(tribunatwo.AddComponent<AudioSource>());
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (cameraInGame == null) {
			cameraInGame = GameObject.FindWithTag ("CameraInGame");
		}

	}
	void OnTriggerEnter (Collider c){
		// Looked up again on each entry so that the Hud belongs to whichever camera currently
		// carries the tag.
		cameraInGame = GameObject.FindWithTag ("CameraInGame");
		hudScript = cameraInGame.GetComponent<Hud> ();
		if (c.collider.gameObject.layer == 9) {
			animationRandom = Random.Range (0, 2);
			
			if (id == 0) {
				hoop1.animation.Play(animationList[animationRandom]);
			}
			if (id == 1) {
				hoop2.animation.Play(animationList[animationRandom]);
			}
			// Range(0,3) gives 0 to 2, so a shout plays two times in three; the two-point branch
			// uses Range(0,5), which gives two in five.
			shout = Random.Range(0,3);
			
			
			if(!hudScript.buttonsScript.muteSound){
				
				if(shout == 1){
					PlaySound(0, false, 0.2f);
				}
				
				if(shout == 2){
					PlaySound(1, false, 1);
				}
			}
			hudScript.PlusScore (1);
			if(!hudScript.buttonsScript.muteSound){
				audio.clip = net;
				audio.Play ();
			}
		}
		
		
		if (c.collider.gameObject.layer == 10) {
			shout = Random.Range(0,5);
			
			
			
			if(!hudScript.buttonsScript.muteSound){
				
				if(shout == 1){
					PlaySound(0, false, 0.2f);
				}
				
				if(shout == 2){
					PlaySound(1, false, 1);
				}
			}
			
			
			animationRandom = Random.Range (0, 2);
		
			if (id == 0) {
				hoop1.animation.Play(animationList[animationRandom]);
			}
			if (id == 1) {
				hoop2.animation.Play(animationList[animationRandom]);
			}
			hudScript.PlusScore (2);
			if(!hudScript.buttonsScript.muteSound){
				audio.clip = net;
				audio.Play ();
			}
		}
	}
	
	public void PlaySound(int id, bool loop, float vol)
	{
		int AvailableChannel = FindChannel();
		// When every source is busy, the sound is dropped and no playing source is interrupted.
		if (AvailableChannel == -1)
			return;
		
		_channels[AvailableChannel].clip = clips[id];
		
		
		_channels[AvailableChannel].loop = loop;
		_channels[AvailableChannel].volume = vol;
		_channels[AvailableChannel].Play();
	}

	
	public int FindChannel()
	{
		for (int i = 0; i < _channels.Count; ++i)
		{
			if (!_channels[i].isPlaying)
				return i;
		}
		
		// can't find channel,
		// return -1.
		return -1;
	}
	
}
