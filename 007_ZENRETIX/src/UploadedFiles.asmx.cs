/*
 * Serves stored files from MySQL over HTTP GET by writing raw bytes to the response instead of
 * returning a value. Each endpoint looks up one row by FileName with a parameterized query and
 * checks whether its FileType text contains image or pdf. It then writes the bytes with a content
 * type, flushes, and calls CompleteRequest. The photo endpoints read PictureData from a table
 * chosen by year and building or from a fixed store table; GetImage and GetFile read
 * uploadedfiles, and GetImageLibFile reads imagelibfiles. For PDFs, GetImage sends an icon fetched
 * over HTTP from the same site instead of the document.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using TelmeLio;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.ComponentModel.ToolboxItem(false)]
public class UploadedFiles : System.Web.Services.WebService
{

    public UploadedFiles()
    {

    }

    /// <summary>
    /// UseHttpGet lets a plain URL with query-string arguments call this method.
    /// </summary>
    [WebMethod]
    [ScriptMethod(UseHttpGet = true)]
    public void GetStudentPhoto(string image, string building, string schoolYear)
    {
        byte[] filedata;
        String filetype = String.Empty;
        DataTable dt = new DataTable();
        // schoolYear must be exactly four digits. Any other value skips the query, leaves dt empty
        // and sends an empty body.
        if (schoolYear != null && Regex.IsMatch(schoolYear, "^[0-9]{4}$"))
        {
            // The year and building number choose the table name, which is joined into the SQL
            // text while FileName stays a parameter. building must parse as an Int16, or Convert
            // throws.
            String tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(building));
            MySqlCommand cmd = new MySqlCommand("SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = @fileName;");
            cmd.Parameters.AddWithValue("@fileName", image);
            dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        }


        // Only the first matching row is served.
        if (dt.Rows.Count > 0)
        {
            filetype = dt.Rows[0]["FileType"].ToString();
            // This is a substring test, so any FileType containing image, such as image/png, is
            // sent with that text as the Content-Type.
            if (filetype.Contains("image"))
            {
                filedata = (byte[])dt.Rows[0]["PictureData"];
                filetype = dt.Rows[0]["FileType"].ToString();
                // Clear drops any output already buffered, so only the file bytes are sent. Flush
                // pushes them to the client, and CompleteRequest skips the remaining pipeline
                // events.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = filetype;
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            // filetype is still empty here, so the zero-length body goes out with an empty content
            // type.
            filedata = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = filetype;
            HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
        }
    }
    /// <summary>
    /// Same flow as GetStudentPhoto, but against the fixed generalstore_item_photos table and with
    /// no year or building input.
    /// </summary>
    [WebMethod]
    [ScriptMethod(UseHttpGet = true)]
    public void GetGeneralStoreItemPhoto(string image)
    {
        byte[] filedata;
        String filetype = String.Empty;
        String tablename = "generalstore_item_photos";
        MySqlCommand cmd = new MySqlCommand("SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", image);
        DataTable dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dt.Rows.Count > 0)
        {
            filetype = dt.Rows[0]["FileType"].ToString();
            if (filetype.Contains("image"))
            {
                filedata = (byte[])dt.Rows[0]["PictureData"];
                filetype = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = filetype;
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
        }
        else
        {
            filedata = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = filetype;
            HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
        }
    }

    /// <summary>
    /// Serves images from uploadedfiles as stored, and for a PDF row returns an icon image instead
    /// of the document.
    /// </summary>
    [WebMethod]
    [ScriptMethod(UseHttpGet = true)]
    public void GetImage(string image)
    {
        byte[] filedata;
        String filetype = String.Empty;
        MySqlCommand cmd = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", image);
        DataTable dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);

        if (dt.Rows.Count > 0)
        {
            filetype = dt.Rows[0]["FileType"].ToString();
            if (filetype.Contains("image"))
            {
                filedata = (byte[])dt.Rows[0]["FileData"];
                filetype = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = filetype;
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            else if (filetype.Contains("pdf"))
            {
                // GetLeftPart(UriPartial.Authority) keeps the scheme, host and port of the current
                // request, so the icon is fetched over HTTP from this same site. GetResponse waits
                // for the reply and throws on an error status.
                Stream responseStream = WebRequest.Create(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) +
                    "/ZENRETIX/images/pdf-icon.png")
                    .GetResponse()
                    .GetResponseStream();
                if (responseStream != null)
                {
                    // The icon stream is copied fully into memory so its length is known before
                    // writing.
                    filedata = GetImageBytes(responseStream);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = filetype;
                    HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    return;
                }
                else
                {
                    filedata = new byte[0];
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = filetype;
                    HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    return;
                }
            }
        }
        else
        {
            // As in the photo methods, a missing row gives an empty body with an empty content
            // type.
            filedata = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = filetype;
            HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
        }
    }

    /// <summary>
    /// Serves a stored file by name: a PDF as a download with its name in content-disposition, and
    /// an image inline with its stored type.
    /// </summary>
    [WebMethod]
    [ScriptMethod(UseHttpGet = true)]
    public void GetFile(string File)
    {
        byte[] filedata;
        string filetype = string.Empty;
        MySqlCommand cmd = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", File);
        DataTable dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);
        if (dt.Rows.Count > 0)
        {
            filedata = (byte[])dt.Rows[0]["FileData"];
            filetype = dt.Rows[0]["FileType"].ToString();
            if (filetype.Contains("pdf"))
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/pdf";
                // The name the caller passed becomes the download file name in the header.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            if (filetype.Contains("image"))
            {
                filedata = (byte[])dt.Rows[0]["FileData"];
                filetype = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = filetype;
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            // A FileType that matches neither test returns without writing a body.
            return;
        }
        else
        {
            filedata = new Byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = filetype;
            HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
        }
    }

    /// <summary>
    /// Same flow as GetFile, but reads FileContent from imagelibfiles.
    /// </summary>
    [WebMethod]
    [ScriptMethod(UseHttpGet = true)]
    public void GetImageLibFile(string File)
    {
        byte[] filedata;
        string filetype = string.Empty;
        MySqlCommand cmd = new MySqlCommand("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = @fileName;");
        cmd.Parameters.AddWithValue("@fileName", File);
        DataTable dt = TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd);
        if (dt.Rows.Count > 0)
        {
            filedata = (byte[])dt.Rows[0]["FileContent"];
            filetype = dt.Rows[0]["FileType"].ToString();
            if (filetype.Contains("pdf"))
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            if (filetype.Contains("image"))
            {
                filedata = (byte[])dt.Rows[0]["FileContent"];
                filetype = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = filetype;
                HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            return;
        }
        else
        {
            // No match gives an empty body with an empty content type.
            filedata = new Byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = filetype;
            HttpContext.Current.Response.OutputStream.Write(filedata, 0, filedata.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
            return;
        }
    }

    /// <summary>
    /// Copies a stream to its end into a byte array, reading 16 * 1024 = 16384 bytes at a time.
    /// </summary>
    public byte[] GetImageBytes(Stream stream)
    {
        int read;
        byte[] buffer = new byte[16 * 1024];
        string bytestring = string.Empty;
        using (MemoryStream ms = new MemoryStream())
        {
            // Read may return fewer bytes than the buffer holds, so only the count read is
            // written. A return of 0 marks the end of the stream.
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }
            StringBuilder sb = new StringBuilder();
            buffer = ms.ToArray();
            foreach (byte bit in buffer)
            {
                sb.AppendFormat(bit.ToString());
            }
            bytestring = sb.ToString();
            buffer = ms.ToArray();
        }
        // The returned array is the MemoryStream contents, whose length equals the total bytes
        // read.
        return buffer;
    }
}
