using System;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Reader event that actions can be attached to; Type holds one of the EVT constants.
    /// </summary>
    public class OSDPEvent
    {
        public const int EVT_STARTUP = 1;           // Reader/Plugin initialized
        public const int EVT_RESTART = 2;           // Reader/Plugin has been restarted
        public const int EVT_CARDINVALID = 3;       // Card is not compliant to active profile
        public const int EVT_CARDFOUND = 4;         // A valid card has been discovered
        public const int EVT_TIMEOUT = 5;           // Card has been removed from the reader
        public const int EVT_ONLINE = 6;            // Reader is online to the HOST
        public const int EVT_OFFLINE = 7;           // Reader is offline to the HOST
        public const int EVT_TAMPER = 8;            // Reader detected an physical attack
        public const int EVT_FIRMWAREUPDATE = 9;    // Reader is in firmware update mode
        public const int EVT_KEYPRESS = 10;         // Keypad has been pressed
        public const int EVT_ENTERKEY = 11;         // Enter/# key has been pressed
        public const int EVT_DELETEKEY = 12;        // Delete/* key has been pressed
        public const int EVT_WAITFORCARDSCAN = 13;  // Reader is waiting for a card
        public const int EVT_ENTERSMARTCONFIG = 14; // Reader set it self in SmartConfig ready mode

        public int Type;        // type of event

        public OSDPEvent(int Type)
        {
            this.Type = Type;
        }

        /// <summary>
        /// Reads only the type; it must match the single field Serialize writes.
        /// </summary>
        public OSDPEvent(ProjectReader pr)
        {
            Type = pr.ReadInt();
        }

        public void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("OSDPEvent");
            pw.WriteInt(Type, "Type");
            pw.AscendStructure();
            return;
        }

        /// <summary>
        /// Display text for the event list; unknown types show as "Unknown" instead of throwing.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case EVT_STARTUP:
                    return "Startup";
                case EVT_RESTART:
                    return "Restart";
                case EVT_CARDINVALID:
                    return "Card invalid";
                case EVT_CARDFOUND:
                    return "Card found";
                case EVT_TIMEOUT:
                    return "Timeout";
                case EVT_ONLINE:
                    return "Online";
                case EVT_OFFLINE:
                    return "Offline";
                case EVT_TAMPER:
                    return "Tamper detect";
                case EVT_FIRMWAREUPDATE:
                    return "Firmware update";
                case EVT_KEYPRESS:
                    return "Key pressed";
                case EVT_ENTERKEY:
                    return "#/Enter pressed";
                case EVT_DELETEKEY:
                    return "*/Delete pressed";
                case EVT_WAITFORCARDSCAN:
                    return "Wait for card scan";
                case EVT_ENTERSMARTCONFIG:
                    return "Start smart config";
            }
            return "Unknown";
        }
    }
}
