// The host's part: loads scene "main" and plays the player: taps (press), typing, keys, waiting on
// the game clock, and the screen as text (the renderer's stand-in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Buttons registered through OnClick, each mapped to the one extra component Press searches
    /// after the button's own components; registering the same button again replaces its target.
    /// </summary>
    static readonly Dictionary<GameObject, Component> clicks = new Dictionary<GameObject, Component>();

    public static void Main(string[] args)
    {
        // Debug mode is on when "--debug" appears anywhere among the arguments; the commands then
        // come from standard input.
        Start(Array.IndexOf(args, "--debug") >= 0);
        Run(Console.In, Console.Out);
    }

    public static void Start(bool debug = false)
    {
        // DebugBuild has to be set before LoadScene, because BuildMain copies it into
        // DebugMode.debugMode; Register has to come before LoadScene so that "main" and the
        // prefabs are known to the engine.
        Scene.DebugBuild = debug;
        Scene.Register();
        Engine.LoadScene("main");
        Engine.Step();
    }

    /// <summary>A button whose OnClick calls a component elsewhere in the scene.</summary>
    public static void OnClick(GameObject button, Component target) { clicks[button] = target; }

    /// <summary>
    /// Each line is one command, and every line with a word is followed by exactly one Engine.Step
    /// before the next line is read, whatever the command's result.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        // QuitRequested is checked before each read, so no line after a quit is consumed; the loop
        // also ends when the input runs out.
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
        {
            // At most four words come out: anything after the third stays in the fourth, e.g.
            // "press Shop Buy 2" gives press, Shop, Buy, 2 and "type Name hello big world" gives
            // type, Name, hello, "big world".
            string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines are skipped without a Step.
            if (words.Length == 0) continue;
            switch (words[0])
            {
                case "press":
                    // A failed press (unknown or inactive object, blocked button or no matching
                    // method) only prints a line; the loop still steps.
                    if (words.Length < 3 || !Press(words[1], words[2], words.Length > 3 ? words[3] : null)) output.WriteLine("nothing to press: " + line);
                    break;
                case "type":
                    // Words from the third on are joined back with single spaces; with no text the
                    // field is set to the empty string.
                    if (words.Length < 2 || !Type(words[1], words.Length > 2 ? string.Join(" ", words, 2, words.Length - 2) : string.Empty)) output.WriteLine("nothing to type: " + line);
                    break;
                case "key":
                    // The name must match a KeyCode member exactly as written, e.g. "key Space".
                    Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                    break;
                case "wait":
                    // Seconds of game clock, read with the invariant culture so "0.5" means half a
                    // second in any locale.
                    Engine.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "screen":
                    // With an object name only Texts under that active object are listed; without
                    // one, the whole scene.
                    output.Write(Screen(words.Length > 1 ? words[1] : null));
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    output.WriteLine("commands: press <object> <method> [arg], type <object> <text>, key <KeyCode>, wait <seconds>, screen [object], quit");
                    break;
            }
            Engine.Step();
        }
        // Input that ends without a quit still quits the application.
        if (!Engine.QuitRequested) Application.Quit();
    }

    /// <summary>The newest object of that name, or with "name#N" the Nth in creation order from 0; active ones only unless asked.</summary>
    public static GameObject Find(string name, bool includeInactive = false)
    {
        // For "Button#2" hash is 6, n becomes 2 and name "Button"; a name with no '#' leaves n at
        // -1, which picks the newest match instead.
        int hash = name.IndexOf('#');
        int n = hash < 0 ? -1 : int.Parse(name.Substring(hash + 1));
        if (hash >= 0) name = name.Substring(0, hash);
        // Matches are by exact name and keep the order Engine.Objects gives.
        List<GameObject> all = new List<GameObject>(Engine.Objects()).FindAll(go => go.name == name);
        // The index counts every same-named object, inactive ones too, and only the chosen one is
        // checked: "Alba#3" gives null when the fourth Alba is inactive, rather than the next
        // active one.
        if (n >= 0) return n < all.Count && (includeInactive || all[n].activeInHierarchy) ? all[n] : null;
        // Walking back from the end returns the last active match.
        for (int i = all.Count - 1; i >= 0; i--)
            if (includeInactive || all[i].activeInHierarchy) return all[i];
        return null;
    }

    /// <summary>
    /// What a tap on a UI element does: calls the method on the object's components, its OnClick
    /// target or its parents'. A disabled or non-interactable button takes no tap, nor one under its
    /// active `locked` or `hide` overlay (the overlay takes it).
    /// </summary>
    public static bool Press(string objectName, string method, string arg = null)
    {
        // Only an active object can be pressed.
        GameObject go = Find(objectName);
        if (go == null) return false;
        // Only a direct child named locked or hide blocks the tap; objects with those names deeper
        // down do not.
        foreach (Transform t in go.GetComponentsInChildren<Transform>())
            if (t.parent == go.transform && (t.name == "locked" || t.name == "hide")) return false;
        Selectable button = go.GetComponent<Selectable>();
        if (button != null && (!button.enabled || !button.interactable)) return false;
        string typeName = null;
        // The "Type.Method" form limits the search to components whose runtime type name is
        // exactly Type, e.g. "MainMenu.CloseMenu"; a base class name does not match.
        if (method.Contains("."))
        {
            typeName = method.Substring(0, method.IndexOf('.'));
            method = method.Substring(method.IndexOf('.') + 1);
        }
        // Search order: the object's own components, then its OnClick target, then every
        // ancestor's components from the nearest up; the first matching method wins.
        List<Component> targets = new List<Component>(go.GetComponents<Component>());
        Component target;
        if (clicks.TryGetValue(go, out target)) targets.Add(target);
        for (Transform t = go.transform.parent; t != null; t = t.parent) targets.AddRange(t.gameObject.GetComponents<Component>());
        foreach (Component c in targets)
        {
            if (typeName != null && c.GetType().Name != typeName) continue;
            foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                ParameterInfo[] ps = m.GetParameters();
                // A method matches by name and by taking no parameters when there is no arg, or
                // exactly one when there is; among overloads the first one reflection lists is
                // used.
                if (m.Name != method || ps.Length != (arg == null ? 0 : 1)) continue;
                // An exception thrown inside the called method goes to Engine.Report and the press
                // still counts as done.
                try { m.Invoke(c, arg == null ? null : new[] { Convert(arg, ps[0].ParameterType) }); }
                catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Turns the text argument into the parameter type: strings as they are, GameObject through
    /// Find including inactive objects, a Component type as the first component of that type on the
    /// found object, anything else through ChangeType with the invariant culture, e.g. "3" for an
    /// int or "1.5" for a float.
    /// </summary>
    static object Convert(string arg, Type type)
    {
        if (type == typeof(string)) return arg;
        if (type == typeof(GameObject)) return Find(arg, true);
        if (typeof(Component).IsAssignableFrom(type))
            foreach (Component c in Find(arg, true).GetComponents<Component>())
                if (type.IsInstanceOfType(c)) return c;
        return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sets the InputField's text directly; false when there is no active object of that name or it
    /// has no InputField.
    /// </summary>
    public static bool Type(string objectName, string text)
    {
        GameObject go = Find(objectName);
        InputField field = go == null ? null : go.GetComponent<InputField>();
        if (field != null) field.text = text;
        return field != null;
    }

    /// <summary>Each active, non-empty Text under the object (or the whole scene), one a line.</summary>
    public static string Screen(string objectName = null)
    {
        // Each line reads "name: text".
        StringWriter w = new StringWriter();
        List<GameObject> roots = new List<GameObject>();
        // A name that finds nothing adds null, which is skipped below, so the result is empty.
        if (objectName != null) roots.Add(Find(objectName));
        else foreach (GameObject go in Engine.Objects()) if (go.transform.parent == null) roots.Add(go);
        foreach (GameObject root in roots)
        {
            if (root == null) continue;
            foreach (Text t in root.GetComponentsInChildren<Text>())
                if (t.enabled && t.text.Length > 0) w.WriteLine(t.name + ": " + t.text);
        }
        return w.ToString();
    }
}
