// Stand-in for DOTween (DG.Tweening): transform tweens advanced each frame by a hidden updater, every ease linear.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear }

    public delegate void TweenCallback();

    public class Tweener
    {
        internal Transform target;
        internal float duration, elapsed;
        internal bool done;
        internal System.Func<System.Action<float>> startup; // reads the start values, returns the setter for 0..1
        internal System.Action<float> apply;
        internal TweenCallback onComplete;

        /// <summary>
        /// The ease is ignored and every tween runs linearly, unlike DOTween, whose default ease is
        /// OutQuad.
        /// </summary>
        public Tweener SetEase(Ease ease) { return this; }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        static readonly List<Tweener> tweens = new List<Tweener>();
        static DOTweenUpdater updater;

        public static Tweener DOMove(this Transform t, Vector3 end, float duration)
        {
            return Add(t, duration, () => { Vector3 a = t.position; return p => t.position = Vector3.Lerp(a, end, p); });
        }

        public static Tweener DOJump(this Transform t, Vector3 end, float power, int numJumps, float duration, bool snapping = false)
        {
            // The snapping argument is dropped here, unlike DOTween, which rounds the values to
            // whole numbers when it is true.
            return Jump(t, false, end, power, numJumps, duration);
        }

        public static Tweener DOLocalJump(this Transform t, Vector3 end, float power, int numJumps, float duration, bool snapping = false)
        {
            return Jump(t, true, end, power, numJumps, duration);
        }

        public static Tweener DORotate(this Transform t, Vector3 end, float duration)
        {
            return Rotate(t, false, end, duration);
        }

        public static Tweener DOLocalRotate(this Transform t, Vector3 end, float duration)
        {
            return Rotate(t, true, end, duration);
        }

        public static Tweener DOScale(this Transform t, float end, float duration)
        {
            return Add(t, duration, () => { Vector3 a = t.localScale; return p => t.localScale = Vector3.Lerp(a, new Vector3(end, end, end), p); });
        }

        public static Tweener DOScaleX(this Transform t, float end, float duration)
        {
            return Add(t, duration, () =>
            {
                float a = t.localScale.x;
                return p => { Vector3 s = t.localScale; s.x = Mathf.Lerp(a, end, p); t.localScale = s; };
            });
        }

        public static Tweener DOScaleY(this Transform t, float end, float duration)
        {
            return Add(t, duration, () =>
            {
                float a = t.localScale.y;
                return p => { Vector3 s = t.localScale; s.y = Mathf.Lerp(a, end, p); t.localScale = s; };
            });
        }

        // Wobbles vibrato times a second, fading out, and ends on the original scale.
        public static Tweener DOShakeScale(this Transform t, float duration, float strength, int vibrato, float randomness)
        {
            // The randomness argument is ignored and all three axes get the same offset, a sine
            // fading to zero, unlike DOTween, which shakes each axis in random directions.
            return Add(t, duration, () =>
            {
                Vector3 a = t.localScale;
                return p =>
                {
                    float w = strength * (1 - p) * Mathf.Sin(2 * Mathf.PI * vibrato * duration * p);
                    t.localScale = p >= 1 ? a : a + new Vector3(w, w, w);
                };
            });
        }

        // Stops the tweens of that transform without calling their OnComplete.
        public static int DOKill(this Transform target)
        {
            int n = 0;
            foreach (Tweener tw in tweens)
                if (!tw.done && tw.target == target) { tw.done = true; n++; }
            return n;
        }

        static Tweener Jump(Transform t, bool local, Vector3 end, float power, int numJumps, float duration)
        {
            return Add(t, duration, () =>
            {
                Vector3 a = local ? t.localPosition : t.position;
                return p =>
                {
                    Vector3 v = Vector3.Lerp(a, end, p);
                    if (p < 1) v.y += power * Mathf.Abs(Mathf.Sin(Mathf.PI * numJumps * p));
                    if (local) t.localPosition = v; else t.position = v;
                };
            });
        }

        static Tweener Rotate(Transform t, bool local, Vector3 end, float duration)
        {
            return Add(t, duration, () =>
            {
                Vector3 a = local ? t.localEulerAngles : t.eulerAngles;
                Vector3 d = new Vector3(Mathf.DeltaAngle(a.x, end.x), Mathf.DeltaAngle(a.y, end.y), Mathf.DeltaAngle(a.z, end.z));
                return p =>
                {
                    Vector3 v = p >= 1 ? end : a + d * p;
                    if (local) t.localEulerAngles = v; else t.eulerAngles = v;
                };
            });
        }

        static Tweener Add(Transform target, float duration, System.Func<System.Action<float>> startup)
        {
            if (updater == null)
            {
                tweens.Clear(); // the updater went with the old scene, and so did the targets
                updater = new GameObject("[DOTween]").AddComponent<DOTweenUpdater>();
            }
            Tweener tw = new Tweener { target = target, duration = duration, startup = startup };
            tweens.Add(tw);
            return tw;
        }

        internal static void Step(float dt)
        {
            tweens.RemoveAll(tw => tw.done);
            if (dt <= 0) return;
            System.Exception error = null;
            foreach (Tweener tw in tweens.ToArray())
            {
                if (tw.done) continue;
                if (tw.target == null) { tw.done = true; continue; } // safe mode: dropped, no OnComplete
                if (tw.apply == null) tw.apply = tw.startup();
                tw.elapsed += dt;
                bool end = tw.elapsed >= tw.duration - 1e-4f;
                tw.apply(end ? 1f : tw.elapsed / tw.duration);
                if (!end) continue;
                tw.done = true;
                try { if (tw.onComplete != null) tw.onComplete(); }
                catch (System.Exception e) { if (error == null) error = e; }
            }
            tweens.RemoveAll(tw => tw.done);
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

    }

    // The hidden "[DOTween]" object's component that runs the tweens each frame.
    class DOTweenUpdater : MonoBehaviour
    {
        void Update()
        {
            ShortcutExtensions.Step(Time.deltaTime);
        }
    }
}
