/*
 * Pairs the name of a battle object's model or script with its resource path; the constructor sets
 * both.
 */
using UnityEngine;
using System.IO;

namespace LuaFramework
{
    //战斗中的对象的资源路径
    public class BattleObjRes
    {//脚本名
        public string Name;//英雄/战斗中的对象的 模型名,脚本名
        public string Path;
        //构造
        public BattleObjRes(string name, string path)
        {
            Name = name;
            Path = path;
        }
    }
}
