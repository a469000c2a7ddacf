/*
 * Reads a command definition from XML, given as a file path or as a string, and turns it into
 * in-memory objects: variables, parameters, nested execute blocks, formulas and per-engine
 * implementations. Load and LoadXML both build an XmlDocument and pass it to doLoad. doLoad first
 * validates the document against a schema stored as a resource, then walks the children of the
 * root command element. Execute blocks are read recursively by GetExecuteSubItems, which hands
 * group and summary children to GetGroupSubitems and GetSummary. Col, Group and Summary are the
 * data holders these readers fill in.
 */
using System;
using System.Collections.Generic;
using talnoza.Data;
using talnoza.Data.DataModel;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using talnoza.tools.NetLexFncs;
using talnoza.tools.IdxNetLex;
using talnoza.Data.Commands.Models;
using talnoza.Data.Commands.Models.ResultSetModel;
using System.IO;
using talnoza.Data.Commands.Models.Command;

namespace talnoza.Data.Commands.Models.Command
{
    public class Command
    {
        /// <summary>
        /// Keyed by the id attribute of each var element; rebuilt as a new dictionary on every
        /// load.
        /// </summary>
        public IDictionary<string, Var> vars = null;
        /// <summary>
        /// Keyed by parameter id; executes parsed later in the same document look up their bind
        /// targets here.
        /// </summary>
        public IDictionary<string, Parameter> parameters = null;
        /// <summary>
        /// Top-level execute blocks keyed by id; nested executes are stored in their parent's
        /// Executes list, not here.
        /// </summary>
        public IDictionary<string, Execute> executes = null;
        /// <summary>
        /// Two levels: engine name first, then the implementation's name attribute; the id
        /// attribute is stored but is not used as a key.
        /// </summary>
        public IDictionary<string, IDictionary<string, implementation>> implementations = null;
        /// <summary>
        /// Created only when the first top-level formula is met, so it stays null for documents
        /// without one, and is not cleared by a later load.
        /// </summary>
        public IDictionary<string, Formula> formulas = null;

        string element;

        private enum TipoCarga
        {
            Archivo,
            Texto
        }

        private XmlDocument LoadXmlDocument(string PathOrString, TipoCarga Carga)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the document does not fetch external resources such as DTDs or
            // external entities while loading.
            xDoc.XmlResolver = null;
            switch (Carga)
            {
                case TipoCarga.Archivo:
                    xDoc.Load(PathOrString);
                    break;
                case TipoCarga.Texto:
                    xDoc.LoadXml(PathOrString);
                    break;
            }
            return xDoc;
        }

        public void Load(string Path)
        {
            XmlDocument xDoc = LoadXmlDocument(Path, TipoCarga.Archivo);
            doLoad(xDoc);
        }
        /// <summary>
        /// Validation runs before any state is touched, so a document that fails the schema throws
        /// from the handler and leaves the collections of an earlier load in place.
        /// </summary>
        private void doLoad(XmlDocument doc)
        {
            // The schema text comes from the resource; it is written into a memory stream because
            // XmlSchema.Read takes a stream or reader, not a string.
            string data = Properties.Resources.command;

            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(data);
            writer.Flush();
            // Rewinding is required: after Flush the position sits at the end of the written data
            // and the schema reader would read nothing.
            stream.Position = 0;

            XmlSchema schema = XmlSchema.Read(stream, validationEventHandler);
            doc.Schemas.Add(schema);
            doc.Validate(validationEventHandler);

            // Only these three collections are reset; formulas and implementations keep entries
            // from any earlier load on the same instance.
            vars = new Dictionary<string, Var>();
            parameters = new Dictionary<string, Parameter>();
            executes = new Dictionary<string, Execute>();

            // The root must be named command and carry an element attribute, or this line throws a
            // NullReferenceException.
            Element = doc.SelectSingleNode("/command").Attributes["element"].Value;

            foreach (XmlNode loopNode in doc.SelectSingleNode("/command"))
            {
                // Text, comment and other non-element children of the root are skipped, so the
                // cast on the next line only sees elements.
                if (loopNode.NodeType != XmlNodeType.Element) { continue; }
                XmlElement _Variable = (XmlElement)loopNode;

                switch (_Variable.Name)
                {
                    case "var":
                        Var _var = new Var();
                        _var.id = _Variable.Attributes["id"].Value;
                        // The value object exists only when type names a fieldTypes member
                        // (case-insensitive); with no type or an unknown one, value stays as the
                        // Var constructor left it and the value and text steps below are skipped.
                        if (_Variable.HasAttribute("type"))
                        {
                            fieldTypes _fieldType;
                            if (System.Enum.TryParse<fieldTypes>(_Variable.Attributes["type"].Value, true, out _fieldType))
                            {
                                _var.value = ValueTypes.GetIValue(_fieldType);
                            }
                        }
                        if (_Variable.HasAttribute("value"))
                        {
                            if (_var.value != null)
                            {
                                if (ValueTypes.CheckType(_Variable.Attributes["value"].Value, _var.value.Type))
                                {
                                    _var.value.setValue(ValueTypes.GetValue(_Variable.Attributes["value"].Value, _var.value.Type));
                                }
                            }
                        }
                        // Inner text is applied after the value attribute, so for var
                        // type="integer" value="1" with text 2 the stored value ends up 2,
                        // provided CheckType accepts it.
                        if (!string.IsNullOrEmpty(_Variable.InnerText))
                        {
                            if (_var.value != null)
                            {
                                if (ValueTypes.CheckType(_Variable.InnerText, _var.value.Type))
                                {
                                    _var.value.setValue(ValueTypes.GetValue(_Variable.InnerText.Trim(), _var.value.Type));
                                }
                            }
                        }
                        // Add throws ArgumentException on a repeated var id, which stops the rest
                        // of the load.
                        vars.Add(_var.id, _var);
                        break;
                    case "parameter":
                        Parameter _parameter = new Parameter();
                        _parameter.id = _Variable.Attributes["id"].Value;
                        if (_Variable.HasAttribute("type"))
                        {
                            fieldTypes _fieldType;
                            if (System.Enum.TryParse<fieldTypes>(_Variable.Attributes["type"].Value, true, out _fieldType))
                            {
                                _parameter.value = ValueTypes.GetIValue(_fieldType);
                            }
                        }
                        else
                        {
                            // A parameter with no type attribute becomes a decimal value.
                            _parameter.value = new VDecimal();
                        }
                        // The default attribute is converted by hand with Convert methods, which
                        // throw FormatException on text that does not parse; the none, character
                        // and group types ignore it.
                        if (_Variable.HasAttribute("default"))
                        {
                            switch (_parameter.value.Type)
                            {
                                case fieldTypes.none:
                                    break;
                                case fieldTypes.boolean:
                                    _parameter.value.setValue(Convert.ToBoolean(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.character:
                                    break;
                                case fieldTypes.datetime:
                                    _parameter.value.setValue(Convert.ToDateTime(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.date:
                                    _parameter.value.setValue(Convert.ToDateTime(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.Decimal:
                                    _parameter.value.setValue(Convert.ToDecimal(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.group:
                                    break;
                                case fieldTypes.integer:
                                    _parameter.value.setValue(Convert.ToInt32(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.longinteger:
                                    _parameter.value.setValue(Convert.ToInt64(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.shortinteger:
                                    _parameter.value.setValue(Convert.ToInt16(_Variable.Attributes["default"].Value));
                                    break;
                                case fieldTypes.text:
                                    _parameter.value.setValue(_Variable.Attributes["default"].Value);
                                    break;
                                case fieldTypes.time:
                                    _parameter.value.setValue(Convert.ToDateTime(_Variable.Attributes["default"].Value));
                                    break;
                            }
                        }
                        // Child elements are read in document order, so a default child element
                        // overrides the default attribute: default="5" with a child default of 7
                        // leaves 7 when it passes CheckType.
                        foreach (XmlNode _RuleNode in _Variable)
                        {
                            if (_RuleNode.NodeType == XmlNodeType.Comment)
                            {
                                continue;
                            }
                            XmlElement _Rule = (XmlElement)_RuleNode;
                            switch (_Rule.Name)
                            {
                                case "default":
                                    if (_parameter.value == null) { break; }
                                    if (ValueTypes.CheckType(_Rule.InnerText, _parameter.value.Type))
                                    {
                                        _parameter.value.setValue(ValueTypes.GetValue(_Rule.InnerText.Trim(), _parameter.value.Type));
                                    }
                                    break;
                                // Each rule keeps its trimmed inner text as the expression and the
                                // optional message; rules are appended in document order.
                                case "rule":
                                    Rule _rule = new Rule();
                                    _rule.id = _Rule.Attributes["id"].Value;
                                    _rule.expression = _Rule.InnerText.Trim();
                                    if (_Rule.HasAttribute("message"))
                                    {
                                        _rule.message = _Rule.Attributes["message"].Value;
                                    }
                                    _parameter.rules.Add(_rule);
                                    break;
                            }
                        }
                        // As with vars, a repeated parameter id makes Add throw.
                        parameters.Add(_parameter.id, _parameter);
                        break;
                    case "execute":
                        Execute _execute = new Execute();
                        GetExecuteSubItems(_execute, _Variable, 0);
                        // Unlike vars and parameters, a repeated execute id overwrites the earlier
                        // entry. Top-level executes start at nesting level 0.
                        executes[_Variable.Attributes["id"].Value] = _execute;
                        break;
                    case "formula":
                        if (formulas == null)
                        {
                            formulas = new Dictionary<string, Formula>();
                        }

                        Formula formula = new Formula();
                        formula.ID = _Variable.Attributes["id"].Value;
                        // At top level a formula without element falls back to its id; inside an
                        // execute it falls back to null instead.
                        formula.Element = _Variable.HasAttribute("element") ? _Variable.Attributes["element"].Value : _Variable.Attributes["id"].Value;
                        // output defaults to true; Convert.ToBoolean accepts only true or false in
                        // any case and throws on other text.
                        formula.output = _Variable.HasAttribute("output") ? Convert.ToBoolean(_Variable.Attributes["output"].Value) : true;
                        // Inner text is kept untrimmed here, while formulas inside executes are
                        // trimmed.
                        formula.innerText = _Variable.InnerText;
                        // Without a type attribute, or with one that does not parse, the type is
                        // left as the Formula default, whereas formulas inside executes default to
                        // Decimal.
                        if (_Variable.HasAttribute("type"))
                        {
                            fieldTypes _fieldType;
                            if (System.Enum.TryParse<fieldTypes>(_Variable.Attributes["type"].Value, true, out _fieldType))
                            {
                                formula.type = _fieldType;
                            }
                        }
                        formulas[formula.ID] = formula;
                        break;
                    case "implementation":
                        
                        if (implementations == null)
                        {
                            implementations = new Dictionary<string, IDictionary<string, implementation>>();
                        }

                        implementation impl = new implementation();
                        impl.engine = _Variable.Attributes["engine"].Value;
                        impl.id = _Variable.Attributes["id"].Value;
                        impl.name = _Variable.Attributes["name"].Value;
                        // Only the first sql descendant is used; without one, the indexer returns
                        // null and reading InnerText throws.
                        impl.Sql = _Variable.GetElementsByTagName("sql")[0].InnerText.Trim();
                        eParameterMode pm;
                        // parameter-mode is required by this line; text that does not parse leaves
                        // ParameterMode at its default rather than failing.
                        if (Enum.TryParse<eParameterMode>(_Variable.Attributes["parameter-mode"].Value, true, out pm))
                        {
                            impl.ParameterMode = pm;
                        }
                      

                        // The inner dictionary for an engine is made on first use, so two
                        // implementations sharing engine and name leave only the later one.
                        if (!implementations.ContainsKey(impl.engine))
                        {
                            implementations[impl.engine] = new Dictionary<string, implementation>();
                        }
                      
                        implementations[impl.engine][impl.name] = impl;

                        break;
                }
            }
        }

        public void LoadXML(string XML)
        {
            XmlDocument xDoc = LoadXmlDocument(XML, TipoCarga.Texto);
            doLoad(xDoc);
        }

        public string Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Must be called after a load, since parameters is null before then. It throws when the
        /// name was not declared, and hands the raw object to the parameter's value, which does any
        /// type handling.
        /// </summary>
        public void SetParameter(string ParamName, object Value)
        {
            if (!parameters.ContainsKey(ParamName))
            {
                throw new Exception(string.Format("Parámetro '{0}' no encontrado", ParamName));
            }

            parameters[ParamName].value.setValue(Value);
        }

        /// <summary>
        /// Fills one execute from its element and recurses into nested execute elements. Nivel is
        /// the depth: a top-level execute gets 0, a child 1, a grandchild 2, because Nivel is
        /// incremented before the children are read.
        /// </summary>
        private void GetExecuteSubItems(Execute execute, XmlElement Node, int Nivel)
        {

            execute.ID = Node.Attributes["id"].Value;
            execute.Element = Node.HasAttribute("element") ? Node.Attributes["element"].Value : Node.Attributes["id"].Value;
            // The sql attribute is required here; a missing one throws NullReferenceException.
            execute.sql = Node.Attributes["sql"].Value;
            // GetAttribute returns an empty string, not null, when itemElement is absent.
            execute.ItemName = Node.GetAttribute("itemElement");

            // Enum.Parse throws on a missing or unknown return value, unlike the TryParse calls
            // used for types.
            execute.Return = (ReturnType)Enum.Parse(typeof(ReturnType), Node.Attributes["return"].Value, true);

            execute.Nivel = Nivel;
            Nivel++;

            if (Node.HasAttribute("transaction"))
            {
                bool _Transaction;
                // A transaction value that does not parse as a boolean yields false.
                bool.TryParse(Node.Attributes["transaction"].Value, out _Transaction);
                execute.Transaction = _Transaction;
            }
            if (Node.HasAttribute("typeofscalar"))
            {
                execute.typeOfScalar = (fieldTypes)Enum.Parse(typeof(fieldTypes), Node.Attributes["typeofscalar"].Value, true);
            }

            // Only comments are skipped before the cast to XmlElement, so any other non-element
            // child here, such as text, makes the cast throw.
            foreach (XmlNode loopNode in Node)
            {
                if (loopNode.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                XmlElement _Variable = (XmlElement)loopNode;

                switch (_Variable.Name)
                {
                    case "col":
                        Col col = new Col();
                        col.ID = _Variable.Attributes["id"].Value;
                        col.Element = _Variable.Attributes["element"].Value;
                        col.ColName = _Variable.Attributes["colname"].Value;
                        col.Output = _Variable.HasAttribute("output") ? Convert.ToBoolean(_Variable.Attributes["output"].Value) : true; ;
                        // Columns are keyed by colname, so two col elements with the same colname
                        // keep the later one.
                        execute.Cols[col.ColName] = col;
                        break;
                    case "formula":
                        Formula formula = new Formula();
                        formula.ID = _Variable.Attributes["id"].Value;
                        formula.Element = _Variable.HasAttribute("element") ? _Variable.Attributes["element"].Value : null;
                        formula.output = _Variable.HasAttribute("output") ? bool.Parse(_Variable.Attributes["output"].Value) : true;
                        formula.innerText = _Variable.InnerText.Trim();
                        if (_Variable.HasAttribute("type"))
                        {
                            fieldTypes _fieldType;
                            if (System.Enum.TryParse<fieldTypes>(_Variable.Attributes["type"].Value, true, out _fieldType))
                            {
                                formula.type = _fieldType;
                            }
                        }
                        else
                        {
                            formula.type = fieldTypes.Decimal;
                        }
                        execute.Formulas.Add(formula);
                        break;
                    // Binds link a result column to a parameter by name. The lookup happens now,
                    // so the parameter element must come before this execute in the document;
                    // otherwise a fresh unregistered Parameter carrying only the id is bound, and
                    // SetParameter will not reach it.
                    case "bind":
                        Bind bind = new Bind();
                        bind.Colname = _Variable.Attributes["colname"].Value;
                        Parameter parameter;
                        if (parameters.ContainsKey(_Variable.Attributes["parameter"].Value))
                        {
                            parameter = parameters[_Variable.Attributes["parameter"].Value];
                        }
                        else
                        {
                            parameter = new Parameter();
                            parameter.id = _Variable.Attributes["parameter"].Value;
                        }
                        bind.Parameter = parameter;
                        execute.Binds.Add(bind);
                        break;
                    case "execute":
                        Execute _execute = new Execute();
                        GetExecuteSubItems(_execute, _Variable, Nivel);
                        execute.Executes.Add(_execute);
                        break;
                    case "group":
                        // The group receives this execute as parent so its ParentExecuteElement
                        // can report the execute's element.
                        Group group = new Group(execute);
                        GetGroupSubitems(group, _Variable);
                        // Group and Summaries are single slots: with several group or summary
                        // children, only the last one is kept.
                        execute.Group = group;
                        break;
                    case "summary":
                        Summary summary = new Summary();
                        GetSummary(summary, _Variable);
                        execute.Summaries = summary;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Reads a group's required id, by and element attributes, then its columns, at most one
        /// nested group and at most one summary; later ones replace earlier ones.
        /// </summary>
        private void GetGroupSubitems(Group group, XmlElement Node)
        {
            group.ID = Node.Attributes["id"].Value;
            group.by = Node.Attributes["by"].Value;
            group.Element = Node.Attributes["element"].Value;

            foreach (XmlNode loopNode in Node)
            {
                if (loopNode.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                XmlElement _Variable = (XmlElement)loopNode;

                switch (_Variable.Name)
                {
                    case "col":
                        Col col = new Col();
                        col.ID = _Variable.Attributes["id"].Value;
                        col.ColName = _Variable.Attributes["colname"].Value;
                        // Here element is optional and falls back to the column id, whereas
                        // columns directly under an execute must have it.
                        col.Element = _Variable.HasAttribute("element") ? _Variable.Attributes["element"].Value : col.ID;
                        col.Output = _Variable.HasAttribute("output") ? Convert.ToBoolean(_Variable.Attributes["output"].Value) : true;
                        // Add throws on a repeated colname inside a group, where execute columns
                        // would be overwritten instead.
                        group.Cols.Add(col.ColName, col);
                        break;

                    case "group":
                        // The nested group inherits the same parent execute, so every level of a
                        // group chain reports the enclosing execute's element.
                        Group _group = new Group(group);
                        GetGroupSubitems(_group, _Variable);
                        group._Group = _group;
                        break;

                    case "summary":
                        Summary summary = new Summary();
                        GetSummary(summary, _Variable);
                        group.Summaries = summary;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a fresh Operations list, one operation per non-comment child in document order;
        /// the element name picks the operation class.
        /// </summary>
        private void GetSummary(Summary summary, XmlElement Node)
        {
            summary.ID = Node.Attributes["id"].Value;
            summary.Operations = new List<ISummaryOperation>();
            foreach (XmlNode loopChild in Node)
            {
                if (loopChild.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                XmlElement loopNode = (XmlElement)loopChild;
                ISummaryOperation operation = null;

                switch (loopNode.Name)
                {
                    case "sum":
                        operation = new SummaryOperationSum();
                        break;
                    case "avg":
                        operation = new SummaryOperationAvg();
                        break;
                    case "min":
                        operation = new SummaryOperationMin();
                        break;
                    case "max":
                        operation = new SummaryOperationMax();
                        break;
                    case "count":
                        operation = new SummaryOperationCount();
                        break;
                    case "formula":
                        operation = new SummaryOperationFormula();
                        ((SummaryOperationFormula)operation).innerText = loopNode.InnerText.Trim();
                        break;
                  }
                // A missing column attribute becomes an empty string; a missing element falls back
                // to the id attribute.
                operation.Column = loopNode.HasAttribute("column")? loopNode.Attributes["column"].Value: "";
                operation.element = loopNode.HasAttribute("element")? loopNode.Attributes["element"].Value : loopNode.Attributes["id"].Value;
                fieldTypes _ft;
                // The type attribute is read without a presence check; a value that does not parse
                // leaves the operation's type at its default.
                if (Enum.TryParse<fieldTypes>(loopNode.Attributes["type"].Value, true, out _ft))
                {
                    operation.type = _ft;
                }
                summary.Operations.Add(operation);
            }
        }

        /// <summary>
        /// Used both while reading the schema and while validating the document. Only events whose
        /// exception type is exactly XmlSchemaValidationException are logged and rethrown with line
        /// and position in the message; any other event returns without effect.
        /// </summary>
        private void validationEventHandler(Object sender, ValidationEventArgs e)
        {

            if (e.Exception.GetType() == typeof(XmlSchemaValidationException))
            {
                Debug.WriteLine(string.Format("Línea: {0}, Posición: {1}. {2}", e.Exception.LineNumber, e.Exception.LinePosition, e.Exception.Message));
                throw new Exception(string.Format("Línea: {0}, Posición: {1}. {2}", e.Exception.LineNumber, e.Exception.LinePosition, e.Exception.Message), e.Exception);

            }
        
        }
    }

    /// <summary>
    /// Plain holder for one column mapping: its id, the output element name, the source column
    /// name, and whether it is emitted.
    /// </summary>
    public class Col : CommandElement
    {
        string id;
        string element;
        bool output;
        string colName;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Element
        {
            get { return element; }
            set { element = value; }
        }
        public bool Output
        {
            get { return output; }
            set { output = value; }
        }
        public string ColName
        {
            get { return colName; }
            set { colName = value; }
        }

    }

    /// <summary>
    /// Describes a grouping level inside an execute: grouping column, columns, an optional nested
    /// group and summary, plus runtime state (current key and row storage) that this class holds
    /// but does not use itself.
    /// </summary>
    public class Group:CommandElement
    {
        public Summary Summaries = null;
        public Group _Group = null;
        public Dictionary<string, Col> Cols = null;
        /// <summary>
        /// Points at the owning execute; the Group-from-Group constructor copies it from the parent
        /// group rather than linking to that group.
        /// </summary>
        private Execute pParent = null;
        public Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>> Sumatorias = null;
        string byColumn;
        string id;
        string element;
        public string by
        {
            get { return byColumn; }
            set { byColumn = value; }
        }
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Element
        {
            get { return element; }
            set { element = value; }
        }
        /// <summary>
        /// Reads the owning execute's Element, so it needs a group built with a parent.
        /// </summary>
        public string ParentExecuteElement
        {
            get
            {
                return pParent.Element;
            }       
        }
        /// <summary>
        /// Every constructor creates empty Cols, Rowset and Rows, so these are never null on a new
        /// group; Sumatorias is not set by any constructor.
        /// </summary>
        public Group(Execute Parent)
        {
            pParent = Parent;
            Cols = new Dictionary<string, Col>();
            Rowset = new Rowset();
            Rows = new SRow();
        }

        public Group(Group Parent)
        {
            pParent = Parent.pParent;
            Cols = new Dictionary<string, Col>();
            Rowset = new Rowset();
            Rows = new SRow();
        }
        /// <summary>
        /// Builds a group through the private constructor, with no parent execute, so
        /// ParentExecuteElement cannot be read on it.
        /// </summary>
        public static Group NullGroup()
        {
            Group g = new Group();
            return g;
        }

        private Group()
        {
            Cols = new Dictionary<string, Col>();
            Rowset = new Rowset();
            Rows = new SRow();
        }
        Rowset rowset;

        public object CurrentGroupKey
        {
            get { return currentGroupKey; }
            set { currentGroupKey = value; }
        }

        /// <summary>
        /// Private, so the rowset can only be read or replaced inside this class.
        /// </summary>
        Rowset Rowset
        {
            get { return rowset; }
            set { rowset = value; }
        }
        SRow rows;
        public SRow Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        object currentGroupKey;
    }

    /// <summary>
    /// Holds a summary's id, its element name and the ordered operations that GetSummary builds;
    /// Operations stays null until GetSummary fills it.
    /// </summary>
    public class Summary : CommandElement
    {

        public List<ISummaryOperation> Operations = null;

        string id;
        string element;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Element
        {
            get { return element; }
            set { element = value; }
        }

    }


    }
