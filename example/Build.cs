/*
 * Creates GameObjects and attaches components in code, returning the new object or component so
 * that calls can nest. Button and UIButton first record the tap target in Host.wires, keyed by the
 * GameObject. Host's click command later looks up that entry to send the wired method.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the Unity editor does for the scenes: small helpers the scene builders use to lay out objects,
/// components and wired buttons in code.
/// </summary>
public static class Build
{
    /// <summary>
    /// The parent is set with worldPositionStays false, so x and y are local to the parent. Without
    /// a parent the object sits at the scene root. z is always 0.
    /// </summary>
    public static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// Returns the same object so that it can wrap a Go call. Host.Find skips inactive objects and
    /// their children, and Show prints them as "(off)".
    /// </summary>
    public static GameObject Off(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    public static T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();

    /// <summary>
    /// Depth is fixed at 1. With on false, Host's click and drag ignore the collider until a script
    /// enables it.
    /// </summary>
    public static BoxCollider Box(GameObject go, float w = 1, float h = 1, bool on = true)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(w, h, 1);
        box.enabled = on;
        return box;
    }

    public static Sprite Art(string name) => new Sprite(name);

    /// <summary>
    /// With no spriteName, the object's own name picks the art.
    /// </summary>
    public static SpriteRenderer Sprite(GameObject go, string spriteName = null)
    {
        var renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = Art(spriteName ?? go.name);
        return renderer;
    }

    public static Image Image(GameObject go, float fill = 0)
    {
        var image = go.AddComponent<Image>();
        image.fillAmount = fill;
        return image;
    }

    public static Text Text(GameObject go, string text = "")
    {
        var t = go.AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static tk2dTextMesh Label(GameObject go, string text = "")
    {
        var t = go.AddComponent<tk2dTextMesh>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// The wiring belongs to the GameObject, not the button component, so a later Wire on the same
    /// object replaces this target. Arg is sent unless the click command gives its own number.
    /// </summary>
    public static tk2dButton Button(GameObject go, Component target, string method, object arg = null)
    {
        Wire(go, target, method, arg);
        return go.AddComponent<tk2dButton>();
    }

    public static Button UIButton(GameObject go, Component target, string method, object arg = null)
    {
        Wire(go, target, method, arg);
        return go.AddComponent<Button>();
    }

    public static void Wire(GameObject go, Component target, string method, object arg = null) =>
        Host.wires[go] = (target, method, arg);

    /// <summary>
    /// Placed at z -10, in front of the z 0 plane where Go puts every object.
    /// </summary>
    public static void Camera()
    {
        var cam = Go("Main Camera");
        cam.tag = "MainCamera";
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
    }

    public static AudioSource Sound(string name, GameObject parent = null) => Go(name, parent).AddComponent<AudioSource>();

    /// <summary>
    /// Adds 18 AudioSource children named click-1 to click-11, Click-12 and click_1 to click_6.
    /// </summary>
    public static void ClickSounds()
    {
        var sounds = Go("click_sounds");
        for (int i = 1; i <= 11; i++) Sound("click-" + i, sounds);
        Sound("Click-12", sounds);
        for (int i = 1; i <= 6; i++) Sound("click_" + i, sounds);
    }
}
