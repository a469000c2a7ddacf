/*
 * Entity for a contra-receipt header. Its fields link to a supplier, a status, a folio and an
 * account movement by entity name and their "sys_pk" key. It also holds an amount and two dates.
 * Its detail lines are a child collection of DContrarrecibo entities, tied back to this header
 * through their FK_Contrarrecibo field. The entity lives in the "ut_Contrarrecibo" table.
 */
using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class Contrarrecibo : Entity
  {
    public Contrarrecibo()
    {
      name = "Contrarrecibo";
      table = "ut_Contrarrecibo";
      // The entity string must match a name that the driver can build, or the linked object cannot
      // be created by name.
      addField(fieldTypes.entity, "IProveedor", true, false);
      ((entityFieldDef)(entityField)this["IProveedor"]).entity = "Proveedor";
      ((entityFieldDef)(entityField)this["IProveedor"]).keyfield = "sys_pk";
      addField(fieldTypes.entity, "IStatus", true, false);
      ((entityFieldDef)(entityField)this["IStatus"]).entity = "cStatusContrarrecibo";
      ((entityFieldDef)(entityField)this["IStatus"]).keyfield = "sys_pk";
      addField(fieldTypes.entity, "Folio", true, false);
      ((entityFieldDef)(entityField)this["Folio"]).entity = "FoliosDocumentos";
      ((entityFieldDef)(entityField)this["Folio"]).keyfield = "sys_pk";
      addField(fieldTypes.dateTime, "Fecha", true, false);
      addField(fieldTypes.dateTime, "FechaVencimiento", true, false);
      // Precision 18 with scale 5 leaves 13 digits before the decimal point and 5 after, for
      // example 12345.67891.
      addField(fieldTypes.money, "ImporteTotal", false, false);
      ((decimalFieldDef)(decimalField)this["ImporteTotal"]).precision = 18;
      ((decimalFieldDef)(decimalField)this["ImporteTotal"]).scale = 5;
      addField(fieldTypes.entity, "IMovCuenta", false, false);
      ((entityFieldDef)(entityField)this["IMovCuenta"]).entity = "MovCuenta";
      ((entityFieldDef)(entityField)this["IMovCuenta"]).keyfield = "sys_pk";
      // Array fields are skipped when tables are built, so this list gets no column. Its rows are
      // kept as DContrarrecibo records whose FK_Contrarrecibo field points back to the parent set
      // here.
      addField(fieldTypes.array, "DContrarrecibo", false, false);
      ((Childs)this["DContrarrecibo"]).parent = (Entity)this;
      ((Childs)this["DContrarrecibo"]).childsEntityType = "DContrarrecibo";
      ((Childs)this["DContrarrecibo"]).childsEntityFKey = "FK_Contrarrecibo";
      ((Childs)this["DContrarrecibo"]).NewItem = new NewItemChildFactory(new_DContrarrecibo);
    }

    public Proveedor IProveedor { get { return (Proveedor)((entityField)this["IProveedor"]).value; } set { ((entityField)this["IProveedor"]).value = value; } }
    public cStatusContrarrecibo IStatus { get { return (cStatusContrarrecibo)((entityField)this["IStatus"]).value; } set { ((entityField)this["IStatus"]).value = value; } }
    public FoliosDocumentos Folio { get { return (FoliosDocumentos)((entityField)this["Folio"]).value; } set { ((entityField)this["Folio"]).value = value; } }
    public DateTime? Fecha { get { return ((datetimeField)this["Fecha"]).value; } set { ((datetimeField)this["Fecha"]).value = value; } }
    public DateTime? FechaVencimiento { get { return ((datetimeField)this["FechaVencimiento"]).value; } set { ((datetimeField)this["FechaVencimiento"]).value = value; } }
    public decimal? ImporteTotal { get { return ((decimalField)this["ImporteTotal"]).value; } set { ((decimalField)this["ImporteTotal"]).value = value; } }
    public MovCuenta IMovCuenta { get { return (MovCuenta)((entityField)this["IMovCuenta"]).value; } set { ((entityField)this["IMovCuenta"]).value = value; } }

    /// <summary>
    /// Asks the base entity's NewObjectByType for a "DContrarrecibo" object and casts it, so a null
    /// result passes through as null.
    /// </summary>
    public DContrarrecibo new_DContrarrecibo()
    {
      return (DContrarrecibo)NewObjectByType("DContrarrecibo");
    }

    /// <summary>
    /// Read-only: callers add or remove lines through the returned collection, not by replacing it.
    /// </summary>
    public Childs DContrarrecibo { get { return (Childs)this["DContrarrecibo"]; } }

    public override object clone() { return this.clone(new Contrarrecibo()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
