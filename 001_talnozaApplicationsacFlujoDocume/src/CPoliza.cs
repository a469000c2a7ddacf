/*
 * Defines an Entity named "CPoliza" whose constructor registers ten typed fields with the base
 * class, then sets string sizes and decimal precision and scale on their definitions. Each
 * property fetches one of those fields through the base indexer, using the same name string it was
 * registered under, and casts it to the typed field class that matches its registered fieldTypes
 * value. The constructor must run before any property is used, because every lookup depends on the
 * fields it adds. The two clone methods hand the copying to the base class.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
    public class CPoliza : Entity
    {
        public CPoliza()
        {
            base.name = "CPoliza";
            base.addField(fieldTypes.VDatetime, "Fecha", true);
            base.addField(fieldTypes.VInt, "Tipo", true);
            // Changes to a field's definition must come after its addField call, because the
            // indexer finds the field by this same name; Referencia is capped at 35 characters.
            base.addField(fieldTypes.VString, "Referencia", true, true);
            ((stringFieldDef)(stringField)base["Referencia"]).size = 35;
            base.addField(fieldTypes.VInt, "Periodo");
            // Debe and Haber get the same precision 19 and scale 8, so both amounts share one
            // definition; changing one without the other would make them differ.
            base.addField(fieldTypes.VDecimal, "Debe");
            ((decimalFieldDef)(decimalField)base["Debe"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Debe"]).scale = 8;
            base.addField(fieldTypes.VDecimal, "Haber");
            ((decimalFieldDef)(decimalField)base["Haber"]).precision = 19;
            ((decimalFieldDef)(decimalField)base["Haber"]).scale = 8;
            // Notas allows up to 32000 characters, far more than Concepto's 255 below.
            base.addField(fieldTypes.VString, "Notas");
            ((stringFieldDef)(stringField)base["Notas"]).size = 32000;
            base.addField(fieldTypes.VString, "Concepto", true);
            ((stringFieldDef)(stringField)base["Concepto"]).size = 255;
            base.addField(fieldTypes.VBool, "Aplicada");
            base.addField(fieldTypes.VBool, "Auditada");
        }

        /// <summary>
        /// Fecha is a DateTime?, so callers must allow for null; the datetimeField cast matches the
        /// VDatetime type registered in the constructor.
        /// </summary>
        public DateTime? Fecha
        {
            get { return ((datetimeField)base["Fecha"]).value; }
            set { ((datetimeField)base["Fecha"]).value = value; }
        }

        public int? Tipo
        {
            get { return ((intField)base["Tipo"]).value; }
            set { ((intField)base["Tipo"]).value = value; }
        }

        public string Referencia
        {
            get { return ((stringField)base["Referencia"]).value; }
            set { ((stringField)base["Referencia"]).value = value; }
        }

        public int? Periodo
        {
            get { return ((intField)base["Periodo"]).value; }
            set { ((intField)base["Periodo"]).value = value; }
        }

        /// <summary>
        /// Renaming this field means changing the string both here and in the constructor;
        /// otherwise the lookup would not find it.
        /// </summary>
        public decimal? Debe
        {
            get { return ((decimalField)base["Debe"]).value; }
            set { ((decimalField)base["Debe"]).value = value; }
        }

        public decimal? Haber
        {
            get { return ((decimalField)base["Haber"]).value; }
            set { ((decimalField)base["Haber"]).value = value; }
        }

        public string Notas
        {
            get { return ((stringField)base["Notas"]).value; }
            set { ((stringField)base["Notas"]).value = value; }
        }

        public string Concepto
        {
            get { return ((stringField)base["Concepto"]).value; }
            set { ((stringField)base["Concepto"]).value = value; }
        }

        /// <summary>
        /// Aplicada and Auditada are nullable bools, so each can be true, false or null.
        /// </summary>
        public bool? Aplicada
        {
            get { return ((boolField)base["Aplicada"]).value; }
            set { ((boolField)base["Aplicada"]).value = value; }
        }

        public bool? Auditada
        {
            get { return ((boolField)base["Auditada"]).value; }
            set { ((boolField)base["Auditada"]).value = value; }
        }

        /// <summary>
        /// Passes a new CPoliza to the base overload as the copy target; its constructor has
        /// already registered the same fields as this instance.
        /// </summary>
        public override object clone()
        {
            return base.clone(new CPoliza());
        }

        /// <summary>
        /// Delegates unchanged to the base implementation.
        /// </summary>
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
