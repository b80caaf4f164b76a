using DG.Tweening;
using UnityEngine;

/// <summary>
/// Tweens of a CapsuleCollider's shape (DOTween has none for colliders), used as DOTween's shortcuts are.
/// </summary>
public static class CapsuleColliderTweenExtensions
{
    public static Tweener DOCenter(this CapsuleCollider target, Vector3 endValue, float duration)
    {
        Vector3 start = target.center;
        float t = 0f;
        return DOTween.To(() => t, v => { t = v; target.center = start + (endValue - start) * v; }, 1f, duration);
    }

    public static Tweener DORadius(this CapsuleCollider target, float endValue, float duration)
    {
        return DOTween.To(() => target.radius, v => target.radius = v, endValue, duration);
    }
}
