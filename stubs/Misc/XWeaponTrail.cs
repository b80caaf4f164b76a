// Stand-in for the XftWeapon weapon-trail effect component (XftWeapon.XWeaponTrail); no rendering here.
using UnityEngine;

namespace XftWeapon
{
    public class XWeaponTrail : MonoBehaviour { }
}
