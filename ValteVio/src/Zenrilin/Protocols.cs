/*
 * Defines the fixed byte layouts exchanged with the host, each a sequential struct with Pack = 1
 * so the marshalled bytes follow field order with no padding. PacketHeader is the 18-byte header
 * of every message, KSPStatus the 2-byte body of the status reply, and the DataPayload structs
 * wrap one or four DataStruct values between a status byte and a result byte.
 */
using System;

namespace ValteVio.Zenrilin
{
    public class Protocols
    {
        [Serializable]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1 )]
        public struct DataPayload_4
        {
            public byte Device_Status;

            /// <summary>
            /// ByValArray with SizeConst 4 inlines exactly four DataStruct elements; the array must
            /// hold four entries when the struct is marshalled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4 )]
            public DataStruct[] DataValue;

            public byte Result;
        }
        

        [Serializable]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1 )]
        public struct DataPayload_1
        {
            public byte Device_Status;

            [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1 )]
            public DataStruct[] DataValue;

            public byte Result;
        }
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct DataStruct
        {
            /// <summary>
            /// Each element is a separator followed directly by an 8-byte double, since Pack = 1
            /// leaves no gap.
            /// </summary>
            public char Separator;
            public double value;

        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1 )]
        public struct PacketHeader
        {
            /// <summary>
            /// Seventeen inline bytes, filled with the timestamp text by getSendHeader.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 17 )]
            public byte[] ucDateTime;

            /// <summary>
            /// The last byte of the header, at offset 17.
            /// </summary>
            public byte ucCommand;
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1 )]
        public struct KSPStatus
        {
            public byte Device_Status;
            public byte Gathering_Status;
        }
    }
}
