using System.Collections.Generic;
using System.Xml;

namespace talnoza.Data.DataAccess
{
    /// <summary>
    /// Motor de datos: su nombre, la versión del esquema y el diccionario de consultas.
    /// </summary>
    public abstract class Engine
    {
        private string pName;
        private int pSchemaVersion;
        private sqlDictionary pDictionary;

        public string Name { get { return pName; } }
        public int SchemaVersion { get { return pSchemaVersion; } }
        public sqlDictionary SQLdictionary { get { return pDictionary; } }

        protected void initEngine(string name, string XMLSQLData, int SchemaVersion)
        {
            pName = name;
            pSchemaVersion = SchemaVersion;
            pDictionary = new sqlDictionary(XMLSQLData, name);
        }
    }

    /// <summary>
    /// Diccionario de consultas con nombre. El XML es
    /// &lt;sqlDictionary&gt;&lt;sql id="..." [engine="..."]&gt;texto&lt;/sql&gt;...&lt;/sqlDictionary&gt;;
    /// una entrada con el engine del motor gana sobre la que no lo indica.
    /// </summary>
    public class sqlDictionary
    {
        private Dictionary<string, string> pItems = new Dictionary<string, string>();

        public sqlDictionary(string XMLSQLData, string engine)
        {
            if (string.IsNullOrEmpty(XMLSQLData)) return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XMLSQLData);
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("sql"))
            {
                string eng = e.GetAttribute("engine");
                if (eng == "" && !pItems.ContainsKey(e.GetAttribute("id")) || eng == engine)
                    pItems[e.GetAttribute("id")] = e.InnerText;
            }
        }

        /// <summary>
        /// Texto de la consulta; null cuando el id no existe.
        /// </summary>
        public string this[string id]
        {
            get { string s; return pItems.TryGetValue(id, out s) ? s : null; }
        }
    }
}
