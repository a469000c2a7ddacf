using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ReportesVentas.Marketing
{
    /// <summary>
    /// List cell over a DataTable that holds the key (ValueMember) of the chosen row and shows its
    /// name (DisplayMember), as the grid's list cell does on Windows. Mono's list cell draws the
    /// key, opens its list on the first row whatever the cell holds and reads the chosen name back
    /// as a key; this cell does those three steps by the DataTable. Mono also reads the cell back
    /// at every end of an edit and tells a change whenever the object differs, so an unchanged key
    /// is given back as the object that the cell holds.
    /// </summary>
    public class CeldaLista : DataGridViewComboBoxCell
    {
        DataRow Buscar(string columna, object valor)
        {
            if (DataSource != null && valor != null)
                foreach (DataRow r in ((DataTable)DataSource).Rows)
                    if (Convert.ToString(r[columna]) == Convert.ToString(valor)) return r;
            return null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataRow r = Buscar(ValueMember, value);
            return r != null ? Convert.ToString(r[DisplayMember]) : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Mono's bound list takes its first item when none (-1) is chosen while its position is
            // on another item; chosen a second time, none stays.
            ComboBox lista = (ComboBox)DataGridView.EditingControl;
            DataRow r = Buscar(ValueMember, Value);
            int i = r == null ? -1 : r.Table.Rows.IndexOf(r);
            lista.SelectedIndex = i;
            lista.SelectedIndex = i;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataRow r = Buscar(DisplayMember, formattedValue);
            object clave = r == null ? null : r[ValueMember];
            return Equals(clave, Value) ? Value : clave;
        }

        /// <summary>
        /// Mono ends an edit of the new row while it is still the new row, where the value reads
        /// back empty and the row can't be removed, and only then makes it an ordinary row with
        /// another new row below. A value given in the new row is set once that is done, as on
        /// Windows, where the row is an ordinary one by the time its value changes.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (DataGridView == null || rowIndex != DataGridView.NewRowIndex || value == null)
                return base.SetValue(rowIndex, value);
            DataGridView.BeginInvoke((Action)(() => { if (DataGridView != null) base.SetValue(RowIndex, value); }));
            return false;
        }
    }
}
