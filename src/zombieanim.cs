/*
 * Every frame, plays the assigned clip by name on the model's legacy Animation component.
 */
using UnityEngine;

[System.Serializable]
public class zombieanim : MonoBehaviour
{
    
    public AnimationClip anim;
    public GameObject model;
    

public zombieanim() { }
public virtual void Start() { }
/// <summary>
/// Needs both anim and model assigned, or this throws on every frame.
/// </summary>
public virtual void Update() { model.animation.Play(anim.name); }
public virtual void Main() { }

}
