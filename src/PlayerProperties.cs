/*
 * Keeps the player's equipped gun in step with the choice stored in PlayerPrefs under SelectedGun.
 * Each frame, Update copies a pause-menu counter value from 1 to 4 into that key. When the key
 * differs from the PlayerFire component's SelWeapon, loadPlayerProperties shows the matching gun
 * object and hides the other three. The class also holds ammo, armor, grenade and health counters,
 * which Start and resetPlayerProperties set to the same starting values.
 */
using UnityEngine;

[System.Serializable]
public class PlayerProperties : MonoBehaviour
{
    public PlayerFire SPlayerRotation;
    public GUISkin guiSkin;
    public GameObject GunMachine;
    public GameObject GunM16;
    public GameObject GunMP5;
    public GameObject GunMK11;
    public int playerAmmos;
    public int playerArmorPower;
    public int playerGernadesHave;
    [System.NonSerialized]
    public static float playerHealth;
    public virtual void Start()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 999;
    }

    public virtual void Update()
    {
        // Counter values outside 1 to 4 leave the stored choice unchanged.
        if (pausebuttons.countergunchanger == 1)
            PlayerPrefs.SetInt("SelectedGun", 1);
        if (pausebuttons.countergunchanger == 2)
            PlayerPrefs.SetInt("SelectedGun", 2);
        if (pausebuttons.countergunchanger == 3)
            PlayerPrefs.SetInt("SelectedGun", 3);
        if (pausebuttons.countergunchanger == 4)
            PlayerPrefs.SetInt("SelectedGun", 4);
        // The saved gun is equipped at the start and again after each change.
        if (PlayerPrefs.GetInt("SelectedGun") != SPlayerRotation.SelWeapon)
            loadPlayerProperties();
    }

    public virtual void resetPlayerProperties()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 999;
    }

    public virtual void savePlayerProperties()
    {
        print("savePlayerProperties");
    }

    public virtual void loadPlayerProperties()
    {
        if (PlayerPrefs.GetInt("SelectedGun") == 1)
        {
            SPlayerRotation.SelWeapon = 1;
            GunMachine.SetActive(true);
            GunM16.SetActive(false);
            GunMP5.SetActive(false);
            GunMK11.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedGun") == 2)
        {
            SPlayerRotation.SelWeapon = 2;
            GunMachine.SetActive(false);
            GunM16.SetActive(true);
            GunMP5.SetActive(false);
            GunMK11.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedGun") == 3)
        {
            SPlayerRotation.SelWeapon = 3;
            GunMachine.SetActive(false);
            GunM16.SetActive(false);
            GunMP5.SetActive(true);
            GunMK11.SetActive(false);
        }
        else
        {
            // Any stored value other than 1, 2 or 3 lands here, including 0 when the key was never
            // set. Writing 4 back makes the stored value match SelWeapon, so Update stops
            // reloading on later frames.
            SPlayerRotation.SelWeapon = 4;
            GunMachine.SetActive(false);
            GunM16.SetActive(false);
            GunMP5.SetActive(false);
            GunMK11.SetActive(true);
            PlayerPrefs.SetInt("SelectedGun", 4);
            PlayerPrefs.Save();
        }
    }

    public virtual void Main()
    {
    }
}
