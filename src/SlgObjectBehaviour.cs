using UnityEngine;

/// <summary>
/// Marks a zone object; one with bCanHidden is registered by its cell so HideObjInPosition can hide it.
/// </summary>
public class SlgObjectBehaviour : MonoBehaviour
{
    public bool bCanHidden;
}
