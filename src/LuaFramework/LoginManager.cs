/*
 * On Awake, calls LoadingLoginUI through Util.CallMethod on "GlobalFunc"; the other members have
 * empty bodies.
 */
using UnityEngine;
using LuaFramework;
using LuaInterface;

namespace LuaFramework
{
    public class LoginManager : Manager
    {
        public LoginManager()
            : base()
        {

        }

        void Awake()
        {
            Init();
        }

        void Update()
        {

        }

        void Init()
        {
            Util.CallMethod("GlobalFunc", "LoadingLoginUI");
        }

        void OnDestroy()
        {

        }
    }
}
