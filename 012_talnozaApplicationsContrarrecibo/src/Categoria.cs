/*
 * Entity for a category with two string fields, Codigo and Descripcion, of up to 50 characters
 * each. Its properties read and write them by name.
 */
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class Categoria : Entity
  {
    public Categoria()
    {
      name = "Categoria";
      addField(fieldTypes.string_, "Codigo", true, false);
      ((stringFieldDef)(stringField)this["Codigo"]).size = 50;
      addField(fieldTypes.string_, "Descripcion", true, false);
      ((stringFieldDef)(stringField)this["Descripcion"]).size = 50;
    }

    public string Codigo { get { return ((stringField)this["Codigo"]).value; } set { ((stringField)this["Codigo"]).value = value; } }
    public string Descripcion { get { return ((stringField)this["Descripcion"]).value; } set { ((stringField)this["Descripcion"]).value = value; } }
    /// <summary>
    /// A new Categoria gives base.clone a target with the same fields.
    /// </summary>
    public override object clone() { return this.clone(new Categoria()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
