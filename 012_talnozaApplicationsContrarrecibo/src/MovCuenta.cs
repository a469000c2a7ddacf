/*
 * Entity for an account movement with a type, a reference, notes, and account and category
 * numbers. Contrarrecibo's IMovCuenta field links to it. Its string fields hold up to 50
 * characters each.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.Contrarrecibos.Data
{
  public class MovCuenta : Entity
  {
    public MovCuenta()
    {
      name = "MovCuenta";
      addField(fieldTypes.integer, "Tipo", true, false);
      addField(fieldTypes.string_, "Referencia", true, false);
      ((stringFieldDef)(stringField)this["Referencia"]).size = 50;
      addField(fieldTypes.string_, "Notas", true, false);
      ((stringFieldDef)(stringField)this["Notas"]).size = 50;
      // ICuenta and ICategoria are plain integers, not entity fields, so Categoria objects are not
      // loaded through them even though Categoria is a registered entity.
      addField(fieldTypes.integer, "ICuenta", true, false);
      addField(fieldTypes.integer, "ICategoria", true, false);
    }

    public int? Tipo { get { return ((intField)this["Tipo"]).value; } set { ((intField)this["Tipo"]).value = value; } }
    public string Referencia { get { return ((stringField)this["Referencia"]).value; } set { ((stringField)this["Referencia"]).value = value; } }
    public string Notas { get { return ((stringField)this["Notas"]).value; } set { ((stringField)this["Notas"]).value = value; } }
    public int? ICuenta { get { return ((intField)this["ICuenta"]).value; } set { ((intField)this["ICuenta"]).value = value; } }
    public int? ICategoria { get { return ((intField)this["ICategoria"]).value; } set { ((intField)this["ICategoria"]).value = value; } }
    public override object clone() { return this.clone(new MovCuenta()); }
    public override object clone(object newobject) { return base.clone(newobject); }
  }
}
