/*
 * Reads and edits a configuration byte array. The getters decode the same positions as
 * MagtekConfig: bits of bytes 1, 3 and 4, byte 5, and the nibbles of byte 6. setMasking and setMSR
 * write bytes 3 and 4 in place. Config is a public field holding the caller's own array, so setter
 * changes show in that array and in later getter calls, and assigning a new array changes what
 * every getter reads. Getters log exceptions on the MessageBus and fall back to false, 0 or a
 * space, while setters catch nothing, so a null or short array throws to the caller.
 */
using System.Collections;
using Messaging;
using Messaging.Messages;

namespace ZalraVex.Interface
{
    public class MagtekIPadConfig
    {
        /// <summary>
        /// The array is shared, not copied, so edits made here or by the caller are seen by both.
        /// </summary>
        public byte[] Config;

        public MagtekIPadConfig(byte[] config)
        {
            Config = config;
        }
        
        #region "Getters"

        public bool ConfigurationLocked
        {
            get { return isOn(1, 7); }
        }

        public bool BitmapLocked
        {
            get { return isOn(1, 6); }
        }

        public bool RequireAuthentication
        {
            get { return isOn(1, 0); }
        }

        public bool MaskingEnabled
        {
            get { return maskingEnabled(); }
        }

        public byte Track1DropDown
        {
            get { return track1DropDown(); }
        }

        public byte Track2DropDown
        {
            get { return track2DropDown(); }
        }

        public byte Track3DropDown
        {
            get { return track3DropDown(); }
        }

        /// <summary>
        /// Reads the same bit as MaskingEnabled (byte 3, bit 7), so the two always return the same
        /// value.
        /// </summary>
        public bool EnableMasking
        {
            get { return enableMasking(); }
        }

        public bool Aamva
        {
            get { return aamva(); }
        }

        public char MaskCharacter
        {
            get { return maskCharacter(); }
        }

        public byte LeadingCharacters
        {
            get { return leadingCharacters(); }
        }

        public byte TrailingCharacters
        {
            get { return trailingCharacters(); }
        }

        #endregion
        
        #region "Setters"

        /// <summary>
        /// Maps a drop-down index to a two-bit field value: 0 gives 0, 1 gives 1, 2 gives 3. Any
        /// other index, including a negative one, gives 0, so the field value 2 is never written.
        /// </summary>
        private static byte setTrack(int trackIndex)
        {
            switch (trackIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only the 0x80 bit of byte 3 changes: OR sets it and AND with 0x7F clears it, keeping the
        /// other seven bits. MaskingEnabled reads the result back.
        /// </summary>
        public void setMasking(bool enabled)
        {
            if (enabled)
                Config[3] = (byte)(Config[3] | 0x80);
            else
                Config[3] = (byte)(Config[3] & 0x7F);
        }

        /// <summary>
        /// Builds all of byte 4 and overwrites it, so bit 6 always ends up cleared. For example,
        /// setMSR(1, 2, 0, true) gives 1 + (3 &lt;&lt; 2 = 12) + 0 + 0x80 = 141 = 0x8D. That reads
        /// back as Track1DropDown 1, Track2DropDown 3, Track3DropDown 0 and Aamva true, so the
        /// getters return field values, not the index passed in.
        /// </summary>
        public void setMSR(int track1, int track2, int track3, bool aamva)
        {
            int result = setTrack(track1);
            result += ((setTrack(track2)) << 2);
            result += ((setTrack(track3)) << 4);
            if (aamva)
                result += 0x80;

            Config[4] = (byte)result;
        }
        #endregion
        
        #region "Utilities"

        /// <summary>
        /// Byte n's lowest bit sits at BitArray index n*8, so (1, 7) reads index 15. A failure
        /// gives false.
        /// </summary>
        private bool isOn(byte aByte, byte aBit)
        {
            try
            {
                var ba = new BitArray(Config);
                return ba.Get((aByte * 8) + aBit);
            }
            catch (System.Exception e)
            {
                MessageBus.Send<LogMessage>(new LogMessage
                {
                    Text = string.Format("Exception in MagtekIPadConfig.isOn : {0}",
                        e.Message)
                });
                return false;
            }
        }

        private byte getNibble(byte aByte, bool high)
        {
            try
            {
                var result = Config[aByte];
                if (high)
                    result = (byte)(result >> 4);
                else
                    result = (byte)(result & 0x0F);

                return result;
            }
            catch (System.Exception e)
            {
                MessageBus.Send<LogMessage>(new LogMessage
                {
                    Text = string.Format("Exception in MagtekIPadConfig.getNibble : {0}",
                        e.Message)
                });
                return 0;
            }
        }

        /// <summary>
        /// Equals (byte &gt;&gt; fromBit) masked to the width of fromBit..toBit; a failure gives 0.
        /// </summary>
        private byte getRange(byte aByte, byte fromBit, byte toBit)
        {
            try
            {
                var ba = new BitArray(Config);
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
                MessageBus.Send<LogMessage>(new LogMessage
                {
                    Text = string.Format("Exception in MagtekIPadConfig.getRange : {0}",
                        e.Message)
                });
                return 0;
            }
        }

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
        
        private bool enableMasking()
        {
            return isOn(3, 7);
        }

        private char maskCharacter()
        {
            try
            {
                // The byte becomes the char with the same code, 0 to 255.
                return (char)Config[5];
            }
            catch (System.Exception e)
            {
                MessageBus.Send<LogMessage>(new LogMessage
                {
                    Text = string.Format("Exception in MagtekIPadConfig.maskCharacter : {0}",
                        e.Message)
                });
            }
            return ' ';
        }

        private byte leadingCharacters()
        {
            return getNibble(6, high: true);
        }

        private byte trailingCharacters()
        {
            return getNibble(6, high: false);
        }

        #endregion
    }
}
