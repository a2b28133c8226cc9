using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable on/off value.
    /// </summary>
    public class OSDPOnOffItem
    {
        /// <summary>
        /// Value is public and mutable, yet GetHashCode reads it, so it must not change while the
        /// item is a dictionary key.
        /// </summary>
        public bool Value;
        public OSDPOnOffItem(bool Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Calculates a hash code for item search, 1 for on and 0 for off.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            return Value ? 1 : 0;
        }

        /// <summary>
        /// Compares the value with the value of another instance
        /// </summary>
        /// <param name="obj">another instance of OSDPOnOffItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var portItem = obj as OSDPOnOffItem;
            if (portItem == null) return false;
            // Any two instances with the same flag are equal, which lets a new item select the
            // existing list entry.
            return Value == portItem.Value;
        }

        public string ToCString()
        {
            // Lowercase literals as used in C source; ToString gives the label "On"/"Off" instead.
            return Value ? "true" : "false";
        }

        public override string ToString()
        {
            return Value ? "On" : "Off";
        }
    }
}
