/*
 * Declares byte-packed structures whose field order and fixed array lengths define a native memory
 * layout for marshaling. Pack = 1 removes all padding, so each size is a plain sum: NativeHeader
 * is 12 bytes, NativeKeyBlock 8, NativePacket 33 and NativeSignature 24. NativeRecord places a
 * four-byte Id first, then a header, then a device info block.
 */
using System;
using System.Runtime.InteropServices;

namespace AppCatalog
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeHeader
    {
        public byte Kind;
        public byte Version;

        /// <summary>
        /// ByValArray fields are marshaled inline, so each array should hold exactly its SizeConst
        /// elements before the structure is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Reserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] Entries;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeRecord
    {
        public uint Id;
        public NativeHeader Header;
        public NativeDeviceInfo DeviceInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeKeyBlock
    {
        public byte KeyA;
        public byte KeyB;
        public byte KeyC;
        public byte KeyD;
        public byte KeyE;
        public byte KeyF;
        public byte KeyG;
        public byte Tail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativePacket
    {
        public uint Id;
        public NativeKeyBlock Body;
        public byte Route;
        /// <summary>
        /// The three trailer bytes put the uint Words array at offset 16 from the start of the
        /// packet.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Trailer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Words;

        public byte Checksum;
    }

    /// <summary>
    /// The declared fields add up to 256 bytes, and Size = 512 fixes the marshaled size.
    /// NativeRecord is therefore 4 + 12 + 512 = 528 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 512, Pack = 1)]
    internal struct NativeDeviceInfo
    {
        public UInt16 VendorId, ProductId, Revision, Flags, Status, Mode, Code;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt16[] Extra;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Signature;

        public UInt16 Timeout, Retries, Delay;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Mac;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Description;

        public UInt16 Width, Height, Depth, Pitch, Stride, Mask, Offset, Size, Count, Total;
        public UInt32 Capacity;
        public UInt16 Index;
        public UInt32 Address;
        public UInt16 Channel, Level;
        /// <summary>
        /// Payload ends the declared fields at byte 256, and the rest of the 512 bytes is padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] Payload;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeSignature
    {
        public byte Major;
        public byte Minor;
        public byte Checksum;
        public byte Flags;
        public UInt32 Length;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Blocks;
    }
}
