using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable integer value.
    /// </summary>
    public class OSDPIntItem
    {
        /// <summary>
        /// Any int is accepted; no range is checked here, so limits must be enforced by whoever
        /// builds the list.
        /// </summary>
        public int Value;
        public OSDPIntItem(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Calculates a hash code for item search, just the value.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Equal values give equal hashes, matching Equals; mutating Value breaks hashed
            // lookups.
            return Value;
        }

        /// <summary>
        /// Compares the value with the value of another instance
        /// </summary>
        /// <param name="obj">another instance of OSDPIntItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var item = obj as OSDPIntItem;
            if (item == null) return false;
            return Value == item.Value;
        }

        /// <summary>
        /// Uses the current culture's formatting; for example 42 gives "42", and a negative value
        /// keeps its minus sign.
        /// </summary>
        public string ToCString()
        {
            return Value.ToString();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
