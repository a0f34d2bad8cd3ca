using UnityEngine;

/// <summary>
/// Keeps the cursor locked while enabled; mouselockactive switches it off to free the cursor.
/// </summary>
[System.Serializable]
public class MouseLock : MonoBehaviour
{
	public virtual void Update()
	{
		Screen.lockCursor = true;
	}

	public virtual void OnDisable()
	{
		Screen.lockCursor = false;
	}
}
