/*
 * Holds the settings of one command: its SQL text, nested child commands, binds, formulas,
 * grouping, summary, return type and column map. The constructor starts the child, bind and
 * formula lists and the column map empty, so callers can add items without null checks, while
 * Group and Summaries stay null until assigned.
 */
using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.Commands.Models.Command;

namespace talnoza.Data.Commands.Models.Command
{
    public class Execute : CommandElement
    {
        public string sql { get; set; }

        public IList<Formula> Formulas;

        /// <summary>
        /// Child commands of the same type let commands nest as a tree.
        /// </summary>
        public IList<Execute> Executes;
        
        public IList<Bind> Binds;

        public Group Group;

        public Summary Summaries;

        public int Nivel = 0;
        
        public ReturnType Return { get; set; }

        public fieldTypes typeOfScalar;
        
        public bool Transaction { get; set; }

        public string ItemName { get; set; }
        
        public string ID { get; set; }

        public string Element { get; set; }

        public IDictionary<string, Col> Cols;

        public Execute(){
            Executes = new List<Execute>();
            Binds = new List<Bind>();
            Formulas = new List<Formula>();
            // Column keys match regardless of letter case, so "Name" and "NAME" are the same
            // entry.
            Cols = new Dictionary<string, Col>(StringComparer.OrdinalIgnoreCase);
        }

    }

}
