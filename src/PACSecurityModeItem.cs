/*
 * Wraps the secure channel key option, six codes from 0 to 5, compared and hashed by Value.
 * ToCString gives the KEY_OPTION_ symbol with the same name, and ToString gives a display label.
 * For an unknown code, ToCString returns "Unknown", as ToString does, instead of throwing as most
 * neighbouring items do.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACSecurityModeItem
    {
        public const int KEY_OPTION_NONE = 0;
        public const int KEY_OPTION_FIXED = 1;
        public const int KEY_OPTION_FIXED_DEFAULT = 2;
        public const int KEY_OPTION_FIXED_INSTALLATIONMODE = 3;
        public const int KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE = 4;
        public const int KEY_OPTION_INDIVIDUAL = 5;

        public int Value;

        public PACSecurityModeItem(int Value)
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

            PACSecurityModeItem item = obj as PACSecurityModeItem;

            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        /// <summary>
        /// Tests each constant in order and returns at the first match. A code such as 6 falls
        /// through and yields the text "Unknown" where a symbol would be, so callers cannot rely on
        /// an exception to catch a bad code.
        /// </summary>
        public string ToCString()
        {
            if (this.Value == KEY_OPTION_NONE)
            {
                return "KEY_OPTION_NONE";
            }

            if (this.Value == KEY_OPTION_FIXED)
            {
                return "KEY_OPTION_FIXED";
            }

            if (this.Value == KEY_OPTION_FIXED_DEFAULT)
            {
                return "KEY_OPTION_FIXED_DEFAULT";
            }

            if (this.Value == KEY_OPTION_FIXED_INSTALLATIONMODE)
            {
                return "KEY_OPTION_FIXED_INSTALLATIONMODE";
            }

            if (this.Value == KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE)
            {
                return "KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE";
            }

            if (this.Value == KEY_OPTION_INDIVIDUAL)
            {
                return "KEY_OPTION_INDIVIDUAL";
            }
            return "Unknown";
        }

        /// <summary>
        /// FIXED_DEFAULT and both INSTALLATIONMODE options all display with the SCBK_D label, while
        /// FIXED shows plain SCBK and INDIVIDUAL shows Diversified Masterkey.
        /// </summary>
        public override string ToString()
        {
            if (this.Value == KEY_OPTION_NONE)
            {
                return "Security Off";
            }

            if (this.Value == KEY_OPTION_FIXED)
            {
                return "Fixed SCBK";
            }

            if (this.Value == KEY_OPTION_FIXED_DEFAULT)
            {
                return "Fixed SCBK_D";
            }

            if (this.Value == KEY_OPTION_FIXED_INSTALLATIONMODE)
            {
                return "Fixed SCBK_D + Installation Mode";
            }

            if (this.Value == KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE)
            {
                return "Fixed SCBK_D + Installation Mode (One Time)";
            }

            if (this.Value == KEY_OPTION_INDIVIDUAL)
            {
                return "Diversified Masterkey";
            }
            return "Unknown";
        }
    }
}
