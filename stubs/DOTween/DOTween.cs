// Stand-in for DOTween (DG.Tweening): float/Vector3 tweens advanced each frame by a hidden driver object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    /// <summary>
    /// Float and Vector3 tweens are added to a single driver object, made on first use, whose
    /// Update advances each one by Time.deltaTime, applies eased values through getter and setter
    /// callbacks, and drops it once it finishes, is killed or its Unity target is destroyed. This
    /// stub has only Linear and OutQuad eases and Restart and Yoyo loops, which is far fewer than
    /// DOTween offers.
    /// </summary>
    public abstract class ABSSequentiable { }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease { Linear, OutQuad }

    public enum LoopType { Restart, Yoyo }

    /// <summary>A running animation: waits its delay, then plays its loops; completes (OnComplete) after the last one.</summary>
    public abstract class Tween : Core.ABSSequentiable
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool started;
        internal bool killed;
        float elapsed;

        /// <summary>Reads the start value when the tween starts (after its delay).</summary>
        internal abstract void Startup();
        /// <summary>Applies the value at eased fraction t (0..1) of one loop.</summary>
        internal abstract void Apply(float t);

        internal static float Evaluate(Ease ease, float t)
        {
            return ease == Ease.Linear ? t : -t * (t - 2f);
        }

        float LoopEndFraction(int loop) { return loopType == LoopType.Yoyo && loop % 2 == 1 ? 0f : 1f; }

        /// <summary>Advances by dt seconds; returns false once finished or killed.</summary>
        internal bool Advance(float dt)
        {
            if (killed) return false;
            if (target is UnityEngine.Object o && !o) { killed = true; return false; }
            elapsed += dt;
            float t = elapsed - delay;
            if (t < 0f) return true;
            if (!started) { Startup(); started = true; }
            if (duration <= 0f) { Apply(1f); return Finish(); }
            int loop = (int)(t / duration);
            if (loops >= 0 && loop >= loops) { Apply(LoopEndFraction(loops - 1)); return Finish(); }
            float f = (t - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) f = 1f - f;
            Apply(f);
            return true;
        }

        bool Finish()
        {
            killed = true;
            if (onComplete != null) onComplete();
            return false;
        }
    }

    public abstract class Tweener : Tween { }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> m_getter;
        readonly DOSetter<T> m_setter;
        readonly T m_end;
        readonly Func<T, T, float, T> m_lerp;
        T m_start;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            m_getter = getter;
            m_setter = setter;
            m_end = endValue;
            m_lerp = lerp;
            this.duration = duration;
        }

        internal override void Startup() { m_start = m_getter(); }

        internal override void Apply(float t) { m_setter(m_lerp(m_start, m_end, Evaluate(ease, t))); }
    }

    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return TweenDriver.Add(new ValueTweener<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        internal static Tweener To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            ValueTweener<Vector3> tw = new ValueTweener<Vector3>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
            tw.target = target;
            return TweenDriver.Add(tw);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            // snapping is ignored here, whereas DOTween rounds the tweened value to whole numbers
            // when snapping is true.
            return DOTween.To(target, () => target.position, v => target.position = new Vector3(target.position.x, v.y, target.position.z),
                new Vector3(0f, endValue, 0f), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }
    }

    /// <summary>The hidden object whose Update advances every tween by the frame's (scaled) delta time.</summary>
    internal sealed class TweenDriver : MonoBehaviour
    {
        static TweenDriver s_instance;
        readonly List<Tween> m_tweens = new List<Tween>();

        internal static Tweener Add(Tweener tween)
        {
            if (!s_instance)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<TweenDriver>();
            }
            s_instance.m_tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            Tween[] tweens = m_tweens.ToArray();
            foreach (Tween t in tweens)
                if (!t.Advance(Time.deltaTime)) m_tweens.Remove(t);
        }
    }
}
