using System;
using System.Collections;
using System.Collections.Generic;

namespace talnoza.Data.DataModel
{
    /// <summary>
    /// Entidad: sus campos en el orden en que se agregan, los campos de control que maneja el
    /// adaptador y la fábrica con que crea las entidades que refiere.
    /// </summary>
    public class Entity : IEnumerable
    {
        public string name;
        private string pTable;
        public string table { get { return pTable ?? name; } set { pTable = value; } }
        public NewObjectByType NewObjectbyType;
        public bool readOnly;

        private List<FieldDef> pFields = new List<FieldDef>();
        private Dictionary<string, FieldDef> pByName = new Dictionary<string, FieldDef>(StringComparer.OrdinalIgnoreCase);
        private int psys_pk;
        private string psys_guid = Guid.NewGuid().ToString("N");
        private DateTime psys_dtcreated = DateTime.Now, psys_timestamp = DateTime.Now;
        private int psys_recver, psys_lock;
        private bool psys_deleted, pIsDirty;
        private loadLevel pLoadLevel = loadLevel.Nothing;

        public Entity() { }
        public Entity(string name) { this.name = name; }

        public int sys_pk { get { return psys_pk; } }
        public string sys_guid { get { return psys_guid; } }
        public DateTime sys_dtcreated { get { return psys_dtcreated; } }
        public DateTime sys_timestamp { get { return psys_timestamp; } }
        public int sys_recver { get { return psys_recver; } }
        public loadLevel LoadLevel { get { return pLoadLevel; } }

        public void setLoadLevel(loadLevel level) { pLoadLevel = level; }

        public void setControlFields(int pk, string guid, DateTime created, DateTime timestamp, int recver, int lockid, bool deleted)
        {
            psys_pk = pk; psys_guid = guid; psys_dtcreated = created; psys_timestamp = timestamp;
            psys_recver = recver; psys_lock = lockid; psys_deleted = deleted;
        }

        public bool isdirty
        {
            get
            {
                if (pIsDirty) return true;
                foreach (FieldDef f in pFields) if (f.isdirty) return true;
                return false;
            }
        }

        /// <summary>
        /// Marcar limpia la entidad limpia también sus campos.
        /// </summary>
        public void setIsdirty(bool value)
        {
            pIsDirty = value;
            if (!value) foreach (FieldDef f in pFields) f.setIsdirty(false);
        }

        public object addField(fieldTypes type, string name, bool required = false, bool unique = false)
        {
            FieldDef f;
            switch (type)
            {
                case fieldTypes.AnsiStringField: case fieldTypes.CharField: case fieldTypes.TextField: f = new stringField(); break;
                case fieldTypes.IntField: f = new intField(); break;
                case fieldTypes.ShortField: f = new shortField(); break;
                case fieldTypes.LongField: f = new longField(); break;
                case fieldTypes.DecimalField: case fieldTypes.DoubleField: f = new decimalField(); break;
                case fieldTypes.BoolField: f = new boolField(); break;
                case fieldTypes.DateField: f = new dateField(); break;
                case fieldTypes.DateTimeField: f = new datetimeField(); break;
                case fieldTypes.TimeField: f = new timeField(); break;
                case fieldTypes.BinaryField: case fieldTypes.LargeObjectField: f = new binaryField(); break;
                case fieldTypes.EntityField: f = new entityField(); break;
                case fieldTypes.ChildsField: f = new Childs(); break;
                default: throw new ArgumentException("Tipo de campo no soportado: " + type.ToString());
            }
            f.name = name; f.field = name; f.required = required; f.unique = unique; f.owner = this;
            if (pByName.ContainsKey(name)) pFields.Remove(pByName[name]);
            pFields.Add(f);
            pByName[name] = f;
            return f;
        }

        public object this[string fieldName]
        {
            get { FieldDef f; return pByName.TryGetValue(fieldName, out f) ? f : null; }
        }

        public bool FieldExists(string fieldName)
        {
            return pByName.ContainsKey(fieldName);
        }

        /// <summary>
        /// Nombre del campo guardado en la columna dada; "" cuando no hay ninguno.
        /// </summary>
        public string NameOfField(string column)
        {
            foreach (FieldDef f in pFields)
                if (string.Equals(f.field, column, StringComparison.OrdinalIgnoreCase)) return f.name;
            return "";
        }

        public object NewObjectByType(string EntityName)
        {
            return NewObjectbyType == null ? null : NewObjectbyType(EntityName);
        }

        /// <summary>
        /// Vacía los valores de los campos y las colecciones hijas.
        /// </summary>
        public void clear()
        {
            foreach (FieldDef f in pFields)
            {
                if (f is Childs) ((Childs)f).clear();
                else ((dynamic)f).value = null;
            }
        }

        public virtual object clone()
        {
            return clone(new Entity(name));
        }

        /// <summary>
        /// Copia los valores de los campos (no las colecciones hijas) a la entidad dada, que queda
        /// como nueva.
        /// </summary>
        public virtual object clone(object newobject)
        {
            Entity e = (Entity)newobject;
            e.table = pTable;
            if (e.NewObjectbyType == null) e.NewObjectbyType = NewObjectbyType;
            foreach (FieldDef f in pFields)
            {
                if (f is Childs) continue;
                if (!e.FieldExists(f.name)) e.addField(((IField)f).type, f.name, f.required, f.unique);
                ((dynamic)e[f.name]).value = ((dynamic)f).value;
            }
            return e;
        }

        public IEnumerator GetEnumerator()
        {
            return pFields.GetEnumerator();
        }
    }

    /// <summary>
    /// Colección de entidades hijas guardadas en su propia tabla y ligadas al padre por
    /// childsEntityFKey.
    /// </summary>
    public class Childs : FieldDef, IField, IEnumerable
    {
        public Entity parent;
        public string childsEntityType;
        public string childsEntityFKey;
        public NewItemChildFactory NewItem;
        public loadLevel LoadLevel = loadLevel.Nothing;
        private List<object> pItems = new List<object>();
        private List<Entity> pRemoved = new List<Entity>();

        public fieldTypes type { get { return fieldTypes.ChildsField; } }
        public object getValue() { return this; }
        public int count { get { return pItems.Count; } }
        public object this[int index] { get { return pItems[index]; } }

        public override bool isdirty
        {
            get
            {
                if (pDirty || pRemoved.Count > 0) return true;
                foreach (object item in pItems) if (((Entity)item).isdirty) return true;
                return false;
            }
        }

        public override void setIsdirty(bool v)
        {
            pDirty = v;
            if (!v) pRemoved.Clear();
        }

        /// <summary>
        /// Agrega el elemento y apunta su llave foránea al padre.
        /// </summary>
        public void add(object item)
        {
            Entity e = (Entity)item;
            entityField fk = childsEntityFKey == null ? null : e[childsEntityFKey] as entityField;
            if (fk != null && parent != null && fk.value != parent
                && (parent.sys_pk == 0 || !(fk.value is Entity) || ((Entity)fk.value).sys_pk != parent.sys_pk))
                fk.value = parent;
            pItems.Add(item);
        }

        public void clear()
        {
            pItems.Clear();
            pRemoved.Clear();
        }

        /// <summary>
        /// Quita todos los elementos; los ya guardados se borran al guardar el padre.
        /// </summary>
        public void deleteAll()
        {
            foreach (object item in pItems) pRemoved.Add((Entity)item);
            pItems.Clear();
        }

        public object getRemovedList()
        {
            return pRemoved;
        }

        public IEnumerator GetEnumerator()
        {
            return pItems.GetEnumerator();
        }
    }
}
