/*
 * One range of block addresses of the configuration memory and the kind of content it holds.
 */
namespace LibraryVMV
{
    public class BlockSetting
    {
        public enum EnTypeBlock
        {
            TimePribor,
            InPower,
            RS485,
            RS485_111,
            CB,
            ChannelCommutation,
            DopBlocks,
            Devices,
            Zones,
            Keys,
            TextZone,
            TextDevice,
            TextKeys,
            Null
        }

        public EnTypeBlock TypeBlock { get; set; }
        /// <summary>
        /// Первый адрес диапазона
        /// </summary>
        public int AddressLeft { get; set; }
        /// <summary>
        /// Последний адрес диапазона (включительно)
        /// </summary>
        public int AddressRight { get; set; }

        public BlockSetting(EnTypeBlock typeBlock, int addressLeft, int addressRight)
        {
            TypeBlock = typeBlock;
            AddressLeft = addressLeft;
            AddressRight = addressRight;
        }
    }
}
