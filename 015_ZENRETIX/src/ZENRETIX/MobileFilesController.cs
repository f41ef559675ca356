/*
 * Serves files from the ParentMobileAppUploadedFiles table by upload id at mobileFiles/{id}.
 * GetFile handles the id test itself and returns a generated PNG avatar; any other id goes to
 * _GetFile. _GetFile reads one row and, for PDF or image types, strips trailing zero bytes and
 * returns the content base64-encoded inside a JSON object. Other types and unknown ids get a small
 * HTML File Not Found page with status 200. Two private helpers build a mobile HTML page for a
 * text message and choose asset paths by whether the client is the IPv6 loopback address.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Http;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalvoNor;

namespace ZENRETIX
{
    public class MobileFilesController : ApiController
    {
        [Route("~/mobileFiles/{FileUploadID}")]
        public HttpResponseMessage GetFile(string FileUploadID)
        {
            HttpResponseMessage ret = new HttpResponseMessage();
            if (FileUploadID != "test")
            {
                ret = _GetFile(FileUploadID);
            }
            else
            {
                // The id test skips the database and returns a PNG avatar generated from fixed
                // sample names, with status 200.
                byte[] image = Graphics_Utilities.Generate_Avatar("Sample", "Student", 1);
                ret = this.Request.CreateResponse(HttpStatusCode.OK);
                ret.Content = new ByteArrayContent(image);
                ret.Content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            }
            return ret;
        }


        /// <summary>
        /// Looks up the row by upload id, escaped and compared as a string, and uses only the first
        /// row returned.
        /// </summary>
        HttpResponseMessage _GetFile(string FileUploadID)
        {
            HttpResponseMessage headerMessage = new HttpResponseMessage();

            string strConn = DataAccess.ConnectionString();
            // The connection is created here and passed to RunSqlQuerywithDataTable; this method
            // neither opens nor disposes it.
            MySqlConnection myConnection = new MySqlConnection(strConn);
            string table_name = "ParentMobileAppUploadedFiles";
            string sqlSelect = "SELECT " +
                SqlTableDefinitions_Thread_Safe.FIELD_FileUploadID + " , " +
                SqlTableDefinitions_Thread_Safe.FIELD_FileName + " , " +
                SqlTableDefinitions_Thread_Safe.FIELD_FileType + " , " +
                SqlTableDefinitions_Thread_Safe.FIELD_FileContent + " FROM " +
                table_name + " WHERE " + SqlTableDefinitions_Thread_Safe.FIELD_FileUploadID + " = '" + MySqlHelper.EscapeString(FileUploadID ?? "") + "';";


            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSelect, myConnection);

            if (dt.Rows.Count > 0)
            {
                string filename = dt.Rows[0][SqlTableDefinitions_Thread_Safe.FIELD_FileName].ToString();
                string fileType = dt.Rows[0][SqlTableDefinitions_Thread_Safe.FIELD_FileType].ToString();
                // The content column is cast straight to byte[], so it must hold binary data.
                byte[] file = (byte[])dt.Rows[0][SqlTableDefinitions_Thread_Safe.FIELD_FileContent];

                // Types are matched by substring: a type containing pdf is handled first, then one
                // containing image, and anything else falls through to the HTML page.
                if (fileType.Contains("pdf"))
                {
                    //Find the end
                    int fileLength = -1;
                    // Scans back from the end for the last non-zero byte. For [37, 80, 0, 0] the
                    // loop stops at index 1, so the copy keeps 2 bytes; content that is all zeros
                    // leaves fileLength at -1 and produces an empty array.
                    for (int i = file.Length - 1; i >= 0; i--)
                    {
                        if (file[i] != 0)
                        {
                            fileLength = i;
                            break;
                        }
                    }
                    byte[] newFile = new byte[fileLength + 1];
                    Array.Copy(file, newFile, fileLength + 1);

                    // The JSON is built by concatenation: status OK, the stored type as datatype,
                    // and the trimmed bytes in base64 as data.
                    string content = "{\"status\":\"OK\",\"datatype\":\"" + fileType + "\",\"data\":\"" + Convert.ToBase64String(newFile) + "\"}";
                    headerMessage = this.Request.CreateResponse(HttpStatusCode.OK);
                    headerMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");

                }
                else if (fileType.Contains("image"))
                {

                    //Find the end
                    int fileLength = -1;
                    // Same trailing-zero trim as in the PDF branch.
                    for (int i = file.Length - 1; i >= 0; i--)
                    {
                        if (file[i] != 0)
                        {
                            fileLength = i;
                            break;
                        }
                    }
                    byte[] newFile = new byte[fileLength + 1];
                    Array.Copy(file, newFile, fileLength + 1);

                    string content = "{\"status\":\"OK\",\"datatype\":\"" + fileType + "\",\"data\":\"" + Convert.ToBase64String(newFile) + "\"}";
                    headerMessage = this.Request.CreateResponse(HttpStatusCode.OK);
                    headerMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");
                }
                else
                {
                    // An unsupported type gets the same answer as a missing row: status 200 with
                    // an HTML body, not an error code.
                    headerMessage = new HttpResponseMessage(HttpStatusCode.OK);
                    headerMessage.Content = new StringContent("<html lang='en'><body>File Not Found</body></html>");
                    headerMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");
                }
            }
            else
            {
                // No row for this id: status 200 with the same HTML page, so a caller must check
                // the content type or body to detect a miss.
                headerMessage = new HttpResponseMessage(HttpStatusCode.OK);
                headerMessage.Content = new StringContent("<html lang='en'><body>File Not Found</body></html>");
                headerMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");
            }
            return headerMessage;
        }

        /// <summary>
        /// Builds a complete HTML page for a text message token. The token -1 yields fixed example
        /// text; any other token is looked up through PhoneSMS, and any exception there, including
        /// a lookup that returns no rows, produces a Message Not Found page instead.
        /// </summary>
        private string _GetTextMessage(string MessageToken)
        {
            string contents = "<!DOCTYPE html><html><head>";

            contents += "<meta http-equiv='Content-Type' content='text/html; charset=UTF-8'>";
            contents += "<meta content='width=device-width, initial-scale=1' name='viewport'>";
            // A request from ::1, the IPv6 loopback, gets root-relative asset paths; any other
            // client gets paths under /ZENRETIX/.
            if (HttpContext.Current.Request.UserHostAddress != "::1")
            {
                contents = contents + "<link href ='/ZENRETIX/includes/TextMessageStyle.css' rel = 'stylesheet'>";
                contents += "<meta property='og:image' content='ZENRETIX/images/apple-touch-icon.png' />";
                contents += "<meta property='og:image:type' content='image/png' />";
                contents += "<meta property='og:image:width' content='72' />";
                contents += "<meta property='og:image:height' content='72' />";
                contents += "<link rel='icon' type='image/x-icon' href='/ZENRETIX/images/favicon.ico'/>";
                contents += "<link rel='apple-touch-icon' sizes='180x180' href='/ZENRETIX/images/apple-touch-icon.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='32x32' href='/ZENRETIX/images/favicon-32x32.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='192x192' href='/ZENRETIX/images/android-chrome-192x192.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='16x16' href='/ZENRETIX/images/favicon-16x16.png'/>";
                contents += "<link rel='mask-icon' href='/ZENRETIX/images/safari-pinned-tab.svg' color='#5bbad5'/>";
            }
            else
            {
                contents = contents + "<link href ='/includes/TextMessageStyle.css' rel = 'stylesheet'>";
                contents += "<meta property='og:image' content='/images/apple-touch-icon.png' />";
                contents += "<meta property='og:image:type' content='image/png' />";
                contents += "<meta property='og:image:width' content='72' />";
                contents += "<meta property='og:image:height' content='72' />";
                contents += "<link rel='icon' type='image/x-icon' href='/images/favicon.ico'/>";
                contents += "<link rel='apple-touch-icon' sizes='180x180' href='/images/apple-touch-icon.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='32x32' href='/images/favicon-32x32.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='192x192' href='/images/android-chrome-192x192.png'/>";
                contents += "<link rel='icon' type='image/png' sizes='16x16' href='/images/favicon-16x16.png'/>";
                contents += "<link rel='mask-icon' href='/images/safari-pinned-tab.svg' color='#5bbad5'/>";
            }
            if (!MessageToken.Equals("-1")) // Real Message
            {
                try
                {
                    System.Data.DataTable dt = PhoneSMS.GetMessageByMessageToken(PhoneSMS.MessageTypeText, MessageToken);
                    // Row 0 is read directly, so an empty result throws here and is caught below.
                    contents = contents + "<title>" + dt.Rows[0]["SchoolName"].ToString() + " message</title></head>";
                    contents += BuildHTML(dt.Rows[0]["SchoolName"].ToString(), dt.Rows[0]["message"].ToString());
                }
                catch
                {
                    contents = contents + "<title>zenretix Message</title></head>";
                    contents += BuildHTML("Message Not Found", "Message Not Found");
                }
            }
            else
            {
                contents = contents + "<title>Example Title</title></head>";
                contents += BuildHTML("Example Title", "Example Text Message.");
            }

            return contents;

        }

        /// <summary>
        /// Appends the body and closing tags to the head that _GetTextMessage built: a header bar
        /// with the school logo, then the title as the h1 and the message after it, both inserted
        /// as given.
        /// </summary>
        private string BuildHTML(string theTitle, string theMessage)
        {
            string body = "";

            body += "<body>";

            body += "<div data-collapse='medium' data-animation='default' data-duration='400' data-w-id='7ca0c2b1-8ebb-1e1a-caf7-1aa3bc4da06b' class='navbar w-nav' " +
                "style='will-change: width, height;'>" +
                "<div class='div-block-4 w-clearfix'>";

            // The same loopback test as in the head, here choosing the path of the logo service.
            if (HttpContext.Current.Request.UserHostAddress != "::1")
            {
                body = body + "<img src='/ZENRETIX/LoadSchoolImages.asmx/GetSchoolLogo' ";
            }
            else
            {
                body = body + "<img src='/LoadSchoolImages.asmx/GetSchoolLogo' ";
            }
            body = body + "data -w-id='7ca0c2b1-8ebb-1e1a-caf7-1aa3bc4da06d' alt='' class='image-7' style='will-change: transform; transform: translate3d(0px, 0px, 0px) scale3d(1, 1, 1) rotateX(0deg) rotateY(0deg) rotateZ(0deg) skew(0deg, 0deg); transform-style: preserve-3d;'></div>" +
                "<div class='w-nav-overlay' data-wf-ignore=''></div>" +
                "</div>" +
                "<div class='hero-section'>" +
                "<div class='site-container flex hero w-clearfix'>" +
                "<div class='hero-content-left'>" +
                "<h1 class='hero-header'>";
            body += theTitle;

            body += "</h1>" +
                "<p class='hero-blurb'>";
            body += theMessage;
            body +=
                "</div>" +
                "</body></html>";

            return body;

        }
    }
}
