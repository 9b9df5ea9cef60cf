// Stand-in for Unity's coroutine machinery: Coroutine, WaitForSeconds, WaitForSecondsRealtime, WaitForEndOfFrame, and the scheduler that resumes them each frame (plus Invoke).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WaitForEndOfFrame { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits in unscaled time, yielded as a nested routine: the scheduler calls MoveNext each frame while it answers true. Re-usable: the wait starts when it is first asked after being yielded, and it resets itself when done.</summary>
    public class WaitForSecondsRealtime : IEnumerator
    {
        double waitUntil = -1;
        public float waitTime { get; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public object Current => null;
        public bool MoveNext()
        {
            if (waitUntil < 0)
            {
                waitUntil = Time.unscaledTimeD + waitTime;
            }
            if (Time.unscaledTimeD + 1e-6 < waitUntil)
            {
                return true;
            }
            Reset();
            return false;
        }
        public void Reset() { waitUntil = -1; }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        int resumeFrame;
        double resumeTime = -1;
        bool endOfFrame;
        Coroutine waitFor;
        List<Coroutine> waiters;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal bool Ready(bool endOfFramePhase) =>
            !done && endOfFrame == endOfFramePhase && Time.frameCount >= resumeFrame
            && (resumeTime < 0 || Time.timeD + 1e-6 >= resumeTime) && (waitFor == null || waitFor.done);

        /// <summary>Ends the routine; the routines waiting on it resume at once, as in Unity.</summary>
        void Finish()
        {
            done = true;
            if (waiters == null)
            {
                return;
            }
            var w = waiters; waiters = null;
            foreach (var c in w)
            {
                if (!c.done && c.waitFor == this && c.owner != null && !c.owner.destroyed)
                {
                    c.Step();
                }
            }
        }

        /// <summary>Runs the routine until it yields something to wait for, or ends.</summary>
        internal void Step()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { EngineHost.ReportException(e); Finish(); return; }
                if (done)
                {
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Finish(); return; }
                    continue;
                }
                object y = top.Current;
                resumeFrame = Time.frameCount + 1; resumeTime = -1; endOfFrame = false; waitFor = null;
                switch (y)
                {
                    case WaitForSeconds w:
                        // Time here moves only when EngineHost.Frame advances it by 1/60 s, so a
                        // WaitForSeconds(0.5f) yielded in frame N resumes in frame N+30 (the 1e-6
                        // slack in Ready absorbs rounding in the sum), however much real time
                        // passed; Unity counts the real, scaled frame time.
                        resumeTime = Time.timeD + w.seconds;
                        return;
                    case WaitForEndOfFrame _:
                        endOfFrame = true;
                        // Nothing is rendered, so the end of the frame is just the pass after
                        // LateUpdate; a WaitForEndOfFrame yielded during that pass moves to the
                        // next frame's pass, as Unity's would.
                        resumeFrame = Coroutines.inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
                        return;
                    case Coroutine c:
                        if (c.done)
                        {
                            continue;
                        }
                        waitFor = c;
                        (c.waiters ??= new List<Coroutine>()).Add(this);
                        return;
                    case IEnumerator e:
                        if (stack.Contains(e))
                        {
                            return;
                        }
                        if (e is WaitForSecondsRealtime)
                        {
                            e.Reset(); // a re-used instruction starts its wait afresh
                        }
                        stack.Push(e);
                        continue;
                    default: // null and anything else: next frame
                        return;
                }
            }
        }
    }

    static class Coroutines
    {
        internal static readonly List<Coroutine> all = new List<Coroutine>();
        internal static bool inEndOfFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            all.Add(c);
            c.Step();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Coroutine c)
        {
            if (c != null && c.owner == owner)
            {
                c.done = true;
            }
        }
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var c in all)
            {
                if (c.owner == owner)
                {
                    c.done = true;
                }
            }
        }

        /// <summary>Resumes every routine whose wait is over: after Update (normal phase) or after LateUpdate (end-of-frame phase).</summary>
        internal static void Run(bool endOfFrame)
        {
            inEndOfFrame = endOfFrame;
            try
            {
                foreach (var c in all.ToArray())
                {
                    if (c.Ready(endOfFrame))
                    {
                        c.Step();
                    }
                }
            }
            finally { inEndOfFrame = false; }
            all.RemoveAll(c => c.done);
        }
    }

    /// <summary>MonoBehaviour.Invoke: calls the named method once its (scaled) time has come.</summary>
    static class Invokes
    {
        sealed class Call { public MonoBehaviour owner; public string method; public double due; public bool cancelled; }
        static readonly List<Call> calls = new List<Call>();

        internal static void Add(MonoBehaviour owner, string method, float delay) =>
            calls.Add(new Call { owner = owner, method = method, due = Time.timeD + Math.Max(0f, delay) });
        internal static void Cancel(MonoBehaviour owner)
        {
            foreach (var c in calls)
            {
                if (c.owner == owner)
                {
                    c.cancelled = true;
                }
            }
            calls.RemoveAll(c => c.cancelled);
        }
        internal static void Clear() => calls.Clear();

        internal static void Run()
        {
            foreach (var c in calls.ToArray())
            {
                if (c.cancelled || Time.timeD + 1e-6 < c.due)
                {
                    continue;
                }
                c.cancelled = true;
                calls.Remove(c);
                if (c.owner.destroyed)
                {
                    continue;
                }
                var m = Messages.Find(c.owner.GetType(), c.method);
                if (m == null) { Debug.LogError($"Trying to Invoke method: {c.owner.GetType().Name}.{c.method} couldn't be called."); continue; }
                Messages.Call(c.owner, m);
            }
        }
    }
}
