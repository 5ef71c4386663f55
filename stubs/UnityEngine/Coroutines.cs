// Stand-in for Unity's coroutines and yield instructions (null, WaitForSeconds, WaitUntil, WaitForEndOfFrame, nested IEnumerator, Coroutine, AsyncOperation, WWW).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal int lastStepFrame;
        internal bool done;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Unity's WaitUntil is a CustomYieldInstruction and therefore an IEnumerator; this class is
    /// neither, so the coroutine scheduler tests its predicate directly instead of stepping it as a
    /// nested routine.
    /// </summary>
    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal float m_progress;
        internal bool m_isDone;

        public float progress => m_progress;
        public bool isDone => m_isDone;
        public bool allowSceneActivation { get; set; } = true;

        internal static AsyncOperation Done() => new AsyncOperation { m_progress = 1, m_isDone = true };
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            running.Add(c);
            Run(c);
            return c;
        }

        internal static void Stop(Coroutine c)
        {
            if (c == null) return;
            c.done = true;
            running.Remove(c);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in running.ToArray())
                if (c.owner == owner) Stop(c);
        }

        // Resumes every coroutine whose wait is over; the end-of-frame pass only those waiting for it.
        internal static void Step(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
                if (!c.done && Ready(c, endOfFrame)) Run(c);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.waitingOn;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            switch (w)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt - 1e-4f && Engine.frameCount > c.lastStepFrame;
                case WaitUntil u: return Engine.frameCount > c.lastStepFrame && SafeTrue(u.predicate);
                case Coroutine other: return other.done;
                case AsyncOperation op: return op.isDone;
                case WWW www: return www.isDone;
                default: return Engine.frameCount > c.lastStepFrame;
            }
        }

        // Runs the coroutine up to its next yield (nested IEnumerators run inside it).
        static void Run(Coroutine c)
        {
            c.lastStepFrame = Engine.frameCount;
            c.waitingOn = null;
            while (!c.done)
            {
                if (c.owner.destroyed || c.stack.Count == 0) { Stop(c); return; }
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.Exception(e);
                    Stop(c);
                    return;
                }
                if (!more) { c.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.waitingOn = y;
                if (y is WaitForSeconds wait) c.resumeAt = Time.time + wait.seconds;
                if (y is WaitUntil until && SafeTrue(until.predicate)) continue;
                return;
            }
        }

        static bool SafeTrue(Func<bool> predicate)
        {
            try
            {
                return predicate();
            }
            catch (Exception e)
            {
                Debug.Exception(e);
                return false;
            }
        }
    }
}
