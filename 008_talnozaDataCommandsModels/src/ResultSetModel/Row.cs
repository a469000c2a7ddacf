/*
 * Models one result row, made of named cells plus nested rowsets, and serializes it to an XML
 * string whose root element is named by Element. Each cell becomes a child element named by the
 * cell's Name. Each nested rowset is turned into a string with Rowset.Serialize and parsed again,
 * and only the children of its root are imported. The rowset wrapper therefore disappears, and its
 * own cells and rows sit directly inside this row. Any format other than XML yields an empty
 * string.
 */
using System.Collections.Generic;

using System.Xml;
using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class Row
    {
        /// <summary>
        /// Set only by the Row(Rowset) constructor and never exposed through a setter, so a row
        /// built with the parameterless constructor has no parent.
        /// </summary>
        private Rowset p_Parent = null;
        private IList<Rowset> _subRowsets;
        private Dictionary<string, ICell> _columnValues;
        private string _elementName;

        #region Propiedades y Metodos

        //GETTERS Y SETTERS

        public IList<Rowset> Rowsets
        {
            set { _subRowsets = value; }
            get { return _subRowsets; }
        }

        public Dictionary<string, ICell> Cells
        {
            get { return _columnValues; }
            set { _columnValues = value; }
        }

        public string Element
        {
            set { _elementName = value; }
            get { return _elementName; }
        }

        public Rowset Parent
        {
            get { return p_Parent; }
        }
        #endregion Propiedades y Metodos

        public Row()
        {
            this.Rowsets = new List<Rowset>();
            this.Cells = new Dictionary<string, ICell>();
        }

        public Row(Rowset parent)
        {
            this.Rowsets = new List<Rowset>();
            this.Cells = new Dictionary<string, ICell>();

            // The row takes over the parent's element name, so it serializes under the same tag as
            // the rowset; passing a null parent throws here.
            this.Element = parent.Element;
            this.p_Parent = parent;
        }

        #region Serialization

        public string Serialize(OutputFormat outputFormat)
        {
            if (outputFormat == OutputFormat.XML)
            {
                XmlDocument resultXML = SerializeXML();
                return resultXML.InnerXml;
            }
            else
                return "";
        }

        #region SerializeXML

        private XmlDocument SerializeXML()
        {
            XmlDocument resultXML = new XmlDocument();

            XmlElement rowElement = resultXML.CreateElement(Element);

            // The row's own cells first, as Rowset writes the cells of each row.
            foreach (KeyValuePair<string, ICell> kvp in Cells)
            {
                XmlElement cellElement = resultXML.CreateElement(kvp.Value.Name);
                cellElement.InnerText = kvp.Value.StringValue;
                rowElement.AppendChild(cellElement);
            }

            foreach (Rowset rowset in Rowsets)
            {
                // The default is written back onto the rowset itself, so later serializations of
                // that rowset also see "XX".
                if (string.IsNullOrEmpty(rowset.Element))
                    rowset.Element = "XX";
                
                XmlElement rowsetElement = resultXML.CreateElement(rowset.Element);
                XmlDocument rowsetXML = new XmlDocument();

                rowsetXML.LoadXml(rowset.Serialize(OutputFormat.XML));

                // Agregamos los hijos, no el nodo raiz, que es irrelevante
                foreach (XmlNode childNode in rowsetXML.DocumentElement.ChildNodes)
                {
                    // ImportNode is required because nodes of the separately parsed rowsetXML
                    // belong to another XmlDocument and cannot be appended here directly.
                    XmlNode importedChildNode = resultXML.ImportNode(childNode, true);
                    rowElement.AppendChild(importedChildNode);
                }
            }
            resultXML.AppendChild(rowElement);
            return resultXML;
        }

        #endregion

        #endregion
    }
}
