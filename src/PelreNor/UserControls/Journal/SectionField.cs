/*
 * Kinds of the source of a journal record.
 */
namespace PelreNor.UserControls.Journal
{
    public static class SectionField
    {
        public enum enTypeEllement
        {
            /// <summary>
            /// Прибор
            /// </summary>
            Pribor = 0,
            /// <summary>
            /// Адресное устройство
            /// </summary>
            RR = 1,
            /// <summary>
            /// Ключ
            /// </summary>
            Key = 2,
            /// <summary>
            /// Дополнительный блок
            /// </summary>
            Block = 3,
        }
    }
}
