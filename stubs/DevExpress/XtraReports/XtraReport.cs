// Stand-in for DevExpress.XtraReports.UI (DevExpress WinForms suite). Not a report designer: a report keeps
// its DataSource, CreateDocument lays the data out as pages of text lines (one "Name: value" line per
// property, nested lists indented), and the preview shows the pages in a read-only text window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        private const int LinesPerPage = 60;

        public string Name { get; set; }
        public object DataSource { get; set; }
        public List<Page> Pages { get; } = new List<Page>();
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        /// <summary>Lays the DataSource (one object or a list of them) out as pages.</summary>
        public void CreateDocument()
        {
            var lines = new List<string>();
            var items = DataSource is IEnumerable list && !(DataSource is string) ? list.Cast<object>() : new[] { DataSource };
            foreach (var item in items.Where(i => i != null))
            {
                Write(item, string.Empty, lines);
                lines.Add(string.Empty);
            }
            Pages.Clear();
            var count = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            for (var i = 0; i < count; i++)
                Pages.Add(new Page(Name, i + 1, count, lines.Skip(i * LinesPerPage).Take(LinesPerPage).ToList()));
        }

        private static void Write(object item, string indent, List<string> lines)
        {
            if (Convert.GetTypeCode(item) != TypeCode.Object)
            {
                lines.Add(indent + item);
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(item))
            {
                var value = property.GetValue(item);
                if (value is IEnumerable children && !(value is string))
                {
                    lines.Add(indent + property.DisplayName + ":");
                    foreach (var child in children)
                        Write(child, indent + "    ", lines);
                }
                else
                {
                    lines.Add(indent + property.DisplayName + ": " + (value is DateTime date && date.TimeOfDay == TimeSpan.Zero ? date.ToString("d") : Convert.ToString(value)));
                }
            }
        }

        /// <summary>Shows the pages (with those added from other reports) in a modal preview window.</summary>
        public void ShowPreviewDialog()
        {
            if (Pages.Count == 0)
                CreateDocument();
            var text = new System.Text.StringBuilder();
            for (var i = 0; i < Pages.Count; i++)
            {
                var page = Pages[i];
                var number = PrintingSystem.ContinuousPageNumbering ? $"{i + 1} / {Pages.Count}" : $"{page.Number} / {page.Count}";
                text.AppendLine($"——— {page.Title} — strana {number} ———");
                page.Lines.ForEach(l => text.AppendLine(l));
            }
            using (var form = new Form { Text = "Náhled – " + Name, Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var view = new TextBox
                {
                    Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                    Font = new Font(FontFamily.GenericMonospace, 9F), Text = text.ToString()
                };
                form.Controls.Add(view);
                form.Shown += (s, e) => view.Select(0, 0);
                form.ShowDialog();
            }
        }
    }

    /// <summary>A page of a created report: its lines and its number within its report.</summary>
    public class Page
    {
        internal Page(string title, int number, int count, List<string> lines)
        {
            Title = title;
            Number = number;
            Count = count;
            Lines = lines;
        }

        internal string Title { get; }
        internal int Number { get; }
        internal int Count { get; }
        internal List<string> Lines { get; }
    }

    public class PrintingSystemBase
    {
        public bool ContinuousPageNumbering { get; set; }
    }
}
