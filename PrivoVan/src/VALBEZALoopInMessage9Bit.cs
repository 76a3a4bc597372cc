/*
 * Decodes a loop controller's response frame into the fields inherited from VALBEZALoopInMessage.
 * DecodeMessage first checks the frame with VerifyChecksum, then reads the fixed header, status
 * flags, tag and length-prefixed data, and turns an error flag into a code and text through
 * SystemError. OutMessage must already hold the VALBEZALoopOutMessage9Bit being answered, because
 * the tag read back is compared with its Tag.
 */
using System;
using System.Text;

namespace PrivoVan
{
        [System.Runtime.InteropServices.ComVisible(false)]
        public class VALBEZALoopInMessage9Bit: VALBEZALoopInMessage
        {
                #region Data Members
                static object TagLock = new object();
                private byte _LoopNumber;
                private VALBEZA_A500LoopController.A500States _LoopState;
                private byte _State;
                private UInt32 _Tag;
                #endregion
                #region Properties
                public VALBEZA_A500LoopController.A500States LoopState { get { return _LoopState; } }

                public override byte LoopNumber
                {
                        get { return _LoopNumber; }
                        set { _LoopNumber = value; }
                }

                public UInt32 Tag
                {
                        get { return _Tag; }
                        set { _Tag = value; }
                }
                #endregion
                #region Constructor(s)
                public VALBEZALoopInMessage9Bit():base()
                {
                }
                #endregion
                #region User Methods
                /// <summary>
                /// Returns SUCCESS or the first failure found; an exception while parsing, such as
                /// reading past the end of a short frame, becomes MESSAGE_FORMAT_ERROR.
                /// </summary>
                public override VALBEZALoop.ResponseMessageError DecodeMessage(byte[] message)
                {
                        if (!VerifyChecksum(message))
                                return VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR;
                        try
                        {
                                _RawMessage = message;
                                int i = 0;
                                // Frame layout: loop number, address, status and loop state, one
                                // byte each, then a four-byte tag, a four-byte data size, the data
                                // and a two-byte checksum.
                                _LoopNumber = message[i++];
                                _Address = message[i++];
                                Status = message[i++];
                                _LoopState = (VALBEZA_A500LoopController.A500States)message[i++];
                                // Status bits: 0x01 connected, 0x02 pending, 0x10 setup changed;
                                // 0x04, the error flag, is handled after the data is read.
                                _Connected = ((Status & 0x01) == 0x01);
                                _Pending = ((Status & 0x02) == 0x02);
                                _SetupChanged = ((Status & 0x10) == 0x10);

                                Tag = BitConverter.ToUInt32(message, i);
                                i = i + sizeof(UInt32);
                                // A tag other than the one sent means this frame answers a
                                // different request, so it is rejected before the data is read.
                                if (Tag != (OutMessage as VALBEZALoopOutMessage9Bit).Tag)
                                        return VALBEZALoop.ResponseMessageError.TAG_ERROR;
                                UInt32 dataSize = BitConverter.ToUInt32(message, i);
                                i = i + sizeof(UInt32);
                                // Rejects a size larger than the bytes left after the size field:
                                // in a 14-byte frame with no data, 2 bytes remain, so a size of 3
                                // fails.
                                if (dataSize > (UInt32)(message.Length - i))
                                        return VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR;
                                _Data = new byte[dataSize];
                                for (int j = 0; j < Data.Length; j++)
                                {
                                        Data[j] = message[i++];
                                }
                                // With the error flag set, the first two data bytes hold the error
                                // code; fewer than two data bytes throw and end as
                                // MESSAGE_FORMAT_ERROR.
                                if ((Status & 0x04) == 0x04)
                                {
                                        _Error = true;
                                        _ErrorCode = BitConverter.ToInt16(_Data, 0);
                                        _ErrorMessage = SystemError.GetString(_ErrorCode);
                                }
                                return VALBEZALoop.ResponseMessageError.SUCCESS;
                        }
                        catch (Exception)
                        {
                                // Something messed up in the message format.
                                // build an error message and let the calling
                                // function handle it properly
                                return VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR;
                        }
                }
                /// <summary>
                /// Frames under 14 bytes (header, tag, size and checksum with no data) fail. The
                /// sum of every byte before the last two wraps at 16 bits, so a total of 65,600
                /// gives 64, and it must equal the last two bytes read through BitConverter.
                /// </summary>
                private bool VerifyChecksum(byte[] message)
                {
                        // Verify checksum
                        if (message.Length < 14) return false;
                        UInt16 myChecksum = 0;
                        for (int i = 0; i < message.Length - sizeof(UInt16); i++)
                        {
                                myChecksum = (UInt16)(myChecksum + message[i]);
                        }
                        UInt16 theirChecksum = BitConverter.ToUInt16(message, message.Length - 2);
                        if (theirChecksum == myChecksum)
                        {
                                return true;
                        }
                        else
                        {
                                return false;
                        }
                }
                #endregion               
        }
}
