/*
 * Drives the built scenes from typed text. Start registers each scene builder by name, loads scene
 * 0 and calls EngineHost.Frame. Do splits a command line and dispatches it. Click and Drag locate
 * objects with Find, imitate the mouse by sending OnMouse messages and the wired method, then call
 * EngineHost.Frame. The wires table is shared with Build: it is filled while scenes are built and
 * cleared by Start.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: registers the scenes, loads scene 0 and turns typed commands into taps, drags and frames.
/// </summary>
public static class Host
{
    /// <summary>
    /// Filled by Build.Wire. The stored arg is the default; a trailing number in a click command
    /// takes its place.
    /// </summary>
    internal static Dictionary<GameObject, (Component target, string method, object arg)> wires = new Dictionary<GameObject, (Component, string, object)>();

    public static void Start()
    {
        // Cleared first, so a second Start keeps no wiring from earlier builds.
        wires.Clear();
        EngineHost.AddScene("0MainMenu", MenuScenes.MainMenu);
        EngineHost.AddScene("1Loading", MenuScenes.Loading);
        EngineHost.AddScene("2LevelSelection", MenuScenes.LevelSelection);
        EngineHost.AddScene("3UpgradesItems", UpgradesScene.Make);
        EngineHost.AddScene("4Kitchen", KitchenScene.Make);
        EngineHost.SceneLoaded += name => EngineHost.Output.WriteLine("Scene " + name);
        SceneManager.LoadScene(0);
        EngineHost.Frame();
    }

    /// <summary>Runs one command: click NAME [N] | drag NAME TARGET | wait SECONDS | show [NAME] | seed N.</summary>
    public static void Do(string line)
    {
        // Tokens are quoted runs or non-space runs, with quotes trimmed. For example, drag "a b" c
        // gives drag, "a b" and c.
        var words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToList();
        if (words.Count == 0) return;
        string command = words[0];
        words.RemoveAt(0);
        // The invariant culture makes "0.5" parse the same under any locale.
        if (command == "wait" && words.Count == 1) EngineHost.Run(float.Parse(words[0], CultureInfo.InvariantCulture));
        else if (command == "seed" && words.Count == 1) UnityEngine.Random.InitState(int.Parse(words[0]));
        else if (command == "show") Show(words.Count == 0 ? null : string.Join(" ", words));
        else if (command == "click" && words.Count >= 1)
        {
            // A trailing integer counts as the argument only when another word precedes it. "click
            // level_1 3" targets level_1 with 3. "click 5" targets an object named 5. "click GRID
            // (1)" joins back to "GRID (1)", because "(1)" is not an integer.
            object arg = words.Count > 1 && int.TryParse(words[^1], out int n) ? n : null;
            Click(string.Join(" ", arg == null ? words : words.Take(words.Count - 1)), arg);
        }
        else if (command == "drag" && words.Count == 2) Drag(words[0], words[1]);
        else EngineHost.Output.WriteLine("? " + line);
    }

    /// <summary>The first active object of that name (copies' "(Clone)" aside) that passes the test;
    /// "a/b" is an object b anywhere under a.</summary>
    public static GameObject Find(string path, Func<GameObject, bool> test = null)
    {
        // Each path segment keeps only the first match, depth first, within the previous match's
        // subtree, which includes that match itself. A later sibling is never tried for deeper
        // segments. The test applies only to the last segment.
        IEnumerable<GameObject> found = EngineHost.Roots;
        string[] names = path.Split('/');
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i];
            bool last = i == names.Length - 1;
            // "stove_meat" matches both stove_meat and stove_meat(Clone).
            found = found.SelectMany(Tree).Where(g => g.name == name || g.name.Replace("(Clone)", "") == name)
                .Where(g => !last || test == null || test(g)).Take(1).ToList();
        }
        return found.FirstOrDefault();
    }

    static IEnumerable<GameObject> Tree(GameObject go)
    {
        // Preorder walk. An inactive object cuts off its whole subtree.
        if (!go.activeSelf) yield break;
        yield return go;
        for (int i = 0; i < go.transform.childCount; i++)
            foreach (GameObject g in Tree(go.transform.GetChild(i).gameObject)) yield return g;
    }

    static void Click(string name, object arg)
    {
        GameObject go = Find(name);
        if (go == null) { EngineHost.Output.WriteLine("no " + name); return; }
        tk2dButton tk = go.GetComponent<tk2dButton>();
        Button button = go.GetComponent<Button>();
        // Objects with neither button component still click. A disabled tk2dButton, or a disabled
        // or non-interactable Button, stops the click before any message is sent.
        if ((tk != null && !tk.enabled) || (button != null && (!button.enabled || !button.interactable)))
        {
            EngineHost.Output.WriteLine(name + " is off");
            return;
        }
        BoxCollider box = go.GetComponent<BoxCollider>();
        // OnMouseDown is sent only when an enabled BoxCollider exists. The wired method follows,
        // with the click's own arg taking precedence over the wired arg.
        if (box != null && box.enabled) go.SendMessage("OnMouseDown");
        if (wires.TryGetValue(go, out var wire)) wire.target.SendMessage(wire.method, arg ?? wire.arg);
        EngineHost.Frame();
    }

    static void Drag(string name, string targetName)
    {
        // This prefers the first same-named object that can be picked up. It falls back to any
        // match so that the message below can tell "can't be picked up" apart from "no".
        GameObject go = Find(name, g => g.GetComponent<BoxCollider>() is BoxCollider box && box.enabled) ?? Find(name);
        GameObject target = Find(targetName);
        if (go == null || target == null) { EngineHost.Output.WriteLine("no " + (go == null ? name : targetName)); return; }
        if (!(go.GetComponent<BoxCollider>() is BoxCollider box) || !box.enabled) { EngineHost.Output.WriteLine(name + " can't be picked up"); return; }
        // The mouse is set on the object for OnMouseDown and on the target before OnMouseDrag. A
        // frame runs after the drag and again after OnMouseUp.
        Input.mousePosition = go.transform.position;
        go.SendMessage("OnMouseDown");
        Input.mousePosition = target.transform.position;
        go.SendMessage("OnMouseDrag");
        EngineHost.Frame();
        go.SendMessage("OnMouseUp");
        EngineHost.Frame();
    }

    static void Show(string name)
    {
        // With no name, this prints every root whose name does not start with "[".
        if (name == null) foreach (GameObject go in EngineHost.Roots.Where(g => !g.name.StartsWith("["))) Show(go, 0);
        else if (Find(name) is GameObject found) Show(found, 0);
        else EngineHost.Output.WriteLine("no " + name);
    }

    /// <summary>Prints what a player sees of an object and its children: name, tag, texts, fills, sprites, what is off.</summary>
    static void Show(GameObject go, int depth)
    {
        var parts = new List<string> { new string(' ', depth * 2) + go.name };
        if (!go.activeSelf) { EngineHost.Output.WriteLine(parts[0] + " (off)"); return; }
        if (go.tag != "Untagged") parts.Add("#" + go.tag);
        foreach (Component c in go.GetComponents<Component>())
        {
            // Each of the three checks stands alone, because && binds tighter than ||. Components
            // of other kinds print only when they are playing or off.
            string off = c is Behaviour b && !b.enabled || c is Renderer r && !r.enabled || c is Collider col && !col.enabled ? " off" : "";
            if (c is Text t) parts.Add("\"" + t.text + "\"");
            else if (c is tk2dTextMesh tm) parts.Add("\"" + tm.text + "\"");
            else if (c is Image image) parts.Add("fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + (image.sprite != null ? " " + image.sprite.name : "") + off);
            else if (c is SpriteRenderer sr) parts.Add("sprite " + (sr.sprite != null ? sr.sprite.name : "none") + off);
            else if (c is Button ui) parts.Add("button" + off + (ui.interactable ? "" : " not interactable"));
            else if (c is AudioSource { isPlaying: true } || c is ParticleSystem { isPlaying: true }) parts.Add(c.GetType().Name + " playing");
            else if (off != "") parts.Add(c.GetType().Name + off);
        }
        // Position and scale print only when they differ from zero and one.
        if (go.transform.localPosition != Vector3.zero) parts.Add("at " + go.transform.localPosition);
        if (go.transform.localScale != Vector3.one) parts.Add("scale " + go.transform.localScale);
        EngineHost.Output.WriteLine(string.Join(" ", parts));
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
    }
}
