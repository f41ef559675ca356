/*
 * Receives a file that the Froala editor posts under the form field "file", stores its bytes in a
 * MySQL table under a random token, and answers with a JSON object whose "link" points at that
 * token. All of the work runs in Page_Load: it reads the form fields, picks the table and user
 * name, inserts the row, and then writes the JSON and ends the response so no page markup follows.
 * GetFileBytes is a separate helper that copies a stream into a byte array in fixed-size chunks;
 * Page_Load does not call it.
 */
using TelmeLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.UI;
using GalmeNia;

namespace Community_Message_Center.ZENRETIX_Styles.froala_editor
{   
    public partial class froala_uploads : System.Web.UI.Page
    {
        
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Requests without a "file" entry, such as a plain GET of this page, skip all of this
            // and fall through to the normal page render.
            if (HttpContext.Current.Request.Files["file"] != null)
            {
                var file = HttpContext.Current.Request.Files["file"];

                try
                {

                    // A zero-length upload writes nothing and sends no JSON.
                    if (file.ContentLength > 0)
                    {
                        // Convert.ToInt16 turns a missing AppID (null) into 0, so only an explicit
                        // AppID of 7 selects the message center table.
                        int AppID = Convert.ToInt16(HttpContext.Current.Request.Form["AppID"]);
                        string login_user = HttpContext.Current.Request.Form["login_user"];
                        string tablename = "";
                        if (AppID==7 )
                        {
                            //Community_Message_Center
                            tablename = "community_message_center_uploadedfiles";
                            // When the form gives no login_user, the name is taken from the
                            // session's "UserName" entry, which must then be present or ToString
                            // throws.
                            if ( string.IsNullOrEmpty(login_user) )
                            {
                                login_user = Session["UserName"].ToString();                                
                            }
                        }
                        else
                        {
                            //In the future we can add other areas that will be using froala editor.
                        }
                        var filename = file.FileName;
                        var filextension = System.IO.Path.GetExtension(file.FileName);
                        var mimetype = System.Web.MimeMapping.GetMimeMapping(file.FileName);
                        // The token is both the row key stored in FileToken and the last path
                        // segment of the link sent back, so the two must stay in step.
                        var token = RandomPassword_thread_safe.GenerateRandomToken(6);
                        var fileSize = file.ContentLength;
                        var rawData = new byte[fileSize];
                        file.InputStream.Read(rawData, 0, fileSize);

                        var command = new MySql.Data.MySqlClient.MySqlCommand();
                        // The values go in as parameters, but the table name is joined into the
                        // SQL text, and UpdateDate comes from the database clock through NOW().
                        command.CommandText = @"INSERT INTO " + tablename + @" (FileToken, FileName, FileType, FileContent, UpdateUserName, UpdateDate) VALUES (@FileToken, @FileName, @FileType, @FileData, @UpdateUserName, NOW());";
                        command.Parameters.AddWithValue("@FileToken", token);
                        command.Parameters.AddWithValue("@FileName", filename);
                        command.Parameters.AddWithValue("@FileType", mimetype);
                        command.Parameters.AddWithValue("@FileData", rawData);
                        command.Parameters.AddWithValue("@UpdateUserName", login_user);
                        DataAccess.SendMySQLCommand(command);                        

                        string[] commontypes = { ".txt", ".pdf", ".doc", ".json", ".html" };
                        string[] allowedtypes = { "text/plain", "application/msword", "application/x-pdf", "application/pdf", "application/json", "text/html" };

                        string json = "";
                        Hashtable ret = new Hashtable();                        

                        var data =  Convert.ToBase64String(rawData);                       
                        var dataUrl = string.Concat("data:", file.ContentType, ";base64,", data);
                        // The hashtable holds only this one key, so the response is {"link":
                        // "<site root>/UploadedFile/<url-encoded token>"}, which is the shape
                        // Froala reads to insert the uploaded file.
                        ret.Add("link", EvroVex.Material_UI_Helpers.GetSiteRoot(System.Web.HttpContext.Current) + "/UploadedFile/" + System.Web.HttpUtility.UrlEncode(token));

                        json = Newtonsoft.Json.JsonConvert.SerializeObject(ret);


                        // Clear drops anything already buffered and End stops the page, so the
                        // client receives only the JSON with a UTF-8 JSON content type.
                        Response.Clear();
                        Response.ContentType = "application/json; charset=utf-8";
                        Response.Write(json);
                        Response.End();

                    }
                }
                catch (System.Exception ex)
                {
                }

                


            }
        }


        /// <summary>
        /// Reads until Read returns 0 and returns everything read. For example, a 40,000-byte
        /// stream is read as 16,384, 16,384 and 7,232 bytes, and the result is 40,000 bytes long.
        /// </summary>
        public byte[] GetFileBytes(System.IO.Stream stream)
        {
            const int length = 16384;
            byte[] buffer = new byte[length];
            string data = string.Empty;

            using (MemoryStream ms = new MemoryStream())
            {
                int read;

                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                return ms.ToArray();
            }
        }


    }
}
