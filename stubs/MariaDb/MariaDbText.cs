// Shared by the stand-ins for SQL Server (stubs/SqlServer) and for the Access database engine
// (stubs/OleDb): both hand their SQL on to MariaDB through MySqlConnector. This file holds the
// parts of that work that are the same for both: rewriting the common dialect, the connection to
// the MariaDB server, building and running the commands.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Stubs.MariaDb
{
    internal static class SqlText
    {
        internal const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>
        /// Rewrites the SQL with its string literals set aside, so nothing inside them changes.
        /// </summary>
        internal static string OutsideLiterals(string sql, Func<string, string> rewrite)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            List<string> literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });
            s = rewrite(s);
            return Regex.Replace(s, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// [name] becomes `name`; a bracketed type name loses its brackets.
        /// </summary>
        internal static string Brackets(string s, ICollection<string> typeNames)
        {
            return Regex.Replace(s, @"\[([^\[\]]+)\]", m => typeNames.Contains(m.Groups[1].Value.ToLower()) ? " " + m.Groups[1].Value : "`" + m.Groups[1].Value + "`");
        }

        /// <summary>
        /// SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that select.
        /// </summary>
        internal static string Top(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bSELECT(\s+DISTINCT)?\s+TOP\s*\(?\s*(\d+)\s*\)?\s+", I)).Success)
            {
                int depth = 0, end = m.Index + m.Length;
                for (; end < s.Length; end++)
                {
                    if (s[end] == '(') depth++;
                    else if (s[end] == ')') { if (depth == 0) break; depth--; }
                    else if (s[end] == ';' && depth == 0) break;
                }
                s = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + " " + s.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd()
                    + " LIMIT " + m.Groups[2].Value + s.Substring(end);
            }
            return s;
        }

        internal static int MatchingParen(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return s.Length - 1;
        }

        internal static List<string> SplitTopLevel(string s, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == separator && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(s.Substring(start));
            return parts;
        }
    }

    internal static class Server
    {
        internal static string Env(string name, string def) { return Environment.GetEnvironmentVariable(name) ?? def; }

        /// <summary>
        /// Connection string to the MariaDB server; host, port, user and password default to the
        /// environment's ENT_DB_* settings.
        /// </summary>
        internal static string ConnectionString(string host, string port, string user, string password, string database)
        {
            return new MySqlConnectionStringBuilder
            {
                Server = host ?? Env("ENT_DB_HOST", "127.0.0.1"), Port = uint.Parse(port ?? Env("ENT_DB_PORT", "3306")),
                UserID = user ?? Env("ENT_DB_USER", "ent"), Password = password ?? Env("ENT_DB_PASSWORD", "ent"), Database = database ?? "",
                SslMode = MySqlSslMode.None, AllowPublicKeyRetrieval = true, GuidFormat = MySqlGuidFormat.None,
                ConvertZeroDateTime = true, Pooling = false
            }.ConnectionString;
        }

        /// <summary>
        /// A command with the rewritten text, inside the connection's open transaction whether or
        /// not the caller set it, as both engines do for commands on that connection.
        /// </summary>
        internal static MySqlCommand Command(MySqlConnection connection, MySqlTransaction transaction, string sql, int timeout, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = timeout;
            cmd.Transaction = transaction;
            foreach (KeyValuePair<string, object> p in parameters)
            {
                MySqlParameter mp = cmd.CreateParameter();
                if (p.Key != null) mp.ParameterName = p.Key.StartsWith("@") ? p.Key : "@" + p.Key;
                mp.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(mp);
            }
            return cmd;
        }

        /// <summary>
        /// First column of the first row of the first result set that has columns.
        /// </summary>
        internal static object Scalar(MySqlCommand c)
        {
            using (c)
            using (MySqlDataReader r = c.ExecuteReader())
            {
                do
                {
                    if (r.FieldCount > 0) return r.Read() ? r.GetValue(0) : null;
                } while (r.NextResult());
                return null;
            }
        }

        internal static int Fill(MySqlCommand c, DataSet ds)
        {
            using (c) return new MySqlDataAdapter(c).Fill(ds);
        }
    }
}
