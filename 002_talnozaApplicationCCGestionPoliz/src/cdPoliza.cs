/*
 * Defines a record type on the talnoza Entity base. Its constructor registers named fields with
 * types, sizes and decimal precision, and its typed properties read and write those fields by name
 * through casts. Three entityField fields point to ccontable, cdepartamento and cpoliza rows by
 * their sys_pk key. FK_CPoliza_Detalle is the field that cpoliza's Detalle child collection uses
 * to tie these rows to their parent. The properties look fields up by string, so each name must
 * match its constructor entry exactly.
 */
using talnoza.Data.DataModel;
namespace talnoza.Application.CCGestionPoliza.Data {
  public class cdPoliza:Entity{

    public cdPoliza() {
      // The name "cdPoliza" must match the childsEntityType string and the NewObjectByType
      // argument in cpoliza, so renaming one means renaming both.
      base.name = "cdPoliza";
      base.addField(fieldTypes.stringField, "concepto");
      ((stringField)this["concepto"]).size = 255; 
      base.addField(fieldTypes.decimalField, "debe",true);
      ((decimalField)this["debe"]).precision = 19;
      ((decimalField)this["debe"]).scale = 8; 
      base.addField(fieldTypes.decimalField, "haber",true);
      ((decimalField)this["haber"]).precision = 19;
      ((decimalField)this["haber"]).scale = 8; 
      base.addField(fieldTypes.stringField, "referencia");
      ((stringField)this["referencia"]).size = 250; 
      base.addField(fieldTypes.decimalField, "TCambio",true);
      ((decimalField)this["TCambio"]).precision = 19;
      ((decimalField)this["TCambio"]).scale = 8; 
      // The value is stored as an entity reference keyed on sys_pk; the ICuenta getter casts it
      // back to ccontable.
      base.addField(fieldTypes.entityField, "ICuenta",true);
      ((entityField)this["ICuenta"]).entity = "ccontable"; 
      ((entityField)this["ICuenta"]).keyfield = "sys_pk"; 
      base.addField(fieldTypes.entityField, "IDepto");
      ((entityField)this["IDepto"]).entity = "cdepartamento"; 
      ((entityField)this["IDepto"]).keyfield = "sys_pk"; 
      // This field name is the one cpoliza sets as childsEntityFKey for its Detalle children.
      base.addField(fieldTypes.entityField, "FK_CPoliza_Detalle",true);
      ((entityField)this["FK_CPoliza_Detalle"]).entity = "cpoliza"; 
      ((entityField)this["FK_CPoliza_Detalle"]).keyfield = "sys_pk"; 
  }
    public string concepto {
      get {
        return ((stringField)this["concepto"]).value;
      } 
      set {
        ((stringField)this["concepto"]).value = value;
      }
    }
    /// <summary>
    /// The property is nullable, so callers must handle null when no amount has been set.
    /// </summary>
    public decimal? debe {
      get {
        return ((decimalField)this["debe"]).value;
      } 
      set {
        ((decimalField)this["debe"]).value = value;
      }
    }
    public decimal? haber {
      get {
        return ((decimalField)this["haber"]).value;
      } 
      set {
        ((decimalField)this["haber"]).value = value;
      }
    }
    public string referencia {
      get {
        return ((stringField)this["referencia"]).value;
      } 
      set {
        ((stringField)this["referencia"]).value = value;
      }
    }
    public decimal? TCambio {
      get {
        return ((decimalField)this["TCambio"]).value;
      } 
      set {
        ((decimalField)this["TCambio"]).value = value;
      }
    }
    public talnoza.Application.CCGestionPoliza.Data.ccontable ICuenta {
      get {
        // Casting a null value yields null; a stored object of another entity type throws
        // InvalidCastException.
        return (talnoza.Application.CCGestionPoliza.Data.ccontable)((entityField)this["ICuenta"]).value;
      }
      set {
          ((entityField)this["ICuenta"]).value = value;
      }
    }
    public talnoza.Application.CCGestionPoliza.Data.cdepartamento IDepto {
      get {
        return (talnoza.Application.CCGestionPoliza.Data.cdepartamento)((entityField)this["IDepto"]).value;
      }
      set {
          ((entityField)this["IDepto"]).value = value;
      }
    }
    public talnoza.Application.CCGestionPoliza.Data.cpoliza FK_CPoliza_Detalle {
      get {
        return (talnoza.Application.CCGestionPoliza.Data.cpoliza)((entityField)this["FK_CPoliza_Detalle"]).value;
      }
      set {
          ((entityField)this["FK_CPoliza_Detalle"]).value = value;
      }
    }

    /// <summary>
    /// A fresh cdPoliza is passed as the target so the copy keeps this type; the overload below
    /// hands any given target straight to the base.
    /// </summary>
    public override object clone() {
      return base.clone(new cdPoliza());
    }

    public override object clone(object newobject) {
      return base.clone(newobject);
    }
  }
}
