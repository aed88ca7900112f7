using LibraryVMV.Classes;
using Sytatia;

namespace Sytatia
{
    /// <summary>
    /// Класс параметров состояния устройства
    /// </summary>
    public class ParammStateFaultDevice
    {
        /// <summary>
        /// Название параметра
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Номер параметра
        /// </summary>
        public int NumberParamm { get; set; }

        /// <summary>
        /// Значение параметра
        /// </summary>
        public int ValueParamm { get; set; }

        /// <summary>
        /// прочитано уже или нет
        /// </summary>
        public bool isRead { get; set; }
    }
}
