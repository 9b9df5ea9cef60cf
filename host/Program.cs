/*
 * Drives the game without a screen, from text commands. The constructor sets the build flags,
 * builds the scene, runs one frame and records what is first on screen. Main then reads lines from
 * standard input, passes each to Run and writes whatever Output has gathered. Run turns a command
 * into EngineHost input calls, runs its frames, and Changes compares every active object's
 * description with the snapshot kept in screen. Find and PathOf share one path form,
 * Root/Child/Name[n], so paths printed by show and by Changes can be given back to click, hover,
 * send and show.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: builds the first scene, runs frames, feeds input from commands and prints
/// what changed on screen. Switches: --demo and --testing choose the build, --controller plugs
/// in a controller.
/// </summary>
public class Host
{
    /// <summary>
    /// Everything the host prints is buffered here rather than written to the console; Take returns
    /// the buffer and empties it.
    /// </summary>
    public readonly StringWriter Output = new StringWriter();
    public bool Quit => Application.QuitRequested;
    /// <summary>
    /// Maps each active object's path to its description as of the last Changes call; it is
    /// replaced whole each time, not merged.
    /// </summary>
    Dictionary<string, string> screen = new Dictionary<string, string>();
    /// <summary>
    /// An axis that Pad pushed; the frame loop sets it back to 0 after one frame, so the push acts
    /// like a button press.
    /// </summary>
    string pushedAxis;

    public Host(params string[] switches)
    {
        // These flags are set before Scene.Build, because the scene reads Consts.ENV_DEMO when it
        // decides whether the demo links are shown.
        Consts.ENV_DEMO = switches.Contains("--demo");
        Consts.ENV_ALPHA = switches.Contains("--testing");
        // The game reads its own switches from the command line it is given
        Startup.CommandLineArgs = switches;
        Scene.Build();
        if (switches.Contains("--controller"))
        {
            EngineHost.SetJoysticks(new[] { "Controller (Xbox One For Windows)" });
        }
        EngineHost.Frame();
        // screen is still empty here, so this first call prints every active object that has a
        // description.
        Changes();
    }

    public static int Main(string[] args)
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Host host = new Host(args);
        Console.Write(host.Take());
        string line;
        // Stops at the end of input or once the game has asked to quit; the process then exits
        // with the game's quit status.
        while (!host.Quit && (line = Console.ReadLine()) != null)
        {
            host.Run(line);
            Console.Write(host.Take());
        }
        return Globals.Startup.ApplicationQuitStatus;
    }

    /// <summary>What was printed since the last call.</summary>
    public string Take()
    {
        string s = Output.ToString();
        Output.GetStringBuilder().Clear();
        return s;
    }

    /// <summary>Runs one command line and the frame after it.</summary>
    public void Run(string line)
    {
        // Anything after '#' is a comment; a blank or comment-only line prints nothing and runs no
        // frame.
        line = line.Split('#')[0].Trim();
        if (line.Length == 0)
        {
            return;
        }
        Output.WriteLine("> " + line);
        // Splits at the first space only, so the arguments of type and send keep their own spaces.
        string[] words = line.Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        int frames = 1;
        switch (words[0])
        {
            case "key":
                EngineHost.KeyDown(Key(arg));
                break;
            case "hold":
                EngineHost.Hold(Key(arg));
                break;
            case "release":
                EngineHost.Release(Key(arg));
                break;
            case "pad":
                Pad(int.Parse(arg));
                break;
            case "type":
                EngineHost.Type(arg);
                break;
            case "click":
                Click(arg, 1);
                break;
            case "dblclick":
                // A double click is sent as a click with count 1 and then one with count 2, both
                // before the same frame.
                Click(arg, 1);
                Click(arg, 2);
                break;
            case "hover":
                EngineHost.PointerEnter(Find(arg));
                break;
            case "send":
                Send(arg);
                break;
            case "frames":
                frames = int.Parse(arg);
                break;
            case "wait":
                // Seconds become frames at 60 per second, rounded up: "wait 0.5" runs 30 frames
                // and "wait 0.01" runs 1.
                frames = (int)Math.Ceiling(float.Parse(arg, CultureInfo.InvariantCulture) * 60);
                break;
            case "show":
                Show(arg);
                // show, quit and unknown commands run no frame, but Changes still runs after them.
                frames = 0;
                break;
            case "quit":
                Application.Quit();
                frames = 0;
                break;
            default:
                Output.WriteLine("unknown command: " + words[0]);
                frames = 0;
                break;
        }
        // Stops early once a quit is requested, so the remaining frames are not run.
        for (int i = 0; i < frames && !Quit; i++)
        {
            EngineHost.Frame();
            // The pushed axis is released after the first frame and then forgotten, so later
            // frames leave the axes alone.
            if (pushedAxis != null)
            {
                EngineHost.SetAxis(pushedAxis, 0);
            }
            pushedAxis = null;
        }
        Changes();
        if (Quit)
        {
            Output.WriteLine($"quit, status {Globals.Startup.ApplicationQuitStatus}");
        }
    }

    static KeyCode Key(string name)
    {
        // Matches the KeyCode name regardless of case; a name that is not a KeyCode throws.
        return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    // A controller button by its game id (Consts.CONTROLLERS.BUTTON): a joystick button, or an
    // axis pushed for one frame
    void Pad(int button)
    {
        // A button mapped to a key is checked first; otherwise the axis entry gives an index into
        // the axis-name templates and the value to push, and the template is filled in with 1.
        if (GUIController.ControllerButtonKeys.TryGetValue(button, out KeyCode key))
        {
            EngineHost.KeyDown(key);
        }
        else if (GUIController.ControllerButtonAxes.TryGetValue(button, out int[] axis))
        {
            pushedAxis = string.Format(Consts.CONTROLLERS.UNITY_INPUT_NAMES.NAME_XBOX[axis[0]], 1);
            EngineHost.SetAxis(pushedAxis, axis[1]);
        }
    }

    void Click(string path, int clickCount)
    {
        GameObject go = Find(path);
        if (go == null)
        {
            return;
        }
        // Only what is on screen can be clicked
        if (!go.activeInHierarchy)
        {
            Output.WriteLine("not shown: " + path);
            return;
        }
        EngineHost.PointerEnter(go);
        EngineHost.PointerDown(go);
        EngineHost.PointerClick(go, clickCount);
    }

    // What a scene's wired event or SendMessage does: calls the method on the object's components
    void Send(string arg)
    {
        string[] parts = arg.Split(' ');
        GameObject go = Find(parts[0]);
        if (go == null)
        {
            return;
        }
        foreach (Component c in go.GetComponents<Component>())
        {
            // Uses the first method with that name and that many parameters, on the first
            // component that has one; the extra words are converted to the parameter types with
            // the invariant culture.
            var m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == parts[1] && x.GetParameters().Length == parts.Length - 2);
            if (m == null)
            {
                continue;
            }
            object[] args = m.GetParameters().Select((p, i) => Convert.ChangeType(parts[i + 2], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            m.Invoke(c, args);
            return;
        }
        Output.WriteLine($"no method {parts[1]} on {parts[0]}");
    }

    public GameObject Find(string path)
    {
        string[] names = path.Split('/');
        // The first root object with that name starts the walk; a missing name at any step ends it
        // with null.
        GameObject go = EngineHost.Roots.FirstOrDefault(r => r.name == names[0]);
        for (int i = 1; go != null && i < names.Length; i++)
        {
            // Name[i] is the i-th child of that name, Name alone the first
            string name = names[i];
            int nth = 0;
            if (name.EndsWith("]") && name.Contains("["))
            {
                // "Button[2]" gives nth 2 and name "Button".
                nth = int.Parse(name.Substring(name.LastIndexOf('[') + 1).TrimEnd(']'));
                name = name.Substring(0, name.LastIndexOf('['));
            }
            Transform child = null;
            foreach (Transform t in go.transform)
            {
                // nth counts down only on children with a matching name, so the (nth+1)-th one is
                // chosen. For children A, B, B and nth 1, the first B takes nth from 1 to 0 and
                // the second B matches.
                if (t.name == name && nth-- == 0)
                {
                    child = t;
                }
            }
            go = child?.gameObject;
        }
        if (go == null)
        {
            Output.WriteLine("no object " + path);
        }
        return go;
    }

    // Name[i] marks the i-th of several children with one name, as Find reads it
    static string PathOf(Transform t)
    {
        if (t.parent == null)
        {
            return t.name;
        }
        int nth = 0;
        // Counts the earlier siblings that have the same name; the first child with a given name
        // gets no suffix, which matches Find's default of nth 0.
        for (int i = 0; i < t.GetSiblingIndex(); i++)
        {
            if (t.parent.GetChild(i).name == t.name)
            {
                nth++;
            }
        }
        return PathOf(t.parent) + "/" + t.name + (nth > 0 ? $"[{nth}]" : "");
    }

    // What one object shows: its text, toggle, slider or input field
    static string Describe(GameObject go)
    {
        List<string> parts = new List<string>();
        TMP_InputField input = go.GetComponent<TMP_InputField>();
        if (input != null)
        {
            // An input field is described by its own text and focus, and this branch is checked
            // before the plain text one.
            parts.Add($"input \"{input.text}\"" + (input.isFocused ? " (focused)" : ""));
        }
        else if (go.GetComponent<TMP_Text>() != null && !string.IsNullOrEmpty(go.GetComponent<TMP_Text>().text))
        {
            parts.Add($"\"{go.GetComponent<TMP_Text>().text}\"");
        }
        if (go.GetComponent<Toggle>() != null)
        {
            parts.Add("toggle " + (go.GetComponent<Toggle>().isOn ? "on" : "off"));
        }
        if (go.GetComponent<Slider>() != null)
        {
            parts.Add("slider " + go.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture));
        }
        return string.Join(" ", parts);
    }

    IEnumerable<GameObject> Active(GameObject root)
    {
        // An inactive object hides its whole subtree, so nothing beneath it is yielded.
        if (!root.activeInHierarchy)
        {
            yield break;
        }
        yield return root;
        foreach (Transform t in root.transform)
        {
            foreach (GameObject go in Active(t.gameObject))
            {
                yield return go;
            }
        }
    }

    void Show(string path)
    {
        // An empty path shows every root; a path that is not found prints Find's "no object" line
        // and shows nothing.
        IEnumerable<GameObject> roots = path == "" ? EngineHost.Roots : new[] { Find(path) }.Where(g => g != null);
        foreach (GameObject go in roots.SelectMany(Active))
        {
            string d = Describe(go);
            Output.WriteLine(PathOf(go.transform) + (d == "" ? "" : ": " + d));
        }
    }

    // Prints the texts, toggles and sliders that appeared or changed since last time, and the
    // objects that went (the top one of each part that went)
    void Changes()
    {
        Dictionary<string, string> now = new Dictionary<string, string>();
        foreach (GameObject go in EngineHost.Roots.SelectMany(Active))
        {
            now[PathOf(go.transform)] = Describe(go);
        }
        foreach (var kv in now)
        {
            // Objects with an empty description are still recorded in the snapshot but are never
            // printed as new or changed.
            if (kv.Value != "" && (!screen.TryGetValue(kv.Key, out string old) || old != kv.Value))
            {
                Output.WriteLine($"  {kv.Key}: {kv.Value}");
            }
        }
        foreach (var kv in screen)
        {
            // A vanished path is printed only if it is a root or its parent is still present, so
            // only the top of a vanished subtree is reported. If A/B and A/B/C both go while A
            // stays, only A/B is printed.
            if (!now.ContainsKey(kv.Key) && (kv.Key.LastIndexOf('/') < 0 || now.ContainsKey(kv.Key.Substring(0, kv.Key.LastIndexOf('/')))))
            {
                Output.WriteLine($"  (gone) {kv.Key}");
            }
        }
        screen = now;
    }
}
