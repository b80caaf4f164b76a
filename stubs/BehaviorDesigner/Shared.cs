// Stand-in for Behavior Designer's shared variables (BehaviorDesigner.Runtime.SharedVariable and the Shared* types src uses).
using System;

namespace BehaviorDesigner.Runtime
{
    public abstract class SharedVariable
    {
        public string Name { get; set; }
        public abstract object GetValue();
        public abstract void SetValue(object value);
    }

    public abstract class SharedVariable<T> : SharedVariable
    {
        protected T mValue;

        public T Value { get { return mValue; } set { mValue = value; } }

        public override object GetValue() { return mValue; }
        public override void SetValue(object value) { mValue = (T)value; }

        public override string ToString() { return mValue == null ? "(null)" : mValue.ToString(); }
    }

    [Serializable]
    public class SharedBool : SharedVariable<bool>
    {
        public static implicit operator SharedBool(bool value) { SharedBool sharedVariable = new SharedBool(); sharedVariable.mValue = value; return sharedVariable; }
    }

    [Serializable]
    public class SharedString : SharedVariable<string>
    {
        public static implicit operator SharedString(string value) { SharedString sharedVariable = new SharedString(); sharedVariable.mValue = value; return sharedVariable; }
    }
}
