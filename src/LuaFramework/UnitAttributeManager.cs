/*
 * Stores one unit's attributes. Ints, floats and bools share a single 200-slot int array. Floats
 * are kept as fixed point scaled by 1000, and bools are kept as 1 or 0. Strings live in a separate
 * 20-slot array. The Attribute and StringAttribute overloads only cast the enum to an index, and
 * the manager takes its unit when registered as a battle provider.
 */
using System;
using UnityEngine;
using LuaFramework;
namespace LuaFramework
{
    /// <summary>
    /// 单位属性管理器
    /// </summary>
    partial class UnitAttributeManager : IBattleProvider
    {
        private const float m_precision = 1000.0f; // 浮点数属性的保留精度，这会将浮点数属性乘以1000后保存
        /// <summary>
        /// Valid indexes are 0–199, and any other index throws IndexOutOfRangeException. Because
        /// the int, float and bool accessors share this array, reading a slot with a different
        /// getter reinterprets it. For example, after SetInt(id, 1500), GetFloat(id) returns 1.5.
        /// </summary>
        private int[] m_attributes;
        /// <summary>
        /// Valid indexes are 0–19. Slots never set return null.
        /// </summary>
        private string[] m_strAttributes;
        public UnitAttributeManager()
        {
            m_attributes = new int[200];
            m_strAttributes = new string[20];
        }
        public void OnInitProvider()
        {

        }
        public void UpdateProvider()
        {

        }
        #region 设置属性1
        public void SetInt(int _id, int _value)
        {
            m_attributes[_id] = _value;
        }
        public void SetInt(Attribute _id, int _value)
        {
            SetInt((int)_id, _value);
        }
        #endregion
        #region 获取整数属性
        public int GetInt(int _id)
        {
            return m_attributes[_id];
        }
        public int GetInt(Attribute _id)
        {
            return GetInt((int)_id);
        }
        #endregion
        #region 设置浮点属性
        public void SetFloat(int _id, float _value)
        {
            // The cast truncates toward zero. For example, 1.2345f is stored as 1234 and read back
            // as 1.234, and -0.0015f is stored as -1. Values whose magnitude exceeds about
            // 2147483.647 do not fit in an int.
            m_attributes[_id] = (int)(_value * m_precision);
        }
        public void SetFloat(Attribute _id, float _value)
        {
            SetFloat((int)_id, _value);
        }
        #endregion
        #region 获取浮点数属性
        public float GetFloat(int _id)
        {
            return m_attributes[_id] / m_precision;
        }
        public float GetFloat(Attribute _id)
        {
            return GetFloat((int)_id);
        }
        #endregion
        #region 设置布尔属性
        public void SetBool(int _id, bool _value)
        {
            if (_value)
            {
                m_attributes[_id] = 1;
            }
            else
            {
                m_attributes[_id] = 0;
            }
        }
        public void SetBool(Attribute _id, bool _value)
        {
            SetBool((int)_id, _value);
        }
        #endregion
        #region 获取布尔属性
        public bool GetBool(int _id)
        {
            // Any nonzero value counts as true, including ints and float-scaled values stored in
            // the same slot.
            if (0 == m_attributes[_id])
            {
                return false;
            }
            return true;
        }
        public bool GetBool(Attribute _id)
        {
            return GetBool((int)_id);
        }
        #endregion
        #region 设置字符属性
        public void SetString(int _id, string _value)
        {
            m_strAttributes[_id] = _value;
        }
        public void SetString(StringAttribute _id, string _value)
        {
            SetString((int)_id, _value);
        }
        #endregion
        #region 获取字符属性
        public string GetString(int _id)
        {
            return m_strAttributes[_id];
        }
        public string GetString(StringAttribute _id)
        {
            return GetString((int)_id);
        }
        #endregion

        public void OnRegisterCUnit(CUnit _unit)
        {
            m_unit = _unit;
        }
    }
}
