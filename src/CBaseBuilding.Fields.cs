using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class CBaseBuilding
{
}
