/*
 * Represents a project event as a bare integer code with readable labels. Serialize writes only
 * that code inside an "OSDPEvent" structure, and the reader constructor reads it back as a single
 * int, so the two must stay in step. Unlike actions, no dispatch on the code happens while
 * loading. ToString maps each known code to a label, and any other value shows as "Unknown".
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class PACEvent
    {
        /// <summary>
        /// Holds one of the EVT_ codes below, but no value is checked, so any int is kept, saved
        /// and loaded unchanged.
        /// </summary>
        public int Type;
        public const int EVT_STARTUP = 1;
        public const int EVT_RESTART = 2;
        public const int EVT_CARDINVALID = 3;
        public const int EVT_CARDFOUND = 4;
        public const int EVT_TIMEOUT = 5;
        public const int EVT_ONLINE = 6;
        public const int EVT_OFFLINE = 7;
        public const int EVT_TAMPER = 8;
        public const int EVT_FIRMWAREUPDATE = 9;
        public const int EVT_KEYPRESS = 10;
        public const int EVT_ENTERKEY = 11;
        public const int EVT_DELETEKEY = 12;
        public const int EVT_WAITFORCARDSCAN = 13;
        public const int EVT_ENTERSMARTCONFIG = 14;
        public const int EVT_IN1WENTHIGH = 15;
        public const int EVT_IN1WENTLOW = 16;
        public const int EVT_IN2WENTHIGH = 17;
        public const int EVT_IN2WENTLOW = 18;
        public const int EVT_IN3WENTHIGH = 19;
        public const int EVT_IN3WENTLOW = 20;

        public PACEvent(int Type)
        {
            this.Type = Type;
        }

        /// <summary>
        /// Reads just the one int that Serialize writes, so the reader must already be positioned
        /// at this event's Type.
        /// </summary>
        public PACEvent(ProjectReader pr)
        {
            Type = pr.ReadInt();
        }

        public void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("OSDPEvent");
            pw.WriteInt(Type, "Type");
            pw.AscendStructure();
        }

        public override string ToString()
        {
            // A new event needs both a constant and a case here.
            switch(Type)
            {
                case EVT_STARTUP: return "Startup";
                case EVT_RESTART: return "Restart";
                case EVT_CARDINVALID: return "Card invalid";
                case EVT_CARDFOUND: return "Card found";
                case EVT_TIMEOUT: return "Timeout";
                case EVT_ONLINE: return "Online";
                case EVT_OFFLINE: return "Offline";
                case EVT_TAMPER: return "Tamper detect";
                case EVT_FIRMWAREUPDATE: return "Firmware update";
                case EVT_KEYPRESS: return "Key pressed";
                case EVT_ENTERKEY: return "Enter pressed (#)";
                case EVT_DELETEKEY: return "Delete pressed (*)";
                case EVT_WAITFORCARDSCAN: return "Wait for card scan";
                case EVT_ENTERSMARTCONFIG: return "Start smart config";
                case EVT_IN1WENTHIGH: return "IN1 went high";
                case EVT_IN1WENTLOW: return "IN1 went low";
                case EVT_IN2WENTHIGH: return "IN2 went high";
                case EVT_IN2WENTLOW: return "IN2 went low";
                case EVT_IN3WENTHIGH: return "IN3 went high";
                case EVT_IN3WENTLOW: return "IN3 went low";

            }
            // Codes outside 1 to 20, such as 0 or 21, fall through the switch and end up here.
            return "Unknown";
        }       
    }
}
