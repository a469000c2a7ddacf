/*
 * Entity for a block of document folios. It declares eleven typed fields by name, and string
 * fields get a maximum size after they are added. Each property reads or writes the value of its
 * field through the name-based indexer. The empty values are nullable, so null means no value.
 * Cloning copies into a new BlockDocumentos, which has the same field layout.
 */
using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class BlockDocumentos : Entity
  {
    /// <summary>
    /// Only name is set, so unlike Contrarrecibo no separate table name is given here; the driver
    /// lists the table as "BlockDocumentos".
    /// </summary>
    public BlockDocumentos()
    {
      name = "BlockDocumentos";
      addField(fieldTypes.Boolean, "Activo", true, false);
      // The size can only be set after addField, because the indexer looks the field up by name
      // and the cast needs it to exist.
      addField(fieldTypes.string_, "Datos", false, false);
      ((stringFieldDef)(stringField)this["Datos"]).size = 255;
      addField(fieldTypes.integer, "Documento", true, false);
      addField(fieldTypes.integer, "FInicial", true, false);
      addField(fieldTypes.Boolean, "Fiscal", true, false);
      addField(fieldTypes.integer, "FUltimo", true, false);
      addField(fieldTypes.string_, "IDControl", false, false);
      ((stringFieldDef)(stringField)this["IDControl"]).size = 32;
      addField(fieldTypes.integer, "NumControl", false, false);
      addField(fieldTypes.string_, "Serie", true, false);
      ((stringFieldDef)(stringField)this["Serie"]).size = 10;
      // Field names are case-sensitive keys: "Uf_CFDfolio" and "uf_CFDI_Info" must match their
      // properties exactly, or the indexer lookup will not find them.
      addField(fieldTypes.integer, "Uf_CFDfolio", false, false);
      addField(fieldTypes.integer, "uf_CFDI_Info", false, false);
    }

    /// <summary>
    /// A wrong cast here, such as reading a string field as boolField, throws at runtime, so the
    /// field type and the property type must agree.
    /// </summary>
    public bool? Activo { get { return ((boolField)this["Activo"]).value; } set { ((boolField)this["Activo"]).value = value; } }
    public string Datos { get { return ((stringField)this["Datos"]).value; } set { ((stringField)this["Datos"]).value = value; } }
    public int? Documento { get { return ((intField)this["Documento"]).value; } set { ((intField)this["Documento"]).value = value; } }
    public int? FInicial { get { return ((intField)this["FInicial"]).value; } set { ((intField)this["FInicial"]).value = value; } }
    public bool? Fiscal { get { return ((boolField)this["Fiscal"]).value; } set { ((boolField)this["Fiscal"]).value = value; } }
    public int? FUltimo { get { return ((intField)this["FUltimo"]).value; } set { ((intField)this["FUltimo"]).value = value; } }
    public string IDControl { get { return ((stringField)this["IDControl"]).value; } set { ((stringField)this["IDControl"]).value = value; } }
    public int? NumControl { get { return ((intField)this["NumControl"]).value; } set { ((intField)this["NumControl"]).value = value; } }
    public string Serie { get { return ((stringField)this["Serie"]).value; } set { ((stringField)this["Serie"]).value = value; } }
    public int? Uf_CFDfolio { get { return ((intField)this["Uf_CFDfolio"]).value; } set { ((intField)this["Uf_CFDfolio"]).value = value; } }
    public int? uf_CFDI_Info { get { return ((intField)this["uf_CFDI_Info"]).value; } set { ((intField)this["uf_CFDI_Info"]).value = value; } }
    /// <summary>
    /// Passes a new instance so that base.clone copies the field values into an object of the same
    /// type.
    /// </summary>
    public override object clone() { return this.clone(new BlockDocumentos()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
