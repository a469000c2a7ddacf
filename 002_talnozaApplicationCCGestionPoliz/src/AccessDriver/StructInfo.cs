/*
 * Holds the entity registry and the schema Definition for the driver, and turns entity classes
 * into table operations. Creating or updating a table builds an entity by name, drops its Complex
 * fields, then asks Definition to create or update the table and add the remaining fields.
 * Definition is a public field that the driver sets after construction, so every schema call needs
 * it assigned first.
 */
using System.Collections.Generic;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace talnoza.Application.CCGestionPoliza.Data.AccessDriver
{
    public class StructInfo: IStructInfo
    {
        /// <summary>
        /// Filled by Driver. CreateAllTables looks up each entity class by the value's name, not by
        /// the key.
        /// </summary>
        public Dictionary<string, EntityInfo> EntitiesInfo = new Dictionary<string, EntityInfo>();
        public Definition Definition = null;
        /// <summary>
        /// Back reference whose GetEntityObject is attached to every entity this class creates.
        /// </summary>
        private IDataAccessDriver Drv = null;

        public StructInfo(IDataAccessDriver drv)
        {
            Drv = drv;
        }

        public Dictionary<string, EntityInfo> getEntitiesInfo()
        {
            return EntitiesInfo;
        }

        public bool CreateDatabase(string name)
        {
            return Definition.createDatabase(name);
        }

        public bool CreateAllTables()
        {
            // Stops at the first failure and returns false, leaving tables already created in
            // place; an empty registry returns true.
            foreach (KeyValuePair<string, EntityInfo> entity in EntitiesInfo)
            {
                if (!CreateTable(entity.Value.name))
                    return false;
            }
            return true;
        }

        public bool CreateTable(Entity E)
        {
            // Only non-Complex fields reach addFields, e.g. an entity with a String, an Integer
            // and a Complex field passes two fields.
            List<object> _flds = new List<object>();
            foreach (object fld in E)
            {
                if (((IField)fld).type != fieldTypes.Complex)
                    _flds.Add(fld);
            }
            // The table is created before its fields are added; if creation fails, addFields is
            // not called.
            if (!Definition.createTable(E.table))
                return false;
            return Definition.addFields(E.table, _flds);
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively, so "Grupoproductos" and "GrupoProductos"
        /// are different names, and only the first has a case.
        /// </summary>
        internal object GetEntityObject(string EntityName)
        {
            object o = null;
            switch (EntityName)
            {
                case "Categoria":
					o = new Categoria();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "CConsumo":
					o = new CConsumo();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "cdepartamento":
					o = new cdepartamento();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "cpoliza":
					o = new cpoliza();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "Divisa":
					o = new Divisa();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "Grupoproductos":
					o = new Grupoproductos();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "Producto":
					o = new Producto();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "Prorrateo":
					o = new Prorrateo();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "ccontable":
					o = new ccontable();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "cdPoliza":
					o = new cdPoliza();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "ctadepto":
					o = new ctadepto();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "DProrrateo":
					o = new DProrrateo();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "GrupoProductos_Producto_":
					o = new GrupoProductos_Producto_();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "ut_cuentas_GrupoProducto":
					o = new ut_cuentas_GrupoProducto();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
                case "ut_PolizaAutomaticaInfo":
					o = new ut_PolizaAutomaticaInfo();
                    ((Entity)o).NewObjectbyType = Drv.GetEntityObject;
                    return o;
				// Unknown names give null; the string overloads of CreateTable and UpdateTable
				// cast it and pass it on unchecked.
				default:
					return null;

            }
 
        }
        /// <summary>
        /// Same field filtering as CreateTable, but calls update_table instead of createTable
        /// before adding the fields.
        /// </summary>
        public bool UpdateTable(Entity E)
        {
            List<object> _flds = new List<object>();
            foreach (object fld in E)
            {
                if (((IField)fld).type != fieldTypes.Complex)
                    _flds.Add(fld);
            }
            if (!Definition.update_table(E.table))
                return false;
            return Definition.addFields(E.table, _flds);
        }

        /// <summary>
        /// For a name with no case, the null entity makes the foreach in CreateTable(Entity) throw
        /// NullReferenceException.
        /// </summary>
        public bool CreateTable(string EntityName)
        {
            return CreateTable((Entity)GetEntityObject(EntityName));
        }

        public bool UpdateTable(string EntityName)
        {
            return UpdateTable((Entity)GetEntityObject(EntityName));
        }
    
    }
}
