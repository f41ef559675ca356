/*
 * Declares three subclasses of Telerik's AsyncUploadConfiguration, each adding plain get/set
 * properties that travel with an asynchronous upload. No property validates or derives anything:
 * each getter returns its backing field unchanged, an unset int stays 0 and an unset string stays
 * null.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.Configuration;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using SqlGenericFunctions_thread_safe;

/// <summary>
/// Summary description for SampleAsyncUploadConfiguration
/// </summary>
public class SampleAsyncUploadConfiguration : AsyncUploadConfiguration
{
    /// <summary>
    /// CurrentSQLYear is kept as a string and YearAsOfFall as an int; nothing here converts between
    /// them or checks that they agree.
    /// </summary>
    private string stuRefNum;
    public string StuRefNum
    {
        get { return this.stuRefNum; }
        set { this.stuRefNum = value; }
    }

    private int stuDbBldgNum;
    public int StuDbBldgNum
    {
        get { return this.stuDbBldgNum; }
        set { this.stuDbBldgNum = value; }
    }

    private string currentSQLYear;
    public string CurrentSQLYear
    {
        get { return this.currentSQLYear; }
        set { this.currentSQLYear = value; }
    }

    private string tableName;
    public string TableName
    {
        get { return this.tableName; }
        set { this.tableName = value; }
    }

    private string loginUserName;
    public string LoginUserName
    {
        get { return this.loginUserName; }
        set { this.loginUserName = value; }
    }

    private int file_upload_id;
    public int FileUploadID
    {
        get { return this.file_upload_id; }
        set { this.file_upload_id = value; }
    }

    private int building_number;
    public int BuildingNumber
    {
        get { return this.building_number; }
        set { this.building_number = value; }
    }

    private int year_as_of_fall;
    public int YearAsOfFall
    {
        get { return this.year_as_of_fall; }
        set { this.year_as_of_fall = value; }
    }
    private int upload_type;
    public int UploadType
    {
        get { return this.upload_type; }
        set { this.upload_type = value; }
    }
    private int general_store_item_id;
    public int GeneralStoreItemID
    {
        get { return this.general_store_item_id; }
        set { this.general_store_item_id = value; }
    }
}

/// <summary>
/// The account id and auth token are stored and returned as plain strings, with no checks, like
/// every other property here.
/// </summary>
public class AsyncUploadSchoolLogoConfiguration : AsyncUploadConfiguration
{
    private string accountSid;
    public string AccountSid
    {
        get { return this.accountSid; }
        set { this.accountSid = value; }
    }

    private string authToken;
    public string AuthToken
    {
        get { return this.authToken; }
        set { this.authToken = value; }
    }

    private string tableName;
    public string TableName
    {
        get { return this.tableName; }
        set { this.tableName = value; }
    }

    private int file_upload_id;
    public int FileUploadID
    {
        get { return this.file_upload_id; }
        set { this.file_upload_id = value; }
    }
}

/// <summary>
/// The smallest of the three: a teacher number, a table name and an upload id.
/// </summary>
public class AsyncUploadTeacherPhotoConfiguration : AsyncUploadConfiguration
{
    private string teacherNumber;
    public string TeacherNumber
    {
        get { return this.teacherNumber; }
        set { this.teacherNumber = value; }
    }

    private string tableName;
    public string TableName
    {
        get { return this.tableName; }
        set { this.tableName = value; }
    }

    private int file_upload_id;
    public int FileUploadID
    {
        get { return this.file_upload_id; }
        set { this.file_upload_id = value; }
    }
}
