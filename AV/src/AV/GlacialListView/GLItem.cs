using System;
using System.Collections.Generic;

namespace AV.GlacialListView {
    /// <summary>
    /// One row of a GlacialList: its texts per column (SubItems) and a caller's object.
    /// </summary>
    public class GLItem {
        public GLSubItemCollection SubItems { get; } = new GLSubItemCollection();

        public object Tag { get; set; }

        /// <summary>Text of the first column, null while the item has none.</summary>
        public string Text {
            get { return SubItems.Count > 0 ? SubItems[0] : null; }
        }
    }

    /// <summary>Texts of an item, one per column.</summary>
    public class GLSubItemCollection : List<string> {
    }

    /// <summary>Arguments of GlacialList.ItemChangedEvent.</summary>
    public class SelectionChangedArgs : EventArgs {
    }
}
