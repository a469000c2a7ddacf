/*
 * Builds the data-access driver for this module: it takes an Access object, keeps its manipulation
 * and query parts, gives its definition part to a StructInfo, and registers fifteen entity names
 * in that StructInfo's registry. Entity instances come from GetEntityObject, which hands off to
 * StructInfo; StructInfo sets each new entity's NewObjectbyType to this driver's GetEntityObject,
 * so the two objects refer to each other.
 */
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Application.CCGestionPoliza.Data.AccessDriver
{
    public class Driver: IDataAccessDriver
    {
        private talnoza.Data.DataAccess.Access objAccess  = null;
        private talnoza.Data.DataAccess.Manipulation objManipulation = null;
        private talnoza.Data.DataAccess.Query objQuery = null;
        private StructInfo objStruct = null;

        public Driver(talnoza.Data.DataAccess.Access access)
        {
            // StructInfo is created first, with this driver, so that Definition and the registry
            // below can be set on it.
            objStruct = new StructInfo(this);

            // These casts expect the concrete Manipulation, Query and Definition types; any other
            // type returned by access throws InvalidCastException here.
            objManipulation = (Manipulation)access.getDataManipulation();
            objQuery = (Query)access.getDataQuery();
            objStruct.Definition = (Definition)access.getDataDefinition();
            objAccess = access;

            // Create EntitiesInfo

    		objStruct.EntitiesInfo.Add("Categoria", new EntityInfo("Categoria", "Categoria"));
    		// Keys must be unique, since Dictionary.Add throws ArgumentException on a duplicate.
    		// Each name also needs a matching case in StructInfo.GetEntityObject, or
    		// CreateAllTables fails on it with a NullReferenceException.
    		objStruct.EntitiesInfo.Add("CConsumo", new EntityInfo("CConsumo", "CConsumo"));
    		objStruct.EntitiesInfo.Add("cdepartamento", new EntityInfo("cdepartamento", "cdepartamento"));
    		objStruct.EntitiesInfo.Add("cpoliza", new EntityInfo("cpoliza", "cpoliza"));
    		objStruct.EntitiesInfo.Add("Divisa", new EntityInfo("Divisa", "Divisa"));
    		objStruct.EntitiesInfo.Add("Grupoproductos", new EntityInfo("Grupoproductos", "Grupoproductos"));
    		objStruct.EntitiesInfo.Add("Producto", new EntityInfo("Producto", "Producto"));
    		objStruct.EntitiesInfo.Add("Prorrateo", new EntityInfo("Prorrateo", "ut_Prorrateo"));
    		objStruct.EntitiesInfo.Add("ccontable", new EntityInfo("ccontable", "ccontable"));
    		objStruct.EntitiesInfo.Add("cdPoliza", new EntityInfo("cdPoliza", "cdPoliza"));
    		objStruct.EntitiesInfo.Add("ctadepto", new EntityInfo("ctadepto", "ctadepto"));
    		objStruct.EntitiesInfo.Add("DProrrateo", new EntityInfo("DProrrateo", "ut_DProrrateo"));
    		objStruct.EntitiesInfo.Add("GrupoProductos_Producto_", new EntityInfo("GrupoProductos_Producto_", "GrupoProductos_Producto_"));
    		objStruct.EntitiesInfo.Add("ut_cuentas_GrupoProducto", new EntityInfo("ut_cuentas_GrupoProducto", "ut_cuentas_GrupoProducto"));
    		objStruct.EntitiesInfo.Add("ut_PolizaAutomaticaInfo", new EntityInfo("ut_PolizaAutomaticaInfo", "ut_PolizaAutomaticaInfo"));

        }

        public talnoza.Data.DataAccess.Access Access
        {
            get {return objAccess;}
        }
        public talnoza.Data.DataAccess.Manipulation Manipulation
        {
            get {return objManipulation;}
        }

        public talnoza.Data.DataAccess.Query Query
        {
            get {return objQuery;}
        }

        public IStructInfo Struct
        {
            get {return objStruct;}
        }

        /// <summary>
        /// Returns a new entity for an exact, case-sensitive name, or null for an unknown one; new
        /// entities also get this method as their NewObjectbyType.
        /// </summary>
        public object GetEntityObject(string EntityName)
        {
            return objStruct.GetEntityObject(EntityName);
        }
    }
}
