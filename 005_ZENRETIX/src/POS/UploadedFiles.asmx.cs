/*
 * Web service methods, callable by HTTP GET, that look up a stored file by name in MySQL and write
 * its raw bytes directly to the HTTP response. GetStudentPhoto reads from a photo table whose name
 * comes from a four-digit school year and a building number. GetImage and GetFile read the single
 * uploadedfiles table. GetImage answers PDFs with an icon fetched over HTTP and copied into memory
 * by GetImageBytes, while GetFile sends PDFs as a download. Every path that writes bytes ends with
 * Response.End, which stops the request there. The bool return value is therefore only sent when
 * nothing was written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.Runtime.CompilerServices;


using TelmeLio.WhereParameter;
using TelmeLio.WhereParameter.Operand;
using TelmeLio.WhereParameter.Operator;
using TelmeLioControlsThread_safe;
using TelmeLio;

// Login System Includes
using GalmeNia;

using MySql.Data;
using MySql.Data.MySqlClient;
using System.Security.Principal;
using System.Security.AccessControl;

namespace POS
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class UploadedFiles : System.Web.Services.WebService
    {
        /// <summary>
        /// UseHttpGet lets the method be called with query-string parameters, so a plain URL such
        /// as an img src can fetch the bytes.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public bool GetStudentPhoto(string image, string building, string schoolYear)
        {
            byte[] bytes;
            string fileType = string.Empty;

            //We are going to ensure the school year is set properly coming in. No SQL Injection here!
            if (schoolYear == null || !Regex.IsMatch(schoolYear, @"^[0-9]{4}\z"))
            {
                return false; //No Image for exploits!!!
            }

            // Grab the DB TableName.
            string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(building));

            // Only FileName can be passed as a parameter; the table name has to be spliced into
            // the statement text.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT PictureData, FileType FROM "+ tableName +" WHERE FileName = @fileName;");
            sqlCommand.Parameters.AddWithValue("@fileName", image);

            DataTable dt = DataAccess.RunQueryCommandwithDataTable(sqlCommand);

            // Only the first row is used if several rows share a file name.
            if (dt.Rows.Count > 0)
            {
                // User Uploaded Image Found
                fileType = dt.Rows[0]["FileType"].ToString();
                // Contains("image") matches MIME types such as image/png or image/jpeg.
                if (fileType.Contains("image"))
                {
                    // The file is image.
                    bytes = (byte[])dt.Rows[0]["PictureData"];
                    fileType = dt.Rows[0]["FileType"].ToString();
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                    HttpContext.Current.Response.ContentType = fileType;
                    // Response.End stops the request here, so the lines after it and the return
                    // below are not reached on this path.
                    HttpContext.Current.Response.End();
                    HttpContext.Current.Response.Flush();
                }
            }
            else
            {
              //No Image, just output a empty stream.
              bytes = new byte[0];

              HttpContext.Current.Response.Clear();
              HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

              HttpContext.Current.Response.ContentType = fileType;
              HttpContext.Current.Response.End();
              HttpContext.Current.Response.Flush();              
            }

            // Reached when a photo row exists but its type is not an image; nothing has been
            // written, so the service replies with its normal serialized bool.
            return true;
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public bool GetImage(string image)
        {
            byte[] bytes;
            string fileType = string.Empty;

            // uploadedfiles is one fixed table, with no year or building in its name.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
            sqlCommand.Parameters.AddWithValue("@fileName", image);            
            
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(sqlCommand);

            if (dt.Rows.Count > 0)
            {
                // User Uploaded Image Found
                fileType = dt.Rows[0]["FileType"].ToString();
                if (fileType.Contains("image"))
                {
                    // The file is image.
                    bytes = (byte[])dt.Rows[0]["FileData"];
                    fileType = dt.Rows[0]["FileType"].ToString();
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                    HttpContext.Current.Response.ContentType = fileType;
                    HttpContext.Current.Response.End();
                    HttpContext.Current.Response.Flush();
                }
                else if (fileType.Contains("pdf"))
                {
                    // The File is a pdf, return the pdflogo stream.
                    var request = WebRequest.Create(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + @"/ZENRETIX/images/pdf-icon.png");

                    Stream imageInfo = request.GetResponse().GetResponseStream();                    
                    if (imageInfo != null)
                    {
                        // The response stream is copied fully into memory so its length is known
                        // for the Write call.
                        bytes = GetImageBytes(imageInfo);

                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                        HttpContext.Current.Response.ContentType = fileType;
                        HttpContext.Current.Response.End();
                        HttpContext.Current.Response.Flush();
                    }
                    else
                    {
                        //No Image, just output a empty stream.
                        bytes = new byte[0];

                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                        HttpContext.Current.Response.ContentType = fileType;
                        HttpContext.Current.Response.End();
                        HttpContext.Current.Response.Flush();
                    }
                }
            }
            else
            {
              //No Image, just output a empty stream.
              bytes = new byte[0];

              HttpContext.Current.Response.Clear();
              HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

              HttpContext.Current.Response.ContentType = fileType;
              HttpContext.Current.Response.End();
              HttpContext.Current.Response.Flush();              
            }

            // As in GetStudentPhoto, this is reached only for a found row whose type is neither
            // image nor pdf; nothing has been written.
            return true;
        }

        #region GetFile
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public bool GetFile(string File)
        {
            byte[] bytes;
            string fileType = string.Empty;

            MySqlCommand sqlCommand = new MySqlCommand("SELECT FileData, FileType FROM uploadedfiles s WHERE FileName = @fileName;");
            sqlCommand.Parameters.AddWithValue("@fileName", File);
           
            DataTable dt = DataAccess.RunQueryCommandwithDataTable(sqlCommand);
            if (dt.Rows.Count > 0)
            {
                // The bytes are read before the type check, so they are loaded even for types that
                // are never sent.
                bytes = (byte[])dt.Rows[0]["FileData"];
                    fileType = dt.Rows[0]["FileType"].ToString();
                    if (fileType.Contains("pdf"))
                    {
                        // This is a PDF File
                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                        HttpContext.Current.Response.ContentType = "application/pdf";
                        // An attachment disposition makes browsers download the file instead of
                        // showing it, using File as the suggested name.
                        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + File);
                        HttpContext.Current.Response.End();
                        HttpContext.Current.Response.Flush();    
                    }

                    // Because the PDF branch ends the request, this check only runs for types that
                    // did not contain "pdf".
                    if (fileType.Contains("image"))
                    {
                        // The file is an image, get the Bytes
                        bytes = (byte[])dt.Rows[0]["FileData"];
                        fileType = dt.Rows[0]["FileType"].ToString();
                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

                        HttpContext.Current.Response.ContentType = fileType;
                    HttpContext.Current.Response.End();
                        HttpContext.Current.Response.Flush();
                    }
            }
            else
            {
              //No File, just output a empty stream.
              bytes = new byte[0];
              HttpContext.Current.Response.Clear();
              HttpContext.Current.Response.OutputStream.Write(bytes, 0, bytes.Length);

              HttpContext.Current.Response.ContentType = fileType;
              HttpContext.Current.Response.End();
              HttpContext.Current.Response.Flush();              
            }

            return true;
        }
        #endregion



        /// <summary>
        /// Reads the stream in 16 KB chunks until Read returns 0, appending only the count actually
        /// read each time. For example, a 40,000-byte stream is read as 16384, 16384 and 7232
        /// bytes, then 0. The input stream is not closed here.
        /// </summary>
        public byte[] GetImageBytes(Stream stream)
        {
            byte[] bytes = new byte[16384];
            Int32 numBytesRead;

            using (MemoryStream imageMemStream = new MemoryStream())
            {
                while ((numBytesRead = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    imageMemStream.Write(bytes, 0, numBytesRead);
                }
                // The chunk buffer variable is reused to hold the complete copy that is returned.
                bytes = imageMemStream.ToArray();
            }
            return bytes;
        }
    }
}
