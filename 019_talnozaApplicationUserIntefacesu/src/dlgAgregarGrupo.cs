using System;
using System.Globalization;
using System.Windows.Forms;
using talnoza.Application.CCGestionPoliza.Data;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// Agrega o modifica (editar, PkGrupo) un grupo de productos con su tasa de IVA.
    /// </summary>
    public partial class dlgAgregarGrupo : Form
    {
        public cMain main = null;
        public int PkGrupo = 0;
        public bool editar = false;
        public string sttitulo = "Agregar grupo de productos";
        private Grupoproductos grupo;

        public dlgAgregarGrupo()
        {
            InitializeComponent();
        }

        private void dlgAgregarGrupo_Load(object sender, EventArgs e)
        {
            Text = sttitulo;
            grupo = (Grupoproductos)main.oDriver.GetEntityObject("Grupoproductos");
            if (editar)
            {
                if (!main.oDriver.Manipulation.load(grupo, PkGrupo))
                {
                    main.Error("No se pudo cargar el grupo de productos.");
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                txtNombre.Text = grupo.Nombre;
                txtTasaIva.Text = Convert.ToString(grupo.Tasa_iva, CultureInfo.InvariantCulture);
                txtNotas.Text = grupo.Notas;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal tasa;
            if (txtNombre.Text.Trim() == "" || !decimal.TryParse(txtTasaIva.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out tasa))
            {
                main.Imprimir("Indique el nombre y una tasa de IVA válida.");
                return;
            }
            grupo.Nombre = txtNombre.Text.Trim();
            grupo.Tasa_iva = tasa;
            grupo.Notas = txtNotas.Text;
            if (!main.oDriver.Manipulation.save(grupo))
            {
                main.Error("No se pudo guardar el grupo de productos. " + main.oDriver.Access.LastException.Exception);
                return;
            }
            PkGrupo = grupo.sys_pk;
            DialogResult = DialogResult.OK;
        }
    }
}
