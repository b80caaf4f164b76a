/*
 * Holds a name, an integer and a float given to the constructor, and formats all three into one
 * line of text.
 */
using UnityEngine;
using FairyGUI;
using ResManager;
using LuaFramework;
using Torrenex;
using DG.Tweening;

//测试代码， 训完完应删除
namespace LuaFramework
{
    public class TestObjectClass
    {
        public string name;
        public int value1;
        public float value2;

        public TestObjectClass(string name, int value1, float value2)
        {
            this.name = name;
            this.value1 = value1;
            this.value2 = value2;
        }

        /// <summary>
        /// For ("a", 3, 1.5f) this returns "name=a value1=3 = value2=1.5".
        /// </summary>
        public override string ToString()
        {
            return string.Format("name={0} value1={1} = value2={2}", name, value1, value2);
        }
    }
}
