using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;

namespace Splash.IO.PORTS
{
    /// <summary>
    /// Finds the Plug and Play devices of a setup class through WMI (Win32_PnPEntity).
    /// </summary>
    public class USB
    {
        /// <summary>
        /// The devices whose class GUID is ClassGuid, e.g. 4d36e978-e325-11ce-bfc1-08002be10318 for
        /// the ports (COM and LPT); Name holds the friendly name such as "USB Serial Port (COM7)".
        /// Returns null when none is found or WMI cannot be asked (it is not implemented on Mono).
        /// </summary>
        public static PnPEntityInfo[] WhoPnPEntity(Guid ClassGuid)
        {
            List<PnPEntityInfo> PnPEntities = new List<PnPEntityInfo>();
            try
            {
                string query = "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"" + ClassGuid.ToString("B") + "\"";
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementBaseObject Entity in searcher.Get())
                    {
                        PnPEntityInfo Element;
                        Element.PNPDeviceID = Entity["PNPDeviceID"] as string;
                        Element.Name = Entity["Name"] as string;
                        Element.Description = Entity["Description"] as string;
                        Element.Service = Entity["Service"] as string;
                        Element.Status = Entity["Status"] as string;
                        // A USB device's ID reads like USB\VID_1A86&PID_7523\5&2B1F...; others have no IDs.
                        UInt16.TryParse(IdAfter(Element.PNPDeviceID, "VID_"), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out Element.VendorID);
                        UInt16.TryParse(IdAfter(Element.PNPDeviceID, "PID_"), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out Element.ProductID);
                        Element.ClassGuid = ClassGuid;
                        PnPEntities.Add(Element);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            if (PnPEntities.Count == 0) return null;
            return PnPEntities.ToArray();
        }

        // The four hex digits after Key in a device ID, or null.
        private static string IdAfter(string PNPDeviceID, string Key)
        {
            if (PNPDeviceID == null) return null;
            int index = PNPDeviceID.IndexOf(Key, StringComparison.OrdinalIgnoreCase);
            if (index < 0 || index + Key.Length + 4 > PNPDeviceID.Length) return null;
            return PNPDeviceID.Substring(index + Key.Length, 4);
        }
    }
}
