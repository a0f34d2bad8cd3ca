/// <summary>
/// Draws fadeTexture over the whole screen at GUI depth -10, tinted by currentColor. FixedUpdate
/// moves currentColor from opaque black to clear over duration seconds from Start. At 1.5 s the
/// alpha is 0.5, and after 3 s it stays 0.
/// </summary>
[System.Serializable]
public class FadeInScript3 : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture fadeTexture;
    public UnityEngine.Color startColor = new UnityEngine.Color(0, 0, 0, 1);
    public UnityEngine.Color endColor = new UnityEngine.Color(0, 0, 0, 0);
    public float duration = 3;
    private float t;
    internal UnityEngine.Color currentColor;
    public virtual void Start() {
        t = UnityEngine.Time.time;
        currentColor = startColor;
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.depth = -10;
        UnityEngine.GUI.color = currentColor;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.fadeTexture);
    }
    public virtual void FixedUpdate() {
        currentColor = UnityEngine.Color.Lerp(startColor, endColor, (UnityEngine.Time.time - t) / duration);
    }
    public virtual void Main() {
    }
}
