/*
 * Serves a stored uploaded file, looked up by its token. The file's name, type and bytes are read
 * from a database table. Image types are written inline and any other type is sent as an
 * attachment. The bytes go straight to HttpContext.Current.Response, which is then flushed. The
 * returned HttpResponseMessage only carries the status, OK when found and NotFound otherwise.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using MySql.Data.MySqlClient;


/// <summary>
/// Communitation Center Published "Files" API Controller
/// </summary>
public class froala_uploaded_Files_Controller : ApiController
{
    /// <summary>
    /// GET: Files Attached to SMS Messages in the Community_Message_Center_UploadedFiles Table
    /// </summary>
    /// <param name="fileToken"></param>
    /// <returns></returns>
    [Route("~/UploadedFile/{fileToken}")]
    public HttpResponseMessage GetSMSMsg(string fileToken)
    {
        string DBTablename = "community_message_center_uploadedfiles";
        byte[] filebyte;
        string fileType = string.Empty;
        HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.OK);
        
        // A null token is turned into an empty string and the token is escaped before being put
        // into the query. Only the first matching row is used.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileType, FileContent FROM " 
                        + DBTablename + " WHERE FileToken = '" + MySqlHelper.EscapeString(fileToken ?? string.Empty) + "';");
        
        // Write results
        if (dt.Rows.Count > 0)
        {
            string filename = dt.Rows[0]["FileName"].ToString();
            filebyte = (byte[])dt.Rows[0]["FileContent"];
            fileType = dt.Rows[0]["FileType"].ToString();

            // Any type containing "image", such as "image/png", is written without a
            // content-disposition header so the browser shows it inline.
            if (fileType.Contains("image"))
            {
                //Return image inline to the browser
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = fileType;
                HttpContext.Current.Response.OutputStream.Write(filebyte, 0, filebyte.Length);
                HttpContext.Current.Response.Flush();
            }
            else
            {
                //Return as a Download
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = fileType;
                // The attachment header makes the browser download the content under the stored
                // file name.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
                HttpContext.Current.Response.OutputStream.Write(filebyte, 0, filebyte.Length);
                HttpContext.Current.Response.Flush();
            }
        }
        else
        {
            //Return Blank Page if file not found
            response = new HttpResponseMessage(HttpStatusCode.NotFound);
            filebyte = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = fileType;
            HttpContext.Current.Response.OutputStream.Write(filebyte, 0, filebyte.Length);
            HttpContext.Current.Response.Flush();
        }

        return response;

    }
}
