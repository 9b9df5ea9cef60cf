using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds in code the first scene that Unity would load: the singletons, the canvas and its
/// windows (inactive until opened). Every serialized reference field that the scene would wire
/// gets a child named after the field, with the component its type names; explicit lines are
/// kept for what the code needs in a given order or number.
/// </summary>
public static class Scene
{
    public static GameObject Canvas;

    // Arrays the code indexes, by "Type.field": their length
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        { "MainMenu.MainMenuButtons", 5 },
        { "GUIController.InfoBoxButtons", 3 },
        { "GameEdit.GameDifficultyButtons", 8 },
        { "GameEdit.TabOrder", 7 },
        { "GameDifficulty.GameDifficultyButtons", 8 },
        { "GameDifficulty.TabOrder", 8 },
    };

    // Texts the scene's labels carry
    static readonly string[] MainMenuTexts = { "New Game", "Load Game", "Settings", "Achievements", "Quit" };

    public static void Build()
    {
        EngineHost.Reset();
        Singletons.Clear();
        EngineHost.BeginScene();

        // The game's singletons, awake before any window
        GameObject game = new GameObject("Game");
        foreach (Type t in new[] { typeof(DataStoreDB), typeof(DataStoreGeneral), typeof(DataStoreInventory), typeof(DataStorePirateList),
            typeof(DataStorePirateMessages), typeof(DataStoreStats), typeof(StatsServer), typeof(SoundController), typeof(SteamManager),
            typeof(Achievements), typeof(Startup) })
            Fill(Add(game, t.Name, t).GetComponent(t));
        game.transform.Find(nameof(SoundController)).GetComponent<SoundController>().ClipLengths = ClipLengths();
        GameObject eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();

        Canvas = new GameObject("Canvas", typeof(RectTransform));
        GUIController gui = Add(Canvas, "GUIController", typeof(GUIController)).GetComponent<GUIController>();

        // The main menu and its windows
        gui._MainMenu = Panel(typeof(MainMenu)).gameObject;
        for (int i = 0; i < MainMenuTexts.Length; i++)
        {
            MainMenuButton b = gui._MainMenu.GetComponent<MainMenu>().MainMenuButtons[i];
            b.name = MainMenuTexts[i].Replace(" ", "");
            b.TheText.text = MainMenuTexts[i];
        }
        Panel(typeof(MainMenuGameSelect));
        gui._GameDifficulty = Panel(typeof(GameDifficulty)).gameObject;
        gui._GameEdit = Panel(typeof(GameEdit)).gameObject;
        gui._KeyBindings = Panel(typeof(KeyBindings)).gameObject;
        gui._KeyBindSet = Panel(typeof(KeyBindSet)).gameObject;
        gui._Settings = (MainMenuSettings)Panel(typeof(MainMenuSettings));
        gui._DevConsole = Panel(typeof(DevConsole)).gameObject;
        gui._Demo = Panel(typeof(DEMO)).gameObject;
        gui._GDPRDemo = Panel(typeof(GDPR_DEMO)).gameObject;
        gui._GDPRTesting = Panel(typeof(GDPR_Testing)).gameObject;

        // The ship and its computer
        gui._WorldMap = (WorldMap)Panel(typeof(WorldMap));

        Fill(gui);
        gui.FocusRect.SetActive(false);
        gui._InfoBox.transform.SetParent(Canvas.transform, false);
        gui._InfoBox.SetActive(false);

        EngineHost.EndScene();
    }

    // Every clip lasts a tenth of a second
    static float[] ClipLengths()
    {
        float[] lengths = new float[100];
        for (int i = 0; i < lengths.Length; i++)
            lengths[i] = 0.1f;
        return lengths;
    }

    /// <summary>
    /// A window on the canvas: a GameObject named after its component, inactive until opened,
    /// with the window background that every window asks for.
    /// </summary>
    public static Component Panel(Type type)
    {
        GameObject go = new GameObject(type.Name, typeof(RectTransform));
        go.transform.SetParent(Canvas.transform, false);
        go.SetActive(false);
        go.AddComponent<PanelBackground>();
        Component c = AddComponent(go, type);
        Fill(c);
        return c;
    }

    static GameObject Add(GameObject parent, string name, params Type[] types)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        foreach (Type t in types)
            AddComponent(go, t);
        return go;
    }

    // The components that Globals names are kept so that every reference to one finds it
    static readonly Dictionary<Type, Component> Singletons = new Dictionary<Type, Component>();

    static Component AddComponent(GameObject go, Type type)
    {
        Component c = go.AddComponent(type);
        if (typeof(Globals).GetField(type.Name) != null)
            Singletons[type] = c;
        return c;
    }

    /// <summary>
    /// Wires every empty reference field of a component as the scene would: a singleton or an
    /// ancestor's component where there is one, else a child named after the field.
    /// </summary>
    public static void Fill(Component c, int depth = 0)
    {
        for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                    continue;
                object value = f.GetValue(c);
                Type ft = f.FieldType;
                if (ft.IsArray && IsReference(ft.GetElementType()) && (value == null || ((Array)value).Length == 0))
                {
                    ArrayLengths.TryGetValue(t.Name + "." + f.Name, out int n);
                    Array arr = Array.CreateInstance(ft.GetElementType(), n);
                    for (int i = 0; i < n; i++)
                        arr.SetValue(Reference(c, ft.GetElementType(), f.Name + "_" + i, depth), i);
                    f.SetValue(c, arr);
                }
                else if (IsReference(ft) && (value == null || (value is UnityEngine.Object o && !o)))
                    f.SetValue(c, Reference(c, ft, f.Name, depth));
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && value == null)
                    f.SetValue(c, Activator.CreateInstance(ft));
            }
    }

    static bool IsReference(Type t)
    {
        return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t == typeof(Material) || t == typeof(Sprite);
    }

    static object Reference(Component owner, Type type, string name, int depth)
    {
        if (type == typeof(Material))
            return new Material((Shader)null) { name = name };
        if (type == typeof(Sprite))
            return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero, 100f);
        if (type != typeof(GameObject))
        {
            // A singleton, or the window this part belongs to
            if (Singletons.TryGetValue(type, out Component single))
                return single;
            for (Transform p = owner.transform; p != null; p = p.parent)
                if (p.GetComponent(type) != null)
                    return p.GetComponent(type);
            if (type.IsAbstract)
                return null;
        }
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(owner.transform, false);
        if (type == typeof(GameObject))
            return go;
        if (typeof(Transform).IsAssignableFrom(type))
            return go.transform;
        Component c = AddComponent(go, type);
        if (depth < 4)
            Fill(c, depth + 1);
        return c;
    }
}
