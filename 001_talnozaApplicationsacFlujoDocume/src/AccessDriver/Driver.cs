/*
 * Builds the data-access driver for this document-flow schema. It takes one Access object, pulls
 * the manipulation, query and definition helpers from it, and registers every entity name in a
 * StructInfo catalogue. Callers get entity objects through GetEntityObject, which forwards to
 * StructInfo. StructInfo gives each new entity a delegate back to this driver, so an entity can
 * create related entities by name. The Definition helper is stored on StructInfo, where tables are
 * created and updated.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data.AccessDriver
{
	public class Driver : talnoza.Data.DataModel.IDataAccessDriver
	{	
		private talnoza.Data.DataAccess.Access		objAccess		= null; 			
		private talnoza.Data.DataAccess.Manipulation  objManipulation = null;
		private talnoza.Data.DataAccess.Query         objQuery        = null;
		/// <summary>
		/// Holds the entity-name catalogue, the entity factory and the table-building logic; it is
		/// created first in the constructor so the Definition and the entity list can then be
		/// filled into it.
		/// </summary>
		private StructInfo								objStruct		= null;

		public Driver(talnoza.Data.DataAccess.Access access)
		{
			// StructInfo gets this driver before anything else, so the factory delegate it
			// attaches to each entity points back here.
			objStruct = new StructInfo(this);
			// Each getter result is cast to a concrete DataAccess type; if Access returns a
			// different implementation, the cast throws InvalidCastException and no driver is
			// built.
			objManipulation = (talnoza.Data.DataAccess.Manipulation) access.getDataManipulation();
			objQuery = (talnoza.Data.DataAccess.Query) access.getDataQuery();
			objStruct.Definition = (talnoza.Data.DataAccess.Definition) access.getDataDefinition();
			objAccess = access;
			// Each key must match a case label in StructInfo.GetEntityObject exactly, including
			// letter case, or CreateTable(string) and CreateAllTables get null for that name.
			// Adding the same key twice makes Dictionary.Add throw ArgumentException, which aborts
			// the constructor.
			objStruct.EntitiesInfo.Add("Almacen",	new talnoza.Data.DataModel.EntityInfo("Almacen", "Almacen"));
			objStruct.EntitiesInfo.Add("BlockDocumentos",	new talnoza.Data.DataModel.EntityInfo("BlockDocumentos", "BlockDocumentos"));
			objStruct.EntitiesInfo.Add("CConsumo",	new talnoza.Data.DataModel.EntityInfo("CConsumo", "CConsumo"));
			objStruct.EntitiesInfo.Add("Divisa",	new talnoza.Data.DataModel.EntityInfo("Divisa", "Divisa"));
			objStruct.EntitiesInfo.Add("docf_Status",	new talnoza.Data.DataModel.EntityInfo("docf_Status", "docf_Status"));
			objStruct.EntitiesInfo.Add("docf_Tipo",	new talnoza.Data.DataModel.EntityInfo("docf_Tipo", "docf_Tipo"));
			objStruct.EntitiesInfo.Add("docf_tipomovimiento",	new talnoza.Data.DataModel.EntityInfo("docf_tipomovimiento", "docf_tipomovimiento"));
			objStruct.EntitiesInfo.Add("docf_tipo_tipomov",	new talnoza.Data.DataModel.EntityInfo("docf_tipo_tipomov", "docf_tipo_tipomov"));
			objStruct.EntitiesInfo.Add("FoliosDocumentos",	new talnoza.Data.DataModel.EntityInfo("FoliosDocumentos", "FoliosDocumentos"));
			objStruct.EntitiesInfo.Add("CPoliza",	new talnoza.Data.DataModel.EntityInfo("CPoliza", "CPoliza"));
			objStruct.EntitiesInfo.Add("Producto",	new talnoza.Data.DataModel.EntityInfo("Producto", "Producto"));
			objStruct.EntitiesInfo.Add("Proveedor",	new talnoza.Data.DataModel.EntityInfo("Proveedor", "Proveedor"));
			objStruct.EntitiesInfo.Add("TUser",	new talnoza.Data.DataModel.EntityInfo("TUser", "TUser"));
			objStruct.EntitiesInfo.Add("UserGroup",	new talnoza.Data.DataModel.EntityInfo("UserGroup", "UserGroup"));
			objStruct.EntitiesInfo.Add("Venta",	new talnoza.Data.DataModel.EntityInfo("Venta", "Venta"));
			objStruct.EntitiesInfo.Add("docf_BlockXGrupoUsuarios",	new talnoza.Data.DataModel.EntityInfo("docf_BlockXGrupoUsuarios", "docf_BlockXGrupoUsuarios"));
			objStruct.EntitiesInfo.Add("docf_BlockXTipo",	new talnoza.Data.DataModel.EntityInfo("docf_BlockXTipo", "docf_BlockXTipo"));
			objStruct.EntitiesInfo.Add("Cliente",	new talnoza.Data.DataModel.EntityInfo("Cliente", "Cliente"));
			objStruct.EntitiesInfo.Add("Compra",	new talnoza.Data.DataModel.EntityInfo("Compra", "Compra"));
			objStruct.EntitiesInfo.Add("DCompra",	new talnoza.Data.DataModel.EntityInfo("DCompra", "DCompra"));
			objStruct.EntitiesInfo.Add("docf_CambioEstado",	new talnoza.Data.DataModel.EntityInfo("docf_CambioEstado", "docf_CambioEstado"));
			objStruct.EntitiesInfo.Add("docf_Permiso",	new talnoza.Data.DataModel.EntityInfo("docf_Permiso", "docf_Permiso"));
			objStruct.EntitiesInfo.Add("Cardex",	new talnoza.Data.DataModel.EntityInfo("Cardex", "Cardex"));
			objStruct.EntitiesInfo.Add("docf_Documento",	new talnoza.Data.DataModel.EntityInfo("docf_Documento", "docf_Documento"));
			objStruct.EntitiesInfo.Add("docf_HistorialStatus",	new talnoza.Data.DataModel.EntityInfo("docf_HistorialStatus", "docf_HistorialStatus"));
			objStruct.EntitiesInfo.Add("docf_bitcompra",	new talnoza.Data.DataModel.EntityInfo("docf_bitcompra", "docf_bitcompra"));
			objStruct.EntitiesInfo.Add("docf_DDocumento",	new talnoza.Data.DataModel.EntityInfo("docf_DDocumento", "docf_DDocumento"));
		}

		public talnoza.Data.DataAccess.Access Access 
		{ 
			get { return objAccess; } 
		}

		public talnoza.Data.DataAccess.Manipulation Manipulation 
		{ 
			get { return objManipulation; } 
		}

		public talnoza.Data.DataAccess.Query Query 
		{ 
			get { return objQuery; } 
		}

		public talnoza.Data.DataModel.IStructInfo Struct 
		{
			get { return objStruct; }
		}

		/// <summary>
		/// Returns a new entity for a name listed in StructInfo's switch, or null for any other
		/// name. This method is also the target of every entity's NewObjectbyType delegate.
		/// </summary>
		public object GetEntityObject(string EntityName)
		{
			return objStruct.GetEntityObject(EntityName);
		} 
	} 


}
