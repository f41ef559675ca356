// Stand-in for the Telerik control library: writes a grid's rows as a spreadsheet (.xls, an HTML table
// Excel opens) or as a plain one-font PDF, sent as the response download.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;

namespace Telerik.Web.UI;

internal static class TableExport
{
    public static void Write(HttpResponse response, string fileName, bool attachment, bool pdf, List<string> headers, List<string[]> rows)
    {
        byte[] body = pdf ? Pdf(headers, rows) : Excel(headers, rows);
        response.Clear();
        response.ContentType = pdf ? "application/pdf" : "application/vnd.ms-excel";
        response.AddHeader("Content-Disposition", (attachment ? "attachment" : "inline") + "; filename=\"" + fileName + (pdf ? ".pdf" : ".xls") + "\"");
        response.BinaryWrite(body);
        response.Flush();
        response.SuppressContent = true;
        HttpContext.Current?.ApplicationInstance?.CompleteRequest();
    }

    private static byte[] Excel(List<string> headers, List<string[]> rows)
    {
        var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr>");
        foreach (var h in headers) sb.Append("<th>").Append(HttpUtility.HtmlEncode(h)).Append("</th>");
        sb.Append("</tr>");
        foreach (var r in rows)
        {
            sb.Append("<tr>");
            foreach (var v in r) sb.Append("<td>").Append(HttpUtility.HtmlEncode(v)).Append("</td>");
            sb.Append("</tr>");
        }
        sb.Append("</table></body></html>");
        return Encoding.UTF8.GetBytes(sb.ToString());
    }

    /// <summary>A4 landscape pages of tab-free text lines in Helvetica, 40 rows a page.</summary>
    private static byte[] Pdf(List<string> headers, List<string[]> rows)
    {
        // Each row becomes one line of text with its cells joined by " | ", with no borders or
        // column widths, whereas Telerik's PDF export lays the grid out as a table.
        var lines = new List<string> { string.Join(" | ", headers) };
        foreach (var r in rows) lines.Add(string.Join(" | ", r));
        const int perPage = 40;
        int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
        var objects = new List<string>
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            null,
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
        };
        var kids = new StringBuilder();
        for (int p = 0; p < pages; p++)
        {
            var content = new StringBuilder("BT /F1 8 Tf 30 560 Td 12 TL\n");
            for (int i = p * perPage; i < Math.Min(lines.Count, (p + 1) * perPage); i++)
                content.Append('(').Append(Escape(lines[i])).Append(") Tj T*\n");
            content.Append("ET");
            objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            int contentId = objects.Count;
            objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentId + " 0 R >>");
            kids.Append(objects.Count).Append(" 0 R ");
        }
        objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>";

        var enc = Encoding.GetEncoding(1252);
        var ms = new MemoryStream();
        var offsets = new List<long>();
        void Put(string s) { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); }
        Put("%PDF-1.4\n");
        for (int i = 0; i < objects.Count; i++)
        {
            offsets.Add(ms.Position);
            Put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
        }
        long xref = ms.Position;
        Put("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
        foreach (var o in offsets) Put(o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
        Put("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF");
        return ms.ToArray();
    }

    private static string Escape(string s) =>
        s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
}
