/*
 * Drives one running enemy: while the player is within zombiesActivationDist, it turns toward the
 * player and moves forward through its rigidbody each frame. Once within attackDist it stops,
 * freezes, takes 15 from player health once with a blast effect, and destroys its model after 0.3
 * s. The AudioSource volume follows the PlayerFire pause flag.
 */
using UnityEngine; using System.Collections.Generic;
[System.Serializable]
public class ZombiesAttackAI : MonoBehaviour {
	
	private Animator anim;
	public Transform player;
	public Transform playerForDist;
	public Transform zombiesForDist;
	public int zombiesActivationDist = 100;
	public GameObject  zombieModel;
	public int attackDist = 5;
	public float localSpeed = 5f;
	/// <summary>
	/// Static, so shared by every instance; once any zombie sets it, the others skip enabling
	/// healthscript until some Start resets it.
	/// </summary>
	public static bool deathcheck = false;
	public bool checkattack = true;
	public static bool isZombieDeath = false;
	public PlayerProperties SPlayerProperties;
	public GameObject zombieBlast;
	public GameObject zmblast;
	public AudioClip zombiesound;
	public bool zombiesoundchk=true;
	public TextMesh enemyscore;
	public float hp=5;
	public GameObject trainhealthless;
	public healthdown healthscript;
	private bool blastdone = true;
	
	public virtual void  Start (){		
		anim = transform.GetComponent(typeof(Animator)) as Animator;		
		deathcheck = false;
	}
	
	public virtual void  Update ()
	{
		if(PlayerFire.isPause)
			audio.volume=0;
		if(!PlayerFire.isPause)
			audio.volume=1;
		
			if(Vector3.Distance(playerForDist.position,zombiesForDist.position) > zombiesActivationDist)
			{
				
			}
			else
			{
			
			// Chasing needs checkattack, which the attack branch clears, so a zombie never resumes
			// chasing; at exactly attackDist neither branch runs.
			if (Vector3.Distance(zombiesForDist.position, player.position) > attackDist && checkattack == true)
			{
				// zombieattacksound clears zombiesoundchk, so the growl is attempted only once.
				if(zombiesoundchk==true)
					Invoke("zombieattacksound",0);
				
				if (!isZombieDeath)
				anim.SetFloat ("run", 0.2f, 0.2f, Time.deltaTime);
            
				// Face player				
				zombiesForDist.rotation = Quaternion.Slerp (zombiesForDist.rotation,
				                                         Quaternion.LookRotation (playerForDist.position - zombiesForDist.position),
				                                         Time.deltaTime * 9);
				// Keeps only yaw so the body stays upright; at 60 fps the Slerp covers about 0.15
				// of the remaining turn per frame.
				zombiesForDist.eulerAngles = new Vector3 (0, zombiesForDist.eulerAngles.y, 0);
				
				// Move
				Vector3 localSpeedx = zombiesForDist.TransformDirection(0,0, localSpeed);								
				// Displacement is localSpeed units per second along the facing direction, e.g. 5 ×
				// 1/60 ≈ 0.083 units per frame at 60 fps.
				rigidbody.MovePosition(rigidbody.position + localSpeedx * Time.deltaTime);
				
			}
				
			else if (Vector3.Distance(zombiesForDist.position, player.position) < attackDist)
			{
				if(!deathcheck)
				{
					deathcheck=true;
					healthscript.enabled=true;
				}
				checkattack = false;
				localSpeed = 0;
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation |RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionY |RigidbodyConstraints.FreezePositionZ;											
				anim.SetFloat ("run", 0, 0, Time.deltaTime);
				
				// blastdone limits the blast, and the 15 health it takes, to one per instance. Each
				// blast is removed after 10 s.
				if(blastdone)
				{
					PlayerProperties.playerHealth -=15;
					zmblast=(GameObject)Instantiate(zombieBlast, zombieModel.transform.position, zombieModel.transform.rotation);
					Destroy(zmblast,10);
					blastdone=false;
				}
				Destroy (zombieModel,0.3f);
			}
		
		}
		}
	
/// <summary>
/// Plays only when the SoundOn preference is the string True; the flag is cleared either way.
/// </summary>
public virtual  void  zombieattacksound (){
		if(PlayerPrefs.GetString("SoundOn") == "True")
	    audio.PlayOneShot(zombiesound, 0.3f);
		zombiesoundchk=false;
		}
	
	public virtual  void  Main (){}
}
