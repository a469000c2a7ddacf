using System;
using System.Windows.Forms;

namespace ReportesVentas.rptGeneral.EstimacionIngresos
{
    /// <summary>
    /// Asks for the week of the income estimate. PeriodDays gives its days from Monday to Saturday
    /// as "lunes=yyyymmdd|martes=yyyymmdd|..." for Dias, and HeaderText the title of the report.
    /// Rejected stays true unless the dialog is accepted.
    /// </summary>
    public partial class dlgParameters : Form
    {
        private static readonly string[] nombres = { "lunes", "martes", "miercoles", "jueves", "viernes", "sabado" };

        public bool Rejected { get; private set; }
        public string PeriodDays { get; private set; }
        public string HeaderText { get; private set; }

        public dlgParameters()
        {
            InitializeComponent();
            Rejected = true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DateTime dia = dtpSemana.Value.Date;
            DateTime lunes = dia.AddDays(-(((int)dia.DayOfWeek + 6) % 7));
            string[] dias = new string[nombres.Length];
            for (int i = 0; i < nombres.Length; i++)
                dias[i] = nombres[i] + "=" + lunes.AddDays(i).ToString("yyyyMMdd");
            PeriodDays = string.Join("|", dias);
            HeaderText = "Estimación de ingresos del " + lunes.ToShortDateString() + " al " + lunes.AddDays(5).ToShortDateString();
            Rejected = false;
            Close();
        }
    }
}
