/*
 * Defines the cpoliza header record. The constructor registers flag, text, amount, date and
 * integer fields, then a Childs field named Detalle that holds cdPoliza rows. Detalle is wired
 * with this object as parent, the child type name "cdPoliza", the key field FK_CPoliza_Detalle on
 * each child, and new_cdPoliza as the factory for new items. new_cdPoliza asks NewObjectByType for
 * a "cdPoliza" and casts the result. The properties read and write fields by name, so each string
 * must match its constructor entry.
 */
using System;
using talnoza.Data.DataModel;
namespace talnoza.Application.CCGestionPoliza.Data {
  public class cpoliza:Entity{

    public cpoliza() {
      base.name = "cpoliza";
      // Both flags are bool? and stay null until assigned.
      base.addField(fieldTypes.boolField, "aplicada");
      base.addField(fieldTypes.boolField, "auditada");
      base.addField(fieldTypes.stringField, "concepto",true);
      ((stringField)this["concepto"]).size = 255; 
      // Debe and Haber use the same 19,8 decimal shape as the debe and haber fields on cdPoliza.
      base.addField(fieldTypes.decimalField, "Debe");
      ((decimalField)this["Debe"]).precision = 19;
      ((decimalField)this["Debe"]).scale = 8; 
      base.addField(fieldTypes.dateField, "Fecha",true);
      base.addField(fieldTypes.decimalField, "Haber");
      ((decimalField)this["Haber"]).precision = 19;
      ((decimalField)this["Haber"]).scale = 8; 
      base.addField(fieldTypes.stringField, "Notas");
      ((stringField)this["Notas"]).size = 32000; 
      base.addField(fieldTypes.intField, "Periodo");
      base.addField(fieldTypes.stringField, "Referencia",true);
      ((stringField)this["Referencia"]).size = 35; 
      base.addField(fieldTypes.intField, "tipo",true);
      // The parent, child type, key field and factory are all set right after the field is
      // created, so Detalle is ready before any property is used.
      base.addField(fieldTypes.Childs, "Detalle");
      ((Childs)this["Detalle"]).parent = this;
      ((Childs)this["Detalle"]).childsEntityType = "cdPoliza";
      ((Childs)this["Detalle"]).childsEntityFKey = "FK_CPoliza_Detalle";
      ((Childs)this["Detalle"]).NewItem = new NewItemChildFactory(new_cdPoliza);
    }
    public bool? aplicada {
      get {
        return ((boolField)this["aplicada"]).value;
      } 
      set {
        ((boolField)this["aplicada"]).value = value;
      }
    }
    public bool? auditada {
      get {
        return ((boolField)this["auditada"]).value;
      } 
      set {
        ((boolField)this["auditada"]).value = value;
      }
    }
    public string concepto {
      get {
        return ((stringField)this["concepto"]).value;
      } 
      set {
        ((stringField)this["concepto"]).value = value;
      }
    }
    public decimal? Debe {
      get {
        return ((decimalField)this["Debe"]).value;
      } 
      set {
        ((decimalField)this["Debe"]).value = value;
      }
    }
    public DateTime? Fecha {
      get {
        return ((dateField)this["Fecha"]).value;
      } 
      set {
        ((dateField)this["Fecha"]).value = value;
      }
    }
    public decimal? Haber {
      get {
        return ((decimalField)this["Haber"]).value;
      } 
      set {
        ((decimalField)this["Haber"]).value = value;
      }
    }
    public string Notas {
      get {
        return ((stringField)this["Notas"]).value;
      } 
      set {
        ((stringField)this["Notas"]).value = value;
      }
    }
    public int? Periodo {
      get {
        return ((intField)this["Periodo"]).value;
      } 
      set {
        ((intField)this["Periodo"]).value = value;
      }
    }
    public string Referencia {
      get {
        return ((stringField)this["Referencia"]).value;
      } 
      set {
        ((stringField)this["Referencia"]).value = value;
      }
    }
    public int? tipo {
      get {
        return ((intField)this["tipo"]).value;
      } 
      set {
        ((intField)this["tipo"]).value = value;
      }
    }
    public talnoza.Application.CCGestionPoliza.Data.cdPoliza new_cdPoliza() {
      // The cast throws InvalidCastException if NewObjectByType returns anything other than a
      // cdPoliza for that name.
      return (talnoza.Application.CCGestionPoliza.Data.cdPoliza)this.NewObjectByType("cdPoliza");
    }
    /// <summary>
    /// Detalle has no setter, so callers change the collection in place instead of replacing it.
    /// </summary>
    public talnoza.Data.DataModel.Childs Detalle {
      get {
        return (Childs)this["Detalle"];
      }
    }

    /// <summary>
    /// A new cpoliza is the copy target, so the clone keeps this type.
    /// </summary>
    public override object clone() {
      return base.clone(new cpoliza());
    }

    public override object clone(object newobject) {
      return base.clone(newobject);
    }
  }
}
