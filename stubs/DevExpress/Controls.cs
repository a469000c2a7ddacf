// Stand-in for the DevExpress WinForms controls (outside code) that 017's uiOptions uses: the
// members it calls, over plain WinForms controls. The search lookup opens a popup window with a
// search box, a grid of the rows and a layout holding its "clear" button (item lciClear).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the DevExpress WinForms editors, grid view and layout types over plain WinForms
    /// controls. SearchLookUpEdit builds a new popup form on each ShowPopup, which lists and
    /// filters the rows of a DataTable DataSource and writes the picked row's ValueMember back to
    /// EditValue, refreshing the shown text through CustomDisplayText.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }

    /// <summary>The look of a control: its font.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        internal AppearanceObject(Control owner) { this.owner = owner; }
        public Font Font { get { return owner.Font; } set { owner.Font = value; } }
    }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Control PopupWindow { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem
    {
        public string Name { get; set; }
        public Control Control { get; set; }
    }

    public class LayoutItemCollection : List<LayoutControlItem>
    {
        public LayoutControlItem FindByName(string name) { return Find(i => i.Name == name); }
    }

    /// <summary>Lays its items' controls out in a row.</summary>
    public class LayoutControl : FlowLayoutPanel
    {
        public LayoutItemCollection Items { get; private set; }
        public LayoutControl() { Items = new LayoutItemCollection(); }

        public void Add(string name, Control control)
        {
            Items.Add(new LayoutControlItem { Name = name, Control = control });
            Controls.Add(control);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public ButtonPredefines Kind { get; private set; }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn AddField(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Caption = fieldName, VisibleIndex = Count };
            Add(c);
            return c;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }

    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } }
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } }
    public class GridOptionsBehavior { public bool AutoPopulateColumns { get; set; } = true; }

    /// <summary>The columns a lookup's popup grid shows.</summary>
    public class GridView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns { get; } = new DevExpress.XtraGrid.Columns.GridColumnCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows a plain WinForms message box, not the skinned DevExpress dialog.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; private set; }
        public LabelControl() { Appearance = new AppearanceObject(this); }
    }

    public class RepositoryItem : ISupportInitialize
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;
        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
    }

    public class ComboBoxEdit : ComboBox
    {
        public RepositoryItemComboBox Properties { get; private set; }

        public ComboBoxEdit()
        {
            // Typing in the box is turned off here, unlike DevExpress ComboBoxEdit, whose default
            // text edit style lets the user type.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItem CalendarTimeProperties { get; } = new RepositoryItem();
    }

    public class DateEdit : DateTimePicker
    {
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public DateEdit() { Format = DateTimePickerFormat.Short; }

        public object EditValue
        {
            get { return Value; }
            // A null value is ignored here and the date stays as it was, unlike DevExpress
            // DateEdit, where a null EditValue clears the editor.
            set { if (value != null) Value = Convert.ToDateTime(value); }
        }

        public DateTime DateTime { get { return Value; } set { Value = value; } }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItem
    {
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; } = "";
        public GridView View { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    /// <summary>
    /// A read-only text with a drop button. The button opens PopupWindow: a search box, the rows
    /// of DataSource in a grid (a double click picks one) and a layout with the clear button,
    /// which leaves no row chosen. EditValue holds the ValueMember of the chosen row.
    /// </summary>
    public class SearchLookUpEdit : UserControl, DevExpress.Utils.Win.IPopupControl
    {
        private readonly TextBox texto = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button boton = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };
        private object editValue;

        public RepositoryItemSearchLookUpEdit Properties { get; } = new RepositoryItemSearchLookUpEdit();
        public Control PopupWindow { get; private set; }
        public event EventHandler Popup;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public SearchLookUpEdit()
        {
            Controls.Add(texto);
            Controls.Add(boton);
            boton.Click += (s, e) => ShowPopup();
        }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Mostrar(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Mostrar();
        }

        private DataView Filas()
        {
            DataTable t = Properties.DataSource as DataTable;
            return t == null ? null : t.DefaultView;
        }

        /// <summary>The row whose ValueMember is EditValue, or null.</summary>
        public object GetSelectedDataRow()
        {
            DataView v = Filas();
            if (v == null || editValue == null) return null;
            foreach (DataRowView r in v)
                if (Equals(Convert.ToString(r[Properties.ValueMember]), Convert.ToString(editValue))) return r;
            return null;
        }

        private void Mostrar()
        {
            DataRowView r = (DataRowView)GetSelectedDataRow();
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(editValue, r == null ? Properties.NullText : Convert.ToString(r[Properties.DisplayMember]));
            if (CustomDisplayText != null) CustomDisplayText(this, e);
            texto.Text = e.DisplayText;
        }

        public void ShowPopup()
        {
            DataView v = Filas();
            Form popup = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, Size = new Size(Math.Max(Width, 320), 260) };
            popup.Location = PointToScreen(new Point(0, Height));
            TextBox buscar = new TextBox { Dock = DockStyle.Top };
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false };
            Panel pie = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
            SimpleButton limpiar = new SimpleButton { Text = "Clear" };
            layout.Add("lciClear", limpiar);
            pie.Controls.Add(layout);
            popup.Controls.Add(grid);
            popup.Controls.Add(buscar);
            popup.Controls.Add(pie);
            GridView vista = Properties.View ?? new GridView();
            List<DevExpress.XtraGrid.Columns.GridColumn> columnas = new List<DevExpress.XtraGrid.Columns.GridColumn>(vista.Columns);
            if (vista.OptionsBehavior.AutoPopulateColumns && v != null)
                foreach (DataColumn c in v.Table.Columns) columnas.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = c.ColumnName, Caption = c.ColumnName, VisibleIndex = columnas.Count });
            columnas.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in columnas)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = c.Caption, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.DataSource = v;
            buscar.TextChanged += (s, e) =>
            {
                // Rows where any shown column contains the text.
                List<string> condiciones = new List<string>();
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in columnas)
                    condiciones.Add("CONVERT([" + c.FieldName + "], 'System.String') LIKE '%" + buscar.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'");
                if (v != null) v.RowFilter = buscar.Text == "" ? "" : string.Join(" OR ", condiciones);
            };
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                EditValue = ((DataRowView)grid.Rows[e.RowIndex].DataBoundItem)[Properties.ValueMember];
                popup.Close();
            };
            limpiar.Click += (s, e) => { EditValue = null; popup.Close(); };
            popup.Shown += (s, e) => { if (Popup != null) Popup(this, EventArgs.Empty); };
            PopupWindow = popup;
            // ShowDialog makes ShowPopup block until the popup closes, unlike DevExpress, where
            // ShowPopup opens the popup and returns at once; PopupWindow is set only while the
            // dialog is open.
            popup.ShowDialog(FindForm());
            if (v != null) v.RowFilter = "";
            PopupWindow = null;
            popup.Dispose();
        }
    }
}
