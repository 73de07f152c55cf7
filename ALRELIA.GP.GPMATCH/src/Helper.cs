using ALRELIA.GP.GPMATCH.GPMATCH;

namespace ALRELIA.GP.GPMATCH
{
    public static class Helper
    {
        /// <summary>
        /// Flattens shadows into 512 bytes each, every 64-bit word lowest byte first (the layout
        /// the stored column and Compare.Local_compareOneToOne read).
        /// </summary>
        public static byte[] GetBytes(Shadow[] shadows)
        {
            byte[] bytes = new byte[shadows.Length * Shadow.Size * 8];
            int k = 0;
            foreach (Shadow shadow in shadows)
            {
                foreach (ulong word in shadow.bits)
                {
                    for (int b = 0; b < 8; b++)
                    {
                        bytes[k++] = (byte)(word >> (8 * b));
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// Reads shadows written by GetBytes; a trailing part shorter than one shadow is ignored.
        /// </summary>
        internal static Shadow[] GetShadows(byte[] bytes)
        {
            int count = bytes == null ? 0 : bytes.Length / (Shadow.Size * 8);
            Shadow[] shadows = new Shadow[count];
            int k = 0;
            for (int i = 0; i < count; i++)
            {
                shadows[i] = new Shadow();
                for (int j = 0; j < Shadow.Size; j++)
                {
                    ulong word = 0;
                    for (int b = 0; b < 8; b++)
                    {
                        word |= (ulong)bytes[k++] << (8 * b);
                    }
                    shadows[i].bits[j] = word;
                }
            }
            return shadows;
        }
    }
}
