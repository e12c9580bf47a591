using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AV.GlacialListView {
    /// <summary>
    /// List control wrapping a details ListView. The settings that the ListView has are passed
    /// to it; the look settings it has not (grid, header, hover, radio and check box images,
    /// selection colours, ...) are kept as set, and the ListView draws with its own look.
    /// </summary>
    public class GlacialList : Control {
        internal readonly ListView View = new ListView { View = System.Windows.Forms.View.Details, Dock = DockStyle.Fill };

        public GlacialList() {
            Columns = new GLColumnCollection(View);
            Items = new GLItemCollection(this);
            Controls.Add(View);
            View.ItemChecked += (s, e) => RaiseItemChanged();
            View.ColumnWidthChanging += (s, e) => {
                if (AllowColumnResize) return;
                e.Cancel = true;
                e.NewWidth = View.Columns[e.ColumnIndex].Width;
            };
        }

        public GLColumnCollection Columns { get; }

        public GLItemCollection Items { get; }

        /// <summary>Raised when an item is checked or unchecked, and when items are added or cleared.</summary>
        public event EventHandler<SelectionChangedArgs> ItemChangedEvent;

        internal void RaiseItemChanged() {
            ItemChangedEvent?.Invoke(this, new SelectionChangedArgs());
        }

        public bool AllowColumnResize { get; set; }
        public bool AllowMultiselect { get { return View.MultiSelect; } set { View.MultiSelect = value; } }
        public bool FullRowSelect { get { return View.FullRowSelect; } set { View.FullRowSelect = value; } }
        public ImageList ImageList { get { return View.SmallImageList; } set { View.SmallImageList = value; } }

        /// <summary>Background of every second item added while AlternatingColors is on.</summary>
        public Color AlternateBackground { get; set; }
        public bool AlternatingColors { get; set; }

        private GLGridLines gridLines;
        public GLGridLines GridLines {
            get { return gridLines; }
            set { gridLines = value; View.GridLines = value == GLGridLines.gridBoth; }
        }

        private bool headerVisible = true;
        public bool HeaderVisible {
            get { return headerVisible; }
            set { headerVisible = value; View.HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None; }
        }

        private bool showBorder = true;
        public bool ShowBorder {
            get { return showBorder; }
            set { showBorder = value; View.BorderStyle = value ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }

        // Kept as set; the ListView has no such setting.
        public bool AutoHeight { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public Color BorderColor { get; set; }
        public FlatStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; }
        public bool DrawRoundedCorners { get; set; }
        public Image CheckBoxChecked { get; set; }
        public Image CheckBoxUnchecked { get; set; }
        public Image CheckBoxUncheckedDisabled { get; set; }
        public Pen CheckBoxUncheckedPen { get; set; }
        public int CheckBoxPenOffsetHorizontal { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public Color SuperFlatHeaderColor { get; set; }
        public Color GridColor { get; set; }
        public bool GridLinesInHeader { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public int GridLineWidth { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public Font HeaderFont { get; set; }
        public int HeaderHeight { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; }
        public bool HoverEvents { get; set; }
        public int HoverTime { get; set; }
        public int ItemHeight { get; set; }
        public bool ItemWordWrap { get; set; }
        public bool RadioButton { get; set; }
        public Image RadioChecked { get; set; }
        public Image RadioUnchecked { get; set; }
        public Image RadioUncheckedDisabled { get; set; }
        public bool Selectable { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SelectionColor { get; set; }
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
    }

    /// <summary>A column of a GlacialList.</summary>
    public class GLColumn {
        private readonly ColumnHeader header;

        internal GLColumn(ColumnHeader header) {
            this.header = header;
        }

        /// <summary>Shows a check box before each item (the ListView shows them in its first column).</summary>
        public bool CheckBoxes {
            get { return header.ListView.CheckBoxes; }
            set { header.ListView.CheckBoxes = value; }
        }
    }

    /// <summary>The columns of a GlacialList.</summary>
    public class GLColumnCollection {
        private readonly ListView view;

        internal GLColumnCollection(ListView view) {
            this.view = view;
        }

        /// <summary>Adds a column with the header text and width.</summary>
        public void Add(string text, int width) {
            view.Columns.Add(text, width);
        }

        /// <summary>The column at the index.</summary>
        public GLColumn this[int index] {
            get { return new GLColumn(view.Columns[index]); }
        }
    }

    /// <summary>The items of a GlacialList, in display order.</summary>
    public class GLItemCollection : IEnumerable<GLItem> {
        private readonly GlacialList list;

        internal GLItemCollection(GlacialList list) {
            this.list = list;
        }

        public int Count {
            get { return list.View.Items.Count; }
        }

        public void Clear() {
            list.View.Items.Clear();
            list.RaiseItemChanged();
        }

        /// <summary>Adds an item with the text in its first column.</summary>
        public GLItem Add(string text) {
            var item = new GLItem();
            item.SubItems.Add(text);
            Add(item);
            return item;
        }

        public void Add(GLItem item) {
            var row = new ListViewItem(item.SubItems.ToArray()) { Tag = item };
            if (list.AlternatingColors && list.View.Items.Count % 2 == 1)
                row.BackColor = list.AlternateBackground;
            list.View.Items.Add(row);
            list.RaiseItemChanged();
        }

        public IEnumerator<GLItem> GetEnumerator() {
            foreach (ListViewItem row in list.View.Items)
                yield return (GLItem)row.Tag;
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
