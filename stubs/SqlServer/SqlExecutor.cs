// Stand-in for Microsoft SQL Server: the databases (one SQLite file each) and the T-SQL the program sends,
// turned into SQLite: [db].[dbo].[table] names, use DB, datediff(day, a, b), CREATE PROCEDURE and exec.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Keeps each database as one SQLite file in a fresh directory and opens connections with every
/// other database attached, so three-part names reach them. SqlExecutor holds one client's current
/// database, rewrites each batch for SQLite and reports results through TokenWriter, and Column
/// picks the type each result column is sent as.
/// </summary>
class SqlHost
{
    public readonly string Dir, User, Password;
    public readonly List<string> Databases = new List<string>();
    public readonly ConcurrentDictionary<string, string> Procedures = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public SqlHost(string dir, string user, string password)
    {
        Dir = dir; User = user; Password = password;
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
    }

    /// <summary>Each "-- database: NAME" section of the seed file runs in a new database of that name.</summary>
    public void Seed(string seedFile, string accountFile)
    {
        string account = File.ReadAllText(accountFile);
        foreach (Match m in Regex.Matches(File.ReadAllText(seedFile), @"^-- database: (\S+)\s*$(.*?)(?=^-- database:|\z)", RegexOptions.Multiline | RegexOptions.Singleline))
        {
            string name = m.Groups[1].Value;
            Databases.Add(name);
            using var conn = new SqliteConnection("Data Source=" + FileOf(name));
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = (name == "master" ? "" : account) + m.Groups[2].Value;
            cmd.ExecuteNonQuery();
        }
    }

    public string Find(string name) => Databases.FirstOrDefault(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase));

    string FileOf(string name) => Path.Combine(Dir, name + ".db");

    /// <summary>A connection whose main database is DB, with every other database attached under its own name.</summary>
    public SqliteConnection Open(string db)
    {
        var conn = new SqliteConnection("Data Source=" + FileOf(db) + ";Pooling=False");
        conn.Open();
        conn.CreateFunction("datediff", (string unit, string from, string to) => DateDiff(unit, from, to));
        foreach (string other in Databases.Where(d => d != db))
        {
            using var attach = conn.CreateCommand();
            attach.CommandText = "ATTACH DATABASE @file AS [" + other + "]";
            attach.Parameters.AddWithValue("@file", FileOf(other));
            attach.ExecuteNonQuery();
        }
        return conn;
    }

    /// <summary>datediff(day, a, b): the day boundaries crossed from a to b.</summary>
    static long? DateDiff(string unit, string from, string to)
    {
        // Only day, dd or d are accepted, whereas SQL Server's DATEDIFF also takes the other
        // dateparts.
        if (!Regex.IsMatch(unit, "^(day|dd|d)$", RegexOptions.IgnoreCase))
            throw new NotSupportedException("datediff: only the day part is supported");
        if (from == null || to == null) return null;
        return (ParseDate(to).Date - ParseDate(from).Date).Days;
    }

    public static DateTime ParseDate(string text) =>
        DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.Parse(text, CultureInfo.CurrentCulture);
}

/// <summary>One client's database context: its current database and what its batches do.</summary>
class SqlExecutor : IDisposable
{
    readonly SqlHost host;
    SqliteConnection conn;
    public string Database { get; private set; }

    public SqlExecutor(SqlHost host)
    {
        this.host = host;
        Use("master");
    }

    public void Use(string name)
    {
        string db = host.Find(name) ?? throw new SqlError(911, 1, 16, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
        conn?.Dispose();
        conn = host.Open(db);
        Database = db;
    }

    static readonly Regex UseDb = new Regex(@"^\s*use\s+(\[(?:[^\]]|\]\])*\]|\w+)\s*;?", RegexOptions.IgnoreCase);
    static readonly Regex Exec = new Regex(@"^\s*exec(?:ute)?\s+((?:(?:\[dbo\]|dbo)\s*\.\s*)?\[?(\w+)\]?)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex ExecArg = new Regex(@"@(\w+)\s*=\s*('(?:[^']|'')*'|[^,\s]+)");
    static readonly Regex CreateProc = new Regex(@"^(?:\s*--[^\n]*\n)*\s*create\s+proc(?:edure)?\s+(?:(?:\[dbo\]|dbo)\s*\.\s*)?\[?(\w+)\]?.*?\bas\b\s*(?:begin\b(.*)\bend\b\s*;?|(.*))\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

    /// <summary>Runs one batch and writes its result tokens; a failing statement ends it with an ERROR token.</summary>
    public void Execute(string sql, TokenWriter result)
    {
        try
        {
            // use is honoured only at the very start of a batch, whereas SQL Server also accepts
            // it after other statements.
            Match use = UseDb.Match(sql);
            if (use.Success)
            {
                string old = Database;
                Use(Unquote(use.Groups[1].Value));
                result.EnvChange(1, Database, old);
                sql = sql.Substring(use.Length);
            }
            Match exec = Exec.Match(sql), create = CreateProc.Match(sql);
            if (string.IsNullOrWhiteSpace(sql))
                result.Done(0, 0, false);
            else if (exec.Success)
            {
                // Only named arguments of the form @name = value are passed on; positional
                // arguments, which SQL Server accepts, are ignored here.
                if (!host.Procedures.TryGetValue(Database + "|" + exec.Groups[2].Value, out string body))
                    throw new SqlError(2812, 62, 16, "Could not find stored procedure '" + exec.Groups[1].Value + "'.");
                var args = ExecArg.Matches(exec.Groups[3].Value).ToDictionary(a => "@" + a.Groups[1].Value, a => Literal(a.Groups[2].Value));
                Run(body, args, result);
            }
            else if (create.Success)
            {
                string body = create.Groups[2].Success ? create.Groups[2].Value : create.Groups[3].Value;
                if (!host.Procedures.TryAdd(Database + "|" + create.Groups[1].Value, body))
                    throw new SqlError(2714, 3, 16, "There is already an object named '" + create.Groups[1].Value + "' in the database.");
                result.Done(0, 0, false);
            }
            else
                Run(sql, new Dictionary<string, object>(), result);
        }
        catch (SqlError e)
        {
            result.Error(e.Number, e.State, e.Class, e.Message);
        }
        catch (Exception e)
        {
            result.Error(50000, 1, 16, e.Message);
        }
    }

    void Run(string sql, Dictionary<string, object> args, TokenWriter result)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = Translate(sql);
        foreach (var arg in args) cmd.Parameters.AddWithValue(arg.Key, arg.Value);
        using var reader = cmd.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0) continue;
            var declared = new string[reader.FieldCount];
            for (int i = 0; i < declared.Length; i++)
            {
                try { declared[i] = reader.GetDataTypeName(i); } catch (InvalidOperationException) { declared[i] = ""; }
            }
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            var columns = Enumerable.Range(0, declared.Length)
                .Select(i => new Column(reader.GetName(i), Column.TypeOf(declared[i], rows.Select(r => r[i])))).ToList();
            result.Rows(columns, rows);
        } while (reader.NextResult());
        result.Done(reader.RecordsAffected >= 0 ? TokenWriter.DoneCount : (ushort)0, Math.Max(0, reader.RecordsAffected), false);
    }

    /// <summary>[db].[dbo].x becomes [db].x (main. for the current database), dbo.x becomes x, datediff(day, …) datediff('day', …).</summary>
    string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"(?:(\[(?:[^\]]|\]\])*\]|\b[A-Za-z_]\w*)\s*\.\s*)?(?:\[dbo\]|\bdbo\b)\s*\.", m =>
        {
            if (!m.Groups[1].Success) return "";
            string db = Unquote(m.Groups[1].Value);
            if (string.Equals(db, Database, StringComparison.OrdinalIgnoreCase)) return "main.";
            return host.Find(db) != null ? "[" + db + "]." : throw new SqlError(911, 1, 16, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
        }, RegexOptions.IgnoreCase);
        return Regex.Replace(sql, @"\bdatediff\s*\(\s*(\w+)\s*,", "datediff('$1',", RegexOptions.IgnoreCase);
    }

    static string Unquote(string name) => name.StartsWith("[") ? name.Substring(1, name.Length - 2).Replace("]]", "]") : name;

    static object Literal(string text)
    {
        if (text.StartsWith("'")) return text.Substring(1, text.Length - 2).Replace("''", "'");
        if (text.Equals("null", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
        if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
        return text;
    }

    public void Dispose() => conn?.Dispose();
}

class SqlError : Exception
{
    public readonly int Number;
    public readonly byte State, Class;
    public SqlError(int number, byte state, byte cls, string message) : base(message) { Number = number; State = state; Class = cls; }
}

/// <summary>A result column with the SQL Server type it reaches the client as.</summary>
class Column
{
    public enum Kind { Int, BigInt, Float, DateTime, NVarChar }
    public readonly string Name;
    public readonly Kind Type;
    public Column(string name, Kind type) { Name = name; Type = type; }

    /// <summary>By the declared type; for expressions, by the values.</summary>
    public static Kind TypeOf(string declared, IEnumerable<object> values)
    {
        string d = declared.ToUpperInvariant();
        if (d == "BIGINT") return Kind.BigInt;
        if (d == "INT" || d == "SMALLINT" || d == "TINYINT" || d == "BIT") return Kind.Int;
        // NUMERIC, DECIMAL and MONEY reach the client as float, where SQL Server sends decimal and
        // money types, so the client reads doubles rather than decimals; on the next line DATE is
        // likewise sent as datetime.
        if (d == "FLOAT" || d == "NUMERIC" || d == "DECIMAL" || d == "MONEY") return Kind.Float;
        if (d == "DATETIME" || d == "DATE") return Kind.DateTime;
        if (d.Contains("CHAR")) return Kind.NVarChar;
        var present = values.Where(v => v != null && v != DBNull.Value).ToList();
        if (present.Count == 0 || present.Any(v => v is string || v is byte[])) return Kind.NVarChar;
        if (present.Any(v => v is double)) return Kind.Float;
        return present.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? Kind.Int : Kind.BigInt;
    }
}
