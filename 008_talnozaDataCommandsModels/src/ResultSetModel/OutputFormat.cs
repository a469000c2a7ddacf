/*
 * Result output formats; the SQL Server XML name shares XML's value.
 */
#region


#endregion

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public enum OutputFormat
    {
        XML = 1,
        JSON = 2,
        Microsoft_SQL_Server_2000_XML = XML
    }
}
