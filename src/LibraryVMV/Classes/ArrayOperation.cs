/*
 * Byte array helpers: filling, comparing, the name records (one byte a character in code page
 * 1251, at most one block of 58 bytes) and a printable form for the log.
 */
using System;
using System.Linq;
using System.Text;

namespace LibraryVMV.Classes
{
    public static class ArrayOperation
    {
        const int MaxLengthName = 58;
        static readonly Encoding encodingName = Encoding.GetEncoding(1251);

        public static void FillByteArrayValue(byte[] data, byte value = 0)
        {
            for (int i = 0; i < data.Length; i++)
                data[i] = value;
        }

        /// <summary>
        /// Массивы равны по содержимому
        /// </summary>
        public static bool CompareTwoArray(byte[] first, byte[] second)
        {
            if (first == null || second == null)
                return first == second;
            return first.SequenceEqual(second);
        }

        public static byte[] ToAsciiArray(string text)
        {
            byte[] data = encodingName.GetBytes(text ?? "");
            if (data.Length > MaxLengthName)
                Array.Resize(ref data, MaxLengthName);
            return data;
        }

        /// <summary>
        /// Строка до первого нулевого байта
        /// </summary>
        public static string AsciiArrayToString(byte[] data)
        {
            int length = Array.IndexOf(data, (byte)0);
            return encodingName.GetString(data, 0, length < 0 ? data.Length : length);
        }

        public static string ConvertArrayToString(byte[] data, string separator)
        {
            return string.Join(separator, data.Select(x => x.ToString("X2")));
        }
    }
}
