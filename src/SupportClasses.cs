/*
 * Holds small value types: BitCountItem, a count compared by value that displays zero as "Any";
 * PortInfo, which names a serial port and, when no friendly name is given, searches the registry
 * Enum tree three levels deep for the device whose Device Parameters PortName matches, taking its
 * friendly name, service and instance path; and SheetNone's end-of-records type id.
 */
using System;
using Microsoft.Win32;

namespace Dallatix.AppBlaster {
  public class BitCountItem {
    public int BitCount;

    public BitCountItem(int BitCount) {
      this.BitCount = BitCount;
    }

    /// <summary>
    /// The hash is the count itself, so items that are equal under Equals also hash alike.
    /// </summary>
    public override int GetHashCode() {
      return BitCount;
    }

    public override bool Equals(object obj) {
      if (obj == null) return false;
      BitCountItem p = obj as BitCountItem;
      if (p == null) return false;
      return (BitCount == p.BitCount);
    }

    public override String ToString() {
      // Zero displays as "Any"; otherwise 1 gives "1 Bit" and 8 gives "8 Bits".
      if (BitCount == 0) return "Any";
      return BitCount + (BitCount == 1 ? " Bit" : " Bits");
    }
  }

  public class PortInfo {
    public String PortName; // COM4
    public String FriendlyName; // similar to Arduino Micro (COM4)
    public String Device; // e.g. VID_2341&PID_8037&MI_00\6&1835c4e0&1&0000
    public String Service; // e.g. usbser
    public PortInfo(String PortName, String FriendlyName = null) {
      this.PortName = PortName;
      // A supplied friendly name skips the registry search entirely, leaving Device and Service
      // null.
      if (FriendlyName != null) {
        this.FriendlyName = FriendlyName;
        return;
      }
      this.FriendlyName = PortName;
      this.Device = null;
      this.Service = null;
      // The search runs Enum\<vid_pid_mi>\<o>\<deviceInstance>\Device Parameters, skipping any key
      // that fails to open.
      using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum")) {
        if (rk == null) return;
        foreach (String vid_pid_mi in rk.GetSubKeyNames()) {
          using (RegistryKey vid_pid_miKey = rk.OpenSubKey(vid_pid_mi)) {
            if (vid_pid_miKey == null) continue;
            foreach (String o in vid_pid_miKey.GetSubKeyNames()) {
              using (RegistryKey oKey = vid_pid_miKey.OpenSubKey(o)) {
                if (oKey == null) continue;
                foreach (String deviceInstance in oKey.GetSubKeyNames()) {
                  using (RegistryKey deviceInstanceKey = oKey.OpenSubKey(deviceInstance)) {
                    if (deviceInstanceKey == null) continue;
                    using (RegistryKey deviceParametersKey = deviceInstanceKey.OpenSubKey("Device Parameters")) {
                      if (deviceParametersKey == null) {
                        deviceInstanceKey.Close();
                        continue;
                      }
                      object o2 = deviceParametersKey.GetValue("PortName");
                      deviceParametersKey.Close();
                      // A missing PortName value, or one naming another port, moves on to the next
                      // instance.
                      if (o2 == null || o2.ToString() != PortName) {
                        // no com port found for key
                        deviceInstanceKey.Close();
                        continue;
                      }
                      o2 = deviceInstanceKey.GetValue("FriendlyName");
                      if (o2 != null) this.FriendlyName = o2.ToString();
                      o2 = deviceInstanceKey.GetValue("Service");
                      if (o2 != null) this.Service = o2.ToString();
                      // Device is the instance path under Enum joined with backslashes; the first
                      // match ends the search, and with no match FriendlyName stays the port name.
                      this.Device = vid_pid_mi + @"\" + o + @"\" + deviceInstance;
                      return;
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
    public override String ToString() {
      return PortName;
    }
  }

  /// <summary>
  /// Type id of the record that ends the sheet records of a project file. FormProject.Serialize
  /// writes it last, and Deserialize stops reading when it meets it.
  /// </summary>
  public class SheetNone {
    public const int SheetType = 0;
  }

}
