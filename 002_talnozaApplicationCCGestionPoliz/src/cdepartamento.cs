/*
 * Defines the cdepartamento record on Entity with two string fields: Codigo, limited to 50, and
 * Descripcion, limited to 150. Its properties read and write those fields by name. cdPoliza's
 * IDepto field refers to this entity by the name "cdepartamento" and its sys_pk key.
 */
using talnoza.Data.DataModel;
namespace talnoza.Application.CCGestionPoliza.Data {
  public class cdepartamento:Entity{

    public cdepartamento() {
      base.name = "cdepartamento";
      base.addField(fieldTypes.stringField, "Codigo",true);
      ((stringField)this["Codigo"]).size = 50; 
      base.addField(fieldTypes.stringField, "Descripcion");
      ((stringField)this["Descripcion"]).size = 150; 
  }
    public string Codigo {
      get {
        return ((stringField)this["Codigo"]).value;
      } 
      set {
        ((stringField)this["Codigo"]).value = value;
      }
    }
    public string Descripcion {
      get {
        return ((stringField)this["Descripcion"]).value;
      } 
      set {
        ((stringField)this["Descripcion"]).value = value;
      }
    }

    /// <summary>
    /// The new cdepartamento is the copy target, so the clone keeps this type.
    /// </summary>
    public override object clone() {
      return base.clone(new cdepartamento());
    }

    public override object clone(object newobject) {
      return base.clone(newobject);
    }
  }
}
