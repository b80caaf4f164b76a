// Stand-in for UnityEngine.Assertions.Assert: a failed assertion throws AssertionException.
using System;

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message, string userMessage)
            : base(userMessage == null ? message : message + "\n" + userMessage) { }
    }

    public static class Assert
    {
        public static void IsNotNull(object value) { IsNotNull(value, null); }

        public static void IsNotNull(object value, string message)
        {
            // Destroyed Unity objects count as null, as Unity's == says.
            if (value == null || value is Object o && o == null)
                throw new AssertionException("Value was Null", message);
        }
    }
}
