// Stand-in for WMI (System.Management): Mono's ManagementObjectSearcher.Get throws. It answers the
// port listings' "SELECT * FROM Win32_PNPEntity WHERE ..." queries (conditions with = or like and
// %, joined by OR) from a table of PnP entities in a tab-separated text file, whose first line names
// the columns (DeviceID, Name, Caption, Manufacturer). The environment variable TORVAZA_WMI_TABLE
// names the file; with none, every answer is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, string> _properties;

        internal ManagementObject(Dictionary<string, string> properties) { _properties = properties; }

        public object this[string propertyName] => _properties.TryGetValue(propertyName, out var value) ? value : null;
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex Condition = new Regex(@"(\w+)\s*(=|like)\s*'((?:\\.|[^'\\])*)'", RegexOptions.IgnoreCase);

        public ManagementObjectSearcher(string scope, string queryString) { QueryString = queryString; }

        public string QueryString { get; }

        public List<ManagementObject> Get()
        {
            var where = Regex.Split(QueryString, @"\bWHERE\b", RegexOptions.IgnoreCase).Last();
            var conditions = Regex.Split(where, @"\bOR\b", RegexOptions.IgnoreCase)
                .Select(c => Condition.Match(c))
                .Select(m => (Column: m.Groups[1].Value, Pattern: Pattern(m.Groups[2].Value, Regex.Unescape(m.Groups[3].Value))))
                .ToList();
            return ReadTable()
                .Where(row => conditions.Any(c => row.TryGetValue(c.Column, out var value) && c.Pattern.IsMatch(value)))
                .Select(row => new ManagementObject(row))
                .ToList();
        }

        public void Dispose() { }

        /// <summary>WQL compares without regard to case; in a like pattern % is any run and _ one character.</summary>
        private static Regex Pattern(string op, string value)
        {
            var text = Regex.Escape(value);
            if (op.Equals("like", StringComparison.OrdinalIgnoreCase))
                text = text.Replace("%", ".*").Replace("_", ".");
            return new Regex("^" + text + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private static IEnumerable<Dictionary<string, string>> ReadTable()
        {
            var path = Environment.GetEnvironmentVariable("TORVAZA_WMI_TABLE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                yield break;
            var lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
            var columns = lines[0].Split('\t');
            foreach (var line in lines.Skip(1))
            {
                var cells = line.Split('\t');
                yield return columns.Select((c, i) => (c, i)).ToDictionary(x => x.c, x => x.i < cells.Length ? cells[x.i] : "", StringComparer.OrdinalIgnoreCase);
            }
        }
    }
}
