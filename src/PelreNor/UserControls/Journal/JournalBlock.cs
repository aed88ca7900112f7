/*
 * Shows the journal records that pass the filter, newest first: number, time and event text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.Journal
{
    public partial class JournalBlock : UserControl
    {
        /// <summary>
        /// All records from the last DrawForm, kept so UpdateForm can refilter without reloading.
        /// </summary>
        List<JournalItem> listItems = new List<JournalItem>();
        /// <summary>
        /// Records shown in the list view, in the order of listItems.
        /// </summary>
        List<JournalItem> listVisible = new List<JournalItem>();

        public JournalBlock()
        {
            InitializeComponent();
        }

        public void DrawForm(List<JournalItem> items, JournalItem.TransportFilter filter)
        {
            listItems = items;
            UpdateForm(filter);
        }

        /// <summary>
        /// Применить фильтр к загруженным записям
        /// </summary>
        public void UpdateForm(JournalItem.TransportFilter filter)
        {
            // Filtering keeps the given order; nothing is sorted here.
            listVisible = listItems.Where(x => x.IsFilter(filter)).ToList();
            // BeginUpdate and EndUpdate hold repainting while the list is rebuilt row by row.
            lvJournal.BeginUpdate();
            lvJournal.Items.Clear();
            foreach (JournalItem item in listVisible)
                lvJournal.Items.Add(new ListViewItem(new[] { item.Number.ToString(), item.GetDisplayTime(), item.GetDisplayEvent() }));
            lvJournal.EndUpdate();
        }

        public List<JournalItem> GetListVisibleItems()
        {
            // Returns the same list the view shows, not a copy; the next UpdateForm replaces it
            // with a new list.
            return listVisible;
        }
    }
}
