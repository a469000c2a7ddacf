/*
 * Declares the CConsumo entity's schema and exposes it as typed properties. The constructor
 * registers five named fields with the Entity base and sets a size or an entity link on some of
 * them. Each property then looks its field up by the same string name, casts it to the matching
 * field class and reads or writes its value. The name strings tie the constructor to the
 * properties, so a rename must be made in both places or the lookup no longer matches.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;
    
    public class CConsumo : Entity
    {
        public CConsumo()
        {
            this.name = "CConsumo";
            // Codigo and Descripcion pass true, true to addField, unlike the other three fields.
            // Each size is set right after its addField, so the cast reads the definition that was
            // just registered.
            base.addField(fieldTypes.isString,"Codigo", true, true);
            ((stringFieldDef)this["Codigo"]).size = 5;
            base.addField(fieldTypes.isString,"Descripcion", true, true);
            ((stringFieldDef)this["Descripcion"]).size = 50;
            base.addField(fieldTypes.isEntity,"IAlmacen", true, false);
            ((entityFieldDef)this["IAlmacen"]).entity = "Almacen";
            ((entityFieldDef)this["IAlmacen"]).keyfield = "sys_pk";
            base.addField(fieldTypes.isInteger,"Precio", false, false);
            base.addField(fieldTypes.isString,"Notas", false, false);
            ((stringFieldDef)this["Notas"]).size = 2048;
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
        public string Descripcion
        {
            get
            {
                return ((stringField)this["Descripcion"]).value;
            }
            set
            {
                ((stringField)this["Descripcion"]).value = value;
            }
        }
        public Almacen IAlmacen
        {
            get
            {
                return ((Almacen)(((entityField)(this["IAlmacen"])).value));
            }
            set
            {
                ((entityField)(this["IAlmacen"])).value = value;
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
        public string Notas
        {
            get
            {
                return ((stringField)this["Notas"]).value;
            }
            set
            {
                ((stringField)this["Notas"]).value = value;
            }
        }
        /// <summary>
        /// clone() builds a fresh CConsumo, whose constructor redefines every field, and hands it
        /// to the base clone to fill, so the copy has all five definitions.
        /// </summary>
        public override object clone()
        {
            return base.clone(new CConsumo());
        }
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
