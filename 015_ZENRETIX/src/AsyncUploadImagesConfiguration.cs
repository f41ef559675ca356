/*
 * Extends Telerik's AsyncUploadConfiguration with four plain read-write values (an SQL year
 * string, a table name, a login user name and an upload id) that are carried on the configuration
 * object; nothing in this class checks or uses them.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Telerik.Web.UI;

public class AsyncUploadImagesConfiguration : AsyncUploadConfiguration
{

     #region Variables

        private string currentSQLYear;
        private string loginUserName;
        private int file_upload_id = 0;
        private string tableName;

    #endregion

    #region Properties

        public string CurrentSQLYear
        {
            get { return currentSQLYear; }
            set { currentSQLYear = value; }
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public string LoginUserName
        {
            get { return loginUserName; }
            set { loginUserName = value; }
        }

        public int FileUploadID
        {
            get { return file_upload_id; }
            set { file_upload_id = value; }
        }

    #endregion    

    #region Methods

        /// <summary>
        /// Only the base constructor runs, so the strings start as null and FileUploadID as 0 until
        /// set.
        /// </summary>
        public AsyncUploadImagesConfiguration() : base()
        {
        }

    #endregion
}
