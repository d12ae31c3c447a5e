// Part of the stand-in for SQL Server Compact 4.0: turns the T-SQL that SQL CE takes (from the upgrade
// scripts and from the SQL Server generator of EF6) into the SQLite statements that do the same.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// T-SQL of SQL Server Compact to SQLite.
    /// </summary>
    internal static class SqlCeDialect
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Name = @"\[?(\w+)\]?";
        const string AlterTable = @"^ALTER\s+TABLE\s+" + Name + @"\s+";
        const string AddConstraint = AlterTable + @"ADD\s+CONSTRAINT\s+" + Name + @"\s+";

        static readonly Regex s_alterColumn = new Regex(AlterTable + @"ALTER\s+COLUMN\s+" + Name + @"\s+(.+?)[\s;]*$", Options);
        static readonly Regex s_primaryKey = new Regex(AddConstraint + @"PRIMARY\s+KEY\s*(\(.*\))[\s;]*$", Options);
        static readonly Regex s_foreignKey = new Regex(AddConstraint + @"FOREIGN\s+KEY\s*\(\s*" + Name + @"\s*\)\s*REFERENCES\s+" + Name + @"\s*\(\s*" + Name + @"\s*\)(.*)$", Options);
        static readonly Regex s_tableDefinition = new Regex(@"^(CREATE|ALTER)\s+TABLE\b", Options);
        static readonly Regex s_textType = new Regex(@"\b(nvarchar|nchar|ntext|uniqueidentifier)\b(\s*\(\s*\d+\s*\))?", Options);
        static readonly HashSet<string> s_tableKeywords = new HashSet<string> { "FROM", "JOIN", "INSERT", "INTO", "UPDATE", "DELETE" };
        static readonly Regex s_token = new Regex(@"N?'(?:[^']|'')*'|\[[^\]]*\]|@*\w+|\s+|.", Options);

        /// <summary>
        /// INFORMATION_SCHEMA views of SQL CE over the SQLite catalogue. A foreign key is kept as the
        /// triggers that enforce it (see <see cref="ForeignKey"/>): [name] on the child table, [name~d] on the parent.
        /// Names compare without case, as in SQL CE.
        /// </summary>
        static readonly Dictionary<string, string> s_informationSchema = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["TABLES"] = "(SELECT name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')",
            ["COLUMNS"] = "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, "
                + "lower(rtrim(substr(c.type, 1, instr(c.type || '(', '(') - 1))) AS DATA_TYPE, "
                + "CASE WHEN instr(c.type, '(') > 0 THEN CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH "
                + "FROM sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table')",
            ["INDEXES"] = "(SELECT tbl_name COLLATE NOCASE AS TABLE_NAME, name COLLATE NOCASE AS INDEX_NAME FROM sqlite_master WHERE type = 'index')",
            ["REFERENTIAL_CONSTRAINTS"] = "(SELECT c.name COLLATE NOCASE AS CONSTRAINT_NAME, c.tbl_name COLLATE NOCASE AS CONSTRAINT_TABLE_NAME, "
                + "p.tbl_name COLLATE NOCASE AS UNIQUE_CONSTRAINT_TABLE_NAME "
                + "FROM sqlite_master c JOIN sqlite_master p ON p.type = 'trigger' AND p.name = c.name || '~d' WHERE c.type = 'trigger')",
        };

        /// <summary>
        /// Returns the SQLite text of a SQL CE statement.
        /// </summary>
        internal static string Translate(string statement)
        {
            statement = statement.Trim();
            Match match;
            if ((match = s_alterColumn.Match(statement)).Success)
            {
                return AlterColumn(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
            }
            if ((match = s_primaryKey.Match(statement)).Success)
            {
                return $"CREATE UNIQUE INDEX [{match.Groups[2].Value}] ON [{match.Groups[1].Value}] {match.Groups[3].Value}";
            }
            if ((match = s_foreignKey.Match(statement)).Success)
            {
                return ForeignKey(match.Groups[2].Value, match.Groups[1].Value, match.Groups[3].Value, match.Groups[4].Value, match.Groups[5].Value, match.Groups[6].Value);
            }
            if (s_tableDefinition.IsMatch(statement))
            {
                statement = CompareWithoutCase(statement);
            }
            return TranslateTokens(statement);
        }

        /// <summary>
        /// Text and GUID columns compare without case, as in SQL CE.
        /// </summary>
        static string CompareWithoutCase(string definition) => s_textType.Replace(definition, "$0 COLLATE NOCASE");

        /// <summary>
        /// ALTER COLUMN: a new column of the new type takes the values, the old one goes, the new one takes its name.
        /// </summary>
        static string AlterColumn(string table, string column, string type)
        {
            string temporary = column + "__new";
            return $"ALTER TABLE [{table}] ADD COLUMN [{temporary}] {CompareWithoutCase(type)};"
                + $"UPDATE [{table}] SET [{temporary}] = [{column}];"
                + $"ALTER TABLE [{table}] DROP COLUMN [{column}];"
                + $"ALTER TABLE [{table}] RENAME COLUMN [{temporary}] TO [{column}];";
        }

        /// <summary>
        /// FOREIGN KEY as triggers: a child row must have its parent; deleting a parent deletes its children
        /// (ON DELETE CASCADE) or fails while it has some; ON UPDATE CASCADE carries a changed key to the children.
        /// </summary>
        static string ForeignKey(string name, string table, string column, string parent, string parentColumn, string rules)
        {
            string check = $"WHEN NEW.[{column}] IS NOT NULL AND NOT EXISTS (SELECT 1 FROM [{parent}] WHERE [{parentColumn}] = NEW.[{column}]) "
                + $"BEGIN SELECT RAISE(ABORT, '{name}'); END;";
            string sql = $"CREATE TRIGGER [{name}] BEFORE INSERT ON [{table}] {check}"
                + $"CREATE TRIGGER [{name}~i] BEFORE UPDATE OF [{column}] ON [{table}] {check}";
            sql += Regex.IsMatch(rules, @"ON\s+DELETE\s+CASCADE", Options)
                ? $"CREATE TRIGGER [{name}~d] AFTER DELETE ON [{parent}] BEGIN DELETE FROM [{table}] WHERE [{column}] = OLD.[{parentColumn}]; END;"
                : $"CREATE TRIGGER [{name}~d] BEFORE DELETE ON [{parent}] WHEN EXISTS (SELECT 1 FROM [{table}] WHERE [{column}] = OLD.[{parentColumn}]) "
                    + $"BEGIN SELECT RAISE(ABORT, '{name}'); END;";
            if (Regex.IsMatch(rules, @"ON\s+UPDATE\s+CASCADE", Options))
            {
                sql += $"CREATE TRIGGER [{name}~u] AFTER UPDATE OF [{parentColumn}] ON [{parent}] "
                    + $"BEGIN UPDATE [{table}] SET [{column}] = NEW.[{parentColumn}] WHERE [{column}] = OLD.[{parentColumn}]; END;";
            }
            return sql;
        }

        /// <summary>
        /// Word by word: N'…' literals, INFORMATION_SCHEMA views, [schema].[table] (SQL CE has no schemas; EF6 puts
        /// the store container's name there), CAST(… AS uniqueidentifier) (GUIDs are text), [NON]CLUSTERED,
        /// TOP (n) → LIMIT n at the end of its SELECT, INSERT without INTO, DELETE without FROM.
        /// Literals and [names] stay as they are.
        /// </summary>
        static string TranslateTokens(string statement)
        {
            var tokens = s_token.Matches(statement).Cast<Match>().Select(match => match.Value).ToList();
            var sql = new StringBuilder();
            var limits = new Stack<KeyValuePair<int, string>>();
            int depth = 0;
            string previous = "";

            for (int i = 0; i < tokens.Count; i++)
            {
                string token = tokens[i];
                string word = token.ToUpperInvariant();
                int next = Next(tokens, i);
                string following = next < tokens.Count ? tokens[next].ToUpperInvariant() : "";

                if (token.StartsWith("N'"))
                {
                    token = token.Substring(1);
                }
                else if (word == "INFORMATION_SCHEMA" && following == ".")
                {
                    i = Next(tokens, next);
                    token = s_informationSchema[tokens[i]];
                }
                else if (token.StartsWith("[") && following == "." && s_tableKeywords.Contains(previous))
                {
                    i = next;
                    continue;
                }
                else if (word == "UNIQUEIDENTIFIER" && previous == "AS")
                {
                    token = "TEXT";
                }
                else if (word == "NONCLUSTERED" || word == "CLUSTERED")
                {
                    continue;
                }
                else if (word == "TOP")
                {
                    int count = following == "(" ? Next(tokens, next) : next;
                    limits.Push(new KeyValuePair<int, string>(depth, tokens[count]));
                    i = following == "(" ? Next(tokens, count) : count;
                    continue;
                }
                else if ((word == "INSERT" && following != "INTO") || (word == "DELETE" && following != "FROM" && previous != "ON"))
                {
                    token += word == "INSERT" ? " INTO" : " FROM";
                }
                else if (token == "(")
                {
                    depth++;
                }
                else if (token == ")" || token == ";")
                {
                    CloseLimits(sql, limits, depth);
                    depth -= token == ")" ? 1 : 0;
                }

                sql.Append(token);
                if (!string.IsNullOrWhiteSpace(token))
                {
                    previous = word;
                }
            }

            CloseLimits(sql, limits, 0);
            return sql.ToString();
        }

        static int Next(List<string> tokens, int index)
        {
            do
            {
                index++;
            }
            while (index < tokens.Count && string.IsNullOrWhiteSpace(tokens[index]));
            return index;
        }

        static void CloseLimits(StringBuilder sql, Stack<KeyValuePair<int, string>> limits, int depth)
        {
            while (limits.Count > 0 && limits.Peek().Key == depth)
            {
                sql.Append(" LIMIT ").Append(limits.Pop().Value);
            }
        }
    }
}
