/*
 * Entity for a payables document with dates, a document number, a reference and an exchange rate.
 * It has no table name of its own, so the driver lists the table as "DCxP". The supplier is kept
 * as a plain integer, not as an entity link, so IProveedor returns an int? and not a Proveedor
 * object.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class DCxP : Entity
  {
    public DCxP()
    {
      name = "DCxP";
      addField(fieldTypes.dateTime, "Aplicacion", true, false);
      addField(fieldTypes.integer, "Documento", true, false);
      addField(fieldTypes.dateTime, "Fecha", true, false);
      addField(fieldTypes.string_, "Referencia", true, false);
      ((stringFieldDef)(stringField)this["Referencia"]).size = 50;
      // The exchange rate uses money type with scale 5, so five decimal places are stored, for
      // example 17.12345.
      addField(fieldTypes.money, "TipoCambio", true, false);
      ((decimalFieldDef)(decimalField)this["TipoCambio"]).precision = 18;
      ((decimalFieldDef)(decimalField)this["TipoCambio"]).scale = 5;
      // Integer field: no entity name or key field is set, so no Proveedor is loaded through it.
      addField(fieldTypes.integer, "IProveedor", true, false);
    }

    public DateTime? Aplicacion { get { return ((datetimeField)this["Aplicacion"]).value; } set { ((datetimeField)this["Aplicacion"]).value = value; } }
    public int? Documento { get { return ((intField)this["Documento"]).value; } set { ((intField)this["Documento"]).value = value; } }
    public DateTime? Fecha { get { return ((datetimeField)this["Fecha"]).value; } set { ((datetimeField)this["Fecha"]).value = value; } }
    public string Referencia { get { return ((stringField)this["Referencia"]).value; } set { ((stringField)this["Referencia"]).value = value; } }
    public decimal? TipoCambio { get { return ((decimalField)this["TipoCambio"]).value; } set { ((decimalField)this["TipoCambio"]).value = value; } }
    public int? IProveedor { get { return ((intField)this["IProveedor"]).value; } set { ((intField)this["IProveedor"]).value = value; } }
    public override object clone() { return this.clone(new DCxP()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
