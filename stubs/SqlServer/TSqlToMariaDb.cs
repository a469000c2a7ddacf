// Stand-in for SQL Server: no SQL Server runs here, so the T-SQL that 006 and the SQL dictionary
// send is rewritten into MariaDB's dialect before it reaches MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class TSqlToMariaDb
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;
        private static readonly HashSet<string> typeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "int", "bit", "varchar", "datetime", "date", "time", "smallint", "bigint", "decimal", "varbinary", "money", "float", "real", "text", "char", "nvarchar", "tinyint" };

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            // String literals are set aside so that nothing inside them is rewritten.
            List<string> literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });

            s = Regex.Replace(s, @"\[([^\[\]]+)\]", m => typeNames.Contains(m.Groups[1].Value) ? " " + m.Groups[1].Value : "`" + m.Groups[1].Value + "`");
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", I);
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "LAST_INSERT_ID()", I);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
            s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*1\s*,\s*1\s*\)", "AUTO_INCREMENT", I);
            s = Regex.Replace(s, @"\bCONSTRAINT\s+\w+\s+PRIMARY\s+KEY\b(?!\s*\()", "PRIMARY KEY", I);
            s = Regex.Replace(s, @"\bVARCHAR\s*\(\s*MAX\s*\)", "LONGTEXT", I);
            s = Regex.Replace(s, @"\bVARBINARY\s*\(\s*MAX\s*\)", "LONGBLOB", I);
            s = ReplaceConvert(s);
            s = ReplaceTop(s);

            StringBuilder result = new StringBuilder();
            foreach (string statement in SplitTopLevel(s, ';'))
            {
                string st = statement;
                if (Regex.IsMatch(st, @"^\s*(CREATE|ALTER)\s+TABLE\b", I))
                {
                    st = Regex.Replace(st, @"\bbit\b", "TINYINT(1)", I);
                    // A long VARCHAR does not fit MariaDB's row size; it is kept as TEXT.
                    st = Regex.Replace(st, @"\bVARCHAR\s*\(\s*(\d+)\s*\)", m => int.Parse(m.Groups[1].Value) > 2000 ? "TEXT" : m.Value, I);
                    st = Regex.Replace(st, @",\s*\)\s*$", ")");
                    Match add = Regex.Match(st, @"^(\s*ALTER\s+TABLE\s+\S+\s+)ADD\s+(?!CONSTRAINT\b)(.*)$", I | RegexOptions.Singleline);
                    if (add.Success)
                        st = add.Groups[1].Value + "ADD " + string.Join(", ADD ", SplitTopLevel(add.Groups[2].Value, ','));
                }
                if (result.Length > 0) result.Append(';');
                result.Append(st);
            }
            s = result.ToString();
            return Regex.Replace(s, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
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
                int close = MatchingParen(s, m.Index + m.Length - 1);
                List<string> args = SplitTopLevel(s.Substring(m.Index + m.Length, close - m.Index - m.Length), ',');
                string type = args[0].Trim();
                if (Regex.IsMatch(type, @"^n?varchar", I)) type = "CHAR" + type.Substring(type.IndexOf("char", StringComparison.OrdinalIgnoreCase) + 4);
                else if (Regex.IsMatch(type, @"^(int|bigint|smallint)$", I)) type = "SIGNED";
                else if (Regex.IsMatch(type, @"^money$", I)) type = "DECIMAL(19,4)";
                s = s.Substring(0, m.Index) + "CAST(" + args[1].Trim() + " AS " + type.ToUpper() + ")" + s.Substring(close + 1);
            }
            return s;
        }

        /// <summary>
        /// SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that select.
        /// </summary>
        private static string ReplaceTop(string s)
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

        private static int MatchingParen(string s, int open)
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
}
