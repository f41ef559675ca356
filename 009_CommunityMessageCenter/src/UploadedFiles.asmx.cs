/*
 * ASP.NET web service that streams stored file blobs straight into the HTTP response for GET
 * requests. Each method looks up a row by FileName with a parameterized query. When the stored
 * FileType fits what the method serves, it clears the response, sets the content type, writes the
 * bytes, flushes and calls CompleteRequest, so the raw bytes rather than a serialized web-method
 * result form the reply. A missing row produces an empty body with an empty content type.
 * GetImageBytes is the stream-to-array helper used for the PDF icon.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using MySql.Data.MySqlClient;
using System.Net.Mail;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.ComponentModel.ToolboxItem(false)]
public class UploadedFiles : System.Web.Services.WebService
{
    /// <summary>
    /// Serves a student photo from a table named from the "StudentPhotos" base name plus the school
    /// year and building number.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetStudentPhoto(string image, string building, string schoolYear)
    {
        byte[] img;
        string contentType = string.Empty;

        // schoolYear is parsed as a 16-bit integer and padded to four digits, so "5" becomes
        // "0005"; a non-numeric year or building throws before any query runs.
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", Convert.ToInt16(schoolYear).ToString("0000"), Convert.ToInt16(building));

        MySqlCommand cmd = new MySqlCommand("SELECT PictureData, FileType FROM " + studentTablename + " WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", image);

        // If several rows share a FileName, only the first one returned is used.
        DataTable dataFileTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dataFileTable.Rows.Count > 0)
        {
            contentType = dataFileTable.Rows[0]["FileType"].ToString();
            // A row whose FileType lacks "image" falls through without writing anything to the
            // response.
            if (contentType.Contains("image"))
            {
                img = (byte[])dataFileTable.Rows[0]["PictureData"];
                contentType = dataFileTable.Rows[0]["FileType"].ToString();

                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = contentType;
                // The bytes go straight to OutputStream; Flush sends them and CompleteRequest
                // skips the remaining pipeline stages so nothing else is appended to the reply.
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            // Reached only when no row matched; an existing row with a non-image type takes
            // neither branch.
            img = new byte[0];
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = contentType;
            System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
            System.Web.HttpContext.Current.Response.Flush();
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
    /// <summary>
    /// Same flow as GetStudentPhoto against the fixed generalstore_item_photos table.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetGeneralStoreItemPhoto(string image)
    {
        byte[] img;
        string contentType = string.Empty;

        string studentTablename = "generalstore_item_photos";

        MySqlCommand cmd = new MySqlCommand("SELECT PictureData, FileType FROM " + studentTablename + " WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", image);

        DataTable dataFileTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dataFileTable.Rows.Count > 0)
        {
            contentType = dataFileTable.Rows[0]["FileType"].ToString();
            if (contentType.Contains("image"))
            {
                img = (byte[])dataFileTable.Rows[0]["PictureData"];
                contentType = dataFileTable.Rows[0]["FileType"].ToString();

                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = contentType;
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            img = new byte[0];
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = contentType;
            System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
            System.Web.HttpContext.Current.Response.Flush();
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
    /// <summary>
    /// Serves a preview for an uploaded file: image types return their own bytes, PDF types return
    /// an icon fetched from this site, and any other type writes no body.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetImage(string image)
    {
        byte[] img;
        string contentType = string.Empty;

        MySqlCommand cmd = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", image);

        DataTable dataFileTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dataFileTable.Rows.Count > 0)
        {
            contentType = dataFileTable.Rows[0]["FileType"].ToString();
            if (contentType.Contains("image"))
            {
                img = (byte[])dataFileTable.Rows[0]["FileData"];
                contentType = dataFileTable.Rows[0]["FileType"].ToString();

                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = contentType;
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            else if (contentType.Contains("pdf"))
            {
                // The icon is requested over HTTP from the scheme, host and port of the current
                // request, so it must be reachable at that path on the same site.
                var request = WebRequest.Create(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + "/ZENRETIX/images/pdf-icon.png");
                var response = request.GetResponse();
                var responseStream = response.GetResponseStream();

                // If the response stream is null, an empty body is written instead.
                if (responseStream != null)
                {
                    img = GetImageBytes(responseStream);

                    System.Web.HttpContext.Current.Response.Clear();
                    System.Web.HttpContext.Current.Response.ContentType = contentType;
                    System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                    System.Web.HttpContext.Current.Response.Flush();
                    System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    img = new byte[0];
                    System.Web.HttpContext.Current.Response.Clear();
                    System.Web.HttpContext.Current.Response.ContentType = contentType;
                    System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                    System.Web.HttpContext.Current.Response.Flush();
                    System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }
        else
        {
            img = new byte[0];
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = contentType;
            System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
            System.Web.HttpContext.Current.Response.Flush();
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
    /// <summary>
    /// Downloads an uploaded file: PDFs are sent as an attachment named after the requested file,
    /// images go out inline with their stored type, and other types write nothing.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetFile(string File)
    {
        byte[] img;
        string contentType = string.Empty;

        MySqlCommand cmd = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", File);

        DataTable dataFileTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dataFileTable.Rows.Count > 0)
        {
            // FileData is cast before the type is checked, so a NULL FileData throws here even for
            // types that would not be served.
            img = (byte[])dataFileTable.Rows[0]["FileData"];
            contentType = dataFileTable.Rows[0]["FileType"].ToString();

            if (contentType.Contains("pdf"))
            {
                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = "application/pdf";
                // The requested name is placed into the header unchanged as the download filename.
                System.Web.HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            if (contentType.Contains("image"))
            {
                img = (byte[])dataFileTable.Rows[0]["FileData"];
                contentType = dataFileTable.Rows[0]["FileType"].ToString();

                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = contentType;
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            img = new byte[0];
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = contentType;
            System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
            System.Web.HttpContext.Current.Response.Flush();
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
    /// <summary>
    /// Same flow as GetFile, but reads the FileContent column of the imagelibfiles table.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetImageLibFile(string File)
    {
        byte[] img;
        string contentType = string.Empty;

        MySqlCommand cmd = new MySqlCommand("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", File);

        DataTable dataFileTable = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dataFileTable.Rows.Count > 0)
        {
            img = (byte[])dataFileTable.Rows[0]["FileContent"];
            contentType = dataFileTable.Rows[0]["FileType"].ToString();

            if (contentType.Contains("pdf"))
            {
                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = "application/pdf";
                System.Web.HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            if (contentType.Contains("image"))
            {
                img = (byte[])dataFileTable.Rows[0]["FileContent"];
                contentType = dataFileTable.Rows[0]["FileType"].ToString();

                System.Web.HttpContext.Current.Response.Clear();
                System.Web.HttpContext.Current.Response.ContentType = contentType;
                System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
                System.Web.HttpContext.Current.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            img = new byte[0];
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = contentType;
            System.Web.HttpContext.Current.Response.OutputStream.Write(img, 0, img.Length);
            System.Web.HttpContext.Current.Response.Flush();
            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
    /// <summary>
    /// Reads the stream to its end in 16 KB chunks and returns the collected bytes; the caller
    /// keeps ownership of the stream.
    /// </summary>
    public byte[] GetImageBytes(Stream stream)
    {
        var buffer = new byte[16384];

        using (var ms = new MemoryStream())
        {
            int count;

            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                ms.Write(buffer, 0, count);

            var arry = ms.ToArray();

            return arry;
        }
    }
}
