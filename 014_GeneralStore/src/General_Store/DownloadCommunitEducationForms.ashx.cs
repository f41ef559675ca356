/*
 * Answers a GET that carries a CommunityEducationID by loading every stored form for that ID and
 * returning them as one zip download. Each non-empty form becomes a .pdf entry, built in memory
 * before any bytes go out. A bad ID gives a 400 response, and having no rows gives a plain-text
 * message.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Web;

namespace General_Store
{
    public class DownloadCommunitEducationForms : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // Validate and parse the CommunityEducationID
            if (!int.TryParse(context.Request.QueryString["CommunityEducationID"], out int communityEducationId))
            {
                context.Response.StatusCode = 400;
                context.Response.Write("Invalid or missing CommunityEducationID");
                return;
            }

            // Fetch form records
            var table = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"
            SELECT FormName, Form
            FROM generalstore_community_education_forms
            WHERE CommunityEducationID = {communityEducationId};
        ");

            // The no-forms case keeps the default 200 status and sends a text message instead of a
            // zip.
            if (table == null || table.Rows.Count == 0)
            {
                context.Response.ContentType = "text/plain";
                context.Response.Write("No forms exist for this CommunityEducationID.");
                return;
            }

            // Build the .ZIP in memory and send it to the client
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen keeps ms usable after the archive is disposed. The archive must be
                // disposed first so the zip directory is written, and only then can ms.ToArray
                // run.
                using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        string rawFileName = row["FormName"].ToString().Trim();
                        byte[] data = row["Form"] as byte[];

                        // Rows whose Form is null, not a byte array or empty are skipped. If all
                        // rows are skipped, an empty zip is still sent.
                        if (data == null || data.Length == 0) continue;

                        // Fix file extension: if no extension or wrong one, force ".pdf"
                        string finalFileName = rawFileName;
                        // For example, a blank name becomes Form_ plus 32 hex digits plus .pdf,
                        // and "Permit" becomes "Permit.pdf".
                        if (string.IsNullOrEmpty(finalFileName))
                        {
                            finalFileName = "Form_" + Guid.NewGuid().ToString("N") + ".pdf";
                        }
                        else if (!finalFileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                        {
                            finalFileName += ".pdf";
                        }

                        var entry = archive.CreateEntry(finalFileName, CompressionLevel.Fastest);
                        using (Stream entryStream = entry.Open())
                        {
                            entryStream.Write(data, 0, data.Length);
                        }
                    }
                }

                context.Response.Clear();
                context.Response.ContentType = "application/zip";
                context.Response.AddHeader("Content-Disposition", $"attachment; filename=CommunityEducationForms_{communityEducationId}.zip");
                context.Response.BinaryWrite(ms.ToArray());
                // The whole zip is already written as one byte array, and End stops the request
                // right after it.
                context.Response.End();
            }
        }

        public bool IsReusable => false;
    }
}
