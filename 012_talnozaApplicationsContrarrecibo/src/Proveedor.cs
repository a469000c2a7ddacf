/*
 * Declares an entity named "Proveedor" whose data lives in named fields rather than in C# members.
 * The constructor registers eleven typed fields and sets their limits, and each property reads or
 * writes one of those fields through the entity indexer. Every property depends on its field
 * having been added first, which the constructor does.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.Contrarrecibos.Data
{
    public class Proveedor: Entity
    {
        public Proveedor()
        {
            name = "Proveedor";
            // fields
            addField(fieldTypes.String, "Codigo", true, true); ((stringFieldDef)((stringField)this["Codigo"])).size = 35;
            addField(fieldTypes.String, "Nombre", true, true); ((stringFieldDef)((stringField)this["Nombre"])).size = 150;
            addField(fieldTypes.String, "RFC", false, false); ((stringFieldDef)((stringField)this["RFC"])).size = 15;
            addField(fieldTypes.String, "Telefonos", false, false); ((stringFieldDef)((stringField)this["Telefonos"])).size = 50;
            addField(fieldTypes.String, "eMail", true, false); ((stringFieldDef)((stringField)this["eMail"])).size = 50;
            addField(fieldTypes.Int, "Status", false, false);
            // In the usual precision/scale meaning, precision 19 with scale 8 leaves 11 integer
            // digits, so 99999999999.99999999 is the largest value that fits.
            addField(fieldTypes.Decimal, "LimiteCredito", false, false); ((decimalFieldDef)((decimalField)this["LimiteCredito"])).precision = 19; ((decimalFieldDef)((decimalField)this["LimiteCredito"])).scale = 8;
            addField(fieldTypes.Int, "Tipo", true, false);
            addField(fieldTypes.Int, "Domicilio1", true, false);
            addField(fieldTypes.Int, "TasaIVA", true, false);
            addField(fieldTypes.Int, "IDivisa", true, false);
        }
        // fields
        public string Codigo { get { return ((stringField)this["Codigo"]).value; } set { ((stringField)this["Codigo"]).value = value; } }
        public string Nombre { get { return ((stringField)this["Nombre"]).value; } set { ((stringField)this["Nombre"]).value = value; } }
        public string RFC { get { return ((stringField)this["RFC"]).value; } set { ((stringField)this["RFC"]).value = value; } }
        public string Telefonos { get { return ((stringField)this["Telefonos"]).value; } set { ((stringField)this["Telefonos"]).value = value; } }
        public string eMail { get { return ((stringField)this["eMail"]).value; } set { ((stringField)this["eMail"]).value = value; } }
        /// <summary>
        /// The int and decimal properties use nullable types, so callers must handle a null value.
        /// </summary>
        public int? Status { get { return ((intField)this["Status"]).value; } set { ((intField)this["Status"]).value = value; } }
        public decimal? LimiteCredito { get { return ((decimalField)this["LimiteCredito"]).value; } set { ((decimalField)this["LimiteCredito"]).value = value; } }
        public int? Tipo { get { return ((intField)this["Tipo"]).value; } set { ((intField)this["Tipo"]).value = value; } }
        public int? Domicilio1 { get { return ((intField)this["Domicilio1"]).value; } set { ((intField)this["Domicilio1"]).value = value; } }
        public int? TasaIVA { get { return ((intField)this["TasaIVA"]).value; } set { ((intField)this["TasaIVA"]).value = value; } }
        public int? IDivisa { get { return ((intField)this["IDivisa"]).value; } set { ((intField)this["IDivisa"]).value = value; } }

        /// <summary>
        /// Passing a fresh Proveedor gives the copy the full field set built by the constructor
        /// before the base clone receives it.
        /// </summary>
        public override object clone() { return clone(new Proveedor()); }
        public override object clone(object newobject) { return base.clone(newobject); }
    }
}
