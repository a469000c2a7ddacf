/*
 * Keeps the catalogue of entity names for this schema, builds entity objects by name, and turns
 * entity field lists into tables through the Definition helper. Driver fills EntitiesInfo and sets
 * Definition after construction, so Definition must be assigned before any create or update call.
 * A table operation by name builds the entity through GetEntityObject, collects its non-collection
 * fields, asks Definition to create or update the table, and then adds those fields. Each built
 * entity gets a delegate to the driver's GetEntityObject so it can build related entities itself.
 */
using System.Collections.Generic;

namespace talnoza.Applications.acFlujoDocumentos.Data.AccessDriver
{	
	public class StructInfo : talnoza.Data.DataModel.IStructInfo
	{
	
		/// <summary>
		/// Keyed by entity name. Driver adds one entry per entity, and CreateAllTables walks the
		/// entries and builds each table from the value's name.
		/// </summary>
		public Dictionary<string, talnoza.Data.DataModel.EntityInfo> EntitiesInfo = new Dictionary<string, talnoza.Data.DataModel.EntityInfo>(); 
		/// <summary>
		/// Public and null until Driver assigns it; every create and update method dereferences it.
		/// </summary>
		public talnoza.Data.DataAccess.Definition Definition = null;
		/// <summary>
		/// Used only to wire the NewObjectbyType delegate on entities built by GetEntityObject.
		/// </summary>
		private talnoza.Data.DataModel.IDataAccessDriver Drv = null;
		
		public StructInfo(talnoza.Data.DataModel.IDataAccessDriver drv)
		{
			Drv = drv;
		}

		public Dictionary<string, talnoza.Data.DataModel.EntityInfo> getEntitiesInfo()
		{
			return EntitiesInfo;
		}

		/// <summary>
		/// Returns whatever Definition.createDatabase reports; no entity table is made here.
		/// </summary>
		public bool CreateDatabase(string name)
		{
			return Definition.createDatabase(name);
		}

		/// <summary>
		/// Stops at the first table that fails and returns false, so tables created earlier in the
		/// walk stay in place. Returns true for an empty catalogue or one that holds only the two
		/// skipped names.
		/// </summary>
		public bool CreateAllTables()
		{
			foreach (KeyValuePair<string, talnoza.Data.DataModel.EntityInfo> p in EntitiesInfo)
			{
				// TUser and UserGroup are made by CreateDatabase with the system tables.
				if (p.Key == "TUser" || p.Key == "UserGroup") continue;
				if (!CreateTable(p.Value.name)) return false;
			}
			return true;
		}

		/// <summary>
		/// Only non-collection fields are passed to addFields. The table is created first, and if
		/// createTable returns false no fields are added. For example, all seven Cardex fields pass
		/// the filter because none of them is a collection.
		/// </summary>
		public bool CreateTable(talnoza.Data.DataModel.Entity E)
		{
			List<object> l = new List<object>();
			foreach (talnoza.Data.DataModel.IField f in E)
			{
				if (f.type != talnoza.Data.DataModel.fieldTypes.eCollection) l.Add(f);
			}
			if (!Definition.createTable(E.table)) return false;
			return Definition.addFields(E.table, l);
		}

		/// <summary>
		/// Builds a new instance of the named entity. Names are matched case-sensitively, so
		/// "docf_tipomovimiento" works but "docf_TipoMovimiento" does not. Every branch sets the
		/// same delegate, so each entity can ask the driver for another entity by name.
		/// </summary>
		internal object GetEntityObject(string EntityName)
		{
			
			talnoza.Data.DataModel.Entity E;
			switch (EntityName) 
			{
				case "Almacen":
					E = new Almacen();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "BlockDocumentos":
					E = new BlockDocumentos();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "CConsumo":
					E = new CConsumo();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Divisa":
					E = new Divisa();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_Status":
					E = new docf_Status();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_Tipo":
					E = new docf_Tipo();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_tipomovimiento":
					E = new docf_tipomovimiento();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_tipo_tipomov":
					E = new docf_tipo_tipomov();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "FoliosDocumentos":
					E = new FoliosDocumentos();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "CPoliza":
					E = new CPoliza();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Producto":
					E = new Producto();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Proveedor":
					E = new Proveedor();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "TUser":
					E = new TUser();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "UserGroup":
					E = new UserGroup();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Venta":
					E = new Venta();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_BlockXGrupoUsuarios":
					E = new docf_BlockXGrupoUsuarios();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_BlockXTipo":
					E = new docf_BlockXTipo();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Cliente":
					E = new Cliente();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Compra":
					E = new Compra();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "DCompra":
					E = new DCompra();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_CambioEstado":
					E = new docf_CambioEstado();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_Permiso":
					E = new docf_Permiso();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "Cardex":
					E = new Cardex();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_Documento":
					E = new docf_Documento();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_HistorialStatus":
					E = new docf_HistorialStatus();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_bitcompra":
					E = new docf_bitcompra();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
				case "docf_DDocumento":
					E = new docf_DDocumento();
					E.NewObjectbyType = new talnoza.Data.DataModel.NewObjectByType(Drv.GetEntityObject);
					return E;
			}
			// Reached for any name not listed in the switch, including null.
			return null;			
		}

		/// <summary>
		/// Filters fields the same way as CreateTable, but calls update_table on the existing table
		/// before the fields are added.
		/// </summary>
		public bool UpdateTable(talnoza.Data.DataModel.Entity E)
		{
			List<object> l = new List<object>();
			foreach (talnoza.Data.DataModel.IField f in E)
			{
				if (f.type != talnoza.Data.DataModel.fieldTypes.eCollection) l.Add(f);
			}
			if (!Definition.update_table(E.table)) return false;
			return Definition.addFields(E.table, l);
		}

		/// <summary>
		/// An unknown name gives null from GetEntityObject, and CreateTable then throws when it
		/// iterates that null.
		/// </summary>
		public bool CreateTable(string EntityName)
		{
			return CreateTable((talnoza.Data.DataModel.Entity)GetEntityObject(EntityName));
		}

		/// <summary>
		/// Looks up the entity the same way as CreateTable(string), so an unknown name fails the
		/// same way.
		/// </summary>
		public bool UpdateTable(string EntityName)
		{
			return UpdateTable((talnoza.Data.DataModel.Entity)GetEntityObject(EntityName));
		}
	}

}
