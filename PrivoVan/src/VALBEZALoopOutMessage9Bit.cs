/*
 * Builds outgoing loop request frames, each stamped with a tag from a counter shared by all
 * instances so that its response can be matched by tag. Both constructors pass everything to the
 * base class and then take the next tag. GetByteArray lays out the header, tag, data size and
 * data, and ends the frame with a 16-bit additive checksum, the same sum the response side checks.
 */
using System;
using System.Text;

namespace PrivoVan
{
        [System.Runtime.InteropServices.ComVisible(false)]
        public class VALBEZALoopOutMessage9Bit : VALBEZALoopOutMessage
        {
                #region Data Members
                /// <summary>
                /// Guards MasterTag, which all instances share, so two threads building messages
                /// cannot take the same value.
                /// </summary>
                static object TagLock = new object();
                private byte _LoopNumber;
                private static UInt32 MasterTag = 0;
                private UInt32 _Tag;
                #endregion
                #region Properties
                public override byte LoopNumber
                {
                        get { return _LoopNumber; }
                        set { _LoopNumber = value; }
                }
                public UInt32 Tag
                {
                        get { return _Tag; }
                }
                #endregion
                #region Constructor(s)
                public VALBEZALoopOutMessage9Bit(byte address, PSIMessagePriority priority, MessageType type, byte command, byte[] data, string commandString)
                        : base(address, type, priority, command, data, commandString)
                {
                        IncrementTag();
                }
                public VALBEZALoopOutMessage9Bit(VALBEZABoard source, PSIMessagePriority priority, MessageType type, byte command, byte[] data, string commandString)
                        : base(source, type, priority, command, data, commandString)
                {
                        IncrementTag();
                }
                #endregion
                #region User Methods
                /// <summary>
                /// Takes the current counter value as this message's tag and advances the counter;
                /// the first message built gets 0, the next gets 1.
                /// </summary>
                public void IncrementTag()
                {
                        lock (TagLock)
                        {
                                _Tag = MasterTag++;
                        }
                }
                public override byte[] GetByteArray()
                {
                        // Twelve header bytes, the data and two checksum bytes: three data bytes
                        // give a 17-byte frame.
                        byte[] bytes = new byte[12 + Data.Length + 2];
                        int i = 0;
                        UInt16 CRC = 0;
                        bytes[i++] = _LoopNumber;
                        CRC = (UInt16)(CRC + _LoopNumber);
                        bytes[i++] = _Address;
                        CRC = (UInt16)(CRC + _Address);
                        bytes[i++] = _Command;
                        CRC = (UInt16)(CRC + _Command);
                        // Without a source board the device-type byte is 0, which keeps the header
                        // at a fixed length.
                        if (SourceBoard != null)
                        {
                                bytes[i++] = (byte)SourceBoard.DeviceType;
                                CRC = (UInt16)(CRC + (byte)SourceBoard.DeviceType);
                        }
                        else
                        {
                                bytes[i++] = 0;
                                CRC = (UInt16)(CRC + 0);
                        }
                        // Tag and data size are written with BitConverter in the machine's byte
                        // order, which the response side reads back the same way.
                        byte[] tagArray = BitConverter.GetBytes(_Tag);
                        for (int j = 0; j < tagArray.Length; j++)
                        {
                                bytes[i++] = tagArray[j];
                                CRC = (UInt16)(CRC + tagArray[j]);
                        }
                        UInt32 dataSize = (UInt32)Data.Length;
                        byte[] dataSizeArray = BitConverter.GetBytes(dataSize);
                        for (int j = 0; j < dataSizeArray.Length; j++)
                        {
                                bytes[i++] = dataSizeArray[j];
                                CRC = (UInt16)(CRC + dataSizeArray[j]);
                        }
                        for (int j = 0; j < Data.Length; j++)
                        {
                                bytes[i++] = Data[j];
                                CRC = (UInt16)(CRC + Data[j]);
                        }
                        // The checksum is the sum of every earlier byte kept to 16 bits, written
                        // in the same byte order as the other fields.
                        byte[] crc = BitConverter.GetBytes(CRC);
                        bytes[i++] = crc[0];
                        bytes[i++] = crc[1];
                        return bytes;
                }
                #endregion
        }
}
