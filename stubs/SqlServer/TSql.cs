// Stands in for Microsoft SQL Server's query engine: runs the T-SQL the program sends on a SQLite
// database (Microsoft.Data.Sqlite), rewriting the SQL Server constructs that SQLite does not know.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace Stubs.SqlServer
{
    /// <summary>What one statement gave: a result set (Names, Types, Rows) or only a row count.</summary>
    sealed class Result
    {
        public string[] Names, Types;
        public List<object[]> Rows;
        public int Count;
        /// <summary>The TDS DONE command: 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE, 0 none.</summary>
        public byte Command;
    }

    sealed class Token
    {
        public char Kind; // w word, s string, n number, p @parameter, o operator
        public string Text;
        public bool Quoted;
        public int Pos;
        public string Up => Kind == 'w' && !Quoted ? Text.ToUpperInvariant() : "";
    }

    /// <summary>One open database (one Initial Catalog, one SQLite file) of one client session.</summary>
    sealed class TSqlDatabase : IDisposable
    {
        /// <summary>SQLite allows one writer; every statement of every session runs under this lock.</summary>
        public static readonly object Gate = new object();

        static readonly HashSet<string> Starters = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE",
            "ALTER", "DROP", "IF", "BEGIN", "END", "ELSE", "SET", "DECLARE", "EXEC", "EXECUTE", "RETURN", "PRINT", "USE", "TRUNCATE", "GO" };
        static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            { { "SCOPE_IDENTITY", "last_insert_rowid" }, { "ISNULL", "ifnull" }, { "LEN", "length" } };

        readonly SqliteConnection conn;
        readonly sqlite3 db;

        public TSqlDatabase(string file)
        {
            conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            conn.Open();
            db = conn.Handle;
            // SQL Server's default collation: case-insensitive, trailing blanks ignored.
            conn.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            conn.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), false);
            Exec("CREATE TABLE IF NOT EXISTS _procedures (name TEXT PRIMARY KEY COLLATE TSQL, params TEXT, body TEXT)", null, 0);
            // Triggers are listed with xtype 'D', the code SQL Server gives default constraints,
            // because defaults are made as triggers here. SQL Server lists triggers as 'TR', and
            // it also lists primary key, unique, foreign key and check constraints, which do not
            // appear here.
            Exec("CREATE TEMP VIEW sysobjects AS SELECT name COLLATE TSQL AS name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'D' END AS xtype"
                + " FROM main.sqlite_master WHERE type IN ('table', 'view', 'trigger') AND name NOT LIKE 'sqlite%' AND name <> '_procedures'"
                + " UNION ALL SELECT name, 'P' FROM main._procedures", null, 0);
        }

        public void Dispose() => conn.Dispose();

        /// <summary>Runs a T-SQL batch; args are keyed by parameter name with its '@', any case.</summary>
        public List<Result> Execute(string batch, Dictionary<string, object> args, List<Result> results)
        {
            args = new Dictionary<string, object>(args ?? new Dictionary<string, object>(), StringComparer.OrdinalIgnoreCase);
            var t = Tokenize(batch);
            lock (Gate)
            {
                Run(batch, t, 0, t.Count, args, results);
            }
            return results;
        }

        /// <summary>Runs a stored procedure made by CREATE PROCEDURE; unnamed arguments go by position.</summary>
        public List<Result> ExecuteProcedure(string name, List<KeyValuePair<string, object>> args, List<Result> results)
        {
            // Only the last word of the name is used, so a schema or database prefix is ignored
            // and procedures share one set of names per database file.
            name = Tokenize(name).Last(x => x.Kind == 'w').Text;
            Result proc;
            lock (Gate)
            {
                proc = Exec("SELECT params, body FROM _procedures WHERE name = @n", new Dictionary<string, object> { { "@n", name } }, 0xC1);
            }
            if (proc.Rows.Count == 0)
            {
                throw new Exception("Could not find stored procedure '" + name + "'.");
            }
            string[] declared = ((string)proc.Rows[0][0]).Split(',', StringSplitOptions.RemoveEmptyEntries);
            // Every declared parameter starts as null, so one the caller leaves out runs as NULL,
            // where SQL Server raises an error for a parameter without a default. Defaults written
            // in the declaration are not kept, and a named argument the procedure does not declare
            // is added rather than refused.
            var bound = declared.ToDictionary(p => p, p => (object)null, StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Count; i++)
            {
                bound[args[i].Key.Length > 0 ? args[i].Key : declared[i]] = args[i].Value;
            }
            return Execute((string)proc.Rows[0][1], bound, results);
        }

        // ---- statements ----

        void Run(string src, List<Token> t, int from, int to, Dictionary<string, object> args, List<Result> results)
        {
            int i = from;
            while (i < to)
            {
                if (t[i].Text == ";")
                {
                    i++;
                    continue;
                }
                int end = Next(t, i, to);
                if (t[i].Up == "IF")
                {
                    int body = ConditionEnd(t, i + 1, to);
                    int bodyEnd = Next(t, body, to);
                    bool yes = Convert.ToInt64(Exec("SELECT CASE WHEN " + Sql(t, i + 1, body, args) + " THEN 1 ELSE 0 END", args, 0xC1).Rows[0][0]) == 1;
                    if (yes)
                    {
                        Run(src, t, body, bodyEnd, args, results);
                    }
                    else if (bodyEnd < end)
                    {
                        Run(src, t, bodyEnd + 1, end, args, results);
                    }
                }
                else if (t[i].Up == "BEGIN")
                {
                    Run(src, t, i + 1, end - 1, args, results);
                }
                else
                {
                    var r = Statement(src, t, i, end, args);
                    if (r != null)
                    {
                        results.Add(r);
                    }
                }
                i = end;
            }
        }

        /// <summary>The index after the statement starting at i: a BEGIN…END block, an IF with its
        /// branches, or tokens up to ';' or the next keyword that starts a statement.</summary>
        static int Next(List<Token> t, int i, int to)
        {
            string first = t[i].Up;
            if (first == "CREATE" && (t[i + 1].Up == "PROC" || t[i + 1].Up == "PROCEDURE"))
            {
                return to;
            }
            if (first == "BEGIN")
            {
                int depth = 0;
                for (int j = i; j < to; j++)
                {
                    if (t[j].Up == "BEGIN" || t[j].Up == "CASE")
                    {
                        depth++;
                    }
                    else if (t[j].Up == "END" && --depth == 0)
                    {
                        return j + 1;
                    }
                }
                throw new Exception("Incorrect syntax: BEGIN without END.");
            }
            if (first == "IF")
            {
                int end = Next(t, ConditionEnd(t, i + 1, to), to);
                return end < to && t[end].Up == "ELSE" ? Next(t, end + 1, to) : end;
            }
            int paren = 0, cases = 0;
            var seen = new HashSet<string>();
            for (int j = i + 1; j < to; j++)
            {
                string k = t[j].Up, prev = t[j - 1].Up;
                if (t[j].Text == "(")
                {
                    paren++;
                }
                else if (t[j].Text == ")")
                {
                    paren--;
                }
                else if (k == "CASE")
                {
                    cases++;
                }
                else if (k == "END" && cases > 0)
                {
                    cases--;
                }
                else if (paren == 0 && cases == 0 && (t[j].Text == ";" || Starters.Contains(k)))
                {
                    bool goesOn = (k == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT"
                                                     || first == "INSERT" && !seen.Contains("VALUES") && !seen.Contains("SELECT")))
                                  || (k == "SET" && first == "UPDATE" && !seen.Contains("SET"))
                                  || ((k == "UPDATE" || k == "DELETE") && prev == "ON")
                                  || (k == "DROP" && first == "ALTER");
                    if (!goesOn)
                    {
                        return j;
                    }
                }
                if (paren == 0)
                {
                    seen.Add(k);
                }
            }
            return to;
        }

        /// <summary>An IF condition runs up to the first keyword outside brackets that starts a statement.</summary>
        static int ConditionEnd(List<Token> t, int i, int to)
        {
            for (int paren = 0; i < to; i++)
            {
                paren += t[i].Text == "(" ? 1 : t[i].Text == ")" ? -1 : 0;
                if (paren == 0 && Starters.Contains(t[i].Up))
                {
                    return i;
                }
            }
            throw new Exception("Incorrect syntax near IF.");
        }

        Result Statement(string src, List<Token> t, int i, int end, Dictionary<string, object> args)
        {
            string k = t[i].Up, k2 = i + 1 < end ? t[i + 1].Up : "";
            switch (k)
            {
                // These statements are skipped and have no effect: USE does not switch database,
                // SET assigns nothing and changes no option, and DECLARE makes no variable, so a
                // later use fails as undeclared unless it is passed in. PRINT sends no message,
                // and RETURN does not end the batch as it does in SQL Server.
                case "SET": case "USE": case "PRINT": case "DECLARE": case "GO": case "RETURN":
                    return null;
                case "CREATE" when k2 == "PROC" || k2 == "PROCEDURE":
                    return CreateProcedure(src, t, i + 2, end);
                case "CREATE" when k2 == "TABLE":
                    return Exec(CreateTable(t, i + 2, end, args), args, 0);
                case "ALTER" when t.Skip(i).Take(end - i).Any(x => x.Up == "DEFAULT"):
                    return Exec(AddDefault(t, i, end, args), args, 0);
            }
            byte cmd = k == "SELECT" ? (byte)0xC1 : k == "INSERT" ? (byte)0xC3 : k == "DELETE" ? (byte)0xC4 : k == "UPDATE" ? (byte)0xC5 : (byte)0;
            var r = Exec(Sql(t, i, end, args), args, cmd);
            if (k == "SELECT")
            {
                string[] hints = SelectHints(t, i, end);
                for (int c = 0; c < r.Types.Length; c++)
                {
                    r.Types[c] ??= hints.Length == r.Types.Length && hints[c] != null ? hints[c] : ValueType(r.Rows, c);
                }
            }
            return r;
        }

        /// <summary>CREATE TABLE: an IDENTITY column becomes SQLite's autoincrement key (declared
        /// "INTEGER", read back as int), text columns compare as SQL Server does, and storage options go.</summary>
        string CreateTable(List<Token> t, int i, int end, Dictionary<string, object> args)
        {
            int open = i;
            while (t[open].Text != "(")
            {
                open++;
            }
            bool identity = t.Skip(open).Take(end - open).Any(x => x.Up == "IDENTITY");
            var items = new List<string>();
            int depth = 0, start = open + 1;
            for (int j = open + 1; j < end && depth >= 0; j++)
            {
                depth += t[j].Text == "(" ? 1 : t[j].Text == ")" ? -1 : 0;
                if (depth == 0 && t[j].Text == "," || depth < 0)
                {
                    items.Add(Column(t.GetRange(start, j - start), identity, args));
                    start = j + 1;
                }
            }
            return "CREATE TABLE " + Sql(t, i, open, args) + " (" + string.Join(", ", items) + ")";
        }

        string Column(List<Token> c, bool tableHasIdentity, Dictionary<string, object> args)
        {
            // Storage options: CLUSTERED, WITH (…), ON [PRIMARY], COLLATE x.
            for (int j = 0; j < c.Count; j++)
            {
                string k = c[j].Up;
                int n = k == "CLUSTERED" || k == "NONCLUSTERED" ? 1 : k == "COLLATE" || k == "ON" && (c[j + 1].Quoted || c[j + 1].Up == "PRIMARY") ? 2 : 0;
                if (k == "WITH" && j + 1 < c.Count && c[j + 1].Text == "(")
                {
                    n = c.FindIndex(j, x => x.Text == ")") - j + 1;
                }
                if (n > 0)
                {
                    c.RemoveRange(j--, n);
                }
            }
            string first = c[0].Up;
            if (first == "CONSTRAINT" || first == "PRIMARY" || first == "UNIQUE" || first == "FOREIGN" || first == "CHECK")
            {
                int pk = c.FindIndex(x => x.Up == "PRIMARY");
                if (tableHasIdentity && pk >= 0)
                {
                    // SQLite's autoincrement column is the key already.
                    c[pk] = new Token { Kind = 'w', Text = "UNIQUE" };
                    c.RemoveAt(pk + 1);
                }
                return Sql(c, 0, c.Count, args);
            }
            if (c.Any(x => x.Up == "IDENTITY"))
            {
                // The declared type, the IDENTITY seed and increment, and any clause after them
                // are dropped, and numbering comes from SQLite's autoincrement. SQL Server starts
                // at the given seed and steps by the given increment.
                return Sql(c, 0, 1, args) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            string type = c[1].Text.ToLowerInvariant();
            int rest = c.Count > 2 && c[2].Text == "(" ? c.FindIndex(2, x => x.Text == ")") + 1 : 2;
            return Sql(c, 0, 1, args) + " " + (type == "integer" ? "int" : type) + Sql(c, 2, rest, args).Replace(" ", "")
                + (type.Contains("char") || type.Contains("text") || type == "sysname" ? " COLLATE TSQL " : " ") + Sql(c, rest, c.Count, args);
        }

        /// <summary>ALTER TABLE t ADD [CONSTRAINT n] DEFAULT (x) FOR col: SQLite cannot change a
        /// column's default, so a trigger fills the column when an insert leaves it NULL.</summary>
        string AddDefault(List<Token> t, int i, int end, Dictionary<string, object> args)
        {
            int table = t.FindIndex(i, x => x.Up == "TABLE") + 1;
            while (t[table + 1].Text == ".")
            {
                table += 2;
            }
            int def = t.FindIndex(i, x => x.Up == "DEFAULT"), forAt = t.FindLastIndex(end - 1, x => x.Up == "FOR");
            int named = t.FindIndex(i, x => x.Up == "CONSTRAINT");
            string tbl = Sql(t, table, table + 1, args), col = Sql(t, forAt + 1, end, args);
            string name = named >= 0 && named < def ? Sql(t, named + 1, named + 2, args) : "\"DF_" + t[table].Text + "_" + t[forAt + 1].Text + "\"";
            // The trigger runs after the insert and tests for NULL, so an explicit NULL in the
            // insert is replaced as well. SQL Server applies a default only when the insert leaves
            // the column out.
            return "CREATE TRIGGER " + name + " AFTER INSERT ON " + tbl + " FOR EACH ROW WHEN NEW." + col + " IS NULL BEGIN UPDATE " + tbl
                + " SET " + col + " = " + Sql(t, def + 1, forAt, args) + " WHERE rowid = NEW.rowid; END";
        }

        /// <summary>CREATE PROCEDURE name @a type, … AS body: kept as T-SQL text, run on each call.</summary>
        Result CreateProcedure(string src, List<Token> t, int i, int end)
        {
            int name = i, asAt = t.FindIndex(i, x => x.Up == "AS");
            while (t[name + 1].Text == ".")
            {
                name += 2;
            }
            var declared = new List<string>();
            for (int j = name + 1, paren = 0; j < asAt; j++)
            {
                paren += t[j].Text == "(" ? 1 : t[j].Text == ")" ? -1 : 0;
                if (paren == 0 && t[j].Kind == 'p' && (j == name + 1 || t[j - 1].Text == "," || t[j - 1].Text == "("))
                {
                    declared.Add(t[j].Text);
                }
            }
            // The procedure is the whole rest of its batch, as in SQL Server.
            string body = src.Substring(t[asAt + 1].Pos);
            Exec("INSERT OR REPLACE INTO _procedures VALUES (@n, @p, @b)",
                new Dictionary<string, object> { { "@n", t[name].Text }, { "@p", string.Join(",", declared) }, { "@b", body } }, 0);
            return null;
        }

        /// <summary>The T-SQL types of select-list items SQLite cannot type: GETDATE() and SCOPE_IDENTITY().</summary>
        static string[] SelectHints(List<Token> t, int i, int end)
        {
            var hints = new List<string>();
            int j = i + 1, paren = 0;
            j += j < end && t[j].Up == "DISTINCT" ? 1 : 0;
            j += j < end && t[j].Up == "TOP" ? (t[j + 1].Text == "(" ? 4 : 2) : 0;
            for (int start = j; j <= end; j++)
            {
                string k = j < end ? t[j].Up : "FROM";
                if (paren == 0 && (k == "FROM" || k == "WHERE" || k == "ORDER" || k == "GROUP" || k == "UNION" || t[j].Text == ","))
                {
                    string f = start < end ? t[start].Text.ToUpperInvariant() : "";
                    hints.Add(f == "GETDATE" ? "datetime" : f == "SCOPE_IDENTITY" || f == "@@IDENTITY" ? "decimal(38,0)" : null);
                    if (k != "")
                    {
                        break;
                    }
                    start = j + 1;
                }
                else
                {
                    paren += t[j].Text == "(" ? 1 : t[j].Text == ")" ? -1 : 0;
                }
            }
            return hints.ToArray();
        }

        /// <summary>The T-SQL type of a column SQLite has no declared type for, from its values.</summary>
        static string ValueType(List<object[]> rows, int c)
        {
            object v = rows.Select(r => r[c]).FirstOrDefault(x => x != null);
            // The type comes from the first non-null value, so a column holding only nulls reports
            // nvarchar(max). An integer column reports int or bigint depending on the rows
            // returned, where SQL Server fixes a column's type from the query itself.
            return v is long ? (rows.All(r => r[c] == null || (long)r[c] == (int)(long)r[c]) ? "int" : "bigint")
                : v is double ? "float" : v is byte[] ? "varbinary(max)" : "nvarchar(max)";
        }

        // ---- rewriting ----

        /// <summary>Tokens i..end as SQLite text: [x] → "x", no dbo., TOP n → LIMIT n, string '+' → '||',
        /// SCOPE_IDENTITY() → last_insert_rowid(), (max) → (-1), and an INSERT without a column list
        /// names every column but the identity.</summary>
        string Sql(List<Token> t, int i, int end, Dictionary<string, object> args)
        {
            var sb = new StringBuilder();
            var limits = new Dictionary<int, string>();
            int depth = 0;
            for (int j = i; j < end; j++)
            {
                Token x = t[j];
                string k = x.Up;
                if (x.Kind == 'w' && x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && j + 1 < end && t[j + 1].Text == ".")
                {
                    j++;
                    continue;
                }
                if (k == "TOP" && j > i && (t[j - 1].Up == "SELECT" || t[j - 1].Up == "DISTINCT"))
                {
                    bool paren = t[j + 1].Text == "(";
                    limits[depth] = paren ? t[j + 2].Text : t[j + 1].Text;
                    j += paren ? 3 : 1;
                    continue;
                }
                if (x.Text == "(")
                {
                    depth++;
                }
                if (x.Text == ")" && limits.Remove(depth--, out string n))
                {
                    sb.Append(" LIMIT ").Append(n);
                }
                if (k == "MAX" && j > i && t[j - 1].Text == "(" && j + 1 < end && t[j + 1].Text == ")")
                {
                    sb.Append("-1 ");
                }
                else if (x.Kind == 'w' && !x.Quoted && j + 1 < end && t[j + 1].Text == "(" && Functions.TryGetValue(x.Text, out string f))
                {
                    // SCOPE_IDENTITY() becomes last_insert_rowid(), which keeps the connection's
                    // last inserted rowid across batches and gives 0 before any insert. SQL Server
                    // limits SCOPE_IDENTITY() to the current scope and gives NULL when nothing was
                    // inserted there. LEN becomes length, which counts trailing blanks, where SQL
                    // Server's LEN does not.
                    sb.Append(f).Append(' ');
                }
                else if (x.Kind == 'p' && x.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                {
                    sb.Append("last_insert_rowid() ");
                }
                else if (x.Text == "+" && (IsText(t, j - 1, args) || j + 1 < end && IsText(t, j + 1, args)))
                {
                    sb.Append("|| ");
                }
                else
                {
                    sb.Append(x.Kind == 'w' && x.Quoted ? "\"" + x.Text.Replace("\"", "\"\"") + "\""
                        : x.Kind == 's' ? "'" + x.Text.Replace("'", "''") + "'" : x.Text).Append(' ');
                }
                if (k == "INSERT")
                {
                    j = InsertColumns(t, j, end, args, sb);
                }
            }
            foreach (string n in limits.Values)
            {
                sb.Append(" LIMIT ").Append(n);
            }
            return sb.ToString();
        }

        static bool IsText(List<Token> t, int j, Dictionary<string, object> args) =>
            t[j].Kind == 's' || t[j].Kind == 'p' && args.TryGetValue(t[j].Text, out object v) && v is string;

        /// <summary>After INSERT: writes "INTO table (columns)" when the statement names no columns.</summary>
        int InsertColumns(List<Token> t, int j, int end, Dictionary<string, object> args, StringBuilder sb)
        {
            int name = j + 1 < end && t[j + 1].Up == "INTO" ? j + 2 : j + 1;
            while (name + 1 < end && t[name + 1].Text == ".")
            {
                name += 2;
            }
            if (name + 1 >= end || t[name + 1].Up != "VALUES" && t[name + 1].Up != "SELECT")
            {
                return j;
            }
            var cols = Exec("SELECT name FROM pragma_table_info(@t) WHERE NOT (pk = 1 AND type = 'INTEGER')",
                new Dictionary<string, object> { { "@t", t[name].Text } }, 0xC1).Rows.Select(r => "\"" + r[0] + "\"");
            sb.Append("INTO ").Append(Sql(t, name, name + 1, args)).Append('(').Append(string.Join(", ", cols)).Append(") ");
            return name;
        }

        static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0;
            char At(int k) => k < s.Length ? s[k] : '\0';
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && At(i + 1) == '-')
                {
                    while (i < s.Length && s[i] != '\n')
                    {
                        i++;
                    }
                    continue;
                }
                if (c == '/' && At(i + 1) == '*')
                {
                    i = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = i < 0 ? s.Length : i + 2;
                    continue;
                }
                var tok = new Token { Pos = start };
                if (c == '\'' || (c == 'N' || c == 'n') && At(i + 1) == '\'')
                {
                    i += c == '\'' ? 1 : 2;
                    var sb = new StringBuilder();
                    while (i < s.Length && (s[i] != '\'' || At(i + 1) == '\''))
                    {
                        i += s[i] == '\'' ? 1 : 0;
                        sb.Append(s[i++]);
                    }
                    i++;
                    tok.Kind = 's';
                    tok.Text = sb.ToString();
                }
                else if (c == '[' || c == '"')
                {
                    int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    tok.Kind = 'w';
                    tok.Quoted = true;
                    tok.Text = s.Substring(i + 1, e - i - 1);
                    i = e + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '.' && char.IsDigit(At(i + 1)))
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'
                                            || char.IsDigit(c) && s[i] == '.'))
                    {
                        i++;
                    }
                    tok.Kind = c == '@' ? 'p' : char.IsDigit(c) || c == '.' ? 'n' : 'w';
                    tok.Text = s.Substring(start, i - start);
                }
                else
                {
                    string two = s.Substring(i, Math.Min(2, s.Length - i));
                    tok.Kind = 'o';
                    tok.Text = two == "<>" || two == "<=" || two == ">=" || two == "!=" ? two : c.ToString();
                    i += tok.Text.Length;
                }
                list.Add(tok);
            }
            return list;
        }

        // ---- SQLite ----

        /// <summary>Runs one SQLite statement, binding its @parameters by name without regard to case.</summary>
        Result Exec(string sql, Dictionary<string, object> args, byte command)
        {
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK)
            {
                throw new Exception(raw.sqlite3_errmsg(db).utf8_to_string());
            }
            using (st)
            {
                for (int p = 1; p <= raw.sqlite3_bind_parameter_count(st); p++)
                {
                    string name = raw.sqlite3_bind_parameter_name(st, p).utf8_to_string();
                    if (args == null || !args.TryGetValue(name, out object v))
                    {
                        throw new Exception("Must declare the scalar variable \"" + name + "\".");
                    }
                    Bind(st, p, v);
                }
                int cols = raw.sqlite3_column_count(st);
                var r = new Result { Command = command, Rows = new List<object[]>() };
                if (cols > 0)
                {
                    r.Names = Enumerable.Range(0, cols).Select(c => raw.sqlite3_column_name(st, c).utf8_to_string()).ToArray();
                    r.Types = Enumerable.Range(0, cols).Select(c => raw.sqlite3_column_decltype(st, c).utf8_to_string()).ToArray();
                }
                int rc;
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    r.Rows.Add(Enumerable.Range(0, cols).Select(c => Value(st, c)).ToArray());
                }
                if (rc != raw.SQLITE_DONE)
                {
                    throw new Exception(raw.sqlite3_errmsg(db).utf8_to_string());
                }
                r.Count = cols > 0 ? r.Rows.Count : raw.sqlite3_changes(db);
                return r;
            }
        }

        static void Bind(sqlite3_stmt st, int p, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, p); break;
                case string s: raw.sqlite3_bind_text(st, p, s); break;
                case byte[] b when b.Length == 0: raw.sqlite3_bind_zeroblob(st, p, 0); break;
                case byte[] b: raw.sqlite3_bind_blob(st, p, b); break;
                case bool b: raw.sqlite3_bind_int64(st, p, b ? 1 : 0); break;
                // Decimal values are bound as double, so digits beyond double precision are lost,
                // where SQL Server keeps decimal values exact.
                case double or float or decimal: raw.sqlite3_bind_double(st, p, Convert.ToDouble(v)); break;
                // DateTime and Guid values are stored as text and come back from a query as
                // strings, not as datetime or uniqueidentifier values.
                case DateTime d: raw.sqlite3_bind_text(st, p, d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)); break;
                case Guid g: raw.sqlite3_bind_text(st, p, g.ToString()); break;
                default: raw.sqlite3_bind_int64(st, p, Convert.ToInt64(v)); break;
            }
        }

        static object Value(sqlite3_stmt st, int c)
        {
            switch (raw.sqlite3_column_type(st, c))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, c);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, c);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, c).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, c).ToArray();
                default: return null;
            }
        }
    }
}
