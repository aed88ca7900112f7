/*
 * Texts of the content blocks: their captions, the hints of each mode and the mode suffixes.
 */
namespace LibraryVMV.Classes
{
    /// <summary>
    /// Holds constant texts for the content blocks: the caption of each block, a hint for each mode
    /// of adding, changing or deleting devices, keys, blocks and tactics, and the suffix that names
    /// the current mode.
    /// </summary>
    public static class StaticText
    {
        public const string NameCaptionDevices = "Адресные устройства";
        public const string NameCaptionKeys = "Ключи";
        public const string NameCaptionTaktics = "Тактики";
        public const string NameCaptionDopBlocks = "Дополнительные блоки";

        /// <summary>
        /// Hints for devices, keys and blocks come in add, change and delete triples, while tactics
        /// have only the change hint.
        /// </summary>
        public const string PanelAddDevice = "Выберите зону и подключите адресное устройство к линии прибора.";
        public const string PanelMoveDevice = "Выберите устройства и зону, в которую их нужно перенести.";
        public const string PanelDelDevice = "Выберите устройства, которые нужно удалить.";
        public const string PanelAddKey = "Выберите зоны и приложите ключ к считывателю.";
        public const string PanelMoveKey = "Выберите ключи и зоны, которые им назначаются.";
        public const string PanelDelKey = "Выберите ключи, которые нужно удалить.";
        public const string PanelAddRele = "Подключите блок к линии прибора.";
        public const string PanelMoveRele = "Выберите канал и зоны, которые ему назначаются.";
        public const string PanelDelRele = "Выберите блоки, которые нужно удалить.";
        public const string PanelMoveTaktics = "Измените тактику выбранной зоны.";

        /// <summary>
        /// Mode suffixes, already wrapped in parentheses.
        /// </summary>
        public const string ModeAdd = "(добавление)";
        public const string ModeEdit = "(изменение)";
        public const string ModeDelete = "(удаление)";
    }
}
