/*
 * Streams a DataTable left in session state to the browser as a delimited text download. Page_Load
 * reads the table, file name, delimiter and a count of leading rows from Session. It writes those
 * leading rows, then a line of column names, then the remaining rows to a temp file. It sends that
 * file as an attachment and then deletes it.
 */
using System;
using System.Data;
using System.IO;

public class export_output : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DataTable dt = (DataTable)Session["ExportFileDataTable"];
        string exportFileName = (string)Session["ExportFileName"];
        string exportFileDelimiter = (string)Session["ExportFileDelimiter"];
        string strExportFileHeaderRowCount = (string)Session["ExportFileHeaderRowCount"];
        // A missing or empty count stays 0, so the column-name line comes first; a non-numeric
        // string makes Convert.ToInt32 throw.
        int exportFileHeaderRowCount = 0;

        if (strExportFileHeaderRowCount != null)
        {
            if (strExportFileHeaderRowCount.Length > 0)
            {
                exportFileHeaderRowCount = Convert.ToInt32(strExportFileHeaderRowCount);
            }
        }

        string tempFileName = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(
            new FileStream(tempFileName, FileMode.Create));

        // Leading rows go above the column names: with a count of 2 and 10 rows, rows 0 and 1 are
        // written here, then the names, then rows 2 to 9 in the loop below.
        for (int pos = 0; pos < exportFileHeaderRowCount; pos++)
        {
            DataRow row = dt.Rows[pos];
            // Final out stuff
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                sw.Write(row[j].ToString());

                // The delimiter goes between values and a newline after the last one, so no line
                // ends with a delimiter.
                if (j < dt.Columns.Count - 1)
                {
                    sw.Write(exportFileDelimiter);
                }
                else
                {
                    sw.Write(Environment.NewLine);
                }
            }
        }


        for (int j = 0; j < dt.Columns.Count; j++)
        {
            sw.Write(dt.Columns[j].ColumnName);

            if (j < dt.Columns.Count - 1)
            {
                sw.Write(exportFileDelimiter);
            }
            else
            {
                sw.Write(Environment.NewLine);
            }
        }

        for (int pos = exportFileHeaderRowCount; pos < dt.Rows.Count; pos++)
        {
            DataRow row = dt.Rows[pos];
            // Final out stuff
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                sw.Write(row[j].ToString());

                if (j < dt.Columns.Count - 1)
                {
                    sw.Write(exportFileDelimiter);
                }
                else
                {
                    sw.Write(Environment.NewLine);
                }
            }
        }
        


        // Closing flushes the writer so the temp file is complete before it is sent.
        sw.Close();

        FileInfo fileInfo = new FileInfo(tempFileName);

        Response.Clear();
        Response.AppendHeader("content-disposition",
            "attachment;filename=" + exportFileName);

        // Only an exact comma delimiter is labelled text/csv; tabs or any other delimiter go out
        // as generic binary.
        if (exportFileDelimiter == ",")
        {
            Response.ContentType = "text/csv";
        }
        else
        {
            Response.ContentType = "application/octet-stream";
        }
        Response.WriteFile(fileInfo.FullName);
        // Flushing sends the content before the temp file is deleted, and End stops the page so no
        // markup is appended after the file.
        Response.Flush();
        fileInfo.Delete();
        Response.End();
    }
}
