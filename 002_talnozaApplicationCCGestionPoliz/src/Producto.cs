using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataBase;

//el namespace de las clases debe colocar su propio nombre de proyecto
namespace talnoza.Application.CCGestionPoliza.Data
{
    //el nombre de la clase debe ser la entidad del negocio.
    /// <summary>
    /// Define la entidad productos del negocio.
    /// </summary>
    public class Producto : Entity
    {
        /// <summary>
        /// El constructor siempre define a la entidad de negocio con su interfase y le
        /// añade los campos iniciales necesarios.
        /// </summary>
        public Producto()
        {
            //definiendo la entidad
            name = "Producto";

            //definiendo los campos

            addField(fieldTypes.AString, "Codigo", true, true);
            ((stringFieldDef)base["Codigo"]).size = 35;
            // Every field name passed to addField must match the key used by the indexer in the
            // size line and in the property below. A mismatch is only seen at run time, when the
            // lookup or cast is made.
            addField(fieldTypes.AString, "Descripcion", true, false);
            ((stringFieldDef)base["Descripcion"]).size = 150;
            // Precision 19 with scale 8 leaves 11 digits before the decimal point, so the largest
            // value is 99999999999.99999999. The same pair is used for every decimal field in this
            // entity.
            addField(fieldTypes.ADecimal, "Precio1", true, false);
            ((decimalFieldDef)base["Precio1"]).precision = 19;
            ((decimalFieldDef)base["Precio1"]).scale = 8;
            addField(fieldTypes.ADecimal, "Precio2", true, false);
            ((decimalFieldDef)base["Precio2"]).precision = 19;
            ((decimalFieldDef)base["Precio2"]).scale = 8;
            addField(fieldTypes.ADecimal, "Precio3", true, false);
            ((decimalFieldDef)base["Precio3"]).precision = 19;
            ((decimalFieldDef)base["Precio3"]).scale = 8;
            addField(fieldTypes.ADecimal, "Precio4", true, false);
            ((decimalFieldDef)base["Precio4"]).precision = 19;
            ((decimalFieldDef)base["Precio4"]).scale = 8;
            addField(fieldTypes.ADecimal, "Precio5", true, false);
            ((decimalFieldDef)base["Precio5"]).precision = 19;
            ((decimalFieldDef)base["Precio5"]).scale = 8;
            // The three barcode fields share one size of 50. They are added with the opposite flag
            // pattern to Descripcion, and their properties return null while unset.
            addField(fieldTypes.AString, "CodBar1", false, true);
            ((stringFieldDef)base["CodBar1"]).size = 50;
            addField(fieldTypes.AString, "CodBar2", false, true);
            ((stringFieldDef)base["CodBar2"]).size = 50;
            addField(fieldTypes.AString, "CodBar3", false, true);
            ((stringFieldDef)base["CodBar3"]).size = 50;
            // Existencias, Maximo and Minimo take the same precision and scale as the prices, so
            // stock quantities keep up to 8 decimal places.
            addField(fieldTypes.ADecimal, "Existencias", false, false);
            ((decimalFieldDef)base["Existencias"]).precision = 19;
            ((decimalFieldDef)base["Existencias"]).scale = 8;
            // CostoUltimo and CostoPromedio use the same 19/8 shape as the prices. Values carried
            // between them keep all 8 decimal places.
            addField(fieldTypes.ADecimal, "CostoUltimo", true, false);
            ((decimalFieldDef)base["CostoUltimo"]).precision = 19;
            ((decimalFieldDef)base["CostoUltimo"]).scale = 8;
            addField(fieldTypes.ADecimal, "CostoPromedio", true, false);
            ((decimalFieldDef)base["CostoPromedio"]).precision = 19;
            ((decimalFieldDef)base["CostoPromedio"]).scale = 8;
            addField(fieldTypes.ADecimal, "Maximo", false, false);
            ((decimalFieldDef)base["Maximo"]).precision = 19;
            ((decimalFieldDef)base["Maximo"]).scale = 8;
            addField(fieldTypes.ADecimal, "Minimo", false, false);
            ((decimalFieldDef)base["Minimo"]).precision = 19;
            ((decimalFieldDef)base["Minimo"]).scale = 8;
            // Unidad is limited to 10 characters, while UnidadB to UnidadE allow 50. A value
            // copied from a secondary unit into Unidad can exceed its size.
            addField(fieldTypes.AString, "Unidad", true, false);
            ((stringFieldDef)base["Unidad"]).size = 10;
            addField(fieldTypes.AString, "UnidadB", false, false);
            ((stringFieldDef)base["UnidadB"]).size = 50;
            addField(fieldTypes.AString, "UnidadC", false, false);
            ((stringFieldDef)base["UnidadC"]).size = 50;
            addField(fieldTypes.AString, "UnidadD", false, false);
            ((stringFieldDef)base["UnidadD"]).size = 50;
            addField(fieldTypes.AString, "UnidadE", false, false);
            ((stringFieldDef)base["UnidadE"]).size = 50;
            // Each Factor field is paired with the Unidad field of the same letter. FactorB is
            // added with the flag pattern of the required-looking fields, unlike FactorC to
            // FactorE.
            addField(fieldTypes.ADecimal, "FactorB", true, false);
            ((decimalFieldDef)base["FactorB"]).precision = 19;
            ((decimalFieldDef)base["FactorB"]).scale = 8;
            addField(fieldTypes.ADecimal, "FactorC", false, false);
            ((decimalFieldDef)base["FactorC"]).precision = 19;
            ((decimalFieldDef)base["FactorC"]).scale = 8;
            addField(fieldTypes.ADecimal, "FactorD", false, false);
            ((decimalFieldDef)base["FactorD"]).precision = 19;
            ((decimalFieldDef)base["FactorD"]).scale = 8;
            addField(fieldTypes.ADecimal, "FactorE", false, false);
            ((decimalFieldDef)base["FactorE"]).precision = 19;
            ((decimalFieldDef)base["FactorE"]).scale = 8;
            // Boolean fields take no size or precision, so no definition cast follows them.
            addField(fieldTypes.ABoolean, "ReqLote", true, false);
            addField(fieldTypes.ABoolean, "ReqSerie", true, false);
            addField(fieldTypes.ABoolean, "Visible", false, false);

            // IDivisa links to the entity named "Divisa" through its sys_pk column. The IDivisa
            // property casts the stored value to Divisa.
            addField(fieldTypes.AEntity, "IDivisa", true, false);
            ((entityFieldDef)base["IDivisa"]).entity = "Divisa";
            ((entityFieldDef)base["IDivisa"]).keyfield = "sys_pk";
            // The I* fields from here on, plus Impuestos and MetodoValuacion, are stored as plain
            // integers, not entity links. No related object is loaded through them.
            addField(fieldTypes.AnInt, "ILinea", true, false);
            addField(fieldTypes.AnInt, "IMarca", true, false);
            addField(fieldTypes.AnInt, "IDepartamento", true, false);
            addField(fieldTypes.AnInt, "Impuestos", true, false);
            addField(fieldTypes.AnInt, "IClase", true, false);
            addField(fieldTypes.AnInt, "MetodoValuacion", true, false);

        }
        //propiedades

        /// <summary>
        /// Define el codigo de la entidad
        /// </summary>
        public System.String Codigo
        {
            // The cast must match the field type given to addField. A string field read as another
            // type throws InvalidCastException.
            get { return ((stringField)base["Codigo"]).value; }
            set { ((stringField)base["Codigo"]).value = value; }
        }
        /// <summary>
        /// Define la Descripcion de la entidad
        /// </summary>
        public System.String Descripcion
        {
            get { return ((stringField)base["Descripcion"]).value; }
            set { ((stringField)base["Descripcion"]).value = value; }
        }
        /// <summary>
        /// Define el Precio1 de la entidad
        /// </summary>
        public System.Decimal? Precio1
        {
            // The value is Nullable, so callers must handle null as well as zero.
            get { return ((decimalField)base["Precio1"]).value; }
            set { ((decimalField)base["Precio1"]).value = value; }
        }
        /// <summary>
        /// Define el Precio2 de la entidad
        /// </summary>
        public System.Decimal? Precio2
        {
            get { return ((decimalField)base["Precio2"]).value; }
            set { ((decimalField)base["Precio2"]).value = value; }
        }
        /// <summary>
        /// Define el Precio3 de la entidad
        /// </summary>
        public System.Decimal? Precio3
        {
            get { return ((decimalField)base["Precio3"]).value; }
            set { ((decimalField)base["Precio3"]).value = value; }
        }
        /// <summary>
        /// Define el Precio4 de la entidad
        /// </summary>
        public System.Decimal? Precio4
        {
            get { return ((decimalField)base["Precio4"]).value; }
            set { ((decimalField)base["Precio4"]).value = value; }
        }
        /// <summary>
        /// Define el Precio5 de la entidad
        /// </summary>
        public System.Decimal? Precio5
        {
            get { return ((decimalField)base["Precio5"]).value; }
            set { ((decimalField)base["Precio5"]).value = value; }
        }
        /// <summary>
        /// Define el CodBar1 de la entidad
        /// </summary>
        public System.String CodBar1
        {
            get { return ((stringField)base["CodBar1"]).value; }
            set { ((stringField)base["CodBar1"]).value = value; }
        }
        /// <summary>
        /// Define el CodBar2 de la entidad
        /// </summary>
        public System.String CodBar2
        {
            get { return ((stringField)base["CodBar2"]).value; }
            set { ((stringField)base["CodBar2"]).value = value; }
        }
        /// <summary>
        /// Define el CodBar3 de la entidad
        /// </summary>
        public System.String CodBar3
        {
            get { return ((stringField)base["CodBar3"]).value; }
            set { ((stringField)base["CodBar3"]).value = value; }
        }
        /// <summary>
        /// Define el Existencias de la entidad
        /// </summary>
        public System.Decimal? Existencias
        {
            get { return ((decimalField)base["Existencias"]).value; }
            set { ((decimalField)base["Existencias"]).value = value; }
        }
        /// <summary>
        /// Define el CostoUltimo de la entidad
        /// </summary>
        public System.Decimal? CostoUltimo
        {
            get { return ((decimalField)base["CostoUltimo"]).value; }
            set { ((decimalField)base["CostoUltimo"]).value = value; }
        }
        /// <summary>
        /// Define el CostoPromedio de la entidad
        /// </summary>
        public System.Decimal? CostoPromedio
        {
            get { return ((decimalField)base["CostoPromedio"]).value; }
            set { ((decimalField)base["CostoPromedio"]).value = value; }
        }
        /// <summary>
        /// Define el Maximo de la entidad
        /// </summary>
        public System.Decimal? Maximo
        {
            get { return ((decimalField)base["Maximo"]).value; }
            set { ((decimalField)base["Maximo"]).value = value; }
        }
        /// <summary>
        /// Define el Minimo de la entidad
        /// </summary>
        public System.Decimal? Minimo
        {
            get { return ((decimalField)base["Minimo"]).value; }
            set { ((decimalField)base["Minimo"]).value = value; }
        }
        /// <summary>
        /// Define el Unidad de la entidad
        /// </summary>
        public System.String Unidad
        {
            get { return ((stringField)base["Unidad"]).value; }
            set { ((stringField)base["Unidad"]).value = value; }
        }
        /// <summary>
        /// Define el UnidadB de la entidad
        /// </summary>
        public System.String UnidadB
        {
            get { return ((stringField)base["UnidadB"]).value; }
            set { ((stringField)base["UnidadB"]).value = value; }
        }
        /// <summary>
        /// Define el UnidadC de la entidad
        /// </summary>
        public System.String UnidadC
        {
            get { return ((stringField)base["UnidadC"]).value; }
            set { ((stringField)base["UnidadC"]).value = value; }
        }
        /// <summary>
        /// Define el UnidadD de la entidad
        /// </summary>
        public System.String UnidadD
        {
            get { return ((stringField)base["UnidadD"]).value; }
            set { ((stringField)base["UnidadD"]).value = value; }
        }
        /// <summary>
        /// Define el UnidadE de la entidad
        /// </summary>
        public System.String UnidadE
        {
            get { return ((stringField)base["UnidadE"]).value; }
            set { ((stringField)base["UnidadE"]).value = value; }
        }
        /// <summary>
        /// Define el FactorB de la entidad
        /// </summary>
        public System.Decimal? FactorB
        {
            get { return ((decimalField)base["FactorB"]).value; }
            set { ((decimalField)base["FactorB"]).value = value; }
        }
        /// <summary>
        /// Define el FactorC de la entidad
        /// </summary>
        public System.Decimal? FactorC
        {
            get { return ((decimalField)base["FactorC"]).value; }
            set { ((decimalField)base["FactorC"]).value = value; }
        }
        /// <summary>
        /// Define el FactorD de la entidad
        /// </summary>
        public System.Decimal? FactorD
        {
            get { return ((decimalField)base["FactorD"]).value; }
            set { ((decimalField)base["FactorD"]).value = value; }
        }
        /// <summary>
        /// Define el FactorE de la entidad
        /// </summary>
        public System.Decimal? FactorE
        {
            get { return ((decimalField)base["FactorE"]).value; }
            set { ((decimalField)base["FactorE"]).value = value; }
        }
        /// <summary>
        /// Define el ReqLote de la entidad
        /// </summary>
        public System.Boolean? ReqLote
        {
            // Nullable bool: null, false and true are three distinct states.
            get { return ((boolField)base["ReqLote"]).value; }
            set { ((boolField)base["ReqLote"]).value = value; }
        }
        /// <summary>
        /// Define el ReqSerie de la entidad
        /// </summary>
        public System.Boolean? ReqSerie
        {
            get { return ((boolField)base["ReqSerie"]).value; }
            set { ((boolField)base["ReqSerie"]).value = value; }
        }
        /// <summary>
        /// Define el Visible de la entidad
        /// </summary>
        public System.Boolean? Visible
        {
            get { return ((boolField)base["Visible"]).value; }
            set { ((boolField)base["Visible"]).value = value; }
        }

        /// <summary>
        /// Define el IDivisa de la entidad
        /// </summary>
        public Divisa IDivisa
        {
            // The cast expects the linked object to be a Divisa instance, or null.
            get { return (Divisa)((entityField)base["IDivisa"]).value; }
            set { ((entityField)base["IDivisa"]).value = value; }
        }
        /// <summary>
        /// Define el ILinea de la entidad
        /// </summary>
        public Int32? ILinea
        {
            // Returns the stored integer key as is. Nothing here checks it against any other
            // table.
            get { return ((intField)base["ILinea"]).value; }
            set { ((intField)base["ILinea"]).value = value; }
        }
        /// <summary>
        /// Define el IMarca de la entidad
        /// </summary>
        public Int32? IMarca
        {
            get { return ((intField)base["IMarca"]).value; }
            set { ((intField)base["IMarca"]).value = value; }
        }
        /// <summary>
        /// Define el IDepartamento de la entidad
        /// </summary>
        public Int32? IDepartamento
        {
            get { return ((intField)base["IDepartamento"]).value; }
            set { ((intField)base["IDepartamento"]).value = value; }
        }
        /// <summary>
        /// Define el Impuestos de la entidad
        /// </summary>
        public Int32? Impuestos
        {
            get { return ((intField)base["Impuestos"]).value; }
            set { ((intField)base["Impuestos"]).value = value; }
        }
        /// <summary>
        /// Define el IClase de la entidad
        /// </summary>
        public Int32? IClase
        {
            get { return ((intField)base["IClase"]).value; }
            set { ((intField)base["IClase"]).value = value; }
        }
        /// <summary>
        /// Define el MetodoValuacion de la entidad
        /// </summary>
        public Int32? MetodoValuacion
        {
            get { return ((intField)base["MetodoValuacion"]).value; }
            set { ((intField)base["MetodoValuacion"]).value = value; }
        }
        //metodos
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando el propio objeto
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone()
        {
            // A fresh Producto is built first so the constructor defines all fields. The overload
            // below then copies the values into it.
            return this.clone(new Producto());
        }
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando en newobject
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone(Object newobject)
        {
            // All copying is delegated to Entity.clone. This override adds nothing of its own.
            return base.clone(newobject);
        }
    }
}
