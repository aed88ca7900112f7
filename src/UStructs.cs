/*
 * Shared enums for menu actions, edit modes, configuration sources and USB packet kinds; the using
 * directive refers to the namespace declared at the end of this file.
 */
using UsbObjectHid;

namespace Sytatia
{
    public enum EnOpenClose
    {
        Open = 1,
        Close = 2,
    }

    public enum EnTypeItemsMenu
    {
        /// <summary>
        /// Description attributes hold caption text; explicit values 1 to 8 fix each integer
        /// regardless of member order.
        /// </summary>
        [System.ComponentModel.Description("Считать конфигурацию")]
        ReadConfig = 1,
        [System.ComponentModel.Description("Записать конфигурацию")]
        WriteConfig = 2,
        [System.ComponentModel.Description("Загрузить из файла")]
        LoadConfig = 3,
        [System.ComponentModel.Description("Сохранить в файл")]
        SaveConfig = 4,
        [System.ComponentModel.Description("Установить время")]
        SetDateTime = 5,
        [System.ComponentModel.Description("Журнал событий")]
        Journal = 6,
        [System.ComponentModel.Description("Состояние прибора")]
        State = 7,
        [System.ComponentModel.Description("Прошивка прибора")]
        WriteSoft = 8,
    }

    public enum EnTypeMode
    {
        /// <summary>
        /// As 0, None is the value of any unset field of this type.
        /// </summary>
        None = 0,
        Add = 1,
        Edit = 2,
        Del = 3,
    }

    public enum enSourceConfig
    {
        None,
        Pribor,
        File
    }

    /// <summary>
    /// Действие, начатое кнопкой блока (11-13 устройства, 21-23 ключи, 31-33 блоки)
    /// </summary>
    public enum StateClickButton
    {
        None = 0,
        AddRele = 31,
        EditRele = 32,
        DelRele = 33,
    }
}

namespace UsbObjectHid
{
    public enum EnTypeActionPacket
    {
        Ident,
        Data
    }
}
