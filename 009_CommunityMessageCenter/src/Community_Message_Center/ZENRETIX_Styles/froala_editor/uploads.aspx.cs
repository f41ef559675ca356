/*
 * Receives a file posted in the "file" field and stores its bytes under a random token, in a
 * database table chosen from the posted AppID. It answers with JSON holding a link built from the
 * site root and that token. The uploader's name comes from the login_user field or, for the
 * message center app, from the session. GetFileBytes copies a stream to a byte array in chunks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using TelmeLio;
using EvroVex;

namespace Community_Message_Center.ZENRETIX_Styles.froala_editor
{
  public partial class froala_uploads : System.Web.UI.Page
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      // Nothing is stored unless a "file" field is posted with a nonzero length.
      if (HttpContext.Current.Request.Files["file"]!= null)
      {
        HttpPostedFile file = HttpContext.Current.Request.Files["file"];
        try
        {
          if (file.ContentLength > 0)
          {
            Int16 appID = Convert.ToInt16(HttpContext.Current.Request.Form["AppID"]);
            string loginUser = HttpContext.Current.Request.Form["login_user"];
            string fileTable = "";
            // Only the message center app ID sets a table name and the session fallback for the
            // user name; in that case Session["UserName"] must be present, or ToString throws.
            if (appID == (int)Helpers.APP_ID.Community_Message_Center)
            {
              fileTable = "community_message_center_uploadedfiles";
              if (string.IsNullOrEmpty(loginUser))
                loginUser = Session["UserName"].ToString();
            }

            string fileName = file.FileName;
            string fileExtension = Path.GetExtension(file.FileName);
            string fileType = MimeMapping.GetMimeMapping(file.FileName);

            // The token is the file's key in the table and the last segment of the returned link,
            // where it is URL-encoded.
            string fileToken = GalmeNia.RandomPassword_thread_safe.GenerateRandomToken(6);
            int fileLength = file.ContentLength;
            byte[] fileContent = new byte[fileLength];
            file.InputStream.Read(fileContent, 0, fileLength);
            MySqlCommand command = new MySqlCommand
            {
              CommandText = "INSERT INTO " + fileTable + " (FileToken, FileName, FileType, FileContent, UpdateUserName, UpdateDate) VALUES (@FileToken, @FileName, @FileType, @FileData, @UpdateUserName, NOW());"
            };
            command.Parameters.AddWithValue("@FileToken", fileToken);
            command.Parameters.AddWithValue("@FileName", fileName);
            command.Parameters.AddWithValue("@FileType", fileType);
            command.Parameters.AddWithValue("@FileData", fileContent);
            command.Parameters.AddWithValue("@UpdateUserName", loginUser);
            DataAccess.SendMySQLCommand(command);

            string fileLink = "";
            Hashtable successRes = new Hashtable();
            // The link is the site root plus "/UploadedFile/" plus the token, serialized as a JSON
            // object with a single "link" field; Response.End then stops the page so only that
            // JSON is sent.
            fileLink = EvroVex.Material_UI_Helpers.GetSiteRoot(HttpContext.Current) + "/UploadedFile/" + HttpUtility.UrlEncode(fileToken);
            successRes.Add("link", fileLink);

            fileName = JsonConvert.SerializeObject(successRes);

            Response.Clear();
            Response.ContentType = "application/json; charset=utf-8";
            Response.Write(fileName);
            Response.End();
          }
        }
        catch (Exception) { }
      }
    }

    public byte[] GetFileBytes(Stream stream)
    {
      // Reads into a 16 KB buffer until Read returns 0 and writes only each chunk's actual count,
      // so a stream of any length works and an empty stream yields an empty array.
      byte[] file = new byte[16 * 1024];

      using (var ms = new MemoryStream())
      {
        int count;
        while ((count = stream.Read(file, 0, file.Length)) > 0)
        {
          ms.Write(file, 0, count);
        }
        return ms.ToArray();
      }
    }
  }
}
