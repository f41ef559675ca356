/*
 * Streams a logo image as the raw HTTP response body. It reads the SchoolLogo column of the first
 * enabled settings row. When no row comes back, the column is null, or the stored bytes are empty,
 * it downloads a fixed remote image and sends that instead. Each path clears, writes, flushes and
 * completes the response itself, so the web method hands nothing back through the normal service
 * serializer.
 */
using System;
using System.Data;
using System.Net;
using System.Web;
using System.Web.Services;

namespace Community_Message_Center
{
    /// <summary>
    /// Serves the school logo image.
    /// </summary>
    public class LoadSchoolImages : System.Web.Services.WebService
    {
        /// <summary>
        /// Allowing HTTP GET lets a plain URL, such as an image tag's src, call this method
        /// directly.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetSchoolLogo()
        {
            string uri = string.Empty;
            byte[] imageData;

            //Retrieve school logo data from DB

            string table_1 = "phonesms_settings";
            // Only the first returned row is read, so if several rows have IsEnabled=1, whichever
            // the database returns first supplies the logo.
            DataTable dtImageData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SchoolLogo FROM " + table_1 + " s WHERE (IsEnabled=1);");

            //If no records are effected then there were no records to return
            if (dtImageData.Rows.Count > 0 && dtImageData.Rows[0]["SchoolLogo"] != DBNull.Value)
            {
                imageData = (byte[])dtImageData.Rows[0]["SchoolLogo"];
                if (imageData.Length != 0)
                {
                    //Convert DB results to a Byte Array
                    imageData = (byte[])dtImageData.Rows[0]["SchoolLogo"];
                    // Clear drops any buffered output so only image bytes are sent, and
                    // CompleteRequest skips the rest of the pipeline so nothing is appended after
                    // them.
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = "image/*";
                    HttpContext.Current.Response.OutputStream.Write(imageData, 0, imageData.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    // A stored value of zero length falls through to the same remote default as a
                    // missing row.
                    byte[] data;
                    using (WebClient client = new WebClient())
                    {
                        // DownloadData throws on a network or HTTP error, and nothing here catches
                        // it, so the request fails instead of serving an image.
                        data = client.DownloadData("https://vendor-site.example/Logo.png");
                    }

                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = "image/*";
                    HttpContext.Current.Response.OutputStream.Write(data, 0, data.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
            else
            {
                // No enabled row, or a null logo column, ends here with the same remote default.
                byte[] data;
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData("https://vendor-site.example/Logo.png");
                }

                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "image/*";
                HttpContext.Current.Response.OutputStream.Write(data, 0, data.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }

            return;
        }

    }
}
