/*
 * Lists the rows of the imagelibfiles table in a Telerik RadGrid, lets users rename or delete
 * them, and offers a RadAsyncUpload for adding files. Each request reloads the grid through
 * LoadFiles, which queries the table, rebinds the grid and refreshes the data UpdatePanel. Grid
 * commands send Update and Delete to UpDateFile and DeleteFile, which run SQL through DataAccess
 * keyed by the row's FileUploadID. An upload configuration carrying the cleaned current user name
 * is kept in Session["UploadConfig"] and given to the uploader, and several handlers rebuild or
 * refresh it.
 */
using GalmeNia;
using TelmeLio;
using TelmeLio.DataTypes;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web;
using Telerik.Web.UI;
using System.Data;
using AjaxControlToolkit;
using AjaxControlToolkit.Design;
using Notifications;
using MySql.Data.MySqlClient;

namespace ZENRETIX.controls
{
    public partial class ImageLib : System.Web.UI.UserControl
    {
        public static int DatabaseErrorCode = 0;
        public static int DatabaseErrorNumber = 0;
        public static string DatabaseErrorMessage = "";
        public static string DatabaseStackTrace = "";
        public static string DatabaseSource = "";

        private const int sCommandTimeout = 120;
        private const int MaxTotalBytes = 2000000;//2MB

        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler is attached on every request, postbacks included, because event
            // subscriptions made in code do not carry over between requests, and without it
            // FileUploaded would not reach RadAsyncUpload1_FileUploaded.
            RadAsyncUpload1.FileUploaded += RadAsyncUpload1_FileUploaded;

            if (!Page.IsPostBack)
            {
                // On first load only, a fresh configuration is created and saved to the session so
                // the checkbox handlers can find it on later postbacks.
                AsyncUploadImagesConfiguration config = RadAsyncUpload1.CreateDefaultUploadConfiguration<AsyncUploadImagesConfiguration>();

                string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
                config.LoginUserName = username;
                Session["UploadConfig"] = config;
                RadAsyncUpload1.UploadConfiguration = config;

                LoadFiles();

                InvalidFiles.Visible = false;
                InValidFilesNames.InnerHtml = "";

            }
            // Runs on every request, so the grid already holds rows when ItemCommand later looks
            // up an item by index.
            LoadFiles();
        }

        protected void rg_UploadPhotos_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            // Edit reloads the grid, then marks the clicked row by its ItemIndex as edited and
            // hides the edit column. Update and Cancel show that column again.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                LoadFiles();
                rg_UploadPhotos.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_UploadPhotos.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_UploadPhotos.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_UploadPhotos.MasterTableView.Rebind();
            }

            // The row is saved before the reload, so the rebound grid shows the new name.
            if (e.CommandName.ToString().Equals("Update"))
            {
                UpDateFile(e.Item);
                LoadFiles();
                rg_UploadPhotos.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_UploadPhotos.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_UploadPhotos.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                DeleteFile(e.Item);
                LoadFiles();
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                LoadFiles();
                rg_UploadPhotos.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_UploadPhotos.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_UploadPhotos.MasterTableView.Rebind();
            }
        }

        protected void UpDateFile(GridItem itemRow)
        {
            string tablename = "imagelibfiles";
            // The row key is read from the text of the row's lblAutoSequenceID label. If the text
            // does not parse as an int, the method returns without writing anything.
            string lblAutoSquenceID = ((Label)itemRow.FindControl("lblAutoSequenceID")).Text;
            string txbName = ((RadTextBox)itemRow.FindControl("txbName")).Text;
            string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
            int fileUploadId;
            if (!int.TryParse(lblAutoSquenceID, out fileUploadId))
            {
                return;
            }
            // The name and user are escaped with MySqlHelper.EscapeString, and a null becomes an
            // empty string. The id is an int, so only digits are concatenated. UpdateDate takes
            // the database server's Now().
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET FileName = '" + MySqlHelper.EscapeString(txbName ?? "") + "' ,UpdateUserName = '" + MySqlHelper.EscapeString(username ?? "") + "' , UpdateDate = Now() WHERE FileUploadID = " + fileUploadId + ";");
        }

        protected void DeleteFile(GridItem itemRow)
        {
            string tablename = "imagelibfiles";
            string lblAutoSquenceID = ((Label)itemRow.FindControl("lblAutoSequenceID")).Text;
            int fileUploadId;
            // The delete runs only when the label parses as an int, but the grid is reloaded in
            // either case.
            if (int.TryParse(lblAutoSquenceID, out fileUploadId))
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE FileUploadID = " + fileUploadId + ";");
            }

            LoadFiles();
        }

        protected void LoadFiles()
        {
            string tablename = "imagelibfiles";

            // Rows come newest id first because of the descending FileUploadID order. FileContent
            // is selected too, so every stored file's bytes are read on each reload.
            DataTable dtClasses = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID, FileName, FileType, FileContent, UpdateUserName, UpdateDate FROM " + tablename + " s ORDER BY s.FileUploadID DESC;");

            rg_UploadPhotos.DataSource = dtClasses;
            rg_UploadPhotos.DataBind();

            // Asks the data UpdatePanel to re-render, so an asynchronous postback returns the
            // rebound grid.
            update_panel_Data.Update();
        }


        protected void RadAsyncUpload1_FileUploaded(object sender, FileUploadedEventArgs e)
        {

            // After each upload a new default configuration replaces the one in the session, with
            // the user name set again. The grid is then reloaded so the new row appears.
            AsyncUploadImagesConfiguration config = RadAsyncUpload1.CreateDefaultUploadConfiguration<AsyncUploadImagesConfiguration>();

            string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
            config.LoginUserName = username;
            Session["UploadConfig"] = config;
            RadAsyncUpload1.UploadConfiguration = config;

            LoadFiles();
        }

        protected void cb_Teachers_CheckedChanged(object sender, EventArgs e)
        {
            // The three checkbox handlers share this body. Each reads the configuration stored
            // earlier, re-sets LoginUserName from the current user, and stores and assigns it
            // again. The checkbox state itself is never read.
            if (Session["UploadConfig"] != null)
            {
                AsyncUploadImagesConfiguration config = Session["UploadConfig"] as AsyncUploadImagesConfiguration;
                string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
                config.LoginUserName = username;
                Session["UploadConfig"] = config;
                RadAsyncUpload1.UploadConfiguration = config;
            }
        }

        protected void cb_Parents_CheckedChanged(object sender, EventArgs e)
        {
            if (Session["UploadConfig"] != null)
            {
                AsyncUploadImagesConfiguration config = Session["UploadConfig"] as AsyncUploadImagesConfiguration;
                string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
                config.LoginUserName = username;
                Session["UploadConfig"] = config;
                RadAsyncUpload1.UploadConfiguration = config;
            }
        }

        protected void cb_Students_CheckedChanged(object sender, EventArgs e)
        {
            if (Session["UploadConfig"] != null)
            {
                AsyncUploadImagesConfiguration config = Session["UploadConfig"] as AsyncUploadImagesConfiguration;
                string username = Common_thread_safe.StringCleaner(CurrentUserSettings.GetCurrentUserSettings().UserName.ToString());
                config.LoginUserName = username;
                Session["UploadConfig"] = config;
                RadAsyncUpload1.UploadConfiguration = config;
            }
        }

        protected void RadUpload1_ValidatingFile(object sender, Telerik.Web.UI.Upload.ValidateFileEventArgs e)
        {
            // The comparison is exact and case-sensitive, so only a lowercase ".gif" extension is
            // marked invalid here. "Invalid file" is written directly into the response.
            if (e.UploadedFile.GetExtension() == ".gif")
            {
                Response.Write("Invalid file");
                //change the validation state
                e.IsValid = false;
            }
        }

        /// <summary>
        /// Requeries and rebinds the grid without changing any data.
        /// </summary>
        protected void btn_refresh_Click(object sender, EventArgs e)
        {
            LoadFiles();
        }
    }
}
