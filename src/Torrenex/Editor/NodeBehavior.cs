/*
 * Exposes the world position of the snaper object as a read-write property, so setting it moves
 * that object.
 */
using UnityEngine;
namespace Torrenex.Editor
{
    public partial class NodeBehavior : MonoBehaviour
    {
        public Vector3 PainterPosition //刷怪位置
        {
            get
            {
                return snaper.transform.position;
            }
            set
            {
                snaper.transform.position = value;
            }
        }
    }
}
