/*
 * Entity for a single issued folio: its number, its date, whether it was cancelled, and the
 * BlockDocumentos block it belongs to. Contrarrecibo's Folio field points to records of this
 * entity.
 */
using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class FoliosDocumentos : Entity
  {
    public FoliosDocumentos()
    {
      name = "FoliosDocumentos";
      addField(fieldTypes.Boolean, "Cancelado", true, false);
      addField(fieldTypes.dateTime, "Fecha", true, false);
      addField(fieldTypes.integer, "Folio", true, false);
      // Links to the BlockDocumentos entity by sys_pk, so Block returns a BlockDocumentos object,
      // not a number.
      addField(fieldTypes.entity, "Block", true, false);
      ((entityFieldDef)(entityField)this["Block"]).entity = "BlockDocumentos";
      ((entityFieldDef)(entityField)this["Block"]).keyfield = "sys_pk";
    }

    public bool? Cancelado { get { return ((boolField)this["Cancelado"]).value; } set { ((boolField)this["Cancelado"]).value = value; } }
    public DateTime? Fecha { get { return ((datetimeField)this["Fecha"]).value; } set { ((datetimeField)this["Fecha"]).value = value; } }
    public int? Folio { get { return ((intField)this["Folio"]).value; } set { ((intField)this["Folio"]).value = value; } }
    /// <summary>
    /// The getter cast throws if the stored value is not a BlockDocumentos.
    /// </summary>
    public BlockDocumentos Block { get { return (BlockDocumentos)((entityField)this["Block"]).value; } set { ((entityField)this["Block"]).value = value; } }
    public override object clone() { return this.clone(new FoliosDocumentos()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
