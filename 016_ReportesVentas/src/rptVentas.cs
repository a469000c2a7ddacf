using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ADODB;
using ReportesVentas.AcuerdoPago;
using ReportesVentas.Marketing;
using ReportesVentas.rptGeneral.EstimacionIngresos;

namespace ReportesVentas
{
    /// <summary>
    /// Main class of the sales and CRM reports. The host hands it its ADODB connection and its
    /// user manager and opens each job through it; the dialogs read and write through its members.
    /// </summary>
    public class rptVentas
    {
        public Connection Conexion;
        public dynamic eUISS;
        /// <summary>
        /// True when the host's database is SQL Server: the dialogs then send their SQL Server
        /// text, else the MySQL one.
        /// </summary>
        public bool SQLServer = false;
        public string LastError = "";

        public void setADODBConnection(object objADODBCnn)
        {
            Conexion = (Connection)objADODBCnn;
        }

        public bool setCOMobjects(object oUserMan)
        {
            LastError = "";
            eUISS = oUserMan;
            return true;
        }

        /// <summary>
        /// The date as the number yyyymmdd, e.g. 2015-01-02 gives 20150102.
        /// </summary>
        public int NDFecha(DateTime fecha)
        {
            return fecha.Year * 10000 + fecha.Month * 100 + fecha.Day;
        }

        /// <summary>
        /// Runs the SQL; its ? marks take valores in order.
        /// </summary>
        private Recordset abrir(string sql, object[] valores, out object registros)
        {
            if (valores.Length == 0) return Conexion.Execute(sql, out registros, -1);
            Command cmd = new Command();
            cmd.ActiveConnection = Conexion;
            cmd.CommandText = sql;
            cmd.CommandType = CommandTypeEnum.adCmdText;
            object parametros = valores;
            return cmd.Execute(out registros, ref parametros, -1);
        }

        /// <summary>
        /// The rows of a query, each column typed by its first value. On error the table is empty
        /// and LastError tells why.
        /// </summary>
        public DataTable getDataTable(string sql, params object[] valores)
        {
            DataTable t = new DataTable();
            try
            {
                object n;
                Recordset r = abrir(sql, valores, out n);
                if (r.State != (int)ObjectStateEnum.adStateOpen) return t;
                List<object[]> filas = new List<object[]>();
                for (; !r.EOF; r.MoveNext())
                {
                    object[] fila = new object[r.Fields.Count];
                    for (int i = 0; i < fila.Length; i++) fila[i] = r.Fields[i].Value ?? DBNull.Value;
                    filas.Add(fila);
                }
                for (int i = 0; i < r.Fields.Count; i++)
                {
                    object[] valor = filas.Find(f => !(f[i] is DBNull));
                    t.Columns.Add(r.Fields[i].Name, valor == null ? typeof(string) : valor[i].GetType());
                }
                foreach (object[] fila in filas) t.Rows.Add(fila);
            }
            catch (Exception e)
            {
                LastError = e.Message;
            }
            return t;
        }

        /// <summary>
        /// The value of one column in the first row of a query, or null when there is none.
        /// </summary>
        public object executeScalar(string sql, string columna, params object[] valores)
        {
            DataTable t = getDataTable(sql, valores);
            return t.Rows.Count == 0 ? null : t.Rows[0][columna];
        }

        /// <summary>
        /// Runs a statement and gives the records it affected, or -1 with LastError on error.
        /// </summary>
        public int executeCommand(string sql, params object[] valores)
        {
            try
            {
                object n;
                abrir(sql, valores, out n);
                return Convert.ToInt32(n);
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reads the agreement's reference, agreed amount and the customer of its document.
        /// </summary>
        public bool loadDataAcuerdo(dataAcuerdo d, int pkAcuerdo)
        {
            LastError = "";
            DataTable t = getDataTable("SELECT AP.Referencia, AP.ImporteAcordado, D.ICliente FROM ut_CRM_Acuerdos AP INNER JOIN DCxC D ON AP.IPagare = D.Sys_PK WHERE AP.Sys_PK = ?", pkAcuerdo);
            if (t.Rows.Count == 0)
            {
                if (LastError == "") LastError = "No existe el acuerdo de pago " + pkAcuerdo + ".";
                return false;
            }
            d.ReferenciaAcuerdo = Convert.ToString(t.Rows[0]["Referencia"]);
            d.ImporteAcordado = Convert.ToDecimal(t.Rows[0]["ImporteAcordado"]);
            d.PKCliente = Convert.ToInt32(t.Rows[0]["ICliente"]);
            return true;
        }

        private bool mostrar(Func<Form> crear)
        {
            LastError = "";
            try
            {
                using (Form f = crear()) f.ShowDialog();
                return true;
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return false;
            }
        }

        /// <summary>
        /// The customer's payment agreements. True when the last agreement dialog changed them.
        /// </summary>
        public bool acuerdosPago(int pkCliente)
        {
            brwAcuerdoPago b = null;
            return mostrar(() => b = new brwAcuerdoPago { PKCliente = pkCliente, ObjMain = this }) && b.Action;
        }

        /// <summary>
        /// Today's capture of the prospectors' productivity and the invoices they brought.
        /// </summary>
        public bool capturaProspectador()
        {
            return mostrar(() => new dlgCapturaProd(this));
        }

        /// <summary>
        /// Today's capture of the promoters' affiliations.
        /// </summary>
        public bool capturaPromotor()
        {
            return mostrar(() => new dlgPromotor(this));
        }

        /// <summary>
        /// The income estimate of a week, by due date and by payment agreement.
        /// </summary>
        public bool estimacionIngresos()
        {
            return mostrar(() => new dlgResults { Conexion = this });
        }
    }
}
