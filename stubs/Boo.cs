// Stand-in for Boo.Lang.Runtime.RuntimeServices (Boo's runtime, not served by any registry here):
// the two members the converted scripts call, with Boo's truth and addition rules.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // null, false, zero and the empty string are false; anything else is true.
        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            if (value is string) return ((string)value).Length > 0;
            if (value is IConvertible && !(value is char)) return Convert.ToDouble(value) != 0;
            return true;
        }

        // Joins text when either side is a string, else adds the two numbers.
        public static object op_Addition(object lhs, object rhs)
        {
            if (lhs is string || rhs is string) return string.Concat(lhs, rhs);
            if (lhs is int && rhs is int) return (int)lhs + (int)rhs;
            return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
        }
    }
}
