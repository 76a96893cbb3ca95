// Stand-in for the DevComponents DotNetBar grid controls, which no package registry here serves:
// DataGridViewX is a plain DataGridView, and DataGridViewComboBoxExColumn edits its cells with a
// ComboBox built from the column's settings. Only the members the program uses are here.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// A cell set writable in a read-only row is editable, as on .NET; Mono would refuse it.
        /// </summary>
        public override bool BeginEdit(bool selectAll)
        {
            DataGridViewRow row = CurrentCell != null ? CurrentCell.OwningRow : null;
            if (row == null || !row.ReadOnly || CurrentCell.ReadOnly)
            {
                return base.BeginEdit(selectAll);
            }
            row.ReadOnly = false;
            bool result = base.BeginEdit(selectAll);
            row.ReadOnly = true;
            return result;
        }

        /// <summary>
        /// Gives each column a header cell that repaints when its text changes; Mono's keeps
        /// showing the old text, so a language change would leave the old headers.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            e.Column.HeaderCell = new RepaintingHeaderCell();
            base.OnColumnAdded(e);
        }

        private class RepaintingHeaderCell : DataGridViewColumnHeaderCell
        {
            protected override bool SetValue(int rowIndex, object value)
            {
                bool result = base.SetValue(rowIndex, value);
                if (DataGridView != null)
                {
                    DataGridView.InvalidateColumn(ColumnIndex);
                }
                return result;
            }
        }

        /// <summary>
        /// Up and Down pick from the list of a combo cell being edited; Mono would also move the
        /// grid to another row.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (EditingControl is DataGridViewComboBoxExEditingControl && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                return false;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }

    /// <summary>
    /// A column whose cells hold text and are edited with a ComboBox. With DropDownStyle DropDown
    /// a typed text that is not in Items becomes the cell's value, and any value is shown as it is.
    /// </summary>
    public class DataGridViewComboBoxExColumn : DataGridViewColumn
    {
        private ArrayList items = new ArrayList();

        public DataGridViewComboBoxExColumn()
            : base(new DataGridViewComboBoxExCell())
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public ArrayList Items
        {
            get { return items; }
        }

        public String DisplayMember { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public int DropDownHeight { get; set; }
        public int DropDownWidth { get; set; }
        public int ItemHeight { get; set; }
        public bool IntegralHeight { get; set; }
        public int MaxInputLength { get; set; }
        public FlatStyle FlatStyle { get; set; }
        public ImeMode ImeMode { get; set; }
        public RightToLeft RightToLeft { get; set; }
    }

    /// <summary>
    /// A cell that holds and shows text, edited with DataGridViewComboBoxExEditingControl.
    /// </summary>
    public class DataGridViewComboBoxExCell : DataGridViewCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewComboBoxExEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(String); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(String); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (!IsInEditMode)
            {
                Color color = (cellState & DataGridViewElementStates.Selected) != 0 ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
                TextRenderer.DrawText(graphics, Convert.ToString(formattedValue), cellStyle.Font, cellBounds, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Hides the ComboBox when the edit ends, as the grid does with its own editing controls.
        /// </summary>
        public override void DetachEditingControl()
        {
            DataGridView.EditingControl.Visible = false;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewComboBoxExColumn column = (DataGridViewComboBoxExColumn)OwningColumn;
            ComboBox comboBox = (ComboBox)DataGridView.EditingControl;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(column.Items.ToArray());
            comboBox.DropDownStyle = column.DropDownStyle;
            comboBox.DropDownHeight = column.DropDownHeight;
            comboBox.DropDownWidth = column.DropDownWidth;
            comboBox.ItemHeight = column.ItemHeight;
            comboBox.IntegralHeight = column.IntegralHeight;
            comboBox.FlatStyle = column.FlatStyle;
            comboBox.MaxLength = column.MaxInputLength;
            comboBox.SelectedIndex = comboBox.Items.IndexOf(initialFormattedValue);
            comboBox.Text = Convert.ToString(initialFormattedValue);
        }
    }

    public class DataGridViewComboBoxExEditingControl : ComboBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll && DropDownStyle == ComboBoxStyle.DropDown)
            {
                SelectAll();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditingControlDataGridView != null)
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
