/*
 * Filling and selecting ComboBoxes that hold NV<int> items.
 */
using System.Windows.Forms;

namespace LibraryVMV.Classes
{
    /// <summary>
    /// Fills ComboBoxes with NV&lt;int&gt; items and selects one by its integer value, not by its
    /// position.
    /// </summary>
    public static class ForControls
    {
        public static void FillComboboxNo0Yes1(ComboBox comboBox)
        {
            // Clearing first keeps repeated calls from adding the No/Yes pair twice.
            comboBox.Items.Clear();
            comboBox.Items.Add(new NV<int>("Нет", 0));
            comboBox.Items.Add(new NV<int>("Да", 1));
        }

        /// <summary>
        /// Выбрать элемент с заданным значением
        /// </summary>
        public static void SelectValueComboBox(ComboBox comboBox, int value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // Skips items that are not NV<int>; the first match wins, and with no match the
                // selection stays unchanged.
                if (comboBox.Items[i] is NV<int> item && item.Value == value)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
