// Stand-in for Unity's player loop: EngineHost is what the host program and the tests call to build a scene, run frames, feed input and pointer events, and reset everything.
using System;
using System.Collections.Generic;
using System.IO;
using Steamworks;
using TMPro;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int suspendWake;
        static bool sceneLoading;
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly HashSet<Object> dying = new HashSet<Object>();

        /// <summary>The folder Resources.Load reads from.</summary>
        public static string ResourcesRoot { get; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>The root GameObjects, in creation order (destroyed ones removed).</summary>
        public static IReadOnlyList<GameObject> Roots => roots.ToArray();

        public static TMP_InputField FocusedInput { get; internal set; }

        // ---- scene ----

        /// <summary>From here until EndScene no Awake/OnEnable is sent, so a scene can be built in code.</summary>
        public static void BeginScene() => sceneLoading = true;

        /// <summary>Wakes the scene built since BeginScene: Awake on every active component (scene order), then OnEnable.</summary>
        public static void EndScene()
        {
            sceneLoading = false;
            var list = new List<MonoBehaviour>();
            foreach (var r in roots.ToArray())
            {
                CollectActive(r, list);
            }
            foreach (var mb in list)
            {
                if (!mb.destroyed && !mb.awoken && mb.go.activeInHierarchy) { mb.awoken = true; Messages.Send(mb, "Awake"); }
            }
            foreach (var mb in list)
            {
                Sync(mb);
            }
        }

        static void CollectActive(GameObject g, List<MonoBehaviour> into)
        {
            if (!g.activeInHierarchy)
            {
                return;
            }
            foreach (var c in g.components)
            {
                if (c is MonoBehaviour mb)
                {
                    into.Add(mb);
                }
            }
            foreach (var ch in g.transformField.children.ToArray())
            {
                CollectActive(ch.go, into);
            }
        }

        // ---- the frame ----

        /// <summary>One frame: the focused input field's keys, Start, Update, coroutines and due Invokes, LateUpdate, end-of-frame coroutines, deferred Destroys; then time advances 1/60 s and this frame's presses clear.</summary>
        public static void Frame()
        {
            var focused = FocusedInput;
            if (focused != null && focused)
            {
                focused.ProcessKeys();
            }
            else
            {
                FocusedInput = null;
            }

            var snap = behaviours.ToArray();
            foreach (var mb in snap)
            {
                if (mb.live && !mb.started && !mb.destroyed) { mb.started = true; Messages.Send(mb, "Start"); }
            }
            foreach (var mb in snap)
            {
                if (mb.live && mb.started && !mb.destroyed)
                {
                    Messages.Send(mb, "Update");
                }
            }
            Coroutines.Run(false);
            Invokes.Run();
            foreach (var mb in snap)
            {
                if (mb.live && mb.started && !mb.destroyed)
                {
                    Messages.Send(mb, "LateUpdate");
                }
            }
            Coroutines.Run(true);
            ProcessDestroys();
            Time.Advance();
            Input.EndFrame();
        }

        // ---- input ----

        /// <summary>Presses the key for the next frame (GetKeyDown and GetKey then).</summary>
        public static void KeyDown(KeyCode key) => Input.Press(key);
        /// <summary>Keeps the key down until Release (GetKeyDown in the next frame).</summary>
        public static void Hold(KeyCode key) => Input.Hold(key);
        public static void Release(KeyCode key) => Input.Release(key);
        /// <summary>Sets the joystick axis that this named axis reads, until changed.</summary>
        public static void SetAxis(string axisName, float value) => Input.axes[Input.axisSettings[axisName]] = value;
        /// <summary>Sets what Input.GetJoystickNames answers (an empty name is an unplugged slot).</summary>
        public static void SetJoysticks(string[] names) => Input.joysticks = names;
        /// <summary>Types text into the focused TMP_InputField (nothing when none is focused).</summary>
        public static void Type(string text)
        {
            if (FocusedInput != null && FocusedInput)
            {
                FocusedInput.TypeText(text);
            }
        }

        // ---- pointer (left button) ----

        /// <summary>Moves the pointer onto the object (null: off everything): exit on the old hover chain's objects not in the new one, enter on the new ones.</summary>
        public static void PointerEnter(GameObject target) => Pointer.Enter(target);
        /// <summary>Presses the left button on the object: the selection clears if it is elsewhere, IPointerDownHandler goes to the nearest handler, and Mouse0 is down for the next frame.</summary>
        public static void PointerDown(GameObject target) { Input.Press(KeyCode.Mouse0); Pointer.Down(target); }
        /// <summary>IPointerClickHandler on the nearest handler, with this click count (2 for a double click).</summary>
        public static void PointerClick(GameObject target, int clickCount) => Pointer.Click(target, clickCount);

        // ---- reset ----

        /// <summary>Forgets every object (marked destroyed, no messages) and resets time, input, pointer, selection, focus, the quit flag, Steam and Random.</summary>
        public static void Reset()
        {
            foreach (var r in roots.ToArray())
            {
                MarkDestroyed(r);
            }
            roots.Clear(); behaviours.Clear(); Coroutines.all.Clear(); Invokes.Clear(); pendingDestroy.Clear(); dying.Clear();
            sceneLoading = false; suspendWake = 0;
            Time.Reset(); Input.Reset(); Pointer.Reset(); EventSystem.ResetCurrent();
            FocusedInput = null;
            Application.QuitRequested = false;
            SteamAPI.Reset();
            Random.InitState(0);
        }

        static void MarkDestroyed(GameObject g)
        {
            foreach (var ch in g.transformField.children)
            {
                MarkDestroyed(ch.go);
            }
            foreach (var c in g.components)
            {
                c.destroyed = true;
            }
            g.destroyed = true;
        }

        // ---- engine internals ----

        /// <summary>An exception thrown by game code inside a message, coroutine, invoke or event handler is logged, as Unity does.</summary>
        internal static void ReportException(Exception e) => Debug.LogException(e);

        internal static void RegisterRoot(GameObject g) => roots.Add(g);

        /// <summary>Brings a component's messages in line with its state: Awake on first activity, OnEnable/OnDisable on changes; inactive objects lose their coroutines.</summary>
        internal static void Sync(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed || mb.go == null || dying.Contains(mb))
            {
                return;
            }
            if (!mb.go.activeInHierarchy)
            {
                if (mb.live) { mb.live = false; Messages.Send(mb, "OnDisable"); }
                Coroutines.StopAll(mb);
                return;
            }
            if (sceneLoading || suspendWake > 0)
            {
                return;
            }
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.Send(mb, "Awake");
                if (mb.destroyed || !mb.go.activeInHierarchy)
                {
                    return;
                }
            }
            if (mb.enabledField && !mb.live) { mb.live = true; Messages.Send(mb, "OnEnable"); }
            else if (!mb.enabledField && mb.live) { mb.live = false; Messages.Send(mb, "OnDisable"); }
        }

        /// <summary>Sync for every component of the object and its descendants, parents first.</summary>
        internal static void SyncTree(GameObject g)
        {
            if (g.destroyed)
            {
                return;
            }
            foreach (var c in g.components.ToArray())
            {
                Sync(c);
            }
            foreach (var ch in g.transformField.children.ToArray())
            {
                SyncTree(ch.go);
            }
        }

        internal static void QueueDestroy(Object obj) => pendingDestroy.Add(obj);

        static void ProcessDestroys()
        {
            for (int pass = 0; pass < 8; pass++)
            {
                var due = pendingDestroy.ToArray();
                if (due.Length == 0)
                {
                    break;
                }
                pendingDestroy.Clear();
                foreach (var p in due)
                {
                    DestroyNow(p);
                }
            }
            behaviours.RemoveAll(b => b.destroyed);
        }

        /// <summary>OnDisable for what was enabled, OnDestroy for what had woken, then the object leaves the hierarchy and reads as null.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed || dying.Contains(obj))
            {
                return;
            }
            var g = (GameObject)obj;
            var all = new List<GameObject>();
            Preorder(g, all);
            foreach (var x in all)
            {
                dying.Add(x);
            }
            try
            {
                foreach (var x in all)
                {
                    foreach (var c in x.components.ToArray())
                    {
                        if (c is MonoBehaviour mb && mb.live) { mb.live = false; Messages.Send(mb, "OnDisable"); }
                    }
                }
                foreach (var x in all)
                {
                    foreach (var c in x.components.ToArray()) { dying.Add(c); Retire(c); }
                }
                var t = g.transformField;
                if (t.parentField != null)
                {
                    t.parentField.children.Remove(t);
                }
                else
                {
                    roots.Remove(g);
                }
                t.parentField = null;
                foreach (var x in all)
                {
                    foreach (var c in x.components)
                    {
                        c.destroyed = true;
                    }
                    x.destroyed = true;
                }
            }
            finally
            {
                foreach (var x in all)
                {
                    dying.Remove(x);
                    foreach (var c in x.components)
                    {
                        dying.Remove(c);
                    }
                }
            }
        }

        static void Retire(Component c)
        {
            if (!(c is MonoBehaviour mb))
            {
                return;
            }
            if (mb.live) { mb.live = false; Messages.Send(mb, "OnDisable"); }
            if (mb.awoken)
            {
                Messages.Send(mb, "OnDestroy");
            }
            Coroutines.StopAll(mb);
            Invokes.Cancel(mb);
        }

        static void Preorder(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (var ch in g.transformField.children)
            {
                Preorder(ch.go, into);
            }
        }
    }
}
