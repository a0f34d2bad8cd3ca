/*
 * Each frame sets the global AudioListener volume from the SoundOn preference. OnClick sets the
 * shared PlayerFire pause flag and stores pauseval as 1.
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class clickbutton : MonoBehaviour {
	
	 public static bool paused;
	
	public virtual void  Start (){}
	
	public virtual void  Update (){
		if(PlayerPrefs.GetString("SoundOn") == "True")
			AudioListener.volume = 1;
		
		// Any other SoundOn value leaves the volume unchanged.
		if(PlayerPrefs.GetString("SoundOn") == "False")
			AudioListener.volume = 0; 
	}
	
	public virtual  void  OnClick (){
		PlayerFire.isPause=true;
		PlayerPrefs.SetInt("pauseval",1);
	}
	
	public virtual  void  Main (){}
}
