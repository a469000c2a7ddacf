/*
 * Plain data for one formula in a command: field type, identifier, element name, output flag and
 * inner text.
 */
using talnoza.Data.DataModel;
using talnoza.Data.Commands.Models.Command;

namespace talnoza.Data.Commands.Models.Command
{
    public class Formula : CommandElement
    {
        public fieldTypes type;

        public string ID { get; set; }

        public string Element { get; set; }

        public bool output { get; set; }

        public string innerText { get; set; }
    }

}
