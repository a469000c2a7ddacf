/*
 * Holds a tree of rows, each a case-insensitive map of cells plus child SRows, and serializes it
 * to an indented XML string. Serialize drives the work: SerializeXML builds the document, a schema
 * is inferred from that document and cached for XSD, and then the document is written out with
 * tabs and CRLF. Element names come from the dictionary keys, not from the cells' Name. XSD has
 * content only after an XML Serialize call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class SRow: ICloneable
    {
        /// <summary>
        /// Keys match case-insensitively only while this is the constructor's dictionary; Clean
        /// replaces it with a default one that is case-sensitive.
        /// </summary>
        Dictionary<string, ICell> pCells;
        List<SRow> pRows;
        string _elementName = null;
        SRow p_Parent = null;
        string _Xsd = null;

        #region Propiedades y Metodos

        public Dictionary<string, ICell> Cells
        {
            get
            {
                return pCells;
            }
        }
        public List<SRow> Rows
        {
            get
            {
                return pRows;
            }
        }

        /// <summary>
        /// Both collections are replaced rather than cleared, so references obtained earlier from
        /// Cells or Rows keep the old contents; Element and Parent stay as they are.
        /// </summary>
        public void Clean()
        {
            this.pRows = new List<SRow>();
            this.pCells = new Dictionary<string, ICell>();
        }

        public string Element
        {
            set { _elementName = value; }
            get { return _elementName; }
        }

        #endregion Propiedades y Metodos

        public SRow()
        {
            this.pRows = new List<SRow>();
            this.pCells = new Dictionary<string, ICell>(StringComparer.OrdinalIgnoreCase);
        }
        public SRow Parent
        {
            get { return p_Parent; }
            set { p_Parent = (SRow)value; }
        }

        /// <summary>
        /// Makes a shallow copy: the new row shares the same ICell objects and child SRow
        /// instances, and Element, Parent and XSD are not copied. Cells go through the indexer, so
        /// if a cleaned row holds both "id" and "ID", the new case-insensitive map keeps whichever
        /// comes last.
        /// </summary>
        public object Clone()
        {
            SRow newRow = new SRow();

            foreach (KeyValuePair<string, ICell> pair in this.pCells)
            {
                newRow.Cells[pair.Key] = pair.Value;
            }

            foreach (SRow irow in this.pRows)
            {
                newRow.Rows.Add(irow);
            }

            return newRow;
        }

        /// <summary>
        /// XSD is null until Serialize runs with XML and empty if inference found no schema;
        /// several inferred schemas are concatenated into one string.
        /// </summary>
        public string XSD
        {
            get
            {
                return this._Xsd;
            }
        }

        #region Serialization

        public string Serialize(OutputFormat outputFormat)
        {
            switch (outputFormat)
            {
                case OutputFormat.XML:

                    XmlDocument resultXml = this.SerializeXML();
                    resultXml.Normalize();

                    //Serialize XSD from resultXML
                    XmlReader reader = new XmlNodeReader(resultXml);
                    XmlSchemaSet xmlset = new XmlSchemaSet();
                    //Infer Schema
                    XmlSchemaInference schemaInference = new XmlSchemaInference();
                    xmlset = schemaInference.InferSchema(reader);
                    MemoryStream memoryStream = null;

                    if (xmlset.Count > 0)
                    {
                        memoryStream = new MemoryStream();
                        foreach (XmlSchema schema in xmlset.Schemas())
                        {
                            schema.Write(memoryStream);
                        }
                    }

                    this._Xsd = memoryStream != null ? Encoding.UTF8.GetString(memoryStream.ToArray()) : string.Empty;

                    //Serialize resultXML
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.IndentChars = "\t";
                    settings.NewLineChars = "\r\n";
                    // Replace also turns line breaks inside cell text into CRLF, not only those
                    // between elements.
                    settings.NewLineHandling = NewLineHandling.Replace;
                    settings.Encoding = Encoding.UTF8; // This sets the encoding attribute to utf-8

                    //Using a memory stream to write the XML to so I can cast it back to a string. 
                    //This is so I don't have to create a physical file every time this method is called.
                    MemoryStream xmlStream = new MemoryStream();
                    StreamWriter sw = new StreamWriter(xmlStream, Encoding.UTF8);
                    XmlWriter xw = XmlWriter.Create(sw, settings);

                    resultXml.Save(xw);
                    byte[] buffer = xmlStream.ToArray();
                    return Encoding.UTF8.GetString(buffer);

                case OutputFormat.JSON:
                    break;
            }

            return "";
        }

        #region SerializeXML

        private XmlDocument SerializeXML()
        {
            //CreateResultXml
            XmlDocument resultXML = new XmlDocument();
            //Declaration
            XmlDeclaration xmldecl = resultXML.CreateXmlDeclaration("1.0", "utf-8", null);
            resultXML.AppendChild(xmldecl);
            //Element
            XmlElement element = resultXML.CreateElement(this.Element);

            XmlElement attr;
            XmlCDataSection attrCDATA;

            // STRING cells are wrapped in CDATA, so their text is written unescaped; every other
            // type is written as escaped InnerText.
            foreach (KeyValuePair<string, ICell> kvp in this.Cells)
            {
                attr = null;
                if (kvp.Value.Type == fieldTypes.STRING)
                {
                    //Property
                    attr = resultXML.CreateElement(kvp.Key);
                    attrCDATA = resultXML.CreateCDataSection(kvp.Value.StringValue);
                    attr.AppendChild(attrCDATA);
                }
                else
                {
                    //Property
                    attr = resultXML.CreateElement(kvp.Key);
                    attr.InnerText = kvp.Value.StringValue;
                }

                //Add node property
                element.AppendChild(attr);
            }

            foreach (SRow row in Rows)
            {
                // An unnamed child row is built inside a temporary R00T container, where AppendRow
                // wraps it as item, and the children of that item are then cloned straight into
                // this element. For a root "order" with an unnamed child holding id 5 this gives
                // <order><id>5</id></order>; a child named "line" gives
                // <order><line><id>5</id></line></order>.
                if (row.Element == null)
                {
                    XmlElement xmlitem = resultXML.CreateElement("R00T");
                    AppendRow(xmlitem, row);

                    var mynode = xmlitem.FirstChild.ChildNodes;
                    foreach (XmlElement eproduct in mynode)
                    {
                        // CloneNode is enough here because the container was created by resultXML,
                        // so no import across documents is needed.
                        XmlNode iNode = eproduct.CloneNode(true);
                        element.AppendChild(iNode);
                    }
                }
                else
                {
                    AppendRow(element, row);
                }
            }

            resultXML.AppendChild(element);
            return resultXML;
        }

        /// <summary>
        /// Recursively writes a row and its descendants under Raiz, creating each node through
        /// Raiz's owner document so it can be appended there. Unnamed rows at this depth become
        /// item elements, and every cell, strings included, is written as escaped InnerText without
        /// CDATA.
        /// </summary>
        private void AppendRow(XmlElement Raiz, SRow row)
        {
            XmlElement rowel = null;
            if (row.Element == null)
            {
                rowel = Raiz.OwnerDocument.CreateElement("item");
            }
            else
            {
                rowel = Raiz.OwnerDocument.CreateElement(row.Element);
            }

            XmlElement rowAttr;
            foreach (KeyValuePair<string, ICell> kvp in row.Cells)
            {
                rowAttr = Raiz.OwnerDocument.CreateElement(kvp.Key);
                rowAttr.InnerText = kvp.Value.StringValue;
                rowel.AppendChild(rowAttr);
            }

            foreach (SRow irow in row.Rows)
            {
                AppendRow(rowel, irow);
            }

            Raiz.AppendChild(rowel);
        }
        #endregion

        #endregion
    }
}
