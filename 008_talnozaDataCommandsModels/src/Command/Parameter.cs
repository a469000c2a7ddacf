using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.Command
{
    /// <summary>
    /// Clase encargada de modelar un PARÁMETRO de un comando
    /// </summary>
    public class Parameter : Var
    {
        //Default value
        public IValue  defaultval;

        //VALIDATION PARAMETER
        public IList<Rule> rules;

        fieldTypes _type;

        /// <summary>
        /// rules starts as an empty list so rules can be added at once. defaultval stays null, and
        /// Type holds the enum's zero value until assigned.
        /// </summary>
        public Parameter()
        {
            this.rules = new System.Collections.Generic.List<Rule>();
        }

        public fieldTypes Type
        {
            get { return _type; }
            set { _type= value; }
        }

    }
}
