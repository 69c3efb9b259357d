/*
 * Reads settings out of a raw configuration byte array: lock and authentication flags, track
 * drop-down values, an AAMVA flag, a mask character and leading and trailing character counts.
 * Each public property forwards to one of three private readers (isOn for one bit, getRange for a
 * run of bits, getNibble for half a byte), except the mask character, which reads byte 5 directly.
 * Every reader indexes the array passed to the constructor. Any exception, such as from a null or
 * too short array, is logged on the MessageBus and turned into false, 0 or a space instead of
 * being thrown. The class only reads and never changes the array.
 */
using System.Collections;
using Messaging;
using Messaging.Messages;

namespace ZalraVex.Interface
{
    internal class MagtekConfig
    {
        /// <summary>
        /// Kept by reference as given; bytes are indexed from 0: byte 1 holds lock and
        /// authentication bits, byte 3 masking, byte 4 tracks and AAMVA, byte 5 the mask character,
        /// byte 6 the character counts.
        /// </summary>
        readonly byte[] _config;

        internal MagtekConfig(byte[] config)
        {
            _config = config;
        }

        #region "Getters"

        internal bool ConfigurationLocked
        {
            // Bit 7 is the 0x80 bit of byte 1, because BitArray numbers each byte's bits from the
            // least significant.
            get { return isOn(1, 7); }
        }

        internal bool BitmapLocked
        {
            get { return isOn(1, 6); }
        }

        internal bool RequireAuthentication
        {
            // Bit 0 is the 0x01 bit of byte 1.
            get { return isOn(1, 0); }
        }

        internal bool MaskingEnabled
        {
            get { return maskingEnabled(); }
        }

        internal byte Track1DropDown
        {
            get { return track1DropDown(); }
        }

        internal byte Track2DropDown
        {
            get { return track2DropDown(); }
        }

        internal byte Track3DropDown
        {
            get { return track3DropDown(); }
        }

        internal bool Aamva
        {
            get { return aamva(); }
        }

        internal char MaskCharacter
        {
            get { return maskCharacter(); }
        }

        internal byte LeadingCharacters
        {
            get { return leadingCharacters(); }
        }

        internal byte TrailingCharacters
        {
            get { return trailingCharacters(); }
        }

        #endregion

        /// <summary>
        /// A BitArray built from bytes puts byte n's lowest bit at index n*8, so (1, 7) reads index
        /// 15. An index past the end or a null array is caught and gives false. The BitArray is
        /// rebuilt on each call, so it always reflects the array's current contents.
        /// </summary>
        private bool isOn(byte aByte, byte aBit)
        {
            try
            {
                var ba = new BitArray(_config);
                return ba.Get((aByte*8) + aBit);
            }
            catch (System.Exception e)
            {
                MessageBus.Send(new LogMessage{ Text = 
                    string.Format("Exception in MagtekConfig.isOn : {0}", e.Message)});
                return false;
            }
        }

        /// <summary>
        /// high gives the top four bits, otherwise the bottom four; for 0x4A that is 4 and 10. Each
        /// result is in the range 0 to 15.
        /// </summary>
        private byte getNibble(byte aByte, bool high)
        {
            try
            {
                var result = _config[aByte];
                if (high)
                    result = (byte)(result >> 4);
                else
                    result = (byte)(result & 0x0F);

                return result;
            }
            catch (System.Exception e)
            {
                MessageBus.Send(new LogMessage
                {
                    Text =
                        string.Format("Exception in MagtekConfig.getNibble : {0}", e.Message)
                });
                return 0;
            }
        }

        /// <summary>
        /// Collects bits fromBit..toBit of one byte, lowest first, with the first collected bit
        /// weighted 1. The result equals (byte &gt;&gt; fromBit) masked to the range's width; with
        /// fromBit greater than toBit nothing is collected and it returns 0.
        /// </summary>
        private byte getRange(byte aByte, byte fromBit, byte toBit)
        {
            try
            {
                var ba = new BitArray(_config);
                byte weight = 1;
                byte result = 0;
                byte bitpos = 0;
                // this oddity is to keep it going in the original direction
                // to match up with the manual.
                for (int i = aByte * 8; i < (aByte + 1) * 8; i++)
                {
                    if (bitpos >= fromBit && bitpos <= toBit)
                    {
                        bool next = ba.Get(i);
                        if (next)
                        {
                            result += weight;
                        }
                        weight *= 2;
                    }
                    bitpos++;
                }
                return result;
            }
            catch (System.Exception e)
            {
                MessageBus.Send(new LogMessage
                {
                    Text =
                        string.Format("Exception in MagtekConfig.getRange : {0}", e.Message)
                });
                return 0;
            }
        }

        /// <summary>
        /// With byte 4 = 0x8D (bits 0, 2, 3 and 7 set), track 1 reads 1, track 2 reads 3, track 3
        /// reads 0 and aamva reads true.
        /// </summary>
        private byte track1DropDown()
        {
            return (getRange(4, 0, 1));
        }

        private byte track2DropDown()
        {
            return (getRange(4, 2, 3));
        }

        private byte track3DropDown()
        {
            return (getRange(4, 4, 5));
        }

        private bool maskingEnabled()
        {
            return isOn(3, 7);
        }

        private bool aamva()
        {
            return isOn(4, 7);
        }

        private char maskCharacter()
        {
            try
            {
                // The byte value 0 to 255 becomes one UTF-16 char with the same code; on failure a
                // space is returned.
                return (char)_config[5];
            }
            catch (System.Exception e)
            {
                MessageBus.Send(new LogMessage
                {
                    Text =
                        string.Format("exception in MagtekConfig.maskCharacter : {0}", e.Message)
                });
            }
            return ' ';
        }

        private byte leadingCharacters()
        {
            // Byte 6 holds both counts: leading in the high nibble, trailing in the low one.
            return getNibble(6, high: true);
        }

        private byte trailingCharacters()
        {
            return getNibble(6, high: false);
        }
    }
}
