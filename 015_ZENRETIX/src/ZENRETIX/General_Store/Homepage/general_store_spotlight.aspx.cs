/*
 * Edits the homepage spotlight: a title, button text, shop-now target, alignment and an image held
 * in the store settings. The first request builds breadcrumbs, fills the target dropdown, loads
 * the text settings from the first settings row and shows the stored image if there is one. Saving
 * writes the four text values in one UPDATE, then, if a file was uploaded, resizes it and writes
 * it in a second UPDATE, and finally reloads both the text and the image. The upload handler
 * checks file sizes against a per-request total and records the result in a session flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Security;
using System.Data.SqlClient;
using System.Data.Common;
using Telerik.Web.UI;
using Telerik.Web.UI.Widgets;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using MySql.Data.MySqlClient;

namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_spotlight : System.Web.UI.Page
    {
        #region - Attributes -

        /// <summary>
        /// 1048576 bytes (1024 × 1024) caps each file and the running total of one request;
        /// totalBytes restarts at zero with each new page object.
        /// </summary>
        private const int MaxTotalBytes = 1048576;
        private long totalBytes;
        /// <summary>
        /// Uses the same session key as the category page, so the last upload check on either page
        /// sets the value both read; an unset key reads as true.
        /// </summary>
        public bool IsRadAsyncValid
        {
            get
            {
                if (Session["IsRadAsyncValid"] == null)
                {
                    Session["IsRadAsyncValid"] = true;
                }
                return System.Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set
            {
                Session["IsRadAsyncValid"] = value;
            }

        }

        #endregion

        #region  ~~~~ MAIN ~~~~

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack == false)
            {
                SetBreadcrumbs();
                FillHomepageDDLs();
                // FillHomepageDDLs runs first because LoadGeneralSettings sets SelectedValue on
                // the shop-now dropdown, which must match an item already added.
                LoadGeneralSettings();
                LoadFileHomePageImage();
            }
        }

        /// <summary>
        /// The stored image arrives as a base64 string; an empty string hides the current-photo
        /// placeholder and skips decoding, otherwise the decoded bytes feed the binary image
        /// control.
        /// </summary>
        protected void LoadFileHomePageImage()
        {
            //Get Image from database
            string encodedString = ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreHomePageImage();

            //Blank - hide
            ph_newPhoto.Visible = encodedString != "";
            if (ph_newPhoto.Visible == true)
            {
                //Get CurrentImage
                img_category_image.DataValue = Convert.FromBase64String(encodedString);
            }

            up_panel.Update();

        }

        protected void LoadGeneralSettings()
        {
            MySqlConnection cn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            DataTable settings = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(cn);

            // Only the first settings row is used; both dropdowns need the stored value among
            // their items, and a NULL column reaches them as an empty string.
            if (settings.Rows.Count > 0)
            {

                txt_home_page_title.Text = settings.Rows[0]["HomePageTitle"].ToString();
                txt_home_page_button_text.Text = settings.Rows[0]["HomePageButtonText"].ToString();
                ddl_home_page_shop_now_url.SelectedValue = settings.Rows[0]["HomePageShopNowURL"].ToString();
                ddl_home_page_shop_now_alignment.SelectedValue = settings.Rows[0]["HomePageShopNowAlignment"].ToString();
                // Lengths are shown against fixed 50-character limits; for example, "Shop now"
                // gives "8/50 characters".
                lbl_nameCharLeft0.Text = txt_home_page_title.Text.Length.ToString() + "/50 characters";
                lbl_nameCharLeft1.Text = txt_home_page_button_text.Text.Length.ToString() + "/50 characters";
            }

            up_panel.Update();
        }

        protected void FillHomepageDDLs()
        {
            IxlaRex.GeneralStore.Detail.AddNavsToDDL(ddl_home_page_shop_now_url);
        }

        protected void btn_save_home_page_Click(object sender, EventArgs e)
        {
            string tableName = "generalstore_settings";

            // Throws before saving if the session holds no CurrentUserSettings object.
            string currUserUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            //Specifics
            string str_home_page_title = txt_home_page_title.Text;
            object str_home_page_title_insert = str_home_page_title;
            // Empty inputs are stored as NULL; the same mapping follows for the other three
            // fields.
            if (str_home_page_title == "")
            {
                str_home_page_title_insert = DBNull.Value;
            }

            //Specifics
            string str_home_page_button_text = txt_home_page_button_text.Text;
            object str_home_page_button_text_insert = str_home_page_button_text;
            if (str_home_page_button_text == "")
            {
                str_home_page_button_text_insert = DBNull.Value;
            }

            //Specifics
            string str_home_page_shop_now_url = ddl_home_page_shop_now_url.SelectedValue;
            object str_home_page_shop_now_url_insert = str_home_page_shop_now_url;
            if (str_home_page_shop_now_url == "")
            {
                str_home_page_shop_now_url_insert = DBNull.Value;
            }

            //Specifics
            string str_home_page_shop_now_alignment = ddl_home_page_shop_now_alignment.SelectedValue;
            object str_home_page_shop_now_alignment_insert = str_home_page_shop_now_alignment;
            if (str_home_page_shop_now_alignment == "")
            {
                str_home_page_shop_now_alignment_insert = DBNull.Value;
            }

            //Save
            MySqlCommand cmdSave = new MySqlCommand();
            // No WHERE clause, so every generalstore_settings row receives the values, stamped
            // with the user name and the server's NOW().
            cmdSave.CommandText = "UPDATE " + tableName + " SET HomePageTitle = @HomePageTitle , HomePageButtonText = @HomePageButtonText , HomePageShopNowURL = @HomePageShopNowURL , HomePageShopNowAlignment = @HomePageShopNowAlignment , UpdateUserName = @UpdateUserName , UpdateDate = NOW();";
            cmdSave.Parameters.AddWithValue("@HomePageTitle", str_home_page_title_insert);
            cmdSave.Parameters.AddWithValue("@HomePageButtonText", str_home_page_button_text_insert);
            cmdSave.Parameters.AddWithValue("@HomePageShopNowURL", str_home_page_shop_now_url_insert);
            cmdSave.Parameters.AddWithValue("@HomePageShopNowAlignment", str_home_page_shop_now_alignment_insert);
            cmdSave.Parameters.AddWithValue("@UpdateUserName", currUserUsername);
            TelmeLio.DataAccess.SendMySQLCommand(cmdSave);


            byte[] file = new byte[] { };
            // The image is sent as a separate command after the text update, so if reading or
            // saving the file throws, the text changes are already stored; only the first file is
            // used, and an empty stream keeps the current image.
            if (radUpload_home_page_image.UploadedFiles.Count > 0)
            {
                UploadedFile uploadedFile;

                uploadedFile = radUpload_home_page_image.UploadedFiles[0];

                if (uploadedFile.InputStream.Length > 0)
                {
                    file = new byte[uploadedFile.InputStream.Length];
                    uploadedFile.InputStream.Read(file, 0, (int)uploadedFile.InputStream.Length);
                    // The result of ResizeUploadedImagesMaxMBs with 1 replaces the raw bytes
                    // before saving.
                    file = GalvoNor.Graphics_Utilities.ResizeUploadedImagesMaxMBs(file, 1);

                    //Save Image
                    MySqlCommand cmd = new MySqlCommand();
                    // This statement also has no WHERE clause, so the image is set on every
                    // settings row.
                    cmd.CommandText = "UPDATE " + tableName + " SET HomePageImage = @HomePageImage;";
                    cmd.Parameters.AddWithValue("@HomePageImage", file);
                    TelmeLio.DataAccess.SendMySQLCommand(cmd);
                }
            }

            // The alert is queued for the browser, then both loaders run so the text fields,
            // counters and image reflect what was saved.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);

            LoadGeneralSettings();

            LoadFileHomePageImage();
        }

        #endregion

        #region ~~ SUPPORTING METHODS ~~

        protected void SetBreadcrumbs()
        {
            //Clear
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("Breadcrumb", typeof(string)));
            dt.Columns.Add(new DataColumn("OnClick", typeof(string)));

            DataRow dr;

            //One
            dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            //Two
            dr = dt.NewRow();
            dr["Breadcrumb"] = "Homepage configuration";
            dr["OnClick"] = "window.location.href='general_store_Homepage_landing.aspx';";
            dt.Rows.Add(dr);

            //Three
            dr = dt.NewRow();
            dr["Breadcrumb"] = "Main feature spotlight";
            dr["OnClick"] = "window.location.href='general_store_Homepage_spotlight.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Accepts a file only when the request's running total and the file itself are each under
        /// the cap. The total is checked before adding, so with 900000 bytes counted, a 500000-byte
        /// file still passes, after which every later file is rejected. The result goes to the
        /// session flag and the panel is refreshed.
        /// </summary>
        protected void radUpload_item_FileUploaded(object sender, Telerik.Web.UI.FileUploadedEventArgs e)
        {
            if ((totalBytes < MaxTotalBytes) && (e.File.ContentLength < MaxTotalBytes))
            {
                e.IsValid = true;
                totalBytes += e.File.ContentLength;
                IsRadAsyncValid = true;
            }
            else
            {
                e.IsValid = false;
                IsRadAsyncValid = false;
            }
            up_panel.Update();
        }
        #endregion
    }
}
