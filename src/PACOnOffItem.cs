/*
 * Wraps a boolean switch, hashing false as 0 and true as 1 and comparing by Value, so equal
 * settings match in selection lists. ToCString emits the C literals "false" and "true", and
 * ToString shows "Off" or "On". With only two possible values, neither conversion can fail.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACOnOffItem
    {
        public bool Value;

        public PACOnOffItem(bool Value)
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

            PACOnOffItem item = obj as PACOnOffItem;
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
                return "false";
            }
            return "true";
        }

        public override string ToString()
        {
            if (!this.Value)
            {
                return "Off";
            }
            return "On";
        }
    }
}
