// Stand-in for FairyGUI's Lua add-ons (LuaWindow, LuaUIHelper): windows and extensions whose behaviour is a Lua table/function.
using System.Collections.Generic;
using LuaInterface;

namespace FairyGUI
{
    /// <summary>A Window whose OnInit/OnShown/OnHide/DoShowAnimation/DoHideAnimation are the connected Lua table's functions (called with the table as self).</summary>
    public class LuaWindow : Window
    {
        LuaTable _peerTable;

        public void ConnectLua(LuaTable peerTable) { _peerTable = peerTable; }

        bool CallLua(string funcName)
        {
            if (_peerTable == null)
                return false;
            LuaFunction func = _peerTable.GetLuaFunction(funcName);
            if (func == null)
                return false;
            func.Call(_peerTable);
            func.Dispose();
            return true;
        }

        protected override void OnInit() { CallLua("OnInit"); }
        protected override void OnShown() { CallLua("OnShown"); }
        protected override void OnHide() { CallLua("OnHide"); }
        protected override void DoShowAnimation() { if (!CallLua("DoShowAnimation")) base.DoShowAnimation(); }
        protected override void DoHideAnimation() { if (!CallLua("DoHideAnimation")) base.DoHideAnimation(); }

        public override void Dispose()
        {
            base.Dispose();
            if (_peerTable != null)
            {
                _peerTable.Dispose();
                _peerTable = null;
            }
        }
    }

    public class LuaUIHelper
    {
        static Dictionary<string, LuaFunction> _extendFunctions = new Dictionary<string, LuaFunction>();

        /// <summary>Objects made from the item at url are created as baseType, then handed to extendFunction once built.</summary>
        public static void SetExtension(string url, System.Type baseType, LuaFunction extendFunction)
        {
            UIObjectFactory.SetPackageItemExtension(url, baseType);
            _extendFunctions[url] = extendFunction;
            UIObjectFactory.SetConstructedCallback(url, Extend);
        }

        static void Extend(string url, GObject obj)
        {
            LuaFunction func;
            if (_extendFunctions.TryGetValue(url, out func) && func != null)
                func.Call(obj);
        }
    }
}
