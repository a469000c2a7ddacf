/*
 * Builds a multi-level grouped result from flat rows. ListaGroups runs from the outermost group at
 * index 0 to a last entry that collects incoming detail rows through AgregarFila and has no key of
 * its own. VerificarCambioClave finds the outermost group whose key differs from a row.
 * PropagarHasta pushes accumulated rows up one level at a time to that group, moving the group-by
 * and output columns onto a summary row and adding summary cells. FijarClaves then records the
 * row's keys, so the group list, each group's current key and its summary operations are the state
 * these calls share.
 */
using System;
using System.Collections.Generic;
using talnoza.Data.Commands.Models.Command;
using talnoza.tools.NetLexFncs;
using talnoza.Data.Commands.Models.ResultSetModel;
using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Runtime
{
    class Agrupacion
    {
        cSolverFormula SolverFormula=null;
        List<Group> d;
        public Agrupacion(cSolverFormula SolverFormula)
        {
            this.SolverFormula = SolverFormula;
        }

        public List<Group> ListaGroups { get { return d; } set{ d=value;} }
        public int VerificarCambioClave(Dictionary<string, ICell> Fila)
        {
            int Index = -1;
            // Runs from inner to outer and overwrites Index on every mismatch, so the smallest
            // changed index wins, or -1 if every key matches. With groups [country, city, detail],
            // a row with a new country returns 0 even if city changed too; a new city alone
            // returns 1. The row must hold each group's by column or the indexer throws.
            for (int i = this.ListaGroups.Count - 2; i >= 0; i--)
            {
                if (!Fila[this.ListaGroups[i].by].GetValue().Equals(this.ListaGroups[i].CurrentGroupKey))
                {
                    Index = i;
                }
            }
            return Index;
        }
        public void FijarClaves(Dictionary<string,ICell> Fila)
        {
            // Takes the row's value as the current key of every group except the detail entry; the
            // row needs the same by columns as VerificarCambioClave.
            for (int i = this.ListaGroups.Count - 2; i >= 0; i--)
            {
                if (this.ListaGroups[i].CurrentGroupKey != Fila[this.ListaGroups[i].by].GetValue())
                {
                    this.ListaGroups[i].CurrentGroupKey = Fila[this.ListaGroups[i].by].GetValue();
                }
            }
        }

        public void PropagarHasta(int index)
        {
            // Starts at the detail level and climbs until it reaches index. Index must lie between
            // 0 and Count-1, since each step uses index-1 and stops only on equality. With three
            // groups and index 0, detail rows go into level 1, then level 1 into level 0.
            this.SubirRowset(this.ListaGroups.Count - 1, index);
        }
        void SubirRowset(int index, int Limite)
        {
            if (index != Limite )
            {
                // The clone, not the container itself, goes to the parent, so the Clean call on
                // the child below does not act on what was pushed.
                SRow fila=(SRow)this.ListaGroups[index].Rows.Clone();
                Dictionary<string, ICell> Cells = new Dictionary<string, ICell>();
                // Strips the parent's by column and output columns off the clone and its nested
                // rows, and feeds numeric summary columns into the parent's operations; the
                // stripped cells are then set on the clone's top level.
                GetKey(fila, this.ListaGroups[index - 1], Cells);
                foreach (KeyValuePair<string, ICell> KV in Cells)
                {
                    fila.Cells[KV.Key] = KV.Value;
                }
                // Overrides any Element that GetKey filled from ParentExecuteElement.
                fila.Element = this.ListaGroups[index - 1].Element;
                ISummaryOperation task;
                if (this.ListaGroups[index - 1].Summaries != null)
                {
                    foreach (ISummaryOperation item in this.ListaGroups[index - 1].Summaries.Operations)
                    {
                        task = item;
                        if (task.OperationType == SummaryOperationType.FormulaFinal)
                            continue;
                        // Averages are finished before being handed on, so formulas receive the
                        // average rather than the running sum.
                        if (task.OperationType == SummaryOperationType.Avg)
                        {
                            ((SummaryOperationAvg)task).Calculate();
                        }
                        // Each plain summary value is given to every final formula under its
                        // element name.
                        foreach (ISummaryOperation item2 in this.ListaGroups[index - 1].Summaries.Operations)
                        {
                            if (item2.OperationType == SummaryOperationType.FormulaFinal)
                            {
                                ((SummaryOperationFormula)item2).AddValue(task.element, task.Value);
                            }
                        }
                        // A summary with output off still feeds the formulas but adds no cell;
                        // it is cleared for the next group as AddCell clears the others.
                        if (!task.output)
                        {
                            task.Clean();
                            continue;
                        }
                        AddCell(fila, task);
                    }
                    // Formulas run only after all plain operations have fed them, so each one sees
                    // every value of this group.
                    foreach (ISummaryOperation item in this.ListaGroups[index - 1].Summaries.Operations)
                    {
                        task = item;
                        if (task.OperationType == SummaryOperationType.FormulaFinal)
                        {
                            ((SummaryOperationFormula)task).Calculate();
                            AddCell(fila, task);
                        }
                    }
                }
                this.ListaGroups[index - 1].Rows.Rows.Add(fila);
                this.ListaGroups[index].Rows.Clean();
                // Recurses one level up until Limite is reached.
                this.SubirRowset(index - 1, Limite);
            }
        }
        /// <summary>
        /// Writes the summary value as a typed cell named after its element, then resets the
        /// operation for the next group. Types without a case take a decimal cell.
        /// </summary>
        static void AddCell(SRow rows, ISummaryOperation item)
        {
            ICell Celda=null;
            switch (item.type)
            {
                case fieldTypes.cur:
                default:
                    Celda = new DecimalCell();
                    Celda.SetValue(item.Value);
                    break;
                case fieldTypes.dbl:
                    Celda = new DecimalCell();
                    Celda.SetValue(item.Value);
                    break;
                case fieldTypes.lng:
                    Celda = new LongCell();
                    // Convert rounds the decimal to the nearest integer with ties to even (2.5
                    // gives 2, 3.5 gives 4), and throws OverflowException outside the long range;
                    // the short case below behaves the same within short's range.
                    Celda.SetValue(Convert.ToInt64(item.Value));
                    break;
                case fieldTypes.sht:
                    Celda = new ShortCell();
                    Celda.SetValue(Convert.ToInt16(item.Value));
                    break;
                case fieldTypes.str:
                    Celda = new StringCell();
                    Celda.SetValue(item.Value);
                    break;
            }
            Celda.Name = item.element;
            rows.Cells[item.element] = Celda;
            item.Clean();
        }
        /// <summary>
        /// Avg only sums here. The division happens in Calculate when the group is pushed up.
        /// </summary>
        void GetSummaries(Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>> Sumatorias, decimal Valor, string columnName)
        {
            // Looked up by the cell's Name, so a cell whose Name differs from its key in the row
            // feeds no summary.
            if (Sumatorias.ContainsKey(columnName))
            {
                // Overwritten on each call; GetKey visits a row before its nested rows, so the
                // last nested row in depth-first order sets the value.
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Last))
                {
                    Sumatorias[columnName][SummaryOperationType.Last].Value = Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Avg))
                {
                    Sumatorias[columnName][SummaryOperationType.Avg].Value = Sumatorias[columnName][SummaryOperationType.Avg].Value + Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Max))
                {
                    decimal max = Valor;
                    Sumatorias[columnName][SummaryOperationType.Max].Value = max;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Min))
                {
                    decimal min = Valor;
                    Sumatorias[columnName][SummaryOperationType.Min].Value = min;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Count))
                {
                    // Adds one per call, counting every top-level or nested row that holds a
                    // numeric cell for this column.
                    Sumatorias[columnName][SummaryOperationType.Count].Value = Sumatorias[columnName][SummaryOperationType.Count].Value + 1;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Sum))
                {
                    Sumatorias[columnName][SummaryOperationType.Sum].Value = Valor;
                }
            }
        }
        //Pre Condiciones: las columnas que deben estar en el "fila" son todas las columnas de la lista de agrupacion
        //y las columnas del output del query
        void GetKey(SRow fila, Group grupo, Dictionary<string, ICell> cells)
        {
            ICell c = null;
            if (fila.Cells.ContainsKey(grupo.by))
            {
                if (fila.Element == null)
            {
                    fila.Element = grupo.ParentExecuteElement;
                }
                c = fila.Cells[grupo.by];
                // The first value of the by column found is kept; values in later nested rows are
                // only removed.
                if (!cells.ContainsKey(grupo.by))
                {
                    cells[grupo.by] = c;
                }
                fila.Cells.Remove(grupo.by);
            }
            foreach (KeyValuePair<string,Col> Cln in grupo.Cols)
            {
                if (fila.Cells.ContainsKey(Cln.Key))
                {
                    if (Cln.Value.Output)
                    {
                        if (!cells.ContainsKey(Cln.Key))
                        {
                            // Output columns are stored under their Element name but removed under
                            // their row key.
                            cells[Cln.Value.Element] = fila.Cells[Cln.Key];
                            fila.Cells.Remove(Cln.Key);
                        }
                    }
                }
            }
            ICell Ci;
            if (grupo.Sumatorias != null)
            {
                foreach (KeyValuePair<string, Dictionary<SummaryOperationType, ISummaryOperation>> item in grupo.Sumatorias)
                {
                    if (fila.Cells.ContainsKey(item.Key))
                    {
                        Ci = fila.Cells[item.Key];
                        // Only currency, double, long and short cells feed summaries; string and
                        // other cells are skipped.
                        if (Ci.Type == fieldTypes.cur || Ci.Type == fieldTypes.dbl || Ci.Type == fieldTypes.lng || Ci.Type == fieldTypes.sht)
                        {
                            GetSummaries(grupo.Sumatorias, Convert.ToDecimal(Ci.GetValue()), Ci.Name);
                        }
                    }
                }
            }
            // Repeats on nested rows so every level below contributes keys and summary values.
            foreach (SRow row in fila.Rows)
            {
                GetKey(row, grupo, cells);
            }
        }
        public void AgregarFila(Dictionary<string, ICell> Fila)
        {
            SRow nFila = new SRow();
            bool flag = false;
            foreach (KeyValuePair<string, ICell> KV in Fila)
            {
                if (!flag)
                {

                    nFila.Cells[KV.Key] = KV.Value;
                }
            }
            // Detail rows always go into the last group, the level PropagarHasta starts from.
            this.ListaGroups[ListaGroups.Count-1].Rows.Rows.Add(nFila);
        }
    }
}
