/*
 * Holds one Plug and Play device's identifiers and text fields; the struct has no methods, so
 * callers set and read the fields directly.
 */
using System;
using System.Management;

namespace Splash.IO.PORTS
{
    /// <summary>
    /// Being a struct, each assignment or pass by value copies every field.
    /// </summary>
    public struct PnPEntityInfo
    { 
        public string PNPDeviceID;
        public string Name;
        public string Description;
        public string Service;
        public string Status;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public Guid ClassGuid;
    }
}
