/*
 * On start, sends navObj toward navTarget's current position and resumes it; Update never changes
 * the destination.
 */
using System;
using UnityEngine;

[Serializable]
public class traincontroller : MonoBehaviour
{
	public NavMeshAgent navObj;

	public GameObject navTarget;

	public virtual void Start()
	{
		navObj.destination = navTarget.transform.position;
		navObj.Resume();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
