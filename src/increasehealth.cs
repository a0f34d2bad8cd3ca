/*
 * Slides its object down 0.03 units along its local axis every frame, with no stop.
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class increasehealth : MonoBehaviour {
	
	public virtual void  Start (){}
	
	public virtual void  Update (){
		
		transform.Translate(Vector3.down * 0.03f);
		
	}
	
	public virtual  void  Main (){}
}
