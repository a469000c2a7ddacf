using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;

namespace talnoza.Data.DataAccess
{
    public interface Access
    {
        AccessException LastException { get; }
        bool connect(object engine);
        bool disconnect();
        bool setDB(string name);
        object getDataDefinition();
        object getDataManipulation();
        object getDataQuery();
    }

    public interface Manipulation
    {
        bool load(Entity entidad, int sys_pk);
        bool load(Entity entidad, int sys_pk, loadLevel LoadLevel);
        bool load(Entity entidad, string guid_or_expr);
        bool load(Entity entidad, string guid_or_expr, loadLevel LoadLevel);
        bool save(Entity entidad);
        bool save(Entity entidad, bool Recursive);
        bool delete(string tablename, int sys_pk);
        bool remove(string tablename, int sys_pk);
        bool begin();
        bool commit();
        bool rollback();
        bool TransactionInProgress();
    }

    public interface Query
    {
        object dataset(string idcmd, Parameters pars);
        object datatable(string idcmd, Parameters pars);
        object scalar(string idcmd, Parameters pars);
        int execute(string idcmd, Parameters pars);
    }

    public interface Definition
    {
        bool createDatabase(string name);
        bool createTable(string name);
        bool addFields(string table, List<object> fields);
        bool update_table(string name);
        bool create_sys_catalog();
        bool create_sys_lockinfo();
        bool create_sys_session();
        bool create_sys_tuser();
    }

    /// <summary>
    /// Última excepción de un acceso; null cuando la falla no vino de una excepción.
    /// </summary>
    public class AccessException
    {
        public Exception Exception;
    }

    public class Session
    {
        public bool Close;
        public DateTime LogIn;
        public string Token;
        public int TokenKey;
        public DateTime LastPing;
    }

    /// <summary>
    /// Parámetros con nombre de una consulta, en el orden en que se agregan; agregar un nombre
    /// repetido reemplaza su valor.
    /// </summary>
    public class Parameters : IEnumerable<KeyValuePair<string, object>>
    {
        private List<KeyValuePair<string, object>> pItems = new List<KeyValuePair<string, object>>();

        public int count { get { return pItems.Count; } }

        public void add(string name, object value)
        {
            int i = pItems.FindIndex(p => p.Key == name);
            if (i >= 0) pItems[i] = new KeyValuePair<string, object>(name, value);
            else pItems.Add(new KeyValuePair<string, object>(name, value));
        }

        public void clear()
        {
            pItems.Clear();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return pItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
