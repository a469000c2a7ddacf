/*
 * Entity for one line of a contra-receipt. It links one payable document to the contra-receipt
 * header through entity fields keyed on "sys_pk", and it stores the amount applied to that line.
 * Rows are kept in the "ut_DContrarrecibo" table.
 */
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class DContrarrecibo : Entity
  {
    public DContrarrecibo()
    {
      name = "DContrarrecibo";
      table = "ut_DContrarrecibo";
      // Links to a DCxP record by its sys_pk.
      addField(fieldTypes.entity, "IDCxP", true, false);
      ((entityFieldDef)(entityField)this["IDCxP"]).entity = "DCxP";
      ((entityFieldDef)(entityField)this["IDCxP"]).keyfield = "sys_pk";
      // Same 18,5 decimal layout as the header's ImporteTotal.
      addField(fieldTypes.money, "Importe", true, false);
      ((decimalFieldDef)(decimalField)this["Importe"]).precision = 18;
      ((decimalFieldDef)(decimalField)this["Importe"]).scale = 5;
      // This name must equal the childsEntityFKey that Contrarrecibo sets on its child list, or
      // lines cannot be matched to their header.
      addField(fieldTypes.entity, "FK_Contrarrecibo", true, false);
      ((entityFieldDef)(entityField)this["FK_Contrarrecibo"]).entity = "Contrarrecibo";
      ((entityFieldDef)(entityField)this["FK_Contrarrecibo"]).keyfield = "sys_pk";
    }

    public DCxP IDCxP { get { return (DCxP)((entityField)this["IDCxP"]).value; } set { ((entityField)this["IDCxP"]).value = value; } }
    public decimal? Importe { get { return ((decimalField)this["Importe"]).value; } set { ((decimalField)this["Importe"]).value = value; } }
    public Contrarrecibo FK_Contrarrecibo { get { return (Contrarrecibo)((entityField)this["FK_Contrarrecibo"]).value; } set { ((entityField)this["FK_Contrarrecibo"]).value = value; } }
    public override object clone() { return this.clone(new DContrarrecibo()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
