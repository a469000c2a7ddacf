using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using EDOFx;
using eUISS;

namespace GenerateDIOT
{
    /// <summary>
    /// Segunda parte de cMain: recibe los objetos del sistema, acumula por proveedor lo pagado en
    /// el mes según su tasa de IVA y escribe la DIOT.
    /// </summary>
    public partial class cMain
    {
        // Columnas de cada fila de listaElementos (una por proveedor).
        private const int colProveedor = 0, colTipoTercero = 1, colTipoOperacion = 2, colRFC = 3, colTasa16 = 4, colTasa0 = 5;

        /// <summary>
        /// Recibe el manejador de usuarios y el objeto con la conexión ADODB del sistema.
        /// </summary>
        public bool setCOMobjects(Object oUserMan, Object oEDO)
        {
            clearLastError();
            try
            {
                UM = (UserManagment)oUserMan;
                EDO = (EDO_Fx)oEDO;
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error al asignar los objetos del sistema. " + e.Message);
                return false;
            }
        }

        private bool BuscarEnGasto(ADODB.Recordset Records, String columna)
        {
            return Acumular(Records, columna, "ut_Gasto");
        }

        private bool BuscarEnCompra(ADODB.Recordset Records, String columna)
        {
            return Acumular(Records, columna, "Compra");
        }

        /// <summary>
        /// Por cada documento pagado suma lo pagado (columna) a la fila de su proveedor, en la tasa
        /// de IVA del proveedor (16% o 0%); al terminar cierra el recordset.
        /// </summary>
        private bool Acumular(ADODB.Recordset Records, String columna, String tabla)
        {
            try
            {
                while (!Records.EOF)
                {
                    ADODB.Command cmd = new ADODB.Command();
                    cmd.ActiveConnection = EDO.ADOCnn;
                    cmd.CommandText = "select p.Sys_PK, p.RFC, p.Tipo, p.TasaIVA from " + tabla + " d inner join Proveedor p on d.IProveedor=p.Sys_PK where d.Sys_PK=?";
                    cmd.Parameters.Append(cmd.CreateParameter("", ADODB.DataTypeEnum.adInteger, ADODB.ParameterDirectionEnum.adParamInput, 0, Convert.ToInt32(Records.Fields["Sys_PK"].Value)));
                    object n;
                    ADODB.Recordset proveedor = cmd.Execute(out n, System.Reflection.Missing.Value, -1);
                    if (proveedor.EOF)
                    {
                        setLastError("El documento " + Records.Fields["Sys_PK"].Value + " no tiene proveedor.");
                        Records.Close();
                        return false;
                    }
                    string pk = proveedor.Fields["Sys_PK"].Value.ToString();
                    string[] fila = listaElementos.Find(f => f[colProveedor] == pk);
                    if (fila == null)
                    {
                        // Tercero 04 nacional, 05 extranjero; operación 85, otros.
                        fila = new string[] { pk, Convert.ToInt32(proveedor.Fields["Tipo"].Value) == 2 ? "05" : "04", "85", Convert.ToString(proveedor.Fields["RFC"].Value), "0", "0" };
                        listaElementos.Add(fila);
                    }
                    decimal pagado = Convert.ToDecimal(Records.Fields[columna].Value);
                    double tasa = IVA(Convert.ToDouble(proveedor.Fields["TasaIVA"].Value), 1);
                    int col = tasa > 0 ? colTasa16 : colTasa0;
                    // Lo pagado incluye el IVA: el valor de los actos es la base.
                    decimal valor = tasa > 0 ? pagado / (1 + (decimal)tasa / 100) : pagado;
                    fila[col] = (decimal.Parse(fila[col], CultureInfo.InvariantCulture) + valor).ToString(CultureInfo.InvariantCulture);
                    proveedor.Close();
                    Records.MoveNext();
                }
                Records.Close();
                return true;
            }
            catch (Exception e)
            {
                setLastError(e.Message);
                if (Records.State != 0) Records.Close();
                return false;
            }
        }

        /// <summary>
        /// Escribe la DIOT del mes generado: una línea por proveedor con los campos separados por
        /// "|" (tipo de tercero, tipo de operación, RFC, identificación fiscal, nombre y país del
        /// extranjero, nacionalidad, valor de los actos pagados a la tasa del 16%, ..., a la tasa
        /// del 0%, exentos, IVA retenido y devoluciones), en pesos sin decimales.
        /// </summary>
        public bool guardarDIOT(string archivo)
        {
            clearLastError();
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (string[] f in listaElementos)
                {
                    string[] campos = new string[22];
                    campos[0] = f[colTipoTercero];
                    campos[1] = f[colTipoOperacion];
                    campos[2] = f[colRFC];
                    campos[7] = pesos(f[colTasa16]);
                    campos[18] = pesos(f[colTasa0]);
                    sb.Append(string.Join("|", campos)).Append("|\r\n");
                }
                File.WriteAllText(archivo, sb.ToString(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error al guardar la DIOT. " + e.Message);
                return false;
            }
        }

        private static string pesos(string importe)
        {
            decimal d = decimal.Parse(importe, CultureInfo.InvariantCulture);
            return d == 0 ? "" : Math.Round(d, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }
    }
}
