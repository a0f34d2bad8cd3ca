/*
 * Each frame moves this object 0.03 units along its local up axis and eases me to face away from
 * player, keeping only its yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class scrip : MonoBehaviour
{
	public Transform player;

	public Transform me;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.up * 0.03f);
		me.rotation = Quaternion.Slerp(me.rotation, Quaternion.LookRotation(me.position - player.position), Time.deltaTime * 9f);
		me.eulerAngles = new Vector3(0f, me.eulerAngles.y, 0f);
	}

	public virtual void Main()
	{
	}
}
