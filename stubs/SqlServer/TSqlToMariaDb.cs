// Stand-in for SQL Server: no SQL Server runs here, so the T-SQL that 006 and the SQL dictionary
// send is rewritten into MariaDB's dialect before it reaches MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Stubs.MariaDb;

namespace System.Data.SqlClient
{
    /// <summary>
    /// CONVERT's third argument, args[2], is dropped here, so every style gives MariaDB's own text
    /// form; SQL Server instead formats a date by that style number.
    /// </summary>
    internal static class TSqlToMariaDb
    {
        private const RegexOptions I = SqlText.I;
        private static readonly HashSet<string> typeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "int", "bit", "varchar", "datetime", "date", "time", "smallint", "bigint", "decimal", "varbinary", "money", "float", "real", "text", "char", "nvarchar", "tinyint" };

        public static string Rewrite(string sql)
        {
            return SqlText.OutsideLiterals(sql, s =>
            {
                s = SqlText.Brackets(s, typeNames);
                s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", I);
                s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "LAST_INSERT_ID()", I);
                s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
                s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*1\s*,\s*1\s*\)", "AUTO_INCREMENT", I);
                s = Regex.Replace(s, @"\bCONSTRAINT\s+\w+\s+PRIMARY\s+KEY\b(?!\s*\()", "PRIMARY KEY", I);
                s = Regex.Replace(s, @"\bVARCHAR\s*\(\s*MAX\s*\)", "LONGTEXT", I);
                s = Regex.Replace(s, @"\bVARBINARY\s*\(\s*MAX\s*\)", "LONGBLOB", I);
                s = SqlText.Top(ReplaceConvert(s));
                List<string> statements = SqlText.SplitTopLevel(s, ';');
                for (int i = 0; i < statements.Count; i++)
                {
                    string st = statements[i];
                    if (!Regex.IsMatch(st, @"^\s*(CREATE|ALTER)\s+TABLE\b", I)) continue;
                    // TINYINT(1) keeps any small number as written, unlike SQL Server's bit, which
                    // stores any nonzero value as 1.
                    st = Regex.Replace(st, @"\bbit\b", "TINYINT(1)", I);
                    // A long VARCHAR does not fit MariaDB's row size; it is kept as TEXT.
                    st = Regex.Replace(st, @"\bVARCHAR\s*\(\s*(\d+)\s*\)", m => int.Parse(m.Groups[1].Value) > 2000 ? "TEXT" : m.Value, I);
                    st = Regex.Replace(st, @",\s*\)\s*$", ")");
                    Match add = Regex.Match(st, @"^(\s*ALTER\s+TABLE\s+\S+\s+)ADD\s+(?!CONSTRAINT\b)(.*)$", I | RegexOptions.Singleline);
                    if (add.Success)
                        st = add.Groups[1].Value + "ADD " + string.Join(", ADD ", SqlText.SplitTopLevel(add.Groups[2].Value, ','));
                    statements[i] = st;
                }
                return string.Join(";", statements);
            });
        }

        /// <summary>
        /// CONVERT(type, expr[, style]) becomes CAST(expr AS type) in MariaDB's type names; style 120
        /// of a datetime as text is MariaDB's own text form.
        /// </summary>
        private static string ReplaceConvert(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bCONVERT\s*\(", I)).Success)
            {
                int close = SqlText.MatchingParen(s, m.Index + m.Length - 1);
                List<string> args = SqlText.SplitTopLevel(s.Substring(m.Index + m.Length, close - m.Index - m.Length), ',');
                string type = args[0].Trim();
                if (Regex.IsMatch(type, @"^n?varchar", I)) type = "CHAR" + type.Substring(type.IndexOf("char", StringComparison.OrdinalIgnoreCase) + 4);
                else if (Regex.IsMatch(type, @"^(int|bigint|smallint)$", I)) type = "SIGNED";
                else if (Regex.IsMatch(type, @"^money$", I)) type = "DECIMAL(19,4)";
                s = s.Substring(0, m.Index) + "CAST(" + args[1].Trim() + " AS " + type.ToUpper() + ")" + s.Substring(close + 1);
            }
            return s;
        }
    }
}
