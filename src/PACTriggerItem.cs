/*
 * Wraps whether tag search runs all the time or only on a trigger, as a boolean compared and
 * hashed by Value. False means permanent search, emitted as SEARCH_OPTION_PERMANENT and shown as
 * "Continuous". True means proximity-triggered search, emitted as SEARCH_OPTION_PROXTRIGGERED. A
 * bool has no invalid state, so neither conversion fails.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACTriggerItem
    {
        public bool Value;

        public PACTriggerItem(bool Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return this.Value ? 1 : 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PACTriggerItem item = obj as PACTriggerItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            if (!this.Value)
            {
                return "SEARCH_OPTION_PERMANENT";
            }
            return "SEARCH_OPTION_PROXTRIGGERED";
        }

        public override string ToString()
        {
            if (!this.Value)
            {
                return "Continuous";
            }
            return "Triggered by proximity sensor";
        }
    }
}
