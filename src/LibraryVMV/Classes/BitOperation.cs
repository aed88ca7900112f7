/*
 * Bit fields inside one byte: zone masks and packed flags.
 */
namespace LibraryVMV.Classes
{
    public static class BitOperation
    {
        /// <summary>
        /// Значение count бит начиная с бита bit
        /// </summary>
        public static int GetValueFromByte(byte value, int bit, int count)
        {
            return (value >> bit) & ((1 << count) - 1);
        }

        /// <summary>
        /// Установить (bitValue != 0) или сбросить бит bit
        /// </summary>
        public static byte SetValueToByte(byte value, int bitValue, int bit)
        {
            return bitValue != 0 ? (byte)(value | (1 << bit)) : (byte)(value & ~(1 << bit));
        }
    }
}
