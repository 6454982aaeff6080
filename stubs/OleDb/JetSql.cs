// Part of the System.Data.OleDb stand-in (Jet 4.0 OLE DB provider): turns the Jet SQL that the
// program sends into SQLite SQL. Only the Jet constructs the program uses are translated:
// SELECT TOP n, DELETE * / DELETE cols FROM, IIF with one-argument ISNULL, Mid, Len, Val, UCase,
// #date# and "text" literals, & (and + beside a text literal) as concatenation, TRUE/FALSE/No as
// -1/0, numbers glued to a keyword (1AND), ALTER TABLE ADD with the program's type names,
// CREATE INDEX ... WITH PRIMARY and DROP INDEX ... ON, ORDER BY closing a subquery.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        enum Kind { Code, Text, Name }

        const char IsNullMark = '\u0001', ValMark = '\u0002';
        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            List<KeyValuePair<Kind, string>> parts = Split(sql);
            var sb = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                if (parts[i].Key != Kind.Code) { sb.Append(parts[i].Value); continue; }
                bool textBefore = i > 0 && parts[i - 1].Key == Kind.Text;
                bool textAfter = i + 1 < parts.Count && parts[i + 1].Key == Kind.Text;
                sb.Append(Code(parts[i].Value, textBefore, textAfter));
            }
            return Statement(Wrap(sb.ToString()));
        }

        /// <summary>Splits into code, text literals ('..', "..", #..#, all given as '..') and [names].</summary>
        static List<KeyValuePair<Kind, string>> Split(string sql)
        {
            var parts = new List<KeyValuePair<Kind, string>>();
            var code = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c != '\'' && c != '"' && c != '#' && c != '[') { code.Append(c); i++; continue; }
                char close = c == '[' ? ']' : c;
                int j = i + 1;
                var body = new StringBuilder();
                while (j < sql.Length)
                {
                    if (sql[j] == close && close != ']' && j + 1 < sql.Length && sql[j + 1] == close) { body.Append(close); j += 2; continue; }
                    if (sql[j] == close) break;
                    body.Append(sql[j++]);
                }
                parts.Add(new KeyValuePair<Kind, string>(Kind.Code, code.ToString()));
                code.Clear();
                if (c == '[')
                    parts.Add(new KeyValuePair<Kind, string>(Kind.Name, "[" + body + "]"));
                else
                    parts.Add(new KeyValuePair<Kind, string>(Kind.Text, "'" + body.ToString().Replace("'", "''") + "'"));
                i = j + 1;
            }
            parts.Add(new KeyValuePair<Kind, string>(Kind.Code, code.ToString()));
            return parts;
        }

        static string Code(string s, bool textBefore, bool textAfter)
        {
            s = s.Replace("&", "||");
            if (textBefore) s = Regex.Replace(s, @"^\s*\+", " ||");
            if (textAfter) s = Regex.Replace(s, @"\+\s*$", "|| ");
            s = Regex.Replace(s, @"\bTRUE\b", "-1", Opt);
            s = Regex.Replace(s, @"\bFALSE\b", "0", Opt);
            s = Regex.Replace(s, @"(=\s*)No\b", "${1}0", Opt);
            s = Regex.Replace(s, @"\bUCASE\s*\(", "upper(", Opt);
            s = Regex.Replace(s, @"\bMID\s*\(", "substr(", Opt);
            s = Regex.Replace(s, @"\bLEN\s*\(", "length(", Opt);
            s = Regex.Replace(s, @"\bISNULL\s*\(", IsNullMark + "(", Opt);
            s = Regex.Replace(s, @"\bVAL\s*\(", ValMark + "(", Opt);
            // ORDER BY on one column at the end of a subquery (Jet allows an outer column there).
            s = Regex.Replace(s, @"\s+ORDER\s+BY\s+[\w.]+\s*\)", ")", Opt);
            return Regex.Replace(s, @"(?<![\w.])(\d+(?:\.\d+)?)(AND|OR|ORDER|GROUP|FROM|WHERE)\b", "$1 $2", Opt);
        }

        /// <summary>ISNULL(x) becomes (-((x) IS NULL)), Jet's True being -1; Val(x) becomes CAST((x) AS REAL).</summary>
        static string Wrap(string s)
        {
            int i;
            while ((i = s.LastIndexOfAny(new[] { IsNullMark, ValMark })) >= 0)
            {
                int end = Close(s, i + 1);
                string arg = s.Substring(i + 1, end - i);
                string with = s[i] == IsNullMark ? "(-(" + arg + " IS NULL))" : "CAST(" + arg + " AS REAL)";
                s = s.Substring(0, i) + with + s.Substring(end + 1);
            }
            return s;
        }

        /// <summary>Index of the parenthesis that closes the one at open, skipping literals and names.</summary>
        static int Close(string s, int open)
        {
            int depth = 0;
            for (int k = open; k < s.Length; k++)
            {
                char c = s[k];
                if (c == '\'')
                {
                    for (k++; k < s.Length && !(s[k] == '\'' && (k + 1 == s.Length || s[k + 1] != '\'')); k++)
                        if (s[k] == '\'') k++;
                }
                else if (c == '[')
                    while (k < s.Length && s[k] != ']') k++;
                else if (c == '(') depth++;
                else if (c == ')' && --depth == 0) return k;
            }
            throw new InvalidOperationException("Syntax error (missing operator) in query expression.");
        }

        static string Statement(string s)
        {
            Match m = Regex.Match(s, @"^\s*SELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s", Opt);
            if (m.Success)
                return "SELECT " + m.Groups[1].Value + s.Substring(m.Length).TrimEnd().TrimEnd(';') + " LIMIT " + m.Groups[2].Value;
            s = Regex.Replace(s, @"^\s*DELETE\s+(?!FROM\b).*?\bFROM\b", "DELETE FROM", Opt);
            s = Regex.Replace(s, @"^\s*DROP\s+INDEX\s+(\S+)\s+ON\s+\S+", "DROP INDEX IF EXISTS $1", Opt);
            s = Regex.Replace(s, @"^\s*CREATE\s+INDEX\s+(.*?)\s+WITH\s+PRIMARY\b", "CREATE UNIQUE INDEX $1", Opt);
            m = Regex.Match(s, @"^(\s*ALTER\s+TABLE\s+\S+\s+ADD\s+(?:COLUMN\s+)?\S+\s+)([\w.]+)", Opt);
            if (m.Success)
                s = m.Groups[1].Value + ColumnType(m.Groups[2].Value) + s.Substring(m.Length);
            return s;
        }

        /// <summary>The type names ALTER TABLE gets: SQL names, or a DataColumn's .NET type name.</summary>
        static string ColumnType(string name)
        {
            switch (name.ToUpperInvariant().Replace("SYSTEM.", ""))
            {
                case "STRING": case "TEXT": return "TEXT COLLATE NOCASE";
                case "INT": case "INT16": case "INT32": case "INT64": return "INT";
                case "DOUBLE": case "SINGLE": return "DOUBLE";
                case "BOOLEAN": return "BIT";
                case "DATETIME": return "DATETIME";
                default: return name.Replace("System.", "");
            }
        }
    }
}
