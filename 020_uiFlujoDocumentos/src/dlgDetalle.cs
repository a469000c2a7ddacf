/*
 * Shows the rows of the first table of a caller-supplied DataSet as a read-only detail list. The
 * caller must assign ds before the form loads; the Load event then builds six columns, adds one
 * list item per row, and sizes the columns. Closing the dialog clears ds.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace uiFlujoDocumentos
{
    public partial class dlgDetalle : Form
    {
        /// <summary>
        /// Must hold at least one table before Load; if it is null or empty, the exception is
        /// caught and shown as an error message.
        /// </summary>
        public DataSet ds;
        public dlgDetalle()
        {
            InitializeComponent();
        }

        private void dlgDetalle_Load(object sender, EventArgs e)
        {
            loadDetalle();
        }
        private void loadDetalle()
        {
            try
            {
                lvRequisiciones.Columns.Add("Sys_PK");
                lvRequisiciones.Columns.Add("Codigo");
                lvRequisiciones.Columns.Add("Descripcion");
                lvRequisiciones.Columns.Add("Cantidad");
                lvRequisiciones.Columns.Add("Unidad");
                lvRequisiciones.Columns.Add("Linea");
                lvRequisiciones.Items.Clear();

                lvRequisiciones.FullRowSelect = true;
                lvRequisiciones.MultiSelect=false;


                decimal cant=new decimal(0);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                   ListViewItem itmx= new ListViewItem(dr[0].ToString());
                   // Every column except "pkproducto" becomes a subitem, in table order.
                   foreach (DataColumn dc in dr.Table.Columns)
                   {
                       if (dc.ColumnName.ToLower() != "pkproducto")
                       {
                           if (dc.ColumnName.ToLower() == "cantidad")
                           {
                               cant = Convert.ToDecimal(dr[dc.ColumnName]);
                               // "#.00" keeps two decimals but drops a leading zero, so 3.5 shows
                               // "3.50" and 0.25 shows ".25". A DBNull value throws, and any later
                               // rows are not added.
                               itmx.SubItems.Add(cant.ToString("#.00"));
                           }
                           else
                           {
                               itmx.SubItems.Add(dr[dc.ColumnName].ToString());
                           }
                       }
                   }
                   this.lvRequisiciones.Items.Add(itmx);
                }
                    // Width zero hides the key column. Indexes 0–5 match the six columns added
                    // above.
                    lvRequisiciones.Columns[0].Width = 0;
                    lvRequisiciones.Columns[1].Width = 100;
                    lvRequisiciones.Columns[1].Text = "Código";
                    lvRequisiciones.Columns[2].Width = 150;
                    lvRequisiciones.Columns[2].Text = "Descripción";
                    lvRequisiciones.Columns[3].Width = 100;
                    lvRequisiciones.Columns[3].TextAlign = HorizontalAlignment.Right;
                    lvRequisiciones.Columns[4].Width = 100;
                    lvRequisiciones.Columns[5].Width = 150;
            }
            catch (Exception ex)
            { 
                // Rows added before the failure stay in the list.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ds = null;
            this.Close();
        }

    }
}
