/*
 * Describes an Entity named "Producto": the constructor registers its typed fields with the base
 * class, then sets string lengths, decimal precision and scale, and the target entity of its one
 * reference field. Every property is a thin accessor that fetches its field through the base
 * indexer by the same name string and casts it to the typed field class matching its registered
 * fieldTypes value. The constructor must therefore run before any property is read or set. Every
 * decimal field uses precision 19 and scale 8. IDivisa is the only field that points to another
 * entity; the other I-prefixed fields hold plain integers, and the clone methods hand the copying
 * to the base class.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
    public class Producto : Entity
    {
        public Producto()
        {
            base.name = "Producto";
            // Codigo is capped at 35 characters and passes true for both flags, while the barcode
            // fields below pass false and then true.
            base.addField(fieldTypes.VString, "Codigo", true, true);
            ((stringFieldDef)(stringField)base["Codigo"]).size = 35;
            // Descripcion allows 150 characters.
            base.addField(fieldTypes.VString, "Descripcion", true);
            ((stringFieldDef)(stringField)base["Descripcion"]).size = 150;
            // The five price fields share precision 19 and scale 8; a sixth price would need its
            // own addField call, both definition settings and a matching accessor.
            base.addField(fieldTypes.VDecimal, "Precio1", true);
            ((decimalFieldDef)(decimalField)base["Precio1"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Precio1"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Precio2", true);
            ((decimalFieldDef)(decimalField)base["Precio2"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Precio2"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Precio3", true);
            ((decimalFieldDef)(decimalField)base["Precio3"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Precio3"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Precio4", true);
            ((decimalFieldDef)(decimalField)base["Precio4"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Precio4"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Precio5", true);
            ((decimalFieldDef)(decimalField)base["Precio5"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Precio5"]).scale = 8;
            // Each of the three barcode fields allows 50 characters.
            base.addField(fieldTypes.VString, "CodBar1", false, true);
            ((stringFieldDef)(stringField)base["CodBar1"]).size = 50;
            base.addField(fieldTypes.VString, "CodBar2", false, true);
            ((stringFieldDef)(stringField)base["CodBar2"]).size = 50;
            base.addField(fieldTypes.VString, "CodBar3", false, true);
            ((stringFieldDef)(stringField)base["CodBar3"]).size = 50;
            // Existencia is registered with only a type and a name and no flag arguments, as are
            // Maximo and Minimo below.
            base.addField(fieldTypes.VDecimal, "Existencia");
            ((decimalFieldDef)(decimalField)base["Existencia"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Existencia"]).scale = 8;
            // CostoUltimo and CostoPromedio get the same decimal definition as the prices and pass
            // a true flag.
            base.addField(fieldTypes.VDecimal, "CostoUltimo", true);
            ((decimalFieldDef)(decimalField)base["CostoUltimo"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["CostoUltimo"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "CostoPromedio", true);
            ((decimalFieldDef)(decimalField)base["CostoPromedio"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["CostoPromedio"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Maximo");
            ((decimalFieldDef)(decimalField)base["Maximo"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Maximo"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Minimo");
            ((decimalFieldDef)(decimalField)base["Minimo"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Minimo"]).scale = 8;
            // Unidad allows only 10 characters, while UnidadB through UnidadE allow 50 each.
            base.addField(fieldTypes.VString, "Unidad", true);
            ((stringFieldDef)(stringField)base["Unidad"]).size = 10;
            base.addField(fieldTypes.VString, "UnidadB");
            ((stringFieldDef)(stringField)base["UnidadB"]).size = 50;
            base.addField(fieldTypes.VString, "UnidadC");
            ((stringFieldDef)(stringField)base["UnidadC"]).size = 50;
            base.addField(fieldTypes.VString, "UnidadD");
            ((stringFieldDef)(stringField)base["UnidadD"]).size = 50;
            base.addField(fieldTypes.VString, "UnidadE");
            ((stringFieldDef)(stringField)base["UnidadE"]).size = 50;
            // FactorB through FactorE match UnidadB through UnidadE by letter, and Unidad has no
            // factor field; FactorB passes a true flag, while FactorC, FactorD and FactorE pass
            // none.
            base.addField(fieldTypes.VDecimal, "FactorB", true);
            ((decimalFieldDef)(decimalField)base["FactorB"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["FactorB"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "FactorC");
            ((decimalFieldDef)(decimalField)base["FactorC"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["FactorC"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "FactorD");
            ((decimalFieldDef)(decimalField)base["FactorD"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["FactorD"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "FactorE");
            ((decimalFieldDef)(decimalField)base["FactorE"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["FactorE"]).scale = 8;
            // ReqLote and ReqSerie pass a true flag; Visible does not.
            base.addField(fieldTypes.VBool, "ReqLote", true);
            base.addField(fieldTypes.VBool, "ReqSerie", true);
            base.addField(fieldTypes.VBool, "Visible");
            // IDivisa is a reference field: its definition names the target entity Divisa with key
            // field sys_pk, and its accessor casts the stored value to the Divisa class, so these
            // names must stay in step.
            base.addField(fieldTypes.VEntity, "IDivisa", true);
            ((entityFieldDef)(entityField)base["IDivisa"]).entity = "Divisa";
            ((entityFieldDef)(entityField)base["IDivisa"]).keyfield = "sys_pk";
            // These fields are registered as VInt, not VEntity, so they have no target entity or
            // key field and their accessors return int? instead of an object.
            base.addField(fieldTypes.VInt, "ILinea", true);
            base.addField(fieldTypes.VInt, "IMarca", true);
            base.addField(fieldTypes.VInt, "IDepartamento", true);
            base.addField(fieldTypes.VInt, "Impuestos", true);
            base.addField(fieldTypes.VInt, "IClase", true);
            base.addField(fieldTypes.VInt, "MetodoValuacion", true);
        }

        /// <summary>
        /// The name string here must match the one registered in the constructor, or the indexer
        /// lookup would not find the field.
        /// </summary>
        public string Codigo
        {
            get { return ((stringField)base["Codigo"]).value; }
            set { ((stringField)base["Codigo"]).value = value; }
        }

        public string Descripcion
        {
            get { return ((stringField)base["Descripcion"]).value; }
            set { ((stringField)base["Descripcion"]).value = value; }
        }

        /// <summary>
        /// Precio1 through Precio5 return decimal?, so an unset price can come back as null and
        /// callers must not assume a number.
        /// </summary>
        public decimal? Precio1
        {
            get { return ((decimalField)base["Precio1"]).value; }
            set { ((decimalField)base["Precio1"]).value = value; }
        }

        public decimal? Precio2
        {
            get { return ((decimalField)base["Precio2"]).value; }
            set { ((decimalField)base["Precio2"]).value = value; }
        }

        public decimal? Precio3
        {
            get { return ((decimalField)base["Precio3"]).value; }
            set { ((decimalField)base["Precio3"]).value = value; }
        }

        public decimal? Precio4
        {
            get { return ((decimalField)base["Precio4"]).value; }
            set { ((decimalField)base["Precio4"]).value = value; }
        }

        public decimal? Precio5
        {
            get { return ((decimalField)base["Precio5"]).value; }
            set { ((decimalField)base["Precio5"]).value = value; }
        }

        /// <summary>
        /// The 50-character size set in the constructor lives on the field's definition; the setter
        /// here adds no check of its own.
        /// </summary>
        public string CodBar1
        {
            get { return ((stringField)base["CodBar1"]).value; }
            set { ((stringField)base["CodBar1"]).value = value; }
        }

        public string CodBar2
        {
            get { return ((stringField)base["CodBar2"]).value; }
            set { ((stringField)base["CodBar2"]).value = value; }
        }

        public string CodBar3
        {
            get { return ((stringField)base["CodBar3"]).value; }
            set { ((stringField)base["CodBar3"]).value = value; }
        }

        /// <summary>
        /// Existencia is a decimal?, like the cost and limit fields that follow.
        /// </summary>
        public decimal? Existencia
        {
            get { return ((decimalField)base["Existencia"]).value; }
            set { ((decimalField)base["Existencia"]).value = value; }
        }

        public decimal? CostoUltimo
        {
            get { return ((decimalField)base["CostoUltimo"]).value; }
            set { ((decimalField)base["CostoUltimo"]).value = value; }
        }

        public decimal? CostoPromedio
        {
            get { return ((decimalField)base["CostoPromedio"]).value; }
            set { ((decimalField)base["CostoPromedio"]).value = value; }
        }

        /// <summary>
        /// Maximo and Minimo are read and written independently of each other.
        /// </summary>
        public decimal? Maximo
        {
            get { return ((decimalField)base["Maximo"]).value; }
            set { ((decimalField)base["Maximo"]).value = value; }
        }

        public decimal? Minimo
        {
            get { return ((decimalField)base["Minimo"]).value; }
            set { ((decimalField)base["Minimo"]).value = value; }
        }

        /// <summary>
        /// Unidad's 10-character size, smaller than that of the lettered units, is set on its
        /// definition in the constructor.
        /// </summary>
        public string Unidad
        {
            get { return ((stringField)base["Unidad"]).value; }
            set { ((stringField)base["Unidad"]).value = value; }
        }

        public string UnidadB
        {
            get { return ((stringField)base["UnidadB"]).value; }
            set { ((stringField)base["UnidadB"]).value = value; }
        }

        public string UnidadC
        {
            get { return ((stringField)base["UnidadC"]).value; }
            set { ((stringField)base["UnidadC"]).value = value; }
        }

        public string UnidadD
        {
            get { return ((stringField)base["UnidadD"]).value; }
            set { ((stringField)base["UnidadD"]).value = value; }
        }

        public string UnidadE
        {
            get { return ((stringField)base["UnidadE"]).value; }
            set { ((stringField)base["UnidadE"]).value = value; }
        }

        /// <summary>
        /// FactorB through FactorE return decimal?, and each has the same letter as its
        /// UnidadB-to-UnidadE counterpart.
        /// </summary>
        public decimal? FactorB
        {
            get { return ((decimalField)base["FactorB"]).value; }
            set { ((decimalField)base["FactorB"]).value = value; }
        }

        public decimal? FactorC
        {
            get { return ((decimalField)base["FactorC"]).value; }
            set { ((decimalField)base["FactorC"]).value = value; }
        }

        public decimal? FactorD
        {
            get { return ((decimalField)base["FactorD"]).value; }
            set { ((decimalField)base["FactorD"]).value = value; }
        }

        public decimal? FactorE
        {
            get { return ((decimalField)base["FactorE"]).value; }
            set { ((decimalField)base["FactorE"]).value = value; }
        }

        /// <summary>
        /// ReqLote, ReqSerie and Visible are bool?, so each can be true, false or null.
        /// </summary>
        public bool? ReqLote
        {
            get { return ((boolField)base["ReqLote"]).value; }
            set { ((boolField)base["ReqLote"]).value = value; }
        }

        public bool? ReqSerie
        {
            get { return ((boolField)base["ReqSerie"]).value; }
            set { ((boolField)base["ReqSerie"]).value = value; }
        }

        public bool? Visible
        {
            get { return ((boolField)base["Visible"]).value; }
            set { ((boolField)base["Visible"]).value = value; }
        }

        /// <summary>
        /// The getter casts the stored value to Divisa, matching the entity name Divisa set on the
        /// definition; the setter stores the given Divisa as the field's value.
        /// </summary>
        public Divisa IDivisa
        {
            get { return (Divisa)((entityField)base["IDivisa"]).value; }
            set { ((entityField)base["IDivisa"]).value = value; }
        }

        /// <summary>
        /// ILinea and the integer properties after it return the stored number as int?, with no
        /// conversion to an entity object.
        /// </summary>
        public int? ILinea
        {
            get { return ((intField)base["ILinea"]).value; }
            set { ((intField)base["ILinea"]).value = value; }
        }

        public int? IMarca
        {
            get { return ((intField)base["IMarca"]).value; }
            set { ((intField)base["IMarca"]).value = value; }
        }

        public int? IDepartamento
        {
            get { return ((intField)base["IDepartamento"]).value; }
            set { ((intField)base["IDepartamento"]).value = value; }
        }

        /// <summary>
        /// Impuestos is an int? like the others in this group and is registered with a true flag.
        /// </summary>
        public int? Impuestos
        {
            get { return ((intField)base["Impuestos"]).value; }
            set { ((intField)base["Impuestos"]).value = value; }
        }

        public int? IClase
        {
            get { return ((intField)base["IClase"]).value; }
            set { ((intField)base["IClase"]).value = value; }
        }

        public int? MetodoValuacion
        {
            get { return ((intField)base["MetodoValuacion"]).value; }
            set { ((intField)base["MetodoValuacion"]).value = value; }
        }

        /// <summary>
        /// Creates a new Producto and passes it to the base overload as the copy target; its
        /// constructor has already registered every field, so it has the same field layout as this
        /// instance.
        /// </summary>
        public override object clone()
        {
            return base.clone(new Producto());
        }

        /// <summary>
        /// Passes the given object straight to the base implementation.
        /// </summary>
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
