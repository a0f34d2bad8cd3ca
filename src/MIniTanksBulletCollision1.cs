/*
 * Bullet that lives at most one second. Hitting the player, a capsule, the main camera or a tank
 * body costs the player 5 health and raises this class's own static isDrawBloodTexture flag. While
 * the flag is set, the blood texture covers the screen for roughly 0.01 s before the bullet is
 * destroyed.
 */
using UnityEngine;

[System.Serializable]
public class MIniTanksBulletCollision1 : MonoBehaviour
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
            PlayerProperties.playerHealth -= 5;
            // Destroyed just after falsify runs, so the flag is reset.
            Destroy(gameObject, 0.02f);
            Invoke("falsify", 0.01f);
        } else {
            Destroy(gameObject);
        }
    }

    void  OnGUI (){
        // The texture is stretched across the full screen on every GUI event while the flag stays
        // true.
        if (isDrawBloodTexture) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), aTexture);
    }

    void  falsify (){
        isDrawBloodTexture = false;
    }
}
