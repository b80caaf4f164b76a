using LuaFramework;
using UnityEngine;

/// <summary>
/// Building type with no behaviour of its own beyond CBuilding; its Start and Update are empty.
/// </summary>
public partial class CBaseBuilding : CBuilding
{
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
