/*
 * Drives a walking enemy: inside zombiesActivationDist it turns toward the player and moves
 * through its rigidbody. Within attackDist it stops, freezes, switches from the walk to the attack
 * animation, and schedules one 20-point hit on player health after 1.5 s. Unless deathcheck is
 * set, its model is destroyed about 2.5 s after the attack starts.
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class ZombiesAttackAI1 : MonoBehaviour {
	
	private Animator anim;
	public Transform player;
	public Transform playerForDist;
	public Transform zombiesForDist;
	public int zombiesActivationDist = 100;
	public GameObject  zombieModel;
	public int attackDist = 5;
	public float localSpeed = 5f;
	public bool deathcheck=false;
	public bool checkattack=true;
	private bool hitdone=false;
	public static bool isZombieDeath=false;
	public PlayerProperties SPlayerProperties;
	
	public virtual void  Start (){		
		anim = transform.GetComponent(typeof(Animator)) as Animator;		
	}
	
	public virtual void  Update (){		
		if(Vector3.Distance(playerForDist.position,zombiesForDist.position) > zombiesActivationDist)
		{
			
		}
		else
		{
			
			// Once the attack branch clears checkattack, chasing never resumes.
			if (Vector3.Distance(zombiesForDist.position, player.position) > attackDist && checkattack==true)
			{
				if (!isZombieDeath)
				anim.SetFloat ("walk", 0.2f, 0.2f, Time.deltaTime);
				
				// Face player				
				zombiesForDist.rotation = Quaternion.Slerp (zombiesForDist.rotation,
				                                         Quaternion.LookRotation (playerForDist.position - zombiesForDist.position),
				                                         Time.deltaTime * 9);
				zombiesForDist.eulerAngles = new Vector3 (0, zombiesForDist.eulerAngles.y, 0);
				
				// Move
				Vector3 localSpeedx = zombiesForDist.TransformDirection(0,0, localSpeed);								
				// Same motion as the running zombie: localSpeed along the yaw-only facing, scaled
				// by frame time.
				rigidbody.MovePosition(rigidbody.position + localSpeedx * Time.deltaTime);
				
			}
			
			else if(Vector3.Distance(zombiesForDist.position, player.position) < attackDist)
			{
				checkattack=false;
				localSpeed = 0;
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation |RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionY |RigidbodyConstraints.FreezePositionZ;	
				anim.SetFloat ("walk", 0, 0, Time.deltaTime);
				anim.SetFloat ("attack", 0.2f, 0.2f, Time.deltaTime);
				// One 20-point hit, 1.5 s after the attack starts.
				if(!hitdone)
				Invoke("healthless",1.5f);
				// Set on every frame of the attack, so Invoke is queued only the first time.
				hitdone=true;
				
				// deathcheck is only read here; when it is true, the model is kept.
				if(!deathcheck)
				Destroy (zombieModel,2.5f);
			}
		}
	}
	
	/// <summary>
	/// Lowers the static playerHealth on PlayerProperties, the same value the running zombie
	/// reduces.
	/// </summary>
	public virtual  void  healthless (){
		PlayerProperties.playerHealth -=20;
		
	}
	
	public virtual  void  Main (){}
}
