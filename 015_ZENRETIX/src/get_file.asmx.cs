/*
 * Serves files stored as binary rows in MySQL tables straight to the HTTP response, so GET
 * requests (for example an image src) receive raw bytes rather than a SOAP or JSON envelope. Each
 * web method looks up a row by file name, reads the stored MIME type, and writes the bytes with
 * that type when it contains "image" or, in some methods, "pdf". When no row matches, every method
 * writes an empty body with an empty content type. GetImage alone fetches a PDF icon over HTTP and
 * copies it through GetImageBytes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.IO;
using System.Net;
using MySql.Data.MySqlClient;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.ComponentModel.ToolboxItem(false)]
public class UploadedFiles : System.Web.Services.WebService
{

    /// <summary>
    /// Looks up the photo in a per-year, per-building table and streams it. If a row exists but its
    /// FileType lacks "image", no branch writes anything.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetStudentPhoto(string image, string building, string schoolYear)
    {
        byte[] imageBytes;
        string contentType = String.Empty;

        // Convert.ToInt16 throws on a non-numeric building or on one outside -32768..32767; "3"
        // becomes 3 before the table name is built.
        var tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(building));

        // EscapeString escapes quote characters in the file name so it stays inside the quoted
        // literal. Only the first matching row is ever read, so duplicate file names resolve to
        // whichever row the query returns first.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = '" + MySqlHelper.EscapeString(image) + "';");
        if (dt.Rows.Count > 0)
        {

            contentType = dt.Rows[0]["FileType"].ToString();
            // The Contains check is case-sensitive, so "image/png" matches but "Image/PNG" does
            // not.
            if (contentType.Contains("image"))
            {


                imageBytes = (byte[])dt.Rows[0]["PictureData"];
                contentType = dt.Rows[0]["FileType"].ToString();


                // Clear drops anything already buffered so only the file bytes go out. Flush sends
                // them, and CompleteRequest skips the remaining pipeline events so the web-service
                // framework adds no serialized result after the bytes.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            

        }
        else
        {

            // A zero-length array keeps the write path identical to the found case; contentType is
            // still the empty string here.
            imageBytes = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = contentType;
            HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();

        }
      
    }

    /// <summary>
    /// Same flow as GetStudentPhoto but against one fixed table with no year or building parts.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetGeneralStoreItemPhoto(string image)
    {
        byte[] imageBytes;
        string contentType = String.Empty;

        var tablename = "generalstore_item_photos";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = '" + MySqlHelper.EscapeString(image) + "';");
        if (dt.Rows.Count > 0)
        {

            contentType = dt.Rows[0]["FileType"].ToString();
            // Rows whose type lacks "image" produce no output from this method.
            if (contentType.Contains("image"))
            {


                imageBytes = (byte[])dt.Rows[0]["PictureData"];
                contentType = dt.Rows[0]["FileType"].ToString();


                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }


        }
        else
        {

            imageBytes = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = contentType;
            HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();

        }

    }

    /// <summary>
    /// Serves images from the uploadedfiles table. For a stored PDF it returns a generic icon
    /// instead of the document, so the result can be shown inline as a thumbnail.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetImage(string image)
    {
        byte[] imageBytes;
        string contentType = String.Empty;

        // The query reads the FileData column, not PictureData as the photo tables do.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = '" + MySqlHelper.EscapeString(image) + "';");
        if (dt.Rows.Count > 0)
        {

            contentType = dt.Rows[0]["FileType"].ToString();
            if (contentType.Contains("image"))
            {


                imageBytes = (byte[])dt.Rows[0]["FileData"];
                contentType = dt.Rows[0]["FileType"].ToString();


                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            else
            {
                // Types containing neither "image" nor "pdf" fall through with nothing written.
                if (contentType.Contains("pdf"))
                {




                    // GetLeftPart(UriPartial.Authority) keeps only the scheme, host and port of
                    // the current request, so the icon is fetched from the same site that received
                    // this call.
                    var request = WebRequest.Create(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + @"/ZENRETIX/images/pdf-icon.png");


                    var stream = request.GetResponse().GetResponseStream();
                    if (stream != null)
                    {
                        // The response stream is copied into memory because the response needs a
                        // byte array and a length for OutputStream.Write.
                        imageBytes = GetImageBytes(stream);

                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.ContentType = contentType;
                        HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                        HttpContext.Current.Response.Flush();
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                    else
                    {

                        imageBytes = new byte[0];
                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.ContentType = contentType;
                        HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                        HttpContext.Current.Response.Flush();
                        HttpContext.Current.ApplicationInstance.CompleteRequest();

                    }


                }
            }
        }
        else
        {

            imageBytes = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = contentType;
            HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();

        }
    }

    /// <summary>
    /// Serves a file from uploadedfiles by name. PDFs are sent as a download and images inline;
    /// other types get no output.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetFile(string File)
    {
        byte[] imageBytes;
        string contentType = String.Empty;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = '" + MySqlHelper.EscapeString(File) + "';");


        if (dt.Rows.Count > 0)
        {

            // The bytes are read before the type is checked, and the image branch below reads the
            // same row again.
            imageBytes = (byte[])dt.Rows[0]["FileData"];
            contentType = dt.Rows[0]["FileType"].ToString();

            // The PDF branch sets a fixed "application/pdf" type rather than the stored one.
            if (contentType.Contains("pdf"))
            {

               

                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/pdf";
                // The attachment disposition makes the browser save the file under the requested
                // name instead of displaying it.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            // This is a separate if, not an else, so it is tested even after the PDF branch has
            // run.
            if (contentType.Contains("image"))
            {
                imageBytes = (byte[])dt.Rows[0]["FileData"];
                contentType = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();

            }
        }
        else
        {

            imageBytes = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = contentType;
            HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }

    /// <summary>
    /// Same behaviour as GetFile, but it reads from imagelibfiles, whose bytes are in the
    /// FileContent column.
    /// </summary>
    [System.Web.Services.WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void GetImageLibFile(string File)
    {
        byte[] imageBytes;
        string contentType = String.Empty;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySqlHelper.EscapeString(File) + "';");


        if (dt.Rows.Count > 0)
        {

            // FileContent is cast straight to byte[], so the column must hold binary data for the
            // cast to succeed.
            imageBytes = (byte[])dt.Rows[0]["FileContent"];
            contentType = dt.Rows[0]["FileType"].ToString();

            if (contentType.Contains("pdf"))
            {



                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            if (contentType.Contains("image"))
            {
                imageBytes = (byte[])dt.Rows[0]["FileContent"];
                contentType = dt.Rows[0]["FileType"].ToString();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();

            }
        }
        else
        {

            imageBytes = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = contentType;
            HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }


    //Returns a byte array of an image from a stream.
    public byte[] GetImageBytes(Stream stream)
    {
        // A fixed 16 KB (16384-byte) buffer is reused for every read, so the memory per call does
        // not depend on the stream's size.
        byte[] buffer = new byte[16 * 1024];

        using (MemoryStream ms = new MemoryStream())
        {
            int read;
            // Read may return fewer bytes than asked, so only read bytes are copied. A 40000-byte
            // stream gives reads of 16384, 16384 and 7232, then 0, which ends the loop.
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }

            // ToArray returns a new array trimmed to the bytes written, so its length matches the
            // data and not the MemoryStream's capacity.
            return ms.ToArray();


        }
    }
}
