/*
 * Gives a GameObject a click target: a BoxCollider on a "BuildingCollision" child and a Lua
 * callback that receives this component when clicked. The callback is disposed when the object is
 * destroyed.
 */
using UnityEngine;

using LuaInterface;

public partial class SlgCollisionBehaviour : MonoBehaviour
{
    public void SetCollisionSize(Vector3 size, Vector3 center)
    {
        // An existing child and collider are reused, so repeated calls only resize and recentre
        // the box.
        Transform tRoot = transform.Find("BuildingCollision");
        if (null == tRoot)
        {
            tRoot = new GameObject("BuildingCollision").transform;
            tRoot.SetParent(transform, false);
            tRoot.localPosition = Vector3.zero;
            tRoot.localScale = Vector3.one;
            tRoot.rotation = Quaternion.identity;
        }
        BoxCollider collider = tRoot.GetComponent<BoxCollider>();
        if (null == collider)
        {
            collider = tRoot.gameObject.AddComponent<BoxCollider>();
        }
        collider.size = size;
        collider.center = center;
    }

    public void SetClickCall(LuaFunction clickCall)
    {
        _clickCall = clickCall;
    }

    public void OnDestroy()
    {
        if (null != _clickCall)
        {
            _clickCall.EndPCall();
            _clickCall.Dispose();
        }
    }

    public void OnClickEvent()
    {
        if (null != _clickCall)
        {
            // A protected Lua call that pushes this component as the single argument.
            _clickCall.BeginPCall();
            _clickCall.Push(this);
            _clickCall.PCall();
            _clickCall.EndPCall();
        }
    }
}
