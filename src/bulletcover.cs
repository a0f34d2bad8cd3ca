/*
 * Moves its object 0.1 units along its local up axis every frame.
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class bulletcover : MonoBehaviour {

	public virtual void  Start (){}
	
	public virtual void  Update (){
		transform.Translate(Vector3.up * 0.1f);
	}
	
	public virtual  void  Main (){}
}
