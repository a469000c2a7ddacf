/*
 * Defines the Proveedor entity for the talnoza data model. The constructor registers ten named,
 * typed fields with the base Entity. Each property then reads or writes one of them by looking up
 * its name through the indexer and casting to the matching field class. Field sizes, decimal
 * precision and the target of the IDivisa reference are set right after each field is added.
 * Cloning builds a fresh Proveedor, so the copy already has the full field set before the base
 * Entity clone runs.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;

    public class Proveedor : Entity
    {
        public Proveedor()
        {
            this.name = "Proveedor";
            // Each size or precision line looks up the field by the name just added, so it must
            // stay after its addField call.
            this.addField(fieldTypes.String, "Codigo", true, true);
            ((stringField)this["Codigo"]).size = 35;
            this.addField(fieldTypes.String, "Nombre", true, true);
            ((stringField)this["Nombre"]).size = 150;
            this.addField(fieldTypes.String, "RFC", false, false);
            ((stringField)this["RFC"]).size = 15;
            this.addField(fieldTypes.String, "Telefonos", false, false);
            ((stringField)this["Telefonos"]).size = 50;
            this.addField(fieldTypes.String, "eMail", true, false);
            ((stringField)this["eMail"]).size = 50;
            this.addField(fieldTypes.Integer, "Status", false, false);
            this.addField(fieldTypes.Decimal, "LimiteCredito", false, false);
            ((decimalField)this["LimiteCredito"]).precision = ((byte)(19));
            ((decimalField)this["LimiteCredito"]).scale = ((byte)(8));
            this.addField(fieldTypes.Integer, "Tipo", true, false);
            // IDivisa is a reference to another entity: it names the Divisa entity and sets sys_pk
            // as its key field.
            this.addField(fieldTypes.Entity, "IDivisa", true, false);
            ((entityField)this["IDivisa"]).entity = "Divisa";
            ((entityField)this["IDivisa"]).keyfield = "sys_pk";
            this.addField(fieldTypes.Integer, "Domicilio1", true, false);
        }
        
        /// <summary>
        /// Every property casts the field it fetches to the class matching the type given in the
        /// constructor, so changing a field's name or type in only one place breaks that property
        /// at run time.
        /// </summary>
        public String Codigo
        {
            get
            {
                return ((stringField)this["Codigo"]).value;
            }
            set
            {
                ((stringField)this["Codigo"]).value = value;
            }
        }
        
        public String Nombre
        {
            get
            {
                return ((stringField)this["Nombre"]).value;
            }
            set
            {
                ((stringField)this["Nombre"]).value = value;
            }
        }
        
        public String RFC
        {
            get
            {
                return ((stringField)this["RFC"]).value;
            }
            set
            {
                ((stringField)this["RFC"]).value = value;
            }
        }
        
        public String Telefonos
        {
            get
            {
                return ((stringField)this["Telefonos"]).value;
            }
            set
            {
                ((stringField)this["Telefonos"]).value = value;
            }
        }
        
        public String eMail
        {
            get
            {
                return ((stringField)this["eMail"]).value;
            }
            set
            {
                ((stringField)this["eMail"]).value = value;
            }
        }
        
        public Nullable<int> Status
        {
            get
            {
                return ((intField)this["Status"]).value;
            }
            set
            {
                ((intField)this["Status"]).value = value;
            }
        }
        
        public Nullable<decimal> LimiteCredito
        {
            get
            {
                return ((decimalField)this["LimiteCredito"]).value;
            }
            set
            {
                ((decimalField)this["LimiteCredito"]).value = value;
            }
        }
        
        public Nullable<int> Tipo
        {
            get
            {
                return ((intField)this["Tipo"]).value;
            }
            set
            {
                ((intField)this["Tipo"]).value = value;
            }
        }
        
        public Divisa IDivisa
        {
            get
            {
                // The stored value is cast directly to Divisa, so a value of any other type in
                // this field throws InvalidCastException here instead of giving null.
                return ((Divisa)(((entityField)this["IDivisa"]).value));
            }
            set
            {
                ((entityField)this["IDivisa"]).value = value;
            }
        }
        
        public Nullable<int> Domicilio1
        {
            get
            {
                return ((intField)this["Domicilio1"]).value;
            }
            set
            {
                ((intField)this["Domicilio1"]).value = value;
            }
        }
        
        /// <summary>
        /// Creates a new Proveedor, whose constructor registers all fields, and hands it to
        /// clone(Object), so the copy starts with this class's type and field set.
        /// </summary>
        public override Object clone()
        {
            return (this.clone(new Proveedor()));
        }
        public override Object clone(Object newobject)
        {
            return (base.clone(newobject));
        }
    }
}
