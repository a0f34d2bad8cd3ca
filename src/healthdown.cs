/*
 * While chkdown is true, shows trainhealthless and slides down 0.03 units per frame. About one
 * second later, invisiblehealth hides it and resets the position to (0.979, -0.188, 0).
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class healthdown : MonoBehaviour {
	public GameObject trainhealthless;
	
	private bool chkdown=true;
	public virtual void  Start (){
		chkdown=true;
	}
	
	public virtual void  Update (){
		if(chkdown)
		{
			trainhealthless.SetActive(true);
			transform.Translate(Vector3.down * 0.03f);
			// Invoke is queued every frame until the first call clears chkdown.
			Invoke ("invisiblehealth",1);
		}
	}
	
	public virtual  void  invisiblehealth (){
		chkdown=false;
		trainhealthless.SetActive(false);
		Vector3 posX = transform.position;
		posX.x = 0.979f;
		transform.position = posX;
		Vector3 posY = transform.position;
		posY.y = -0.188f;
		transform.position = posY;
		Vector3 posZ = transform.position;
		posZ.z = 0;
		transform.position = posZ;
	}
	
	public virtual  void  Main (){}
}
