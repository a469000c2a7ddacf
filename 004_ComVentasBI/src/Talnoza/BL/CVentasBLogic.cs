/*
 * Builds side-by-side sales comparisons between an earlier and a current period at three levels:
 * per point of sale, per line within one point of sale, and per product within one line.
 * obtenerRegistrosVenta must run first, because it sets the two period WHERE clauses, the grouping
 * kind and the period gap that the detail methods and the planned-percentage math reuse. Each
 * level takes two passes through _obtenerRegistrosVenta. The first builds a table from the earlier
 * period, and the second merges the current period into that table by matching names. Failures
 * show up as a false or empty result, with the message left in lastexception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;
using System.Data;
using talnoza.Data.DataAccess;

namespace ComVentasBI.Talnoza.BL
{
    public class CVentasBLogic
    {
        /// <summary>
        /// Holds the level-1 result, one row per point of sale. The first pass of level 1 replaces
        /// it and the second pass completes it in place.
        /// </summary>
        public DataTable dtRegistrosComparativa;
        /// <summary>
        /// Holds the lines of one point of sale (level 2), built and merged the same way as the
        /// level-1 table.
        /// </summary>
        public DataTable dtRegistrosCVentaPV;
        /// <summary>
        /// Holds the products of one line (level 3), built and merged the same way as the level-1
        /// table.
        /// </summary>
        public DataTable dtRegistrosCVentaLinea;
        /// <summary>
        /// Holds the message of the most recent caught exception. Successful calls leave it
        /// unchanged, so it only means something right after a false or empty result.
        /// </summary>
        public String lastexception = "";
        Driver oDriver = null;
        /// <summary>
        /// Lists the column names of every comparison table, in order. _obtenerRegistrosVenta reads
        /// and writes rows by these exact strings, so renaming one here means renaming it there
        /// too.
        /// </summary>
        public String[] staCVentasColumnas = { "Importe anterior", "Importe actual", "Cantidad vendida anterior", 
            "Cantidad vendida actual", "Punto de venta", "Línea", "Producto", "Importe", "Porcentaje de variación",
            "Porcentaje planeado", "Importe planeado", "ICConsumo", "ILinea" };
        /// <summary>
        /// Index 0 holds the earlier period's WHERE clause and index 1 the current period's.
        /// obtenerRegistrosVenta writes both, and the detail methods append further conditions to
        /// copies of them.
        /// </summary>
        String[] stQueryWhere = new String[2];
        /// <summary>
        /// Grouping kind chosen by obtenerRegistrosVenta: 1 day, 2 month, 3 week, 4 year. It picks
        /// the divisor in calcularPorcentajeEsperado, which returns 0 while this is still 0.
        /// </summary>
        int inTipoAgrupacion = 0;
        /// <summary>
        /// Distance between the two periods in units of the grouping kind (days, months, weeks or
        /// years).
        /// </summary>
        int inDiferenciaTiempo = 0;
        /// <summary>
        /// Planned percentage of the point of sale being detailed. Level 2 splits it evenly across
        /// that point of sale's lines.
        /// </summary>
        Decimal dePorcentajePlaneadoPV = new Decimal(0);
        /// <summary>
        /// Planned percentage per line. obtenerDetalleLinea passes it in, or level 2 splits it from
        /// the point-of-sale share.
        /// </summary>
        Decimal dePorcentajePlaneadoLinea = new Decimal(0);
        /// <summary>
        /// Planned percentage per product, split from the line share during level 3's first pass.
        /// </summary>
        Decimal dePorcentajePlaneadoProducto = new Decimal(0);

        public CVentasBLogic(Driver oDriver)
        {
            this.oDriver = oDriver;
        }


        /// <summary>
        /// Fills dtRegistrosCVentaLinea with the products of one line in one point of sale, reusing
        /// both stored period clauses narrowed by consumption point and line. dePorcentajeEsperado
        /// becomes the line share, which the first pass then splits across the products found.
        /// </summary>
        public Boolean obtenerDetalleLinea(int inLineaSysPK, int inICConsumoSysPK, Decimal dePorcentajeEsperado)
        {
            String stQueryFields = "z.Descripcion as Descripcion, ";
            String stQueryGroupBy = "GROUP BY Z.Codigo, Z.Descripcion, Z.Unidad, Z.ICConsumo   ";
            String stQueryOrderBy = "ORDER BY Z.Descripcion  ";
            String stQueryProductoJoins = "INNER JOIN Linea ON Producto.ILinea = Linea.Sys_PK ";
            String stQueryWhere = "";

            dePorcentajePlaneadoLinea = dePorcentajeEsperado;

            try
            {
                stQueryWhere = this.stQueryWhere[0];
                stQueryWhere = stQueryWhere + " AND Z.ICConsumo =" + inICConsumoSysPK + " AND Producto.ILinea =" + inLineaSysPK + " ";
                // This first pass must come before the second, because the second merges into the
                // table this pass stores.
                if (!_obtenerRegistrosVenta(3, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, stQueryProductoJoins)) return false;

                stQueryWhere = this.stQueryWhere[1];
                stQueryWhere = stQueryWhere + " AND Z.ICConsumo =" + inICConsumoSysPK + " AND Producto.ILinea =" + inLineaSysPK + " ";
                if (!_obtenerRegistrosVenta(3, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, stQueryProductoJoins)) return false;
            }
            catch (Exception e)
            {
                lastexception = e.Message;
                return false;
            }

            // Clears the shares so the next level-3 call derives its product share afresh, since
            // the split only happens while that share is 0. Only success clears them; an early
            // return leaves them set.
            dePorcentajePlaneadoLinea = new Decimal(0);
            dePorcentajePlaneadoProducto = new Decimal(0);
            return true;
        }


        /// <summary>
        /// Fills dtRegistrosCVentaPV with the lines of one point of sale for the stored periods.
        /// dePorcentajePV is that point of sale's planned percentage, to be split across its lines.
        /// </summary>
        public Boolean obtenerDetallePV(int iCConsumoSysPK, Decimal dePorcentajePV)
        {
            String stQueryFields = "Linea.Descripcion as Linea, Linea.Sys_PK as LineaSysPK, ";
            String stQueryGroupBy = "GROUP BY Linea.Sys_PK, Linea.Descripcion, Z.ICConsumo,  Linea.Sys_PK  ";
            String stQueryOrderBy = "ORDER BY Linea.Sys_PK ";
            String stQueryProductoJoins = "INNER JOIN Linea ON Producto.ILinea = Linea.Sys_PK ";
            String stQueryWhere = "";

            dePorcentajePlaneadoPV = dePorcentajePV;

            try
            {
                stQueryWhere = this.stQueryWhere[0];
                // Narrows both periods to the chosen consumption point. The join in
                // stQueryProductoJoins supplies the Linea columns named in stQueryFields.
                stQueryWhere = stQueryWhere + " AND Z.ICConsumo =" + iCConsumoSysPK + " ";
                if (!_obtenerRegistrosVenta(2, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, stQueryProductoJoins)) return false;

                stQueryWhere = this.stQueryWhere[1];
                stQueryWhere = stQueryWhere + " AND Z.ICConsumo =" + iCConsumoSysPK + " ";
                if (!_obtenerRegistrosVenta(2, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, stQueryProductoJoins)) return false;
            }
            catch (Exception e)
            {
                lastexception = e.Message;
                return false;
            }

            // Clearing the line share lets the next level-2 call split afresh, because the split
            // in _obtenerRegistrosVenta only runs while that share is 0.
            dePorcentajePlaneadoPV = new Decimal(0);
            dePorcentajePlaneadoLinea = new Decimal(0);
            return true;
        }


        /// <summary>
        /// Builds the level-1 table for two periods of the kind set by the first true flag, checked
        /// in the order day, month, week, year. If no flag is true, no query runs and the method
        /// still returns true. Dates enter the WHERE clauses as yyyyMMdd numbers compared against
        /// Z.ND_Fecha.
        /// </summary>
        public Boolean obtenerRegistrosVenta(DateTime FechaAnterior, DateTime FechaActual, int inSemanaAnterior, int inSemanaActual, Boolean xDia, Boolean xSemana, Boolean xMes, Boolean xAnio)
        {
            String stQueryWhere = "WHERE ";
            String stQueryFields = "cconsumo.Descripcion as PuntoVenta, cconsumo.porcentaje_esperado as porcentaje_esperado,  ";
            String stQueryGroupBy = "";
            String stQueryOrderBy = "";
            TimeSpan oTimeSpan;
            int inYear, inSemana;

            if (xDia)
            {
                inTipoAgrupacion = 1;
                stQueryFields += "Z.ND_fecha As Fecha,  ";
                stQueryGroupBy = "GROUP BY Z.ND_Fecha, cconsumo.Descripcion, cconsumo.porcentaje_esperado, Z.ICConsumo ";
                stQueryOrderBy = "ORDER BY Z.ND_Fecha ";

                oTimeSpan = FechaActual - FechaAnterior;
                // The day gap feeds the planned percentage. For example, 2023-01-01 against
                // 2023-01-31 gives 30 days.
                inDiferenciaTiempo = oTimeSpan.Days;

                // Day mode matches one exact date; for example, 2023-02-05 becomes IN (20230205).
                stQueryWhere = stQueryWhere + "Z.ND_Fecha IN (" + FechaAnterior.Year + "" + FechaAnterior.Month.ToString("00") + "" + FechaAnterior.Day.ToString("00") + ")";
                this.stQueryWhere[0] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, "")) return false;

                stQueryWhere = "WHERE ";
                stQueryWhere = stQueryWhere + "Z.ND_Fecha IN (" + FechaActual.Year + "" + FechaActual.Month.ToString("00") + "" + FechaActual.Day.ToString("00") + ")";
                this.stQueryWhere[1] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, "")) return false;
            }
            else if (xMes)
            {
                inYear = 0;
                inTipoAgrupacion = 2;
                stQueryFields = stQueryFields ?? "";
                stQueryGroupBy = "GROUP BY Z.ICConsumo, cconsumo.Descripcion, cconsumo.porcentaje_esperado ";
                stQueryOrderBy = "ORDER BY Z.ICConsumo ";

                inYear = FechaActual.Year - FechaAnterior.Year;
                // Month distance across years. For example, Nov 2022 against Feb 2023 gives 2 − 11
                // = −9, plus 12 for the year, which is 3.
                inDiferenciaTiempo = FechaActual.Month - FechaAnterior.Month;
                inDiferenciaTiempo = inDiferenciaTiempo + (inYear * 12);

                // The month range is half-open, from the first of the month up to the first of the
                // next. Nov 2022 gives >=20221101 AND < 20221201, and AddMonths rolls December
                // into the next year, so Dec 2022 ends at 20230101.
                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaAnterior.Year + "" + FechaAnterior.Month.ToString("00") + "" + 1.ToString("00") + " AND Z.ND_Fecha < ";
                FechaAnterior = FechaAnterior.AddMonths(1);
                stQueryWhere = stQueryWhere + "" + FechaAnterior.Year + "" + FechaAnterior.Month.ToString("00") + "" + 1.ToString("00");
                this.stQueryWhere[0] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, "")) return false;

                stQueryWhere = "WHERE ";
                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaActual.Year + "" + FechaActual.Month.ToString("00") + "" + 1.ToString("00") + " AND Z.ND_Fecha < ";
                FechaActual = FechaActual.AddMonths(1);
                stQueryWhere = stQueryWhere + "" + FechaActual.Year + "" + FechaActual.Month.ToString("00") + "" + 1.ToString("00");
                this.stQueryWhere[1] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, "")) return false;
            }
            else if (xSemana)
            {
                inTipoAgrupacion = 3;
                stQueryFields = stQueryFields ?? "";
                stQueryGroupBy = "GROUP BY Z.ICConsumo, cconsumo.Descripcion, cconsumo.porcentaje_esperado ";
                stQueryOrderBy = "ORDER BY Z.ICConsumo ";

                // A week number above 52 ends the call with a message before any date is moved.
                if (inSemanaAnterior > 52 || inSemanaActual > 52)
                {
                    lastexception = "No es posible el análisis en la semana indicada.";
                    return false;
                }

                // Each start date moves forward by its week number − 1 weeks, so week 1 starts on
                // the date itself.
                for (inSemana = 1; inSemana < inSemanaAnterior; inSemana++)
                    FechaAnterior = FechaAnterior.AddDays(7);

                for (inSemana = 1; inSemana < inSemanaActual; inSemana++)
                    FechaActual = FechaActual.AddDays(7);

                oTimeSpan = FechaActual - FechaAnterior;
                inDiferenciaTiempo = oTimeSpan.Days;
                // The week gap is computed from the two start dates. For example, a difference of
                // 14 days gives 14/7 = 2.
                inDiferenciaTiempo = inDiferenciaTiempo / 7;

                // Each week range covers seven days from its start date, half-open. A start of
                // 2023-01-15 gives >=20230115 AND < 20230122.
                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaAnterior.Year + "" + FechaAnterior.Month.ToString("00") + "" + FechaAnterior.Day.ToString("00") + " AND Z.ND_Fecha < ";
                FechaAnterior = FechaAnterior.AddDays(7);
                stQueryWhere = stQueryWhere + "" + FechaAnterior.Year + "" + FechaAnterior.Month.ToString("00") + "" + FechaAnterior.Day.ToString("00");
                this.stQueryWhere[0] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, "")) return false;

                stQueryWhere = "WHERE ";
                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaActual.Year + "" + FechaActual.Month.ToString("00") + "" + FechaActual.Day.ToString("00") + " AND Z.ND_Fecha < ";
                FechaActual = FechaActual.AddDays(7);
                stQueryWhere = stQueryWhere + "" + FechaActual.Year + "" + FechaActual.Month.ToString("00") + "" + FechaActual.Day.ToString("00");
                this.stQueryWhere[1] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, "")) return false;
            }
            else if (xAnio)
            {
                inTipoAgrupacion = 4;
                stQueryFields = stQueryFields ?? "";
                stQueryGroupBy = "GROUP BY Z.ICConsumo, cconsumo.Descripcion, cconsumo.porcentaje_esperado ";
                stQueryOrderBy = "ORDER BY Z.ICConsumo ";

                // Year mode uses the plain year difference as its gap. Each range runs from 1
                // January to 1 January of the next year, e.g. >=20220101 AND < 20230101.
                inDiferenciaTiempo = FechaActual.Year - FechaAnterior.Year;

                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaAnterior.Year + "" + 1.ToString("00") + "" + 1.ToString("00") + " AND Z.ND_Fecha < ";
                FechaAnterior = FechaAnterior.AddYears(1);
                stQueryWhere = stQueryWhere + "" + FechaAnterior.Year + "" + 1.ToString("00") + "" + 1.ToString("00");
                this.stQueryWhere[0] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 1, "")) return false;

                stQueryWhere = "WHERE ";
                stQueryWhere = stQueryWhere + "Z.ND_Fecha >=" + FechaActual.Year + "" + 1.ToString("00") + "" + 1.ToString("00") + " AND Z.ND_Fecha < ";
                FechaActual = FechaActual.AddYears(1);
                stQueryWhere = stQueryWhere + "" + FechaActual.Year + "" + 1.ToString("00") + "" + 1.ToString("00");
                this.stQueryWhere[1] = stQueryWhere;

                if (!_obtenerRegistrosVenta(1, stQueryWhere, stQueryFields, stQueryGroupBy, stQueryOrderBy, 2, "")) return false;
            }

            // Clears the point-of-sale share at the end of every successful call, so a later
            // level-2 split starts from whatever obtenerDetallePV sets.
            dePorcentajePlaneadoPV = new Decimal(0);
            return true;
        }


        /// <summary>
        /// Returns the years in the Anio column of CVObtenerRangoAnios. If there are no rows or any
        /// error occurs, the list is empty and lastexception holds the message, so an empty list
        /// signals failure.
        /// </summary>
        public List<int> obtenerAnioInicial()
        {
            List<int> staAnios = new List<int>();
            DataTable dtRegistrosVenta = new DataTable();
            Parameters parameters = new Parameters();

            try
            {
                dtRegistrosVenta = (DataTable)oDriver.Query.datatable("CVObtenerRangoAnios", parameters);
                if (dtRegistrosVenta.Rows.Count <= 0) throw new Exception("No se encontraron registros de venta");

                foreach (DataRow row in dtRegistrosVenta.Rows)
                {
                    staAnios.Add(Convert.ToInt32(row["Anio"]));
                }
            }
            catch (Exception e)
            {
                lastexception = e.Message;
            }
            return staAnios;
        }


        /// <summary>
        /// Returns the table from CVObtenerCConsumo. If the query throws, it returns an empty table
        /// and sets lastexception.
        /// </summary>
        public DataTable obtenerCConsumo()
        {
            DataTable dtCConsumo = new DataTable();
            Parameters parameters = new Parameters();

            try
            {
                dtCConsumo = (DataTable)oDriver.Query.datatable("CVObtenerCConsumo", parameters);
            }
            catch (Exception e)
            {
                lastexception = e.Message;
            }
            return dtCConsumo;
        }


        /// <summary>
        /// Stores a new planned percentage for one consumption point through CVUpdateCConsumo,
        /// keyed by Sys_PK. It returns false only when the call throws.
        /// </summary>
        public Boolean actualizarPorcentajeRegistro(int inCConsumoSysPK, Decimal dePorcentajeEsperado)
        {
            Parameters parameters = new Parameters();
            parameters.add("Sys_PK", inCConsumoSysPK);
            parameters.add("Porcentaje", dePorcentajeEsperado);

            try
            {
                oDriver.Query.execute("CVUpdateCConsumo", parameters);
            }
            catch (Exception e)
            {
                lastexception = e.Message;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Shared worker for both passes at all three levels. inTipoDetalle picks the level (1
        /// point of sale, 2 line, 3 product), and with it the name column used for matching and the
        /// table field used. inTipoRegistro 1 builds a fresh table from the earlier period, and 2
        /// merges the current period into the table the matching first pass stored. The clause
        /// fragments go to the ComparativaVentas query as parameters.
        /// </summary>
        Boolean _obtenerRegistrosVenta(int inTipoDetalle, String stQueryWhere, String stQueryFields, String stQueryGroupBy, String stQueryOrderBy, int inTipoRegistro, String stQueryProductoJoins = "")
        {
            DataTable dtTemp = FormatoTablaComparativa();
            DataTable dtRegistrosVenta = new DataTable();
            DataRow oRow;
            Parameters parameters = new Parameters();
            Decimal deTemp = new Decimal(0);
            Decimal dePorcentaje = new Decimal(2);

            try
            {
                if (inTipoRegistro == 1)
                {
                    parameters.add("QueryWhere", stQueryWhere);
                    parameters.add("QueryFields", stQueryFields);
                    parameters.add("QueryGroupBy", stQueryGroupBy);
                    parameters.add("QueryOrderBy", stQueryOrderBy);
                    parameters.add("QueryProductoJoins", stQueryProductoJoins);
                    dtRegistrosVenta = (DataTable)oDriver.Query.datatable("ComparativaVentas", parameters);

                    // Level 2 splits the point-of-sale share evenly over the lines returned, so 6
                    // over 3 lines gives 2 each. A line share that is already set is kept, and a
                    // non-positive point-of-sale share sets it to 0.
                    if (inTipoDetalle == 2 && dtRegistrosVenta.Rows.Count > 0)
                    {
                        if (dePorcentajePlaneadoPV > 0)
                        {
                            if (dePorcentajePlaneadoLinea == 0)
                                dePorcentajePlaneadoLinea = dePorcentajePlaneadoPV / dtRegistrosVenta.Rows.Count;
                        }
                        else
                            dePorcentajePlaneadoLinea = 0;
                    }
                    else if (inTipoDetalle == 3 && dtRegistrosVenta.Rows.Count > 0)
                    {
                        // Level 3 applies the same rule one step down: a line share of 2 over 4
                        // products gives 0.5 per product.
                        if (dePorcentajePlaneadoLinea > 0)
                        {
                            if (dePorcentajePlaneadoProducto == 0)
                                dePorcentajePlaneadoProducto = dePorcentajePlaneadoLinea / dtRegistrosVenta.Rows.Count;
                        }
                        else
                            dePorcentajePlaneadoProducto = 0;
                    }

                    // Each earlier-period row starts as if nothing sold in the current period:
                    // current amounts 0, difference equal to minus the earlier total, variation
                    // -100 %. The second pass overwrites these for every name it matches.
                    foreach (DataRow row in dtRegistrosVenta.Rows)
                    {
                        oRow = dtTemp.NewRow();
                        oRow["Importe anterior"] = Convert.ToDecimal(row["VentaTotal"]);
                        oRow["Importe actual"] = 0;
                        oRow["Cantidad vendida anterior"] = Convert.ToInt64(row["Cantidad"]);
                        oRow["Cantidad vendida actual"] = 0;
                        oRow["Importe"] = (0 - Convert.ToDecimal(row["VentaTotal"]));
                        try
                        {
                            // An earlier total of 0 makes the decimal division throw, and the
                            // catch records 0 % instead.
                            oRow["Porcentaje de variación"] = ((0 - Convert.ToDecimal(row["VentaTotal"])) / Convert.ToDecimal(row["VentaTotal"])) * 100;
                        }
                        catch(Exception ex)
                        {
                            oRow["Porcentaje de variación"] = 0;
                        }

                        if (inTipoDetalle == 1)
                            oRow["Punto de venta"] = Convert.ToString(row["PuntoVenta"]);
                        else if (inTipoDetalle == 2)
                        {
                            oRow["Línea"] = Convert.ToString(row["Linea"]);
                            oRow["ILinea"] = Convert.ToString(row["LineaSysPK"]);
                        }
                        else if (inTipoDetalle == 3)
                            oRow["Producto"] = Convert.ToString(row["Descripcion"]);

                        oRow["ICConsumo"] = Convert.ToInt32(row["icconsumo"]);

                        try
                        {
                            // A porcentaje_esperado that is missing or cannot be converted, such
                            // as a null, falls back to 0, and calcularPorcentajeEsperado then
                            // returns 0.
                            dePorcentaje = Convert.ToDecimal(row["porcentaje_esperado"]);
                        }
                        catch (Exception ex)
                        {
                            dePorcentaje = 0;
                        }
                        // Level 1 scales each row's annual percentage to the period gap. Levels 2
                        // and 3 then overwrite the value with their split share.
                        oRow["Porcentaje planeado"] = Decimal.Round(calcularPorcentajeEsperado(dePorcentaje), 2);

                        if (inTipoDetalle == 2)
                            oRow["Porcentaje planeado"] = Decimal.Round(dePorcentajePlaneadoLinea, 2);
                        else if (inTipoDetalle == 3)
                            oRow["Porcentaje planeado"] = Decimal.Round(dePorcentajePlaneadoProducto, 2);

                        // Reads back the stored, rounded value so the planned amount matches the
                        // percentage shown. The conversion is needed because the table's columns
                        // hold strings.
                        dePorcentaje = Convert.ToDecimal(oRow["Porcentaje planeado"]);
                        // The planned amount grows the earlier total by the planned percentage:
                        // 1000 at 3 % gives 1000 / 100 × 103 = 1030.
                        oRow["Importe planeado"] = Convert.ToDecimal(row["VentaTotal"]) / 100 * (dePorcentaje + 100);
                        dtTemp.Rows.Add(oRow);
                    }

                    // The first pass stores its table in the level's field, replacing any earlier
                    // result, so the second pass can find it.
                    if (inTipoDetalle == 1)
                        dtRegistrosComparativa = dtTemp;
                    else if (inTipoDetalle == 2)
                        dtRegistrosCVentaPV = dtTemp;
                    else if (inTipoDetalle == 3)
                        dtRegistrosCVentaLinea = dtTemp;
                }
                else if (inTipoRegistro == 2)
                {
                    parameters.add("QueryWhere", stQueryWhere);
                    parameters.add("QueryFields", stQueryFields);
                    parameters.add("QueryGroupBy", stQueryGroupBy);
                    parameters.add("QueryOrderBy", stQueryOrderBy);
                    parameters.add("QueryProductoJoins", stQueryProductoJoins);
                    dtRegistrosVenta = (DataTable)oDriver.Query.datatable("ComparativaVentas", parameters);

                    Boolean xEncontrado = false;
                    String stPuntoVenta = "", stPuntoVentaNuevo = "";

                    // The second pass edits the stored table in place, so that table must come
                    // from a first pass at the same level.
                    if (inTipoDetalle == 1)
                        dtTemp = dtRegistrosComparativa;
                    else if (inTipoDetalle == 2)
                        dtTemp = dtRegistrosCVentaPV;
                    else if (inTipoDetalle == 3)
                        dtTemp = dtRegistrosCVentaLinea;

                    // Matches rows by display name, not by key, with an exact case-sensitive
                    // comparison, and stops at the first match.
                    foreach (DataRow row in dtTemp.Rows)
                    {
                        if (inTipoDetalle == 1)
                            stPuntoVenta = Convert.ToString(row["Punto de venta"]);
                        else if (inTipoDetalle == 2)
                            stPuntoVenta = Convert.ToString(row["Línea"]);
                        else if (inTipoDetalle == 3)
                            stPuntoVenta = Convert.ToString(row["Producto"]);

                        foreach (DataRow nuevoRow in dtRegistrosVenta.Rows)
                        {
                            if (inTipoDetalle == 1)
                                stPuntoVentaNuevo = Convert.ToString(nuevoRow["PuntoVenta"]);
                            else if (inTipoDetalle == 2)
                                stPuntoVentaNuevo = Convert.ToString(nuevoRow["Linea"]);
                            else if (inTipoDetalle == 3)
                                stPuntoVentaNuevo = Convert.ToString(nuevoRow["Descripcion"]);

                            if (stPuntoVenta.Equals(stPuntoVentaNuevo))
                            {
                                row["Importe actual"] = Convert.ToDecimal(nuevoRow["VentaTotal"]);
                                row["Cantidad vendida actual"] = Convert.ToInt64(nuevoRow["Cantidad"]);
                                // Example: an earlier total of 1000 and a current total of 1200
                                // give an Importe of 200 and a variation of 200 / 1000 × 100 = 20
                                // %.
                                row["Importe"] = (Convert.ToDecimal(nuevoRow["VentaTotal"]) - Convert.ToDecimal(row["Importe anterior"]));
                                try
                                {
                                    // An earlier total of 0 makes this division throw, and the
                                    // catch stores a variation of 0.
                                    deTemp = (((Convert.ToDecimal(nuevoRow["VentaTotal"]) - Convert.ToDecimal(row["Importe anterior"])) / Convert.ToDecimal(row["Importe anterior"])) * 100);
                                    deTemp = Decimal.Round(deTemp, 2);
                                }
                                catch (Exception ex)
                                {
                                    deTemp = 0;
                                }
                                row["Porcentaje de variación"] = deTemp;
                                break;
                            }
                        }
                    }

                    // The current period's items that the earlier one lacks are added.
                    {
                        // Each current-period name that no stored row matches gets a new row with
                        // zero earlier figures, 100 % variation and the current total as the
                        // difference. The scan includes rows added earlier in this loop, so a
                        // repeated new name adds only one row.
                        foreach (DataRow nuevoRow in dtRegistrosVenta.Rows)
                        {
                            if (inTipoDetalle == 1)
                                stPuntoVenta = Convert.ToString(nuevoRow["PuntoVenta"]);
                            else if (inTipoDetalle == 2)
                                stPuntoVenta = Convert.ToString(nuevoRow["Linea"]);
                            else if (inTipoDetalle == 3)
                                stPuntoVenta = Convert.ToString(nuevoRow["Descripcion"]);

                            foreach (DataRow row in dtTemp.Rows)
                            {
                                if (inTipoDetalle == 1)
                                    stPuntoVentaNuevo = Convert.ToString(row["Punto de venta"]);
                                else if (inTipoDetalle == 2)
                                    stPuntoVentaNuevo = Convert.ToString(row["Línea"]);
                                else if (inTipoDetalle == 3)
                                    stPuntoVentaNuevo = Convert.ToString(row["Producto"]);

                                if (stPuntoVenta.Equals(stPuntoVentaNuevo))
                                {
                                    xEncontrado = true;
                                }
                            }
                            // The flag is cleared only here, once per outer item, so a match in
                            // the inner loop cannot carry over to the next item.
                            if (xEncontrado)
                                xEncontrado = false; //Limpiar la variable para la próxima iteración
                            else
                            {
                                oRow = dtTemp.NewRow();
                                oRow["Importe anterior"] = 0;
                                oRow["Importe actual"] = Convert.ToDecimal(nuevoRow["VentaTotal"]);
                                oRow["Cantidad vendida anterior"] = 0;
                                oRow["Cantidad vendida actual"] = Convert.ToInt64(nuevoRow["Cantidad"]);
                                oRow["Porcentaje de variación"] = 100;
                                oRow["Importe"] = Convert.ToDecimal(nuevoRow["VentaTotal"]);

                                if (inTipoDetalle == 1)
                                    oRow["Punto de venta"] = Convert.ToString(nuevoRow["PuntoVenta"]);
                                else if (inTipoDetalle == 2)
                                {
                                    oRow["Línea"] = Convert.ToString(nuevoRow["Linea"]);
                                    oRow["ILinea"] = Convert.ToString(nuevoRow["LineaSysPK"]);
                                }
                                else if (inTipoDetalle == 3)
                                    oRow["Producto"] = Convert.ToString(nuevoRow["Descripcion"]);

                                oRow["ICConsumo"] = Convert.ToInt32(nuevoRow["icconsumo"]);

                                // New rows take the level's stored share rather than a per-row
                                // scaled value, and their planned amount is 0.
                                if (inTipoDetalle == 1)
                                    oRow["Porcentaje planeado"] = Decimal.Round(dePorcentajePlaneadoPV, 2);
                                else if (inTipoDetalle == 2)
                                    oRow["Porcentaje planeado"] = Decimal.Round(dePorcentajePlaneadoLinea, 2);
                                else if (inTipoDetalle == 3)
                                    oRow["Porcentaje planeado"] = Decimal.Round(dePorcentajePlaneadoProducto, 2);
                                else
                                    oRow["Porcentaje planeado"] = 0;

                                oRow["Importe planeado"] = 0;
                                dtTemp.Rows.Add(oRow);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                lastexception = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds an empty table with one column per name in staCVentasColumnas. No DataType is
        /// given, so every column holds strings.
        /// </summary>
        DataTable FormatoTablaComparativa()
        {
            DataTable dtTemp = new DataTable();
            for (int i = 0; i < staCVentasColumnas.Length; i++)
                dtTemp.Columns.Add(staCVentasColumnas[i]);
            return dtTemp;
        }

        /// <summary>
        /// Scales an annual planned percentage to the period gap by grouping kind: annual / 365 ×
        /// days, / 12 × months, / 52 × weeks, or unchanged for years. For example, 12 % with a
        /// month gap of 3 gives 12 / 12 × 3 = 3 %. A non-positive input or an unknown kind returns
        /// 0.
        /// </summary>
        Decimal calcularPorcentajeEsperado(Decimal dePorcentajeAnual)
        {
            Decimal dePorcentaje = new Decimal(0);

            if (dePorcentajeAnual <= 0) return new Decimal(0);

            switch (inTipoAgrupacion)
            {
                case 1:
                    dePorcentaje = dePorcentajeAnual / 365 * inDiferenciaTiempo;
                    break;
                case 2:
                    dePorcentaje = dePorcentajeAnual / 12 * inDiferenciaTiempo;
                    break;
                case 3:
                    dePorcentaje = dePorcentajeAnual / 52 * inDiferenciaTiempo;
                    break;
                case 4:
                    dePorcentaje = dePorcentajeAnual;
                    break;
            }
            return dePorcentaje;
        }

    }
}
