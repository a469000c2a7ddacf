using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace ProcesosCompras
{
    /// <summary>
    /// Lista las líneas de una requisición y deja elegir, por línea, el proveedor, la unidad y el
    /// precio de compra; "Comparar costos" propone el proveedor con el último precio más bajo. Al
    /// aceptar, lst tiene una fila {producto, cantidad, unidad, proveedor, precio} por línea con
    /// proveedor.
    /// </summary>
    public partial class dlgCompararCostos : Form
    {
        public cMain main = null;
        public int inpkDocumento = 0;
        public List<string[]> lst = new List<string[]>();
        public DateTime fecha = DateTime.Today;
        /// <summary>
        /// La clave de cada proveedor por su nombre: la celda Proveedor tiene el nombre.
        /// </summary>
        private readonly Dictionary<string, int> proveedores = new Dictionary<string, int>();

        public dlgCompararCostos()
        {
            InitializeComponent();
        }

        private DataTable consulta(string id, string nombre, object valor)
        {
            Parameters p = new Parameters();
            if (nombre != null) p.add(nombre, valor);
            DataSet ds = (DataSet)main.driver.Query.dataset(id, p);
            if (ds == null) throw new Exception("Error al consultar " + id + ". " + main.driver.Access.LastException.Exception);
            return ds.Tables[0];
        }

        private void dlgCompararCostos_Load(object sender, EventArgs e)
        {
            try
            {
                dgvLineas.Columns.Add("IProducto", "IProducto");
                dgvLineas.Columns["IProducto"].Visible = false;
                dgvLineas.Columns.Add("Codigo", "Código");
                dgvLineas.Columns.Add("Descripcion", "Descripción");
                dgvLineas.Columns.Add("Cantidad", "Cantidad");
                DataGridViewComboBoxColumn unidad = new DataGridViewComboBoxColumn();
                unidad.Name = "Unidad";
                unidad.HeaderText = "Unidad";
                dgvLineas.Columns.Add(unidad);
                DataGridViewComboBoxColumn proveedor = new DataGridViewComboBoxColumn();
                proveedor.Name = "Proveedor";
                proveedor.HeaderText = "Proveedor";
                proveedor.Width = 200;
                foreach (DataRow r in consulta("qryPCProveedores", null, null).Rows)
                    if (!proveedores.ContainsKey(r["Nombre"].ToString()))
                    {
                        proveedores[r["Nombre"].ToString()] = Convert.ToInt32(r["sys_pk"]);
                        proveedor.Items.Add(r["Nombre"].ToString());
                    }
                dgvLineas.Columns.Add(proveedor);
                dgvLineas.Columns.Add("Precio", "Precio");
                foreach (DataGridViewColumn c in dgvLineas.Columns)
                    c.ReadOnly = c.Name != "Unidad" && c.Name != "Proveedor" && c.Name != "Precio";
                dgvLineas.Columns["Descripcion"].Width = 200;

                foreach (DataRow r in consulta("qryPCLineasRequisicion", "PKDocumento", inpkDocumento).Rows)
                {
                    int i = dgvLineas.Rows.Add(r["IProducto"], r["Codigo"], r["Descripcion"], Convert.ToDecimal(r["Cantidad"]).ToString(CultureInfo.InvariantCulture));
                    DataGridViewComboBoxCell cUnidad = (DataGridViewComboBoxCell)dgvLineas.Rows[i].Cells["Unidad"];
                    DataRow u = consulta("cmbUnidad", "PKProducto", Convert.ToInt32(r["IProducto"])).Rows[0];
                    foreach (string col in new[] { "Unidad", "UnidadB", "UnidadC", "UnidadD", "UnidadE" })
                        if (!(u[col] is DBNull) && u[col].ToString() != "" && !cUnidad.Items.Contains(u[col].ToString())) cUnidad.Items.Add(u[col].ToString());
                    cUnidad.Value = Convert.ToString(r["Unidad"]);
                    if (!cUnidad.Items.Contains(cUnidad.Value)) cUnidad.Items.Add(cUnidad.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar la requisición. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Propone en cada línea el proveedor cuyo último precio de compra del producto es el más
        /// bajo, con ese precio.
        /// </summary>
        private void btnComparar_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dgvLineas.Rows)
                {
                    Dictionary<int, decimal> ultimo = new Dictionary<int, decimal>();
                    foreach (DataRow r in consulta("qryPCCostosProveedor", "PKProducto", Convert.ToInt32(row.Cells["IProducto"].Value)).Rows)
                        if (!ultimo.ContainsKey(Convert.ToInt32(r["IProveedor"]))) ultimo[Convert.ToInt32(r["IProveedor"])] = Convert.ToDecimal(r["Precio"]);
                    int mejor = 0;
                    foreach (KeyValuePair<int, decimal> p in ultimo)
                        if (mejor == 0 || p.Value < ultimo[mejor]) mejor = p.Key;
                    foreach (KeyValuePair<string, int> p in proveedores)
                        if (p.Value == mejor)
                        {
                            row.Cells["Proveedor"].Value = p.Key;
                            row.Cells["Precio"].Value = ultimo[mejor].ToString(CultureInfo.InvariantCulture);
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al comparar costos. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            dgvLineas.EndEdit();
            lst.Clear();
            foreach (DataGridViewRow row in dgvLineas.Rows)
            {
                if (row.Cells["Proveedor"].Value == null || row.Cells["Proveedor"].Value is DBNull) continue;
                decimal precio;
                string stPrecio = Convert.ToString(row.Cells["Precio"].Value);
                if (stPrecio != "" && !decimal.TryParse(stPrecio, NumberStyles.Number, CultureInfo.InvariantCulture, out precio))
                {
                    MessageBox.Show(this, "El precio de " + row.Cells["Codigo"].Value + " no es válido.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                lst.Add(new string[] { Convert.ToString(row.Cells["IProducto"].Value), Convert.ToString(row.Cells["Cantidad"].Value),
                    Convert.ToString(row.Cells["Unidad"].Value), Convert.ToString(proveedores[Convert.ToString(row.Cells["Proveedor"].Value)]), stPrecio });
            }
            if (lst.Count == 0)
            {
                MessageBox.Show(this, "Elija el proveedor de al menos una línea.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fecha = dtpFecha.Value.Date;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Las cuatro tasas de impuesto de compra del producto, en por ciento: la primera parte de
        /// cada tasa configurada ("16%|a|0%" da 16), o la tercera, la alterna, con TImpuesto.
        /// </summary>
        public string[] porcImpuesto(bool TImpuesto, int pkProducto)
        {
            string[] tasas = { "0", "0", "0", "0" };
            DataTable t = consulta("qryPCImpuestosProducto", "PKProducto", pkProducto);
            if (t.Rows.Count == 0) return tasas;
            for (int i = 0; i < 4; i++)
            {
                string[] partes = Convert.ToString(t.Rows[0][i]).Split('|');
                string tasa = TImpuesto && partes.Length > 2 ? partes[2] : partes[0];
                tasa = tasa.Replace('%', ' ').Trim();
                tasas[i] = tasa == "" ? "0" : tasa;
            }
            return tasas;
        }
    }
}
