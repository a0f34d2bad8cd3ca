using UnityEngine;

/// <summary>
/// The player's gun state: the pause flag, the mission score and the gun in hand (SelWeapon, 1 to 4,
/// set by PlayerProperties).
/// </summary>
[System.Serializable]
public class PlayerFire : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isPause;
	[System.NonSerialized]
	public static int score;
	[System.NonSerialized]
	public static bool chkpauseads;
	public int SelWeapon;
}
