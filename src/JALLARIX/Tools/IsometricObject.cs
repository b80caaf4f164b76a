using UnityEngine;

namespace JALLARIX.Tools
{
    /// <summary>
    /// Marks a painted object under an IsometricObjectRoot or a painter's preview.
    /// </summary>
    public class IsometricObject : MonoBehaviour
    {
    }
}
