/*
 * Describes one selectable tag type: a sheet type number, a name, UID lengths, three mask strings
 * and a set of category flags. The sheet type, name, lengths and masks match the first parameters
 * of ConfiguredType's constructor. Categories are bit flags, so Cats can combine several of them,
 * while GetCategoryString names single values only.
 */
namespace Dallatix.AppBlaster
{
    class TagDesc
    {
        /// <summary>
        /// Sheet type numbers run from 1 to 35 with no gaps, and each value is distinct.
        /// </summary>
        public const int TYPE_UID = 1;
        public const int TYPE_MIFARECLASSIC = 2;
        public const int TYPE_MIFAREULTRALIGHT = 3;
        public const int TYPE_MIFAREDESFIRE = 4;
        public const int TYPE_LEGIC = 5;
        public const int TYPE_ICLASS = 6;
        public const int TYPE_MIFAREULTRALIGHTC = 7;
        public const int TYPE_NFCP2P = 8;
        public const int TYPE_BLE_MODE_BLE_DEMO = 9;
        public const int TYPE_HCE = 10;
        public const int TYPE_BLE_MODE_MOBILE_BATCH = 11;
        public const int TYPE_BLE_MODE_MOBILE_BATCH_BLE = 12;
        public const int TYPE_BLE_MODE_ORANGE_PACK_ID = 13;
        public const int TYPE_BLE_MODE_SUPRA_DIRECTKEY = 14;
        public const int TYPE_BLE_MODE_MOBILE_BATCH_BLE_PLUS = 15;
        public const int TYPE_MOBILE_BATCH_MODE_BLE = 16;
        public const int TYPE_HCEA_ORANGE_PACK_ID = 17;
        public const int TYPE_HCEB_ORANGE_PACK_ID = 18;
        public const int TYPE_APPLE_VAS = 19;
        public const int TYPE_TRANSACT = 20;
        public const int TYPE_SAFETRUST = 21;
        public const int TYPE_KLEVERKEY = 22;
        public const int TYPE_MOBILE_BATCH_MODE_NFC = 23;
        public const int TYPE_GOOGLE_PAY = 24;
        public const int TYPE_LEGIC_CONNECT_BLE = 25;
        public const int TYPE_LEAF = 26;
        public const int TYPE_LEGIC_CONNECT_HCE = 27;
        public const int TYPE_DALLATIX_ACCESS = 28;
        public const int TYPE_WAVELYNX_MERIDIAN = 29;
        public const int TYPE_WAVELYNX_MIFARE2GO = 30;
        public const int TYPE_LEGIC_ECP = 31;
        public const int TYPE_HID_MOBILE_ACCESS_BLE = 32;
        public const int TYPE_SIEMENS_BUILDING_X_ACCESS = 33;
        public const int TYPE_ACCESS_GRID = 34;
        public const int TYPE_PKOC = 35;

        public int SheetType;
        public string Name;
        public UIDLengths Lengths;
        public string LFMask;
        public string HFMask1;
        public string HFMask2;
        /// <summary>
        /// The category flags of this tag type, combined bitwise from the Categories members.
        /// </summary>
        public Categories Cats;

        /// <summary>
        /// Each member from LF upward is a distinct power of two, so members can be combined with |
        /// and tested with &amp;; NONE is the empty set.
        /// </summary>
        public enum Categories
        {
            NONE = 0,
            LF = 1,
            HF = 2,
            ISO14443A = 4,
            ISO14443B = 8,
            ISO15693 = 16,
            MIFARE = 32,
            LEGIC = 64,
            HID = 128,
            HCE = 512,
            BLE = 1024,
            SOLUTION = 2048,
            POPTION = 4096,
            IOPTION = 8192,
            BOPTION = 16384,
            AOPTION = 32768,
            DALLATIX = 65536,
            PROX = 131072,
            MOBILE = 262144,
            WALLET = 524288,
            SEOS = 1048576,
            /// <summary>
            /// 2097151 is 2^21 - 1. It sets every bit from 1 to 1048576, including 256, which no
            /// member uses.
            /// </summary>
            ALL = 2097151
        }

        /// <summary>
        /// Matches exact enum values only. A combination such as LF | HF (3) falls through to
        /// "&lt;Unknown&gt;". So do POPTION, IOPTION, BOPTION, AOPTION, PROX, MOBILE, WALLET and
        /// SEOS, which have no case. "All" is returned only when the full value 2097151 is passed.
        /// </summary>
        public static string GetCategoryString(Categories Cat)
        {
            switch (Cat)
            {
                case Categories.NONE: return "None";
                case Categories.LF: return "All LF (125kHz/134.2kHz)";
                case Categories.HF: return "All HF (13.56MHz)";
                case Categories.ISO14443A: return "ISO14443A";
                case Categories.ISO14443B: return "ISO14443B";
                case Categories.ISO15693: return "ISO15693";
                case Categories.MIFARE: return "MIFARE";
                case Categories.LEGIC: return "LEGIC";
                case Categories.HID: return "HID";
                case Categories.HCE: return "HCE (Host Card Emulation)";
                case Categories.BLE: return "BLE (Bluetooth Low Energy)";
                case Categories.SOLUTION: return "Solutions";
                case Categories.DALLATIX: return "DALLATIX";
                case Categories.ALL: return "All";
                default: return "<Unknown>";
            }
        }

        /// <summary>
        /// Stores the arguments as given; Cats may be any combination of Categories flags.
        /// </summary>
        public TagDesc(int SheetType, string Name, UIDLengths Lengths, string LFMask, string HFMask1, string HFMask2, Categories Cats)
        {
            this.SheetType = SheetType;
            this.Name = Name;
            this.Lengths = Lengths;
            this.LFMask = LFMask;
            this.HFMask1 = HFMask1;
            this.HFMask2 = HFMask2;
            this.Cats = Cats;
        }

        /// <summary>
        /// Returns Name alone, for example as the text shown when the object is added to a list
        /// control.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
