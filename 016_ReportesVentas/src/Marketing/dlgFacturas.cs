/*
 * Lets one prospectador claim or release invoices by check box and writes the result back into the
 * caller's table. The caller passes its key, the table and a date, then calls SetDataTable; rows
 * held by another nonzero key are locked and shown gray. Toggling Selected on an open row sets its
 * hidden PKProspectador to this key or to 0. Aceptar copies the grid back into that same Facturas
 * table before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReportesVentas.Marketing
{
    public partial class dlgFacturas : Form
    {
        public int Prospectador { get; private set; }
        public DataTable Facturas { get; private set; }

        public dlgFacturas(int Sys_PKProspectador, DataTable Facturas, DateTime FechaCaptura)
        {
            this.InitializeComponent();

            this.Prospectador = Sys_PKProspectador;
            this.Facturas = Facturas;
            // The designer title holds a {0} placeholder, which is filled here with the short
            // date.
            this.Text = string.Format(this.Text, FechaCaptura.ToShortDateString());
        }

        /// <summary>
        /// Cells are copied by name, so every column of the table needs a grid column with that
        /// same name. Values arrive as strings, and a DBNull becomes an empty string that later
        /// reads as key 0.
        /// </summary>
        public void SetDataTable()
        {
            foreach (DataRow r in this.Facturas.Rows)
            {
                int i = this.facturasPromotores.Rows.Add();
                foreach (DataColumn c in this.Facturas.Columns)
                    this.facturasPromotores.Rows[i].Cells[c.ColumnName].Value = r[c.ColumnName].ToString();
            }
            foreach (DataGridViewRow r in this.facturasPromotores.Rows)
            {
                int PKProspectador = string.IsNullOrEmpty(r.Cells["PKProspectador"].Value.ToString()) ? 0 : Convert.ToInt32(r.Cells["PKProspectador"].Value.ToString());
                // Key 0 means unclaimed, so only rows owned by a different prospectador are
                // locked.
                if (PKProspectador != this.Prospectador && PKProspectador > 0)
                {
                    r.ReadOnly = true;
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }

        private void setChanges()
        {
            // Rebuilds the table from the grid in place. Each grid column name, hidden ones
            // included, must exist as a table column.
            this.Facturas.Clear();
            // Saving the new row
            foreach (DataGridViewRow grdr in this.facturasPromotores.Rows)
            {
                DataRow dr = this.Facturas.NewRow();
                foreach (DataGridViewColumn c in this.facturasPromotores.Columns)
                {
                    object value = grdr.Cells[c.Name].Value.ToString();
                    dr.SetField<object>(c.Name, value);
                }
                this.Facturas.Rows.Add(dr);
            }
        }

        private void dlgFacturas_Load(object sender, EventArgs e)
        {

        }

        private void facturasPromotores_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.facturasPromotores.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    int PKProspectador = string.IsNullOrEmpty(Convert.ToString(this.facturasPromotores.Rows[e.RowIndex].Cells["PKProspectador"].Value)) ? 0 : Convert.ToInt32(this.facturasPromotores.Rows[e.RowIndex].Cells["PKProspectador"].Value.ToString());
                    // Writing PKProspectador below fires this handler again, but for a column
                    // other than Selected, so it stops there.
                    if (PKProspectador == this.Prospectador || PKProspectador == 0)
                    {
                        int columna = this.facturasPromotores.Rows[e.RowIndex].Cells["Selected"].ColumnIndex;
                        if (e.ColumnIndex == columna)
                        {
                            bool value = !string.IsNullOrEmpty(this.facturasPromotores[e.ColumnIndex, e.RowIndex].Value.ToString()) && Convert.ToBoolean(this.facturasPromotores[e.ColumnIndex, e.RowIndex].Value);
                            // For example, with key 5, checking an unclaimed row stores 5 and
                            // clearing it stores 0.
                            if (value)
                                this.facturasPromotores.Rows[e.RowIndex].Cells["PKProspectador"].Value = this.Prospectador;
                            else
                                this.facturasPromotores.Rows[e.RowIndex].Cells["PKProspectador"].Value = 0;
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.setChanges();
            this.Close();
        }

        /// <summary>
        /// This empty handler keeps the grid from showing its default error dialog.
        /// </summary>
        private void facturasPromotores_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
