/*
 * Wraps a plain integer setting for selection lists, compared and hashed by Value. No value is
 * special: ToCString and ToString both return the decimal text, so -3 gives "-3", every int is
 * accepted and nothing throws.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACIntItem
    {
        public int Value;

        public PACIntItem(int Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return this.Value;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PACIntItem item = obj as PACIntItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            return this.Value.ToString();
        }
        
        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
