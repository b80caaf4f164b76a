/*
 * Holds the name string of the simple AI script as one constant.
 */
using UnityEngine;

namespace LuaFramework
{
    //脚本名字
    public class AIScriptsName
    {//脚本名
        public const string SimpleAI_Name = "SimpleAI";                   //症状脚本
    }
}
