/*
 * Wraps the security mode as one of six key options, 0 to 5, compared and hashed by Value.
 * ToCString gives the constant's own name for the generated source and ToString gives a user
 * label. Both return "Unknown" for any other value instead of throwing, unlike the channel and
 * keypad wrappers.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPSecurityModeItem
    {
        public const int KEY_OPTION_NONE = 0;                           // No key encryption
        public const int KEY_OPTION_FIXED = 1;                          // Using fixed master key
        public const int KEY_OPTION_FIXED_DEFAULT = 2;                  // Using default fixed master key
        public const int KEY_OPTION_FIXED_INSTALLATIONMODE = 3;         // Using fixed key in combination with installation mode
        public const int KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE = 4;    // Using fixed key in combination with installation mode (one time)
        public const int KEY_OPTION_INDIVIDUAL = 5;                     // Using individual master key

        /// <summary>
        /// Not range-checked; any int is kept and only shows up as "Unknown" when converted.
        /// </summary>
        public int Value;

        public OSDPSecurityModeItem(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Equal values mean equal objects and equal hashes, so a freshly built item equals one
        /// with the same number.
        /// </summary>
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
            OSDPSecurityModeItem o = obj as OSDPSecurityModeItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        /// <summary>
        /// Checks each constant in turn; 3 gives "KEY_OPTION_FIXED_INSTALLATIONMODE".
        /// </summary>
        public string ToCString()
        {
            if (Value == KEY_OPTION_NONE)
            {
                return "KEY_OPTION_NONE";
            }
            if (Value == KEY_OPTION_FIXED)
            {
                return "KEY_OPTION_FIXED";
            }
            if (Value == KEY_OPTION_FIXED_DEFAULT)
            {
                return "KEY_OPTION_FIXED_DEFAULT";
            }
            if (Value == KEY_OPTION_FIXED_INSTALLATIONMODE)
            {
                return "KEY_OPTION_FIXED_INSTALLATIONMODE";
            }
            if (Value == KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE)
            {
                return "KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE";
            }
            if (Value == KEY_OPTION_INDIVIDUAL)
            {
                return "KEY_OPTION_INDIVIDUAL";
            }
            return "Unknown";
        }

        /// <summary>
        /// The labels follow the constant order: 0 is "Security Off" and 5 is "Diversified
        /// Masterkey". Codes 2 to 4 are the default-key variants, with installation mode added for
        /// 3 and 4.
        /// </summary>
        public override string ToString()
        {
            if (Value == KEY_OPTION_NONE)
            {
                return "Security Off";
            }
            if (Value == KEY_OPTION_FIXED)
            {
                return "Fixed SCBK";
            }
            if (Value == KEY_OPTION_FIXED_DEFAULT)
            {
                return "Fixed SCBK_D";
            }
            if (Value == KEY_OPTION_FIXED_INSTALLATIONMODE)
            {
                return "Fixed SCBK_D + Installation Mode";
            }
            if (Value == KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE)
            {
                return "Fixed SCBK_D + Installation Mode (One Time)";
            }
            if (Value == KEY_OPTION_INDIVIDUAL)
            {
                return "Diversified Masterkey";
            }
            return "Unknown";
        }
    }
}
