/*
 * Bullet that lives at most one second. If it hits the player, a capsule, the main camera or a
 * tank body, it raises the static isDrawBloodTexture flag for about 0.01 s and is then destroyed.
 * Hitting anything else destroys it at once. Its OnGUI draws nothing.
 */
using UnityEngine;

[System.Serializable]
public class MIniTanksBulletCollision : MonoBehaviour
{
    public static bool isDrawBloodTexture;
    public Texture aTexture;
    public AudioClip tankattacksound;
    public PlayerProperties playerObject;
    float alpha;

    void  Start (){
        Destroy(gameObject, 1);
    }

    void  Update (){
    }

    void  OnCollisionEnter ( Collision  other   ){
        print("minitank bullet is hitting:    " + other.gameObject.tag);
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "Capsule" || other.gameObject.tag == "MainCamera" || other.gameObject.tag == "TankBody") {
            isDrawBloodTexture = true;
            // Destroyed just after falsify runs, so the flag is reset.
            Destroy(gameObject, 0.02f);
            Invoke("falsify", 0.01f);
        } else {
            Destroy(gameObject);
        }
    }

    void  OnGUI (){
        if (isDrawBloodTexture) {
        }
    }

    void  falsify (){
        isDrawBloodTexture = false;
    }
}
