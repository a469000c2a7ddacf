using System.Collections.Generic;

namespace talnoza.Data.DataModel
{
    public class EntityInfo
    {
        public string name;
        public string table;

        public EntityInfo(string name, string table)
        {
            this.name = name;
            this.table = table;
        }
    }

    public interface IStructInfo
    {
        Dictionary<string, EntityInfo> getEntitiesInfo();
        bool CreateDatabase(string name);
        bool CreateAllTables();
        bool CreateTable(Entity E);
        bool CreateTable(string EntityName);
        bool UpdateTable(Entity E);
        bool UpdateTable(string EntityName);
    }

    public interface IDataAccessDriver
    {
        talnoza.Data.DataAccess.Access Access { get; }
        talnoza.Data.DataAccess.Manipulation Manipulation { get; }
        talnoza.Data.DataAccess.Query Query { get; }
        IStructInfo Struct { get; }
        object GetEntityObject(string EntityName);
    }
}

// Espacios de nombres que los módulos importan sin usar tipo alguno de ellos; un tipo
// interno en cada uno hace que existan en el ensamblado.
namespace talnoza.Data.DataModel.Query { internal class NamespaceInfo { } }
namespace talnoza.Data.DataBase { internal class NamespaceInfo { } }
namespace talnoza.Data.DBase { internal class NamespaceInfo { } }
namespace talnoza.Data.DBVista { internal class NamespaceInfo { } }
