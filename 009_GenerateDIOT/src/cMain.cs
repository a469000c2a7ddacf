/*
 * Builds the data for a monthly report from payments on expenses and purchases, using six queries
 * on the connection held by EDO. Each query is limited to one year and month and skips rows whose
 * StatusAdministrativo is 99. generarDIOT clears listaElementos, then hands each recordset to
 * BuscarEnGasto or BuscarEnCompra with the name of the amount column. A false result from either
 * ends the run, with the message stored in lastErrorDescription through setLastError.
 */
using System;
using System.Collections.Generic;

using EDOFx;
using eUISS;


namespace GenerateDIOT
{
    public partial class cMain
    {
        
        /// <summary>
        /// Reads the I3Compra text of the cfgImpuesto row whose Sys_PK equals TImpuesto and splits
        /// it on '|'. A TASA of 1 takes the first piece and any other value takes the third.
        /// Percent signs become spaces and the trimmed rest is parsed, so a piece "16%" gives 16.
        /// </summary>
        private double IVA(double TImpuesto, double TASA)
        {
            ADODB.Recordset Records = new ADODB.Recordset();
            Records.Open("select I3Compra from cfgImpuesto where Sys_PK=" + TImpuesto, EDO.ADOCnn);
            string IVA = string.Empty;
            if (Records != null)
            {
                if (TASA == 1)
                {
                    IVA = ((string)Records.Fields["I3compra"].Value).ToString().Split('|')[0].Replace('%',' ');
                }
                else
                {
                    IVA = ((string)Records.Fields["I3compra"].Value).ToString().Split('|')[2].Replace('%',' ');
                }
                return Convert.ToDouble(IVA.Trim());
            }
            return 0;
        }

        /// <summary>
        /// Cleared at the start of each generarDIOT call, so it keeps no rows from an earlier call.
        /// </summary>
        private List<string[]> listaElementos = new List<string[]>();

        /// <summary>
        /// mes is zero-based because every query compares against mes + 1, so mes 0 selects month
        /// 1. Each step has its own try, so an exception moves on to the next step, while a false
        /// from a BuscarEn call returns false. The method returns true only after all six steps
        /// have run.
        /// </summary>
        public bool generarDIOT(int year, int mes)
        {
            ADODB.Recordset Records1 = new ADODB.Recordset();
            listaElementos.Clear();
            try
            {
                // Expenses tied to a MovCaja movement dated in the month, with Efectivo passed as
                // the amount column.
                Records1.Open("select ut_Gasto.Sys_PK, ut_Gasto.Total, MovCaja.Efectivo from ut_Gasto inner join MovCaja on ut_Gasto.IMovCaja=MovCaja.Sys_PK where year(movcaja.fecha)=" + year + " and month(movcaja.fecha)=" + (mes + 1) + " AND ut_Gasto.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnGasto(Records1, "Efectivo"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Expenses tied through IMovChequera to MovCuenta are dated by aplicacion, with
                // Egreso as the amount column.
                Records1.Open("select ut_Gasto.Sys_PK, ut_Gasto.Total, MovCuenta.Egreso from ut_Gasto inner join MovCuenta on ut_Gasto.IMovChequera=MovCuenta.Sys_PK where year(MovCuenta.aplicacion)=" + year + " and month(MovCuenta.aplicacion)=" + (mes + 1) + " AND ut_Gasto.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnGasto(Records1, "Egreso"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Expenses reached through DCxP.uf_IGasto are counted by each AplCxP row applied
                // to that DCxP, using its fecha and Importe.
                Records1.Open("select ut_Gasto.Sys_PK, ut_Gasto.Total, AplCxP.Importe from ut_Gasto inner join (DCxP inner join AplCxP on DCxP.Sys_PK=AplCxP.AplicadoA) on ut_Gasto.Sys_PK=DCxP.uf_IGasto where year(AplCxP.fecha)=" + year + " and month(AplCxP.fecha)=" + (mes + 1) + " AND ut_Gasto.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnGasto(Records1, "Importe"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Total is computed as Subtotal plus Impuesto1 to Impuesto4 minus Descuento1 and
                // Descuento2. For example, 100 + 16 + 0 + 0 + 0 - 5 - 0 gives 111.
                Records1.Open("select Compra.Sys_PK, Compra.Subtotal+Compra.Impuesto1+Compra.Impuesto2+Compra.Impuesto3+Compra.Impuesto4-Compra.Descuento1-Compra.Descuento2 as Total, MovCaja.Efectivo from Compra inner join MovCaja on Compra.IMovCaja=MovCaja.Sys_PK where year(movcaja.fecha)=" + year + " and month(movcaja.fecha)=" + (mes + 1) + " AND Compra.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnCompra(Records1, "Efectivo"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                Records1.Open("select Compra.Sys_PK, Compra.Subtotal+Compra.Impuesto1+Compra.Impuesto2+Compra.Impuesto3+Compra.Impuesto4-Compra.Descuento1-Compra.Descuento2 as Total, MovCuenta.Egreso from Compra inner join MovCuenta on Compra.IMovChequera=MovCuenta.Sys_PK where year(MovCuenta.aplicacion)=" + year + " and month(MovCuenta.aplicacion)=" + (mes + 1) + " AND Compra.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnCompra(Records1, "Egreso"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Joins each application to two DCxP rows: DC2 through FK_DCxP_AplicadoA, and the
                // one tied to the purchase through AplicadoA. A row is kept when either of them
                // has Documento 18 or 19.
                Records1.Open("select Compra.Sys_PK, Compra.Subtotal+Compra.Impuesto1+Compra.Impuesto2+Compra.Impuesto3+Compra.Impuesto4-Compra.Descuento1-Compra.Descuento2 as Total, AplCxP.Importe from (AplCxP inner join DCxP DC2 on AplCxP.FK_DCxP_AplicadoA=DC2.Sys_PK) inner join (DCxP inner join Compra on DCxP.ICompra=Compra.Sys_PK) on AplCxP.AplicadoA=DCxP.Sys_PK where (DC2.Documento=18 or DC2.Documento=19 or DCxP.Documento=18 or DCxP.Documento=19) and year(AplCxP.fecha)=" + year + " and month(AplCxP.fecha)=" + (mes + 1) + " AND Compra.StatusAdministrativo <> 99", EDO.ADOCnn);
                if (!BuscarEnCompra(Records1, "Importe"))
                {
                    setLastError("Error al cargar los gastos. " + lastErrorDescription);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Only stores the text, and generarDIOT puts a prefix in front of the current
        /// lastErrorDescription.
        /// </summary>
        private void setLastError(String er)
		{
			lastErrorDescription = er;
		}
		private void clearLastError()
		{
			lastErrorDescription = "";
		}

        private UserManagment UM = null;
        /// <summary>
        /// Supplies ADOCnn, the connection every query here opens on.
        /// </summary>
        private EDO_Fx EDO = null;
        public String lastErrorDescription = "";
    }
}
