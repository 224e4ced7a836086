// Stand-in for the form renderer's PDF output: writes lines of text in Helvetica, over as many pages as they need.
namespace Rendering
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Writes a plain PDF of text lines on A4 pages. A line holding only "\f" starts a new page; a tab
    /// moves to the next column.
    /// </summary>
    public static class PdfWriter
    {
        public const string PageBreak = "\f";
        private const int LinesPerPage = 54;
        private static readonly int[] Columns = { 50, 200, 450 };
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public static void Write(string path, IEnumerable<string> lines)
        {
            var pages = new List<List<string>> { new List<string>() };
            foreach (var line in lines)
            {
                var page = pages[pages.Count - 1];
                if (line == PageBreak || page.Count == LinesPerPage)
                {
                    if (page.Count == 0)
                    {
                        continue;
                    }
                    pages.Add(page = new List<string>());
                    if (line == PageBreak)
                    {
                        continue;
                    }
                }
                page.Add(line);
            }
            if (pages.Count > 1 && pages[pages.Count - 1].Count == 0)
            {
                pages.RemoveAt(pages.Count - 1);
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content stream for each page.
            var objects = new List<byte[]>();
            var kids = new StringBuilder();
            for (var i = 0; i < pages.Count; i++)
            {
                kids.Append(4 + 2 * i).Append(" 0 R ");
            }
            objects.Add(Latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin1.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(Latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (var i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 10 Tf\n");
                for (var row = 0; row < pages[i].Count; row++)
                {
                    var cells = pages[i][row].Split('\t');
                    for (var column = 0; column < cells.Length && column < Columns.Length; column++)
                    {
                        content.Append("1 0 0 1 " + Columns[column] + " " + (792 - 14 * row) + " Tm (").Append(Escape(cells[column])).Append(") Tj\n");
                    }
                }
                content.Append("ET\n");
                var stream = Latin1.GetBytes(content.ToString());
                objects.Add(Latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                objects.Add(Concat(Latin1.GetBytes("<< /Length " + stream.Length + " >>\nstream\n"), stream, Latin1.GetBytes("endstream")));
            }

            using (var file = new MemoryStream())
            {
                var offsets = new List<long>();
                Append(file, "%PDF-1.4\n");
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    Append(file, (i + 1) + " 0 obj\n");
                    file.Write(objects[i], 0, objects[i].Length);
                    Append(file, "\nendobj\n");
                }
                var xref = file.Position;
                var table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                {
                    table.Append(offset.ToString("D10")).Append(" 00000 n \n");
                }
                table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Append(file, table.ToString());
                File.WriteAllBytes(path, file.ToArray());
            }
        }

        private static string Escape(string text)
        {
            var result = new StringBuilder();
            foreach (var c in text ?? string.Empty)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    result.Append('\\');
                }
                result.Append(c > 255 || c < 32 ? '?' : c);
            }
            return result.ToString();
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var result = new MemoryStream();
            foreach (var part in parts)
            {
                result.Write(part, 0, part.Length);
            }
            return result.ToArray();
        }

        private static void Append(Stream stream, string text)
        {
            var bytes = Latin1.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
