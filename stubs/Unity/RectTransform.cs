// Stand-in for UnityEngine.RectTransform: only its ReapplyDrivenProperties delegate type is used (by DelegateFactory).
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }
}
