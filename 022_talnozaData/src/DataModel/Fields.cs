/*
 * Describes entity columns and holds their typed values. Each FieldDef subclass carries a column
 * name, its constraints and any type-specific size, and each value class adds a nullable backing
 * value whose setter sets pDirty. Through IField, generic code can read the fieldTypes tag,
 * column, boxed value and dirty state without knowing the concrete class. entityFieldDef finds the
 * referenced table through the owning Entity's factory. MySqlDefinition.addFields maps these
 * definition classes to SQL column types.
 */
using System;

namespace talnoza.Data.DataModel
{
    public interface IField
    {
        fieldTypes type { get; }
        string field { get; }
        bool isdirty { get; }
        void setIsdirty(bool value);
        /// <summary>
        /// Returns the backing value boxed, so an unset nullable value comes back as null rather
        /// than a default such as 0.
        /// </summary>
        object getValue();
    }

    /// <summary>
    /// Definición de un campo: nombre, columna y restricciones.
    /// </summary>
    public class FieldDef
    {
        public string name { get; set; }
        public string field { get; set; }
        public bool required;
        public bool unique;
        /// <summary>
        /// Read only by entityFieldDef.table to reach the entity factory; while it is null, table
        /// falls back to the entity name itself.
        /// </summary>
        internal Entity owner;
        /// <summary>
        /// Set by every value setter in the subclasses, and cleared only through setIsdirty.
        /// </summary>
        internal bool pDirty;

        /// <summary>
        /// Virtual so that entityField can also count a change in the referenced entity's key as a
        /// modification.
        /// </summary>
        public virtual bool isdirty { get { return pDirty; } }
        public virtual void setIsdirty(bool v) { pDirty = v; }
    }

    /// <summary>
    /// MySqlDefinition.addFields turns sizes up to 2000 into VARCHAR(size) and larger ones into
    /// LONGTEXT, so the default gives VARCHAR(255).
    /// </summary>
    public class stringFieldDef : FieldDef { public int size = 255; }
    /// <summary>
    /// With these defaults, addFields emits DECIMAL(19,4).
    /// </summary>
    public class decimalFieldDef : FieldDef { public byte precision = 19; public byte scale = 4; }
    public class intFieldDef : FieldDef { }
    public class shortFieldDef : FieldDef { }
    public class longFieldDef : FieldDef { }
    public class boolFieldDef : FieldDef { }
    public class datetimeFieldDef : FieldDef { }
    public class dateFieldDef : FieldDef { }
    public class timeFieldDef : FieldDef { }
    /// <summary>
    /// addFields emits VARBINARY(size) up to 8000 and LONGBLOB above that, so the default is the
    /// largest VARBINARY it produces.
    /// </summary>
    public class binaryFieldDef : FieldDef { public int size = 8000; }
    public class entityFieldDef : FieldDef
    {
        /// <summary>
        /// The entity name handed to the owner's NewObjectByType, and the table-name fallback when
        /// no entity can be built.
        /// </summary>
        public string entity;
        /// <summary>
        /// The column that the foreign key built in addFields points at in the referenced table.
        /// </summary>
        public string keyfield = "sys_pk";

        /// <summary>
        /// Tabla de la entidad referida, según la fábrica de la entidad dueña del campo.
        /// </summary>
        public string table
        {
            get
            {
                // The object is built only to read its table; if the owner is null, or the factory
                // returns something that is not an Entity, the entity name is used as the table
                // name.
                Entity e = owner == null ? null : owner.NewObjectByType(entity) as Entity;
                return e == null ? entity : e.table;
            }
        }
    }

    public class stringField : stringFieldDef, IField
    {
        private string pValue;
        /// <summary>
        /// Assigning a value marks the field dirty even when the new value equals the old one.
        /// </summary>
        public string value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.AnsiStringField; } }
        public object getValue() { return pValue; }
    }

    public class decimalField : decimalFieldDef, IField
    {
        private decimal? pValue;
        public decimal? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.DecimalField; } }
        public object getValue() { return pValue; }
    }

    public class intField : intFieldDef, IField
    {
        private int? pValue;
        public int? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.IntField; } }
        public object getValue() { return pValue; }
    }

    public class shortField : shortFieldDef, IField
    {
        private short? pValue;
        public short? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.ShortField; } }
        public object getValue() { return pValue; }
    }

    public class longField : longFieldDef, IField
    {
        private long? pValue;
        public long? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.LongField; } }
        public object getValue() { return pValue; }
    }

    public class boolField : boolFieldDef, IField
    {
        private bool? pValue;
        public bool? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.BoolField; } }
        public object getValue() { return pValue; }
    }

    public class datetimeField : datetimeFieldDef, IField
    {
        private DateTime? pValue;
        public DateTime? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.DateTimeField; } }
        public object getValue() { return pValue; }
    }

    public class dateField : dateFieldDef, IField
    {
        private DateTime? pValue;
        public DateTime? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.DateField; } }
        public object getValue() { return pValue; }
    }

    public class timeField : timeFieldDef, IField
    {
        private DateTime? pValue;
        public DateTime? value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.TimeField; } }
        public object getValue() { return pValue; }
    }

    public class binaryField : binaryFieldDef, IField
    {
        private byte[] pValue;
        public byte[] value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.BinaryField; } }
        public object getValue() { return pValue; }
    }

    /// <summary>
    /// Referencia a otra entidad. Queda modificada al asignarla y también cuando cambia el
    /// sys_pk de la entidad referida desde la última vez que se marcó limpia.
    /// </summary>
    public class entityField : entityFieldDef, IField
    {
        /// <summary>
        /// pCleanPK is the referenced entity's sys_pk as it was at the last setIsdirty call, and it
        /// is compared on every read of isdirty.
        /// </summary>
        private object pValue; private int pCleanPK;
        public object value { get { return pValue; } set { pValue = value; pDirty = true; } }
        public fieldTypes type { get { return fieldTypes.EntityField; } }
        /// <summary>
        /// For example, assigning an unsaved entity with sys_pk 0 and calling setIsdirty(false)
        /// stores 0; once that entity is saved and gets sys_pk 57, isdirty returns true even though
        /// pDirty is false.
        /// </summary>
        public override bool isdirty { get { return pDirty || pCleanPK != currentPK(); } }
        /// <summary>
        /// Both setIsdirty(true) and setIsdirty(false) take a new key snapshot, so later key
        /// comparisons start from the current key.
        /// </summary>
        public override void setIsdirty(bool v) { pDirty = v; pCleanPK = currentPK(); }
        public object getValue() { return pValue; }
        /// <summary>
        /// A value that is not an Entity, such as a boxed number, counts as key 0, so only pDirty
        /// can make such a field dirty.
        /// </summary>
        private int currentPK() { Entity e = pValue as Entity; return e == null ? 0 : e.sys_pk; }
    }
}
