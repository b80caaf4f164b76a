using UnityEngine;

/// <summary>
/// Base of the framework's managers and views.
/// </summary>
public partial class Base : MonoBehaviour {
}
