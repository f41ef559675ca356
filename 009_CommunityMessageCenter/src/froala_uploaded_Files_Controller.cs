/*
 * Returns an uploaded file, found by its token, by writing the stored bytes straight to the
 * ASP.NET response. Image types are sent for inline display. Other types are sent as an attachment
 * under the stored file name. An unknown token produces a NotFound response message and an empty
 * body.
 */
using System;
using System.CodeDom;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web;

public class froala_uploaded_Files_Controller : ApiController
{
    [Route("~/UploadedFile/{fileToken}")]
    public HttpResponseMessage GetSMSMsg(string fileToken)
    {
        string TableName = "community_message_center_uploadedfiles";
        byte[] theContent;
        // Stays empty when no row matches, so the not-found branch writes an empty content type.
        string ContentType = String.Empty;
        HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.OK);
        // The token is escaped with MySqlHelper.EscapeString, and a null token becomes an empty
        // string. Only the first matching row is used.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileType, FileContent FROM " + TableName + " WHERE FileToken = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(fileToken ?? String.Empty) + "';");
        if (dt.Rows.Count > 0)
        { 
            string FileName = dt.Rows[0]["FileName"].ToString();
            // The cast expects a byte array in the content column.
            theContent = (byte[])dt.Rows[0]["FileContent"];
            ContentType = dt.Rows[0]["FileType"].ToString();
            // A substring test, so any stored type containing "image", such as "image/png", is
            // shown inline.
            if (ContentType.Contains("image"))
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = ContentType;
                HttpContext.Current.Response.OutputStream.Write(theContent, 0, theContent.Length);
                HttpContext.Current.Response.Flush();
            }
            else
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = ContentType;
                // The attachment disposition makes browsers download the file under its stored
                // name instead of displaying it.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + FileName);
                HttpContext.Current.Response.OutputStream.Write(theContent, 0, theContent.Length);
                HttpContext.Current.Response.Flush();

            }

        }
        else
        {
            result = new HttpResponseMessage(HttpStatusCode.NotFound);
            theContent = new byte[0];
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = ContentType;
            HttpContext.Current.Response.OutputStream.Write(theContent, 0, theContent.Length);
            HttpContext.Current.Response.Flush();
        }
        return result;
    }
}
