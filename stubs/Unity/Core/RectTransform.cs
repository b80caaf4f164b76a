// Stand-in for Unity's RectTransform (UI transform): only the delegate type that src names.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }
}
