/*
 * Draws a full-screen splash image, starts the handheld activity indicator, then loads scene index
 * 1 about a second after drawing begins.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour
{
    public Texture splashTexture;

    public virtual void Start()
    {
        StartCoroutine_Auto(Load());
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
        // OnGUI runs on every GUI event, so each pass schedules another delayed call, and the
        // first one to fire loads the scene.
        Invoke("LoadMenueScene", 1);
    }

    public virtual void LoadMenueScene()
    {
        Application.LoadLevel(1);
    }

    public virtual System.Collections.IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

    public virtual void Main()
    {
    }
}
