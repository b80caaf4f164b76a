using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Tween shortcuts for a unit's capsule collider (CorpConfigBehaviour resizes it along with the model).
    /// </summary>
    public static class CapsuleColliderTweens
    {
        public static Tweener DOCenter(this CapsuleCollider target, Vector3 endValue, float duration)
        {
            Vector3 startValue = target.center;
            return DOTween.To(() => 0f, t => target.center = Vector3.Lerp(startValue, endValue, t), 1f, duration);
        }

        public static Tweener DORadius(this CapsuleCollider target, float endValue, float duration)
        {
            return DOTween.To(() => target.radius, x => target.radius = x, endValue, duration);
        }
    }
}
