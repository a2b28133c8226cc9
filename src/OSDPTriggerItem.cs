using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable search trigger value.
    /// </summary>
    public class OSDPTriggerItem
    {
        /// <summary>
        /// true means triggered by the proximity sensor, false means continuous searching.
        /// </summary>
        public bool Value;
        public OSDPTriggerItem(bool Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Calculates a hash code for item search, 1 for triggered and 0 for continuous.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            return Value ? 1 : 0;
        }

        /// <summary>
        /// Compares the value with the value of another instance
        /// </summary>
        /// <param name="obj">another instance of OSDPTriggerItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var item = obj as OSDPTriggerItem;
            if (item == null) return false;
            // Compares only the flag, so any two instances with the same mode are interchangeable.
            return Value == item.Value;
        }

        public string ToCString()
        {
            // The same flag picks both the firmware constant and the label, so the two stay
            // paired.
            return Value ? "SEARCH_OPTION_PROXTRIGGERED" : "SEARCH_OPTION_PERMANENT";
        }

        public override string ToString()
        {
            return Value ? "Triggered by proximity sensor" : "Continuous";
        }
    }
}
