/*
 * Declares the Cliente entity as a set of named, typed fields held by the Entity base. The
 * constructor registers each field and then sizes strings, sets decimal precision and scale, or
 * points an entity field at its target type and key. The properties reach the same fields through
 * the string indexer and cast them to the field class that matches the registered type:
 * stringField, intField, decimalField or entityField. The name strings in the constructor and the
 * properties must stay identical, because that string is the only link between them.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;
    
    public class Cliente : Entity
    {
        public Cliente()
        {
            this.name = "Cliente";
            // Codigo alone passes true as the fourth addField argument. Every other field here
            // passes false, and the third argument is true only for Codigo, Nombre, Tipo, IDivisa
            // and Domicilio1.
            base.addField(fieldTypes.isString,"Codigo", true, true);
            ((stringFieldDef)this["Codigo"]).size = 35;
            base.addField(fieldTypes.isString,"Nombre", true, false);
            ((stringFieldDef)this["Nombre"]).size = 150;
            base.addField(fieldTypes.isString,"RFC", false, false);
            ((stringFieldDef)this["RFC"]).size = 15;
            base.addField(fieldTypes.isString,"Telefonos", false, false);
            ((stringFieldDef)this["Telefonos"]).size = 150;
            base.addField(fieldTypes.isString,"eMail", false, false);
            ((stringFieldDef)this["eMail"]).size = 80;
            base.addField(fieldTypes.isInteger,"Status", false, false);
            base.addField(fieldTypes.isInteger,"Precio", false, false);
            // By the usual meaning of precision 19 and scale 8, a value keeps 8 digits after the
            // point and 11 before it. For example, 99999999999.99999999 is the largest magnitude
            // that fits.
            base.addField(fieldTypes.isDecimal,"LimiteCredito", false, false);
            ((decimalFieldDef)this["LimiteCredito"]).precision = 19;
            ((decimalFieldDef)this["LimiteCredito"]).scale = 8;
            base.addField(fieldTypes.isInteger,"Tipo", true, false);
            // IDivisa stores a link to the Divisa entity and names sys_pk as the key field used to
            // match it. The getter casts the stored object back to Divisa.
            base.addField(fieldTypes.isEntity,"IDivisa", true, false);
            ((entityFieldDef)this["IDivisa"]).entity = "Divisa";
            ((entityFieldDef)this["IDivisa"]).keyfield = "sys_pk";
            // Domicilio1 is registered as a plain integer, not as an entity link, so its property
            // returns only a number and no typed object behind it.
            base.addField(fieldTypes.isInteger,"Domicilio1", true, false);
        }
        public string Codigo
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
        public string Nombre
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
        public string RFC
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
        public string Telefonos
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
        public string eMail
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
        public System.Nullable<int> Status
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
        public System.Nullable<int> Precio
        {
            get
            {
                return ((intField)this["Precio"]).value;
            }
            set
            {
                ((intField)this["Precio"]).value = value;
            }
        }
        public System.Nullable<decimal> LimiteCredito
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
        public System.Nullable<int> Tipo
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
                // A null stored value casts to null, so callers must check IDivisa before using
                // it. A stored object of another type makes the cast throw InvalidCastException.
                return ((Divisa)(((entityField)(this["IDivisa"])).value));
            }
            set
            {
                ((entityField)(this["IDivisa"])).value = value;
            }
        }
        public System.Nullable<int> Domicilio1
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
        /// The new Cliente passed to the base already has all eleven field definitions from its
        /// constructor, so the base clone has matching fields to copy into.
        /// </summary>
        public override object clone()
        {
            return base.clone(new Cliente());
        }
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
