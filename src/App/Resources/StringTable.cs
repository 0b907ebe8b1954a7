/*
 * Holds a fixed set of text entries stored together in one byte array. The static constructor
 * transforms that array in place once. Each getter then decodes its own slice as UTF-8 on first
 * request. A getter reads its DecodedCache slot and calls Decode only while that slot is null, so
 * later calls return the cached string. The entries sit back to back: each offset equals the
 * previous offset plus the previous length.
 */
using System;
using System.Text;

namespace App.Resources
{
    internal class StringTable
    {
        /// <summary>
        /// Decodes length bytes starting at offset and stores the text in slot index before
        /// returning it. Offset plus length must stay inside EncodedText, or GetString throws.
        /// </summary>
        private static String Decode(Int32 index, Int32 offset, Int32 length)
        {
            String text = Encoding.UTF8.GetString(EncodedText, offset, length);
            DecodedCache[index] = text;
            return text;
        }

#region Static Fields

        /// <summary>
        /// Holds the transformed bytes once the static constructor has run. Changing the array
        /// afterwards has no effect on entries already cached in DecodedCache.
        /// </summary>
        internal static Byte[] EncodedText;
        /// <summary>
        /// Size must match the number of entries, or a higher index throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static String[] DecodedCache = new String[13];

#endregion

#region Static Methods

        /// <summary>
        /// Entry 0 covers bytes 0 through 259. Launcher uses it as the format string passed to
        /// String.Format.
        /// </summary>
        public static String GetFallbackErrorFormat()
        {
            String text = DecodedCache[0];
            return text ?? Decode(0, 0, 260);
        }

        /// <summary>
        /// Entry 1 starts where entry 0 ends: its offset 260 is 0 plus 260, and its 4 bytes span
        /// positions 260 to 263.
        /// </summary>
        public static String GetErrorSeparator()
        {
            String text = DecodedCache[1];
            return text ?? Decode(1, 260, 4);
        }

        /// <summary>
        /// Entry 2 follows at offset 264, which is 260 plus 4, and runs 14 bytes to position 277.
        /// </summary>
        public static String GetFallbackErrorCaption()
        {
            String text = DecodedCache[2];
            return text ?? Decode(2, 264, 14);
        }

        public static String GetText3()
        {
            String text = DecodedCache[3];
            return text ?? Decode(3, 278, 51);
        }

        public static String GetText4()
        {
            String text = DecodedCache[4];
            return text ?? Decode(4, 329, 3);
        }

        public static String GetApplicationDirectory()
        {
            String text = DecodedCache[5];
            return text ?? Decode(5, 332, 14);
        }

        public static String GetComparisonType()
        {
            String text = DecodedCache[6];
            return text ?? Decode(6, 346, 1);
        }

        public static String GetDefaultResourceManagerName()
        {
            String text = DecodedCache[7];
            return text ?? Decode(7, 347, 2);
        }

        public static String GetLogFileLocationStrategy()
        {
            String text = DecodedCache[8];
            return text ?? Decode(8, 349, 7);
        }

        public static String GetProductName()
        {
            String text = DecodedCache[9];
            return text ?? Decode(9, 356, 4);
        }

        public static String GetText10()
        {
            String text = DecodedCache[10];
            return text ?? Decode(10, 360, 58);
        }

        public static String GetText11()
        {
            String text = DecodedCache[11];
            return text ?? Decode(11, 418, 13);
        }

        public static String GetText12()
        {
            String text = DecodedCache[12];
            // This is the last entry: it covers positions 431 through 450, which is 431 plus 20
            // minus 1.
            return text ?? Decode(12, 431, 20);
        }

#endregion

#region Constructors

        /// <summary>
        /// Runs once before the first use of any member, so every getter decodes bytes that are
        /// already transformed.
        /// </summary>
        static StringTable()
        {
            EncodedText = new Byte[] { 249, 196, 218, 219, 215, 129, 140, 250, 199, 131, 197, 207, 197, 200, 209, 203, 206, 222, 202, 220, 218, 159, 221, 157, 209, 193, 217, 197, 223, 212, 213, 217, 170, 238, 250, 251, 225, 253, 162, 173, 208, 230, 233, 239, 245, 243, 229, 233, 246, 242, 246, 254, 190, 235, 244, 248, 178, 242, 224, 225, 250, 254, 247, 244, 158, 130, 135, 135, 206, 130, 141, 148, 194, 133, 137, 153, 198, 147, 140, 140, 137, 219, 136, 139, 145, 157, 144, 152, 159, 221, 208, 184, 144, 215, 128, 157, 163, 184, 232, 185, 188, 160, 174, 161, 167, 174, 224, 178, 178, 174, 168, 169, 250, 190, 160, 176, 173, 171, 175, 241, 242, 170, 191, 164, 246, 180, 181, 187, 10, 72, 71, 71, 90, 78, 79, 89, 2, 86, 83, 1, 71, 83, 4, 86, 79, 75, 72, 86, 76, 75, 124, 84, 69, 86, 67, 94, 80, 67, 26, 86, 101, 102, 38, 4, 4, 2, 6, 72, 112, 113, 111, 115, 38, 67, 97, 113, 123, 114, 116, 106, 36, 18, 22, 48, 63, 62, 61, 60, 59, 58, 57, 56, 71, 70, 69, 68, 67, 66, 65, 64, 79, 78, 77, 76, 75, 74, 73, 72, 87, 86, 85, 84, 83, 82, 81, 80, 95, 94, 125, 123, 13, 71, 9, 120, 64, 102, 101, 100, 99, 98, 97, 96, 111, 110, 109, 108, 107, 106, 105, 104, 119, 118, 117, 116, 115, 114, 113, 112, 127, 126, 125, 124, 123, 122, 121, 120, 135, 134, 133, 132, 163, 165, 161, 167, 225, 209, 201, 213, 207, 196, 197, 201, 154, 254, 202, 203, 209, 205, 235, 216, 208, 231, 223, 222, 221, 210, 198, 155, 221, 238, 193, 228, 239, 232, 233, 217, 237, 211, 196, 199, 168, 212, 240, 228, 232, 239, 237, 233, 176, 207, 238, 242, 226, 246, 226, 229, 255, 242, 231, 187, 184, 142, 155, 134, 155, 157, 143, 136, 145, 130, 144, 145, 164, 130, 151, 145, 179, 150, 153, 158, 155, 171, 147, 173, 182, 181, 193, 192, 196, 198, 218, 197, 228, 251, 230, 249, 224, 191, 168, 171, 149, 166, 162, 149, 169, 168, 175, 160, 168, 245, 143, 188, 151, 178, 189, 186, 183, 135, 191, 129, 146, 145, 250, 134, 94, 74, 90, 93, 91, 95, 2, 125, 80, 76, 80, 68, 84, 83, 77, 64, 73, 21, 107, 77, 95, 77, 72, 72, 66, 97, 85, 66, 89, 66, 70, 86, 111, 120, 75, 123, 103, 123, 101, 110, 99, 111, 69, 115, 116, 104, 118, 70, 104, 114, 108, 112, 125, 126, 112, 88, 96, 97, 127, 99, 91, 114, 103, 102, 11, 12, 13 };
            for (var index = 0; index < EncodedText.Length; index++)
            {
                // XORs each byte with its own position and 0xaa. For position 1 the mask is 1 ^
                // 0xaa = 0xab. The Byte cast keeps only the low 8 bits, so the masks repeat every
                // 256 positions. Because the mask depends on position, inserting or moving a byte
                // changes how every later byte decodes.
                EncodedText[index] = (Byte)(EncodedText[index] ^ index ^ 0xaa);
            }
        }

#endregion
    }
}
