/*
 * Each frame this turns the player smoothly toward the target around the vertical axis only, and
 * schedules delayed backward nudges of fpscontrol; because the scheduling repeats every frame, the
 * nudges keep coming once the delays pass.
 */
using UnityEngine;

[System.Serializable]
public class CameraMovement : MonoBehaviour
{
    public Transform player;
    public Transform target;
    public Transform fpscontrol;
    [System.NonSerialized]
    public static bool controltime = true;

    public virtual void Start()
    {

    }
    // Update is called once per frame
    public virtual void Update()
    {

        // Two schedules per frame, so after 1.5 s each frame's pair adds two 0.06-unit backward
        // steps.
        Invoke("controltimee", 0.5f);
        Invoke("controltimee", 1.5f);
        player.rotation = Quaternion.Slerp(player.rotation, Quaternion.LookRotation(target.position - player.position),
            Time.deltaTime * 6.5f);
        // Zeroing x and z keeps the player upright when the target sits higher or lower.
        player.eulerAngles = new Vector3(0, player.eulerAngles.y, 0);

        pausebuttons.isRight = false;
    }
    public virtual void controltimee()
    {
        fpscontrol.transform.Translate(Vector3.back * 0.06f);
    }
    public virtual void controltimefinish()
    {
    }

    public virtual void Main()
    {
    }
}
