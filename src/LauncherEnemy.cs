/*
 * Runs a rocket-launching enemy. Each frame, Update checks for pause, player death and the
 * distance to the player. Within attackDist, Attack turns the enemy toward the player and
 * schedules a repeating Anim call. Anim spawns and launches a rocket, plays the attack clip and
 * casts a ray that costs the player 20 health if the ray reaches it directly. Pausing, a dead
 * player or leaving range stops the repeat and clears isAttackAnimationStart so the next approach
 * can schedule it again.
 */
using UnityEngine;

[System.Serializable]
public class LauncherEnemy : MonoBehaviour
{
    public float attackDist = 70;
    public AnimationClip attackAnim;
    public AnimationClip dieAnim;
    GameObject rocket;
    public GameObject rocketObject;
    GameObject prefebRL;
    public GameObject rocketPostion;
    public GameObject prefebRLParticalenemy;
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public Transform lookAtTarget;
    public Transform model;
    Transform player;
    bool isZombieHit;
    bool isZombieRun;
    public static bool isZombieHitPlayer;
    bool isRocketInstantiate;
    bool isRigidBodyAdd;
    public static bool isRocketFire;
    bool isAttackAnimationStart;
    public PlayerProperties SPlayerProperties;

    void  Start (){
        player = GameObject.Find("Player").transform;
        //initialize animation
        model.animation[attackAnim.name].wrapMode = WrapMode.Once;
    }

    void  Update (){
        print("enter in launcher script");
        // While paused, once the player is dead or out of range, the repeating attack is cancelled
        // and the flag reset, so the next approach schedules it again.
        if (PlayerFire.isPause || PlayerProperties.playerHealth <= 0) {
            model.animation.Stop();
            CancelInvoke("Anim");
            isAttackAnimationStart = false;
        } else if (Vector3.Distance(model.position, player.position) < attackDist) {
            Attack();
            // Freezing rotation about X and Z keeps the physics body upright while it turns to
            // face the player.
            rigidbody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
        } else {
            // Layer -1 is below the layer 2 that Anim gives the attack clip when firing, so the
            // clip loses priority once the player is out of range.
            model.animation[attackAnim.name].layer = -1;
            CancelInvoke("Anim");
            isAttackAnimationStart = false;
        }
    }

    void  HideRocket (){
        // Instantiate appends "(Clone)" to spawned names, so this finds one spawned rocket and
        // removes it 0.7 s later; counting HideRocket's own 0.6 s delay, that is about 1.3 s after
        // firing.
        Destroy(GameObject.Find("Rocket(Clone)"), 0.7f);
    }

    /// <summary>
    /// Does the same turn and scheduling as Attack, without changing the fire clip speed.
    /// </summary>
    void  attacktime (){
        player = GameObject.Find("Player").transform;
        Vector3 relPlayerPos = player.position - transform.position;
        Quaternion newRot = Quaternion.LookRotation(relPlayerPos * 2);
        newRot.x = 0f;
        newRot.z = 0f;
        transform.rotation = newRot;
        if (!isAttackAnimationStart) {
            InvokeRepeating("Anim", 0.3f, 2.0f);
            isAttackAnimationStart = true;
        }
    }

    void  Attack (){
        // This plays the fire clip on this object's own animation component at double speed, not
        // on model.
        animation["MRG_Fire_standing"].speed = 2.0f;
        player = GameObject.Find("Player").transform;
        Vector3 relPlayerPos = player.position - transform.position;
        // Scaling the offset by 2 leaves its direction unchanged, and zeroing x and z keeps only
        // the turn about the vertical axis.
        Quaternion newRot = Quaternion.LookRotation(relPlayerPos * 2);
        newRot.x = 0f;
        newRot.z = 0f;
        transform.rotation = newRot;
        if (!isAttackAnimationStart) {
            // The flag stops a new schedule from being added every frame while in range: the first
            // shot comes after 0.3 s, then one every 2 s.
            InvokeRepeating("Anim", 0.3f, 2.0f);
            isAttackAnimationStart = true;
        }
    }

    void  ZombieHitPlayer (){
        // The integer upper bound is exclusive, so n is 0 or 1 and each clip is equally likely.
        int n = Random.Range(0, 2);
        if (n == 0) audio.PlayOneShot(zombieAttack1, 2.0f); else audio.PlayOneShot(zombieAttack2, 2.0f);
    }

    void  ZombieRun (){
        audio.PlayOneShot(zombieFootStep, 5.0f);
    }

    void  Anim (){
        if (!isRocketInstantiate) {
            rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
            prefebRLParticalenemy.gameObject.SetActive(true);
            prefebRL = (GameObject)Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
            if (prefebRL.rigidbody) {
                int multiplyFactor = Random.Range(-400, -800);
                // The force is turned into world space by this enemy's rotation, so most of it
                // (4000) points along its forward axis.
                prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(2, multiplyFactor, 4000)));
                model.animation[attackAnim.name].layer = 2;
                model.animation.Play(attackAnim.name);
                Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
                RaycastHit hit;
                // Damage comes from this ray, not from the rocket: it applies only when the first
                // collider hit is tagged Player.
                if (Physics.Raycast(transform.position, direction, out hit)) {
                    if (hit.collider.tag == "Player") {
                        PlayerProperties.playerHealth -= 20;
                        print("launcher enemy hitted");
                        Vector3 incomVec = hit.point - transform.position;
                        // The reflected vector feeds only the debug lines drawn in the Scene view.
                        Vector3 newPos = Vector3.Reflect(incomVec, hit.normal);
                        Debug.DrawLine(transform.position, hit.point, Color.red);
                        Debug.DrawRay(hit.point, newPos, Color.green);
                    }
                }
                isRocketFire = true;
                Invoke("HideRocket", 0.6f);
            } else {
                // A spawned copy without a rigidbody is removed at once.
                Destroy(prefebRL.gameObject);
            }
        }
    }
}
