/*
 * Stores designer records in one SQLite table and moves them to and from CSV files. Each method
 * that touches the database opens its own connection through Open and disposes it before
 * returning, so no connection is shared between calls. The static Fields array is the one list
 * that builds the column names, the parameter names and the CSV header, and ValuesOf must give
 * values in that same order. Initialize must run before any other call so that the folder and the
 * Designers table exist. Saves from the editor and rows from a CSV import both go through Insert,
 * which takes an optional transaction.
 */
using System.Data;
using Microsoft.Data.Sqlite;
using Microsoft.VisualBasic.FileIO;

namespace EPThingy
{
    /// <summary>
    /// Keeps the designer records in a SQLite file, <c>&lt;name&gt;.db</c> in the folder
    /// <c>&lt;name&gt;</c> under the user's local application data folder.
    /// </summary>
    public class DatabaseHelper
    {
        /// <summary>
        /// The ten designer fields, in the editor's order. They name the table's columns, the
        /// search result's columns and the CSV header.
        /// </summary>
        private static readonly string[] Fields =
        {
            "Name", "ProfLicense", "Company", "Address", "City",
            "State", "Zip", "Telephone", "Fax", "Email"
        };

        /// <summary>
        /// The database folder. Only Initialize creates it; the constructor only computes the path.
        /// </summary>
        private readonly string _folder;
        private readonly string _connectionString;

        /// <summary>
        /// Registers SQLite's native provider once per process, before any instance opens a
        /// connection.
        /// </summary>
        static DatabaseHelper()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        /// <summary>
        /// Builds paths only and touches no disk. For appName "EPThingy" the file is &lt;local app
        /// data&gt;/EPThingy/EPThingy.db, the path the window test checks.
        /// </summary>
        public DatabaseHelper(string appName)
        {
            _folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), appName);
            _connectionString = new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(_folder, appName + ".db")
            }.ToString();
        }

        public void Initialize()
        {
            // The folder must exist first: opening can create the missing .db file but not a
            // missing folder.
            Directory.CreateDirectory(_folder);

            using var connection = Open();
            using var command = connection.CreateCommand();
            // IF NOT EXISTS makes Initialize safe to repeat, so a restart keeps the stored rows.
            // All ten fields are TEXT columns, and Id is the autoincrementing key.
            command.CommandText =
                "CREATE TABLE IF NOT EXISTS Designers (Id INTEGER PRIMARY KEY AUTOINCREMENT, " +
                string.Join(", ", Fields.Select(f => f + " TEXT")) + ")";
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns Id and the ten fields of the designers that contain the text in any field,
        /// letter case aside, ordered by Name. Blank text returns every designer.
        /// </summary>
        public DataTable SearchDesigners(string text)
        {
            using var connection = Open();
            using var command = connection.CreateCommand();
            // "$text = ''" lets blank text match every row. instr does a literal search, so % and
            // _ match only themselves, which LIKE would not do. A NULL field gives NULL from
            // instr, so it never matches. SQLite's lower() folds ASCII letters only.
            command.CommandText =
                "SELECT Id, " + string.Join(", ", Fields) + " FROM Designers WHERE $text = '' OR " +
                string.Join(" OR ", Fields.Select(f => $"instr(lower({f}), lower($text)) > 0")) +
                " ORDER BY Name";
            // Trimming turns "  " into '' and so returns all rows. The text must not be null,
            // because Trim would throw.
            command.Parameters.AddWithValue("$text", text.Trim());

            using var reader = command.ExecuteReader();
            // The columns are declared up front so that even an empty result has Id (long) and all
            // ten fields. A NULL column comes back from GetValues as DBNull and stays DBNull in
            // the row.
            var table = new DataTable();
            table.Columns.Add("Id", typeof(long));
            foreach (var field in Fields)
                table.Columns.Add(field, typeof(string));

            while (reader.Read())
            {
                // The values come in SELECT order, Id then Fields, which matches the column order
                // added above.
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                table.Rows.Add(values);
            }

            return table;
        }

        /// <summary>
        /// designer.Id is ignored here. The result is the new row's Id.
        /// </summary>
        public long InsertDesigner(Designer designer)
        {
            using var connection = Open();
            return Insert(connection, null, ValuesOf(designer));
        }

        public bool UpdateDesigner(Designer designer)
        {
            using var connection = Open();
            using var command = connection.CreateCommand();
            // All ten columns are written, so a null property clears that column to NULL.
            command.CommandText = "UPDATE Designers SET " +
                string.Join(", ", Fields.Select(f => $"{f} = ${f}")) + " WHERE Id = $id";
            AddFieldParameters(command, ValuesOf(designer));
            // A null Id binds NULL, and "Id = NULL" matches no row, so the method returns false.
            command.Parameters.AddWithValue("$id", (object?)designer.Id ?? DBNull.Value);
            return command.ExecuteNonQuery() > 0;
        }

        public bool DeleteDesigner(long id)
        {
            using var connection = Open();
            using var command = connection.CreateCommand();
            command.CommandText = "DELETE FROM Designers WHERE Id = $id";
            command.Parameters.AddWithValue("$id", id);
            return command.ExecuteNonQuery() > 0;
        }

        /// <summary>
        /// Deletes every designer and returns how many there were.
        /// </summary>
        public int ClearDesigners()
        {
            using var connection = Open();
            using var command = connection.CreateCommand();
            command.CommandText = "DELETE FROM Designers";
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts each row of a CSV file with a header line as a new designer, in one
        /// transaction. Columns are found by their header names; a row with no Name is skipped.
        /// </summary>
        public CsvImportResult ImportDesignersFromCsv(string path)
        {
            var result = new CsvImportResult();

            using var parser = new TextFieldParser(path) { HasFieldsEnclosedInQuotes = true };
            parser.SetDelimiters(",");
            // An empty file gives a null header. Every index is then -1, and no rows follow.
            var header = parser.ReadFields() ?? new string[0];
            // Maps each field to its header position, ignoring letter case and spaces, or to -1
            // when the header lacks it. For the header "email,Notes,NAME,City", Name→2, City→3,
            // Email→0, and the other seven →-1; Notes is never read.
            var columns = Fields
                .Select(f => Array.FindIndex(header, h => string.Equals(h.Trim(), f, StringComparison.OrdinalIgnoreCase)))
                .ToArray();

            using var connection = Open();
            // If the parser throws on a malformed line, the transaction is disposed without Commit
            // and rolled back, so no row from the file is kept.
            using var transaction = connection.BeginTransaction();
            while (!parser.EndOfData)
            {
                var row = parser.ReadFields() ?? new string[0];
                var values = columns
                    .Select(c => c >= 0 && c < row.Length && !string.IsNullOrWhiteSpace(row[c]) ? row[c].Trim() : null)
                    .ToArray();

                // values[0] is Name because Fields starts with Name.
                if (values[0] == null)
                {
                    result.SkippedCount++;
                    continue;
                }

                Insert(connection, transaction, values);
                result.ImportedCount++;
            }

            transaction.Commit();
            return result;
        }

        /// <summary>
        /// Writes every designer, ordered by Name and without the Id, to a CSV file with a header
        /// line.
        /// </summary>
        public void ExportDesignersToCsv(string path)
        {
            using var writer = new StreamWriter(path);
            writer.WriteLine(string.Join(",", Fields));
            // SearchDesigners("") supplies every row in Name order. Null fields are written as
            // empty cells, which import reads back as null. Leading and trailing spaces are
            // trimmed when the file is read back in.
            foreach (DataRow row in SearchDesigners("").Rows)
                writer.WriteLine(string.Join(",", Fields.Select(f => QuoteCsv(row[f] as string ?? ""))));
        }

        /// <summary>
        /// Quotes a value only when it holds a comma, a quote or a line break, and doubles any
        /// inner quotes. For example, Smith, "Jones" &amp; Co becomes "Smith, ""Jones"" &amp; Co".
        /// </summary>
        private static string QuoteCsv(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return value;

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The order must match Fields, because AddFieldParameters pairs values with fields by
        /// index.
        /// </summary>
        private static string?[] ValuesOf(Designer designer)
        {
            return new[]
            {
                designer.Name, designer.ProfLicense, designer.Company, designer.Address, designer.City,
                designer.State, designer.Zip, designer.Telephone, designer.Fax, designer.Email
            };
        }

        /// <summary>
        /// Runs the INSERT and then SELECT last_insert_rowid() on the same connection.
        /// ExecuteScalar returns that SELECT's value, the new Id, as a 64-bit integer.
        /// </summary>
        private static long Insert(SqliteConnection connection, SqliteTransaction? transaction, string?[] values)
        {
            using var command = connection.CreateCommand();
            // Microsoft.Data.Sqlite requires a command to carry the connection's open transaction.
            // When none is open, null is correct.
            command.Transaction = transaction;
            command.CommandText = "INSERT INTO Designers (" + string.Join(", ", Fields) + ") VALUES (" +
                string.Join(", ", Fields.Select(f => "$" + f)) + "); SELECT last_insert_rowid();";
            AddFieldParameters(command, values);
            return (long)command.ExecuteScalar()!;
        }

        /// <summary>
        /// Nulls are bound as DBNull.Value, so blank fields are stored as SQL NULL.
        /// </summary>
        private static void AddFieldParameters(SqliteCommand command, string?[] values)
        {
            for (int i = 0; i < Fields.Length; i++)
                command.Parameters.AddWithValue("$" + Fields[i], (object?)values[i] ?? DBNull.Value);
        }

        /// <summary>
        /// The caller owns the returned connection and must dispose it.
        /// </summary>
        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }
    }

    /// <summary>
    /// ImportedCount plus SkippedCount equals the number of data rows read.
    /// </summary>
    public class CsvImportResult
    {
        public int ImportedCount { get; set; }
        public int SkippedCount { get; set; }
    }
}
