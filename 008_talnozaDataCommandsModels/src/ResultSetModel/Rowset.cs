/*
 * Models a set of rows with optional rowset-level cells and serializes them into one XML element
 * named by Element. The rowset's own cells come first, as child elements named by each cell's
 * Name. Then comes one element per Row, holding that row's cells and the flattened contents of
 * each nested rowset, which are reached by recursing into SerializeXML. Only XML produces output.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class Rowset
    {

        IList<Row> _Rows;
        string _elementName;

        #region Propiedades y Metodos

        public IList<Row> Rows
        {
            set { _Rows = value; }
            get { return _Rows; }
        }

        /// <summary>
        /// This is a public field that the constructor initializes; if it is set to null,
        /// SerializeXML throws when it enumerates the cells.
        /// </summary>
        public Dictionary<string, ICell> Cells;

        #endregion Propiedades y Metodos

        #region Serialization

        public string Serialize(OutputFormat format)
        {
            switch (format)
            {
                case OutputFormat.XML:
                    XmlDocument resultXML = SerializeXML();
                    return resultXML.InnerXml;
                // JSON breaks out of the switch and falls through to the empty-string return, the
                // same as an unknown format.
                case OutputFormat.JSON:
                    break;
            }

            return "";
        }

        #region SerializeXML

        private XmlDocument SerializeXML()
        {
            try
            {
                XmlDocument resultXML = new XmlDocument();

                // Missing names are defaulted and written back, "YY" on this rowset and "element"
                // on each row, so serializing changes the objects.
                if (string.IsNullOrEmpty(Element))
                    Element = "YY";

                XmlElement element = resultXML.CreateElement(Element);

                XmlNode attr = null;

                foreach (KeyValuePair<string, ICell> kvp in this.Cells)
                {
                    attr = resultXML.CreateElement(kvp.Value.Name);
                    attr.InnerText = kvp.Value.StringValue;
                    element.AppendChild(attr);
                }

                foreach (Row row in Rows)
                {
                    if (string.IsNullOrEmpty(row.Element))
                        row.Element = "element";

                    XmlElement rowElement = resultXML.CreateElement(row.Element);

                    foreach (KeyValuePair<string, ICell> kvp in row.Cells)
                    {
                        attr = resultXML.CreateElement(kvp.Value.Name);
                        attr.InnerText = kvp.Value.StringValue;
                        rowElement.AppendChild(attr);
                    }

                    foreach (Rowset rowset in row.Rowsets)
                    {
                        // Nested rowsets are handled through SerializeXML directly, with no string
                        // round trip as in Row. Each nested root is discarded and its children,
                        // including that rowset's own cells, are imported into this row element.
                        XmlDocument rowsetXML = rowset.SerializeXML();

                        // Agregamos los hijos, no el nodo raiz, que es irrelevante
                        foreach (XmlNode childNode in rowsetXML.DocumentElement.ChildNodes)
                        {
                            XmlNode importedChildNode = resultXML.ImportNode(childNode, true);
                            rowElement.AppendChild(importedChildNode);
                        }
                    }
                    element.AppendChild(rowElement);
                }
                resultXML.AppendChild(element);
                return resultXML;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #endregion

        public Rowset()
        {
            this.Cells = new Dictionary<string, ICell>();
            this.Rows = new List<Row>();
        }

        #region Propiedades

        public string Element
        {
            set { _elementName = value; }
            get { return _elementName; }
        }

        #endregion
    }
}
