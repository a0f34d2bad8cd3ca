/*
 * This uses the same yaw-only smooth turn toward the target, but with one delayed backward nudge
 * per frame and the current yaw printed every frame.
 */
using UnityEngine;

[System.Serializable]
public class CameraMovementleft : MonoBehaviour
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
        Invoke("controltimee", 0.5f);
       print("" + player.transform.eulerAngles.y);
        // The factor deltaTime*6.5 covers a fraction of the remaining angle each frame, about 0.11
        // at 60 fps, so turning slows near the target.
        player.rotation = Quaternion.Slerp(player.rotation, Quaternion.LookRotation(target.position - player.position),
            Time.deltaTime * 6.5f);
        player.eulerAngles = new Vector3(0,player.eulerAngles.y, 0);
  
    }
    public virtual void controltimee()
    {
        // Translate defaults to local space, so back means away from where fpscontrol faces.
        fpscontrol.transform.Translate(Vector3.back * 0.06f);
    }
    public virtual void controltimefinish()
    {
    }

    public virtual void Main()
    {
    }
}
