/*
 * Enumerations and delegate types shared by the data model: field kinds, load depth, and factory
 * signatures. fieldTypes numbers twenty kinds from 0 to 19 and then adds many alias names bound to
 * those same numbers. Any alias therefore compares equal to its base member and converts to the
 * same integer. loadLevel ranks six depths from 0 to 5 with its own aliases. The two delegates
 * describe factories for an entity built by name and for a new collection item.
 */
namespace talnoza.Data.DataModel
{
    /// <summary>
    /// Tipos de campo. Los doce primeros son los que guardan los adaptadores; los demás nombres
    /// son las grafías de los mismos tipos que usan los distintos módulos.
    /// </summary>
    public enum fieldTypes
    {
        /// <summary>
        /// Values run 0 through 11 in this order; the typed fields in Fields.cs report only the
        /// values 0 to 10 through IField.type.
        /// </summary>
        AnsiStringField = 0, IntField, ShortField, LongField, DecimalField, BoolField,
        DateField, DateTimeField, TimeField, BinaryField, EntityField, ChildsField,
        // Tipos del lenguaje de comandos que no se guardan como columna de una entidad.
        NoneField, CharField, TextField, LargeObjectField, TableField, GroupField, DoubleField, VariantField,

        /// <summary>
        /// Because these aliases share underlying values, converting a value back to text in .NET
        /// may return any of the names bound to it, while parsing any alias yields 0.
        /// </summary>
        stringtype = AnsiStringField, T_STRING = AnsiStringField, isString = AnsiStringField, eString = AnsiStringField,
        VString = AnsiStringField, String = AnsiStringField, AString = AnsiStringField, eSTRING = AnsiStringField,
        VarChar = AnsiStringField, Varchar = AnsiStringField, stringField = AnsiStringField, string_ = AnsiStringField,
        /// <summary>
        /// Note that text is a string alias worth 0, while __text below belongs to the separate
        /// TextField.
        /// </summary>
        __string = AnsiStringField, STRING = AnsiStringField, str = AnsiStringField, text = AnsiStringField,

        integertype = IntField, T_INT = IntField, isInteger = IntField, eInt = IntField, VInt = IntField,
        Integer = IntField, AnInt = IntField, eINTEGER = IntField, intField = IntField, integer = IntField,
        Int = IntField, __int = IntField, INTEGER = IntField,

        /// <summary>
        /// The short, long, date and time aliases follow the same pattern and map to their single
        /// base member.
        /// </summary>
        __short = ShortField, shortinteger = ShortField, SHORTINTEGER = ShortField, Smallint = ShortField, sht = ShortField,

        __long = LongField, longinteger = LongField, LONGINTEGER = LongField, Long = LongField, lng = LongField,

        decimaltype = DecimalField, T_DECIMAL = DecimalField, isDecimal = DecimalField, VDecimal = DecimalField,
        Decimal = DecimalField, ADecimal = DecimalField, eDECIMAL = DecimalField, DECIMAL = DecimalField,
        Numeric = DecimalField, decimalField = DecimalField, money = DecimalField, __decimal = DecimalField, cur = DecimalField,

        booleantype = BoolField, isBool = BoolField, eBool = BoolField, VBool = BoolField, Boolean = BoolField,
        ABoolean = BoolField, boolField = BoolField, boolean = BoolField, BOOLEAN = BoolField, Bit = BoolField,
        __boolean = BoolField,

        isDate = DateField, dateField = DateField, Date = DateField, date = DateField, __date = DateField,

        datetimetype = DateTimeField, isDatetime = DateTimeField, eDateTime = DateTimeField, VDatetime = DateTimeField,
        DateTime = DateTimeField, dateTime = DateTimeField, Datetime = DateTimeField, datetime = DateTimeField,
        DATETIME = DateTimeField, __datetime = DateTimeField,

        Time = TimeField, time = TimeField, __time = TimeField,

        /// <summary>
        /// Binary is the only alias for BinaryField; Blob below maps to LargeObjectField instead.
        /// </summary>
        Binary = BinaryField,

        entitytype = EntityField, T_ENTITY = EntityField, isEntity = EntityField, eEntity = EntityField,
        VEntity = EntityField, Entity = EntityField, AEntity = EntityField, eENTITY = EntityField,
        /// <summary>
        /// Identifier and SYS_PK also mean a reference to another entity, which is stored as an INT
        /// column with a foreign key.
        /// </summary>
        Identifier = EntityField, SYS_PK = EntityField, entityField = EntityField, entity = EntityField,

        childstype = ChildsField, isChildsObject = ChildsField, eCollection = ChildsField, AChild = ChildsField,
        Childs = ChildsField, Complex = ChildsField, array = ChildsField,

        /// <summary>
        /// These aliases point at the kinds from NoneField on, which are defined after ChildsField
        /// and so hold values 12 to 19.
        /// </summary>
        none = NoneField, character = CharField, Char = CharField, __text = TextField,
        __xlargeobject = LargeObjectField, Blob = LargeObjectField, __table = TableField, group = GroupField,
        dbl = DoubleField, VARIANT = VariantField
    }

    /// <summary>
    /// Profundidad de carga: el adaptador carga las referencias en el nivel anterior y las
    /// colecciones hijas dos niveles abajo.
    /// </summary>
    public enum loadLevel
    {
        /// <summary>
        /// Depths run from Nothing = 0 to FullWithThirdLevelRelations = 5.
        /// </summary>
        Nothing = 0, ControlFields, HeadAndFisrtLevelFields, FullWithFirstLevelRelations,
        FullWithSecondLevelRelations, FullWithThirdLevelRelations,

        /// <summary>
        /// DataOnly and Root both equal 2.
        /// </summary>
        DataOnly = HeadAndFisrtLevelFields, Root = HeadAndFisrtLevelFields,
        LoadObjectReferences = FullWithFirstLevelRelations,
        /// <summary>
        /// Full and its aliases equal 5; cMain loads a requisition with loadLevel.Full before
        /// walking its Detalle lines.
        /// </summary>
        Full = FullWithThirdLevelRelations, FR_FILLCOLLECTION = FullWithThirdLevelRelations,
        FR_COMPLETE = FullWithThirdLevelRelations, Children = FullWithThirdLevelRelations,
        DataAndForeingDataLevel1_ = FullWithThirdLevelRelations
    }

    /// <summary>
    /// Signature of a factory that builds an object from an entity name; callers cast the result to
    /// the expected type.
    /// </summary>
    public delegate object NewObjectByType(string EntityName);
    /// <summary>
    /// Signature of a parameterless factory for a new child item of a collection.
    /// </summary>
    public delegate object NewItemChildFactory();
}
