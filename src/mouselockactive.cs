using UnityEngine;
[System.Serializable]
public class mouselockactive : MonoBehaviour {

	// Use this for initialization
	public MouseLock mouselockactivedeactive;//calling mouselock.cs
	public mouselockactive(){
	}
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//Locking and unlockinng the mouse functionality and lock script
		if(PlayerPrefs.GetInt("radaractivedeactive")==1)
			mouselockactivedeactive.enabled=false;
		else
			mouselockactivedeactive.enabled=true;
	}
}
