/*
 * Describes the contra-receipt data model to a generic data-access layer and builds its entity
 * objects by name. Driver takes the Access object, keeps its manipulation, query and definition
 * handles, and lists the nine entities with their table names in a StructInfo. StructInfo creates
 * an entity for a name and hands each one a delegate back to the driver, so an entity can create
 * other entities by name. Creating or updating a table sends the entity's non-array fields to the
 * Definition handle, so Definition must be set before any of those calls.
 */
using System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.Data.AccessDriver
{ 
  /// <summary>
  /// Adapter that the data-access layer uses to reach this application's entities and the Access
  /// object's handles.
  /// </summary>
  public class Driver : IDataAccessDriver
  { 
    talnoza.Data.DataAccess.Access objAccess = null;
    Manipulation objManipulation = null;
    Query objQuery = null;
    StructInfo objStruct = null;

    public Driver(talnoza.Data.DataAccess.Access access)
    {
      // StructInfo gets this driver so that entities it creates can call back into
      // GetEntityObject; its Definition is set a few lines later.
      objStruct = new StructInfo(this);
      // The casts throw InvalidCastException if the Access object returns handles of other types.
      objManipulation = (Manipulation)access.getDataManipulation();
      objQuery = (Query)access.getDataQuery();
      objStruct.Definition = (Definition)access.getDataDefinition();
      objAccess = access;
      // Keys are entity names and the second argument is the table; four entities use a "ut_"
      // table that differs from the name. Dictionary.Add throws on a duplicate key, so each name
      // may be listed once only.
      objStruct.EntitiesInfo.Add("BlockDocumentos", new EntityInfo("BlockDocumentos", "BlockDocumentos"));
      objStruct.EntitiesInfo.Add("Categoria", new EntityInfo("Categoria", "Categoria"));
      objStruct.EntitiesInfo.Add("cStatusContrarrecibo", new EntityInfo("cStatusContrarrecibo", "ut_cStatusContrarrecibo"));
      objStruct.EntitiesInfo.Add("DCxP", new EntityInfo("DCxP", "DCxP"));
      objStruct.EntitiesInfo.Add("FoliosDocumentos", new EntityInfo("FoliosDocumentos", "FoliosDocumentos"));
      objStruct.EntitiesInfo.Add("MovCuenta", new EntityInfo("MovCuenta", "MovCuenta"));
      objStruct.EntitiesInfo.Add("Proveedor", new EntityInfo("Proveedor", "Proveedor"));
      objStruct.EntitiesInfo.Add("Contrarrecibo", new EntityInfo("Contrarrecibo", "ut_Contrarrecibo"));
      objStruct.EntitiesInfo.Add("DContrarrecibo", new EntityInfo("DContrarrecibo", "ut_DContrarrecibo"));
    }

    public talnoza.Data.DataAccess.Access Access { get { return objAccess; } }
    public Manipulation Manipulation { get { return objManipulation; } }
    public Query Query { get { return objQuery; } }
    public IStructInfo Struct { get { return objStruct; } }

    /// <summary>
    /// Returns a fresh entity for a known name, or null for any name the switch in StructInfo does
    /// not list.
    /// </summary>
    public object GetEntityObject(string EntityName)
    {
      return objStruct.GetEntityObject(EntityName);
    }
  }

  public class StructInfo : IStructInfo
  {
    /// <summary>
    /// Entity name to EntityInfo, filled in by the Driver constructor.
    /// </summary>
    public Dictionary<string, EntityInfo> EntitiesInfo = new Dictionary<string, EntityInfo>();
    public Definition Definition = null;
    IDataAccessDriver Drv = null;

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

    /// <summary>
    /// Stops at the first table that fails and returns false, and tables already created are kept.
    /// An empty dictionary returns true.
    /// </summary>
    public bool CreateAllTables()
    {
      foreach (KeyValuePair<string, EntityInfo> kvp in EntitiesInfo)
      {
        if (!CreateTable(kvp.Value.name))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Array fields, such as Contrarrecibo's DContrarrecibo child list, are left out of the field
    /// list sent to Definition. If createTable fails, no fields are added.
    /// </summary>
    public bool CreateTable(Entity E)
    {
      List<object> fdefs = new List<object>();
      foreach (object fdef in E)
      {
        if (((IField)fdef).type != fieldTypes.array)
          fdefs.Add(fdef);
      }
      if (!Definition.createTable(E.table)) return false;
      return Definition.addFields(E.table, fdefs);
    }

    /// <summary>
    /// Unknown names return null before the delegate is set, so callers that cast and use the
    /// result must handle null.
    /// </summary>
    internal object GetEntityObject(string EntityName)
    {
      object E = null;
      switch (EntityName)
      {
        case "BlockDocumentos": E = new BlockDocumentos(); break;
        case "Categoria": E = new Categoria(); break;
        case "cStatusContrarrecibo": E = new cStatusContrarrecibo(); break;
        case "DCxP": E = new DCxP(); break;
        case "FoliosDocumentos": E = new FoliosDocumentos(); break;
        case "MovCuenta": E = new MovCuenta(); break;
        case "Proveedor": E = new Proveedor(); break;
        case "Contrarrecibo": E = new Contrarrecibo(); break;
        case "DContrarrecibo": E = new DContrarrecibo(); break;
        default: return null;
      }
      ((Entity)E).NewObjectbyType = new NewObjectByType(Drv.GetEntityObject);
      return E;
    }

    /// <summary>
    /// Same field filtering as CreateTable, but calls update_table before adding the fields.
    /// </summary>
    public bool UpdateTable(Entity E)
    {
      List<object> fdefs = new List<object>();
      foreach (object fdef in E)
      {
        if (((IField)fdef).type != fieldTypes.array)
          fdefs.Add(fdef);
      }
      if (!Definition.update_table(E.table)) return false;
      return Definition.addFields(E.table, fdefs);
    }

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
