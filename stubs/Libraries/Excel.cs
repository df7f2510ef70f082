// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that cannot run here).
// Only the members the program calls. SaveAs writes the cells it was given to the named file as
// plain text, one row a line, cells separated by tabs, so an export can be read back.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Application : _Application { }

    public class Workbooks
    {
        public Workbook Add(object Template) => new Workbook();
    }

    public class _Workbook
    {
        readonly Worksheet sheet = new Worksheet();
        public object ActiveSheet => sheet;

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            var cells = sheet.Cells.Values;
            int rows = cells.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int cols = cells.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            var lines = new List<string>();
            for (int r = 1; r <= rows; r++)
                lines.Add(string.Join("\t", Enumerable.Range(1, cols).Select(c => cells.TryGetValue((r, c), out var v) ? v?.ToString() : "")));
            File.WriteAllLines(Filename.ToString(), lines);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Workbook : _Workbook { }

    public class _Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Worksheet : _Worksheet { }

    public class Range
    {
        internal readonly Dictionary<(int, int), object> Values = new Dictionary<(int, int), object>();

        public object this[object row, object col]
        {
            get => Values.TryGetValue((System.Convert.ToInt32(row), System.Convert.ToInt32(col)), out var v) ? v : null;
            set => Values[(System.Convert.ToInt32(row), System.Convert.ToInt32(col))] = value;
        }
    }
}
