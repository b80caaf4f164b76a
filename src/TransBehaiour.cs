/*
 * Stores a fixed world rotation from Euler angles and reapplies it every frame, whatever the
 * parent's rotation.
 */
using UnityEngine;
using LuaFramework;


public partial class TransBehaiour : MonoBehaviour
{
    public void SetFixRotation(Vector3 rotateVec)
    {
        m_fixRotation = Quaternion.Euler(rotateVec);
    }

    void Update()
    {
        transform.transform.rotation = m_fixRotation;
    }
}
