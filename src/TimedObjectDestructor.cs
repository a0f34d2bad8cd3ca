/*
 * Destroys its game object timeOut seconds after Awake, detaching its children first when
 * detachChildren is set so they survive.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut = 1.0f;
    public bool detachChildren = false;

    void  Awake (){
        Invoke("DestroyNow", timeOut);
    }

    void  DestroyNow (){
        if (detachChildren) {
            transform.DetachChildren();
        }
        DestroyObject(gameObject);
    }
}
