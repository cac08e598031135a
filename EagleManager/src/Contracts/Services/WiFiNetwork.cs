/*
 * Pairs a network interface GUID with an SSID, and the constructor sets both public fields
 * directly.
 */
using System;

namespace EagleManager.Contracts.Services
{
    public class WiFiNetwork
    {
        public Guid InterfaceID;
        public string? SSID;

        public WiFiNetwork(Guid interfaceID, string sSID)
        {
            InterfaceID = interfaceID;
            SSID = sSID;
        }
    }
}
