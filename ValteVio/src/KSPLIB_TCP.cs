/*
 * Talks to a device over Ethernet through SMDeviceTCPDll.dll, exposing connect, setup and read as
 * pass-through methods. Every native result comes back as a 16-bit status code that is passed to
 * the caller without interpretation. No connection handle or other state is kept in the class, so
 * any link between the connect, setup and read calls lives inside the library.
 */
using System.Text;
using System.Runtime.InteropServices;
using System;

namespace ValteVio
{
    public class KSPLIB_TCP
    {
        // Ethernet Device Driver
        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spConnectTCP(StringBuilder tcpaddr, int portnum);

        /// <summary>
        /// This signature fixes the native argument widths: usPixellength is 16-bit unsigned,
        /// ulSequence is 64-bit unsigned, and the other three are 32-bit ints. Changing a C# type
        /// here changes what the library receives.
        /// </summary>
        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spSetupInit(int ucDevice, UInt16 usPixellength, int usIntTime, int ucChannelID, UInt64 ulSequence);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spReadDataExTCP(UInt16[] lpArray);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spIPReadTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spIPWriteTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spGatewayReadTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spGatewayWriteTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spSubnetmaskReadTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spSubnetmaskWriteTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spMACReadTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spMACWriteTCP(Int16[] ucpAddress);

        [DllImport("Libraries\\SMDeviceTCPDll.dll", SetLastError = true)]
        private static extern Int16 spSMDeviceStatus(Int16[] ucpAddress);

        public Int16 ConectTCP(StringBuilder tcpaddr, int portnum)
        {
            // tcpaddr goes down as an ANSI character buffer built from the StringBuilder's
            // contents. portnum is passed as a plain 32-bit int.
            return spConnectTCP(tcpaddr, portnum);
        }

        public Int16 TCPSetup(int ucDevice, UInt16 usPixellength, int usIntTime, int ucChannelID, UInt64 ulSequence)
        {
            // Arguments are forwarded in the same order and widths as the native declaration.
            return spSetupInit(ucDevice, usPixellength, usIntTime, ucChannelID, ulSequence);
        }

        public Int16 ReadDataEx(UInt16[] lpArray)
        {
            // lpArray is pinned 16-bit unsigned storage that the library fills in place, so it
            // must be allocated large enough before the call.
            return spReadDataExTCP(lpArray);
        }
    }
}
