using System;
using System.Runtime.InteropServices;

namespace ValteVio.Protocols
{
    /// <summary>
    /// Header in front of every packet of the Ethernet spectrometer protocol, 28 bytes without
    /// padding. Multi-byte fields are little endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PacketHeader
    {
        public byte ucCommand;
        public ushort usEqIndex;
        /// <summary>
        /// Date and time as decimal digits, yyyyMMdd and HHmmssfff.
        /// </summary>
        public uint ulDate;
        public uint ulTime;
        public uint ulSequence;
        public byte ucEncodeType;
        /// <summary>
        /// Bytes of payload after the header.
        /// </summary>
        public ushort usPayloadSize;
        public ushort usOption1;
        public byte ucSpectrometerStatus;
        public byte ucActuatorStatus;
        public byte ucVisionStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ucsensorNStatus;
    }

    /// <summary>
    /// Payload of the measurement setup request, 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SetupOESPayload
    {
        public ushort usEqIndex;
        public ushort usTransmissionintervalinMSec;
        public ushort usTimeAverage;
        public ushort usIntegrationTimeInMSec;
        public uint usIntegrationTimeInMicroSec;
        /// <summary>
        /// 1 to 3 the internal timing modes, 4 the external trigger.
        /// </summary>
        public ushort RunMode;
        public ushort usTotalBinCount;
    }

    /// <summary>
    /// Payload of the device information response: model and serial as zero-padded ANSI text,
    /// then the number of pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct DEVINFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] strModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] strSerial;
        public ushort usWavelengthLength;
    }

    /// <summary>
    /// Payload of the gain and offset response.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GainOffset
    {
        public ushort Gain;
        public ushort Offset;
    }
}
