using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AV.GlacialListView {
    /// <summary>
    /// The items a user picked in a GlacialList: those whose check box is ticked.
    /// </summary>
    public static class ItemSelection {
        public static IEnumerable<GLItem> CheckedItems(GlacialList list) {
            return list.View.CheckedItems.Cast<ListViewItem>().Select(row => (GLItem)row.Tag).ToList();
        }

        public static int CheckedCount(GlacialList list) {
            return list.View.CheckedItems.Count;
        }
    }
}
