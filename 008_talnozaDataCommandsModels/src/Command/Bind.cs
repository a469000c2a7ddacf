/*
 * Bind pairs an ID and a column name with a Parameter through plain get/set properties; nothing is
 * checked or defaulted, so all three stay null until assigned.
 */
namespace talnoza.Data.Commands.Models.Command
{
    public class Bind
    {
        string id;
        string colname;
        Parameter parameter;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Colname
        {
            get { return colname; }
            set { colname = value; }
        }
        public Parameter Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        public Bind()
        { }
    }
}
