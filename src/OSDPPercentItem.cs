/*
 * Wraps a percentage, compared and hashed by Value alone. ToCString gives the bare number for
 * generated code and ToString adds a percent sign, so 50 becomes "50" and "50%".
 */
namespace Dallatix.AppBlaster
{
    public class OSDPPercentItem
    {
        public int Value;

        public OSDPPercentItem(int Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            OSDPPercentItem o = obj as OSDPPercentItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        public string ToCString()
        {
            return Value.ToString();
        }

        public override string ToString()
        {
            return string.Format("{0}%", Value);
        }
    }
}
