/*
 * Entity for a contra-receipt status, an integer ID with a string of up to 50 characters, kept in
 * the "ut_cStatusContrarrecibo" table.
 */
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class cStatusContrarrecibo : Entity
  {
    public cStatusContrarrecibo()
    {
      name = "cStatusContrarrecibo";
      table = "ut_cStatusContrarrecibo";
      // Both flags are true here, while the other entities pass false as the last argument.
      addField(fieldTypes.integer, "ID", true, true);
      addField(fieldTypes.string_, "CONST", true, true);
      ((stringFieldDef)(stringField)this["CONST"]).size = 50;
    }

    public int? ID { get { return ((intField)this["ID"]).value; } set { ((intField)this["ID"]).value = value; } }
    public string CONST { get { return ((stringField)this["CONST"]).value; } set { ((stringField)this["CONST"]).value = value; } }
    public override object clone() { return this.clone(new cStatusContrarrecibo()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
