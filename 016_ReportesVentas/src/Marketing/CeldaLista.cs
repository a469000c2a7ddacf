using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReportesVentas.Marketing
{
    /// <summary>
    /// List cell that holds the key (ValueMember, or the item itself when there is none) of the
    /// chosen item and shows its name (DisplayMember, or the item's text), as the grid's list cell
    /// does on Windows. Mono's list cell draws the key, opens its list on the first item whatever
    /// the cell holds and reads the chosen name back as a key; this cell does those three steps by
    /// its list. Mono also reads the cell back at every end of an edit and tells a change whenever
    /// the object differs, so an unchanged key is given back as the object that the cell holds.
    /// </summary>
    public class CeldaLista : DataGridViewComboBoxCell
    {
        IList Lista
        {
            get { return DataSource is IListSource ? ((IListSource)DataSource).GetList() : (IList)DataSource; }
        }

        static object Miembro(object item, string miembro)
        {
            return string.IsNullOrEmpty(miembro) ? item : TypeDescriptor.GetProperties(item)[miembro].GetValue(item);
        }

        int Buscar(string miembro, object valor)
        {
            if (DataSource != null && valor != null)
                for (int i = 0; i < Lista.Count; i++)
                    if (Convert.ToString(Miembro(Lista[i], miembro)) == Convert.ToString(valor)) return i;
            return -1;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            int i = Buscar(ValueMember, value);
            return i >= 0 ? Convert.ToString(Miembro(Lista[i], DisplayMember)) : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Mono's bound list takes its first item when none (-1) is chosen while its position is
            // on another item; chosen a second time, none stays.
            ComboBox lista = (ComboBox)DataGridView.EditingControl;
            int i = Buscar(ValueMember, Value);
            lista.SelectedIndex = i;
            lista.SelectedIndex = i;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            int i = Buscar(DisplayMember, formattedValue);
            object clave = i < 0 ? null : Miembro(Lista[i], ValueMember);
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
