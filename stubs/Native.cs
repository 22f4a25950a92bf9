// Stand-in for the ISP's native helper library (not available): compiled into ia.exe in its place.
// GetMacAddress does the real work; Block is a plain stand-in; IsOk reports whether an adapter other than loopback is up.
using System;
using System.Net.NetworkInformation;

namespace ia
{
	public static class Native
	{
		// Fills mac with the hardware address of the adapter whose capture-device name is given
		// (on Windows the name ends with "_" and the interface's Id, on Linux it is the Id).
		public static void GetMacAddress(string deviceName, byte[] mac)
		{
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
				if (deviceName == ni.Id || deviceName.EndsWith("_" + ni.Id)) {
					byte[] address = ni.GetPhysicalAddress().GetAddressBytes();
					Array.Copy(address, mac, Math.Min(address.Length, mac.Length));
					return;
				}
			}
		}

		public static void Block()
		{
		}

		// Mono's NetworkInterface.GetIsNetworkAvailable answers true with every adapter down.
		public static int IsOk()
		{
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
				if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback) {
					return 1;
				}
			}
			return 0;
		}
	}
}
