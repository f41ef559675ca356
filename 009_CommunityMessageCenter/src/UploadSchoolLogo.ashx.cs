/*
 * Telerik async-upload handler for a logo image. Process takes the uploaded file and, when the
 * configuration is an AsyncUploadSchoolLogoConfiguration, reads the file stream into memory,
 * resizes it to 190 by 72 and writes it to the SchoolLogo column of the phonesms_settings row
 * whose AccountSid and AuthToken match the configuration. The upload result is returned whether or
 * not anything was saved.
 */
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using TelmeLio;
using GalvoNor;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Web.UI.WebControls;
using System.Linq;

/// <summary>
/// Upload result with an extra ImageID slot; Process returns it without setting ImageID.
/// </summary>
public class SampleAsyncUploadResult : AsyncUploadResult
{
    private string imageID;

    public string ImageID
    {
        get { return imageID; }
        set { imageID = value; }
    }
}

/// <summary>
/// Carries values from the page to the handler; AccountSid and AuthToken select the settings row
/// that receives the logo.
/// </summary>
public class AsyncUploadSchoolLogoConfiguration : AsyncUploadConfiguration
{
    private string accountSid;
    public string AccountSid
    {
        get { return accountSid; }
        set { accountSid = value; }
    }

    private string authToken;
    public string AuthToken
    {
        get { return authToken; }
        set { authToken = value; }
    }
    private string tableName;
    public string TableName
    {
        get { return tableName; }
        set { tableName = value; }
    }

    private int file_upload_id;
    public int FileUploadID
    {
        get { return file_upload_id; }
        set { file_upload_id = value; }
    }

}

public class UploadSchoolLogo : AsyncUploadHandler, IRequiresSessionState
{
    protected override IAsyncUploadResult Process(UploadedFile file, HttpContext context, IAsyncUploadConfiguration configuration, string tempFileName)
    {
        SampleAsyncUploadResult result = CreateDefaultUploadResult<SampleAsyncUploadResult>(file);
        var accountSid = "";
        var authToken = "";
        
        // A configuration of any other type gives null here, so the file is accepted but not
        // stored.
        AsyncUploadSchoolLogoConfiguration config = configuration as AsyncUploadSchoolLogoConfiguration;

        if (config != null)
        {
            accountSid = config.AccountSid;
            authToken = config.AuthToken; 

            ProcessTheFile(file, accountSid, authToken);
        }

        return result;
    }

    private void ProcessTheFile(UploadedFile file, string accountSid, string authToken)
    {
        byte[] photo = GetImageBytes(file.InputStream);

        if (accountSid != "")
        {
            SaveLogoToDB(accountSid, authToken, file.ContentType, photo);
        }
        else
        {
            SaveLogoToDB(accountSid, authToken, file.ContentType, photo);
        }
    }

    /// <summary>
    /// UpdateDate is refreshed to NOW() along with the picture; if no row matches both keys,
    /// nothing changes. Returns whatever SendMySQLCommand returns.
    /// </summary>
    public int SaveLogoToDB(string accountSid, string authToken, string fileType, byte[] photoData)
    {
        byte[] pictureData;
        string tableName = "phonesms_settings";

        pictureData = Graphics_Utilities.ResizeUploadedImages(photoData, 190, 72);

        MySqlCommand cmd = new MySqlCommand();
        cmd.CommandText = "UPDATE " + tableName + " SET SchoolLogo = @PictureData , UpdateDate = NOW() WHERE AccountSid = @AccountSid AND AuthToken = @AuthToken;";
        cmd.Parameters.AddWithValue("@PictureData", pictureData);
        cmd.Parameters.AddWithValue("@AccountSid", accountSid);
        cmd.Parameters.AddWithValue("@AuthToken", authToken);
        
        return TelmeLio.DataAccess.SendMySQLCommand(cmd);
    }

    /// <summary>
    /// Copies the stream to a byte array in 16 KB chunks until Read returns 0; reading starts at
    /// the stream's current position and the stream is left open.
    /// </summary>
    public byte[] GetImageBytes(Stream stream)
    {
        var buffer = new byte[16384];

        using (var ms = new MemoryStream())
        {
            int count;

            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, count);
            }

            return ms.ToArray();
        }
    }
}
