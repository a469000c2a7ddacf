/*
 * Links a ccontable account to a Grupoproductos group, a CConsumo record and a cdepartamento
 * through four entity reference fields, each matched on sys_pk. Typed properties cast the stored
 * value of the named field to the referenced type. Both clone overloads go through Entity's clone,
 * starting from a fresh instance.
 */
using System;
using talnoza.Data.DataModel;
using talnoza.Data.DataBase;


namespace talnoza.Application.CCGestionPoliza.Data
{
    public class ut_cuentas_GrupoProducto : Entity
    {
        public ut_cuentas_GrupoProducto()
        {
            name = "ut_cuentas_GrupoProducto";
            // Every reference field is set up in three steps: addField registers it by name, then
            // entity names the target type and keyfield the column it is matched on.
            addField(fieldTypes.AEntity, "Icuenta", true,false);
            ((entityField)base["Icuenta"]).entity = "ccontable";
            ((entityField)base["Icuenta"]).keyfield = "sys_pk";
            addField(fieldTypes.AEntity, "IGrupoProducto", false, false);
            ((entityField)base["IGrupoProducto"]).entity = "Grupoproductos";
            ((entityField)base["IGrupoProducto"]).keyfield = "sys_pk";
            addField(fieldTypes.AEntity, "ICConsumo",true,false);
            ((entityField)base["ICConsumo"]).entity = "CConsumo";
            ((entityField)base["ICConsumo"]).keyfield = "sys_pk";
            addField(fieldTypes.AEntity, "IDepartamento", false, false);
            ((entityField)base["IDepartamento"]).entity = "cdepartamento";
            ((entityField)base["IDepartamento"]).keyfield = "sys_pk";
        }

        public ccontable Icuenta
        {
            // The getter casts whatever the field holds to ccontable, so a value of another type
            // stored through the base indexer throws InvalidCastException here, while a null value
            // comes back as null.
            get { return (ccontable)((entityField)base["Icuenta"]).value; }
            set { ((entityField)base["Icuenta"]).value = value; }
        }
        public Grupoproductos IGrupoProducto
        {
            get { return (Grupoproductos)((entityField)base["IGrupoProducto"]).value; }
            set { ((entityField)base["IGrupoProducto"]).value = value; }
        }
        public CConsumo ICConsumo
        {
            get { return (CConsumo)((entityField)base["ICConsumo"]).value; }
            set { ((entityField)base["ICConsumo"]).value = value; }
        }
        public cdepartamento IDepartamento
        {
            get { return (cdepartamento)((entityField)base["IDepartamento"]).value; }
            set { ((entityField)base["IDepartamento"]).value = value; }
        }

        //metodos
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando el propio objeto
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone()
        {
            // Passing a new, empty instance of this exact type means the clone that comes back can
            // be cast to ut_cuentas_GrupoProducto.
            return this.clone(new ut_cuentas_GrupoProducto());
        }
        /// <summary>
        /// Permite obtener un duplicado exacto del objeto actual instanciando en newobject
        /// </summary>
        /// <returns>
        /// El objeto duplicado
        /// </returns>
        public override Object clone(Object newobject)
        {
            return base.clone(newobject);
        }

    }
}
