/*
 * Edits the store branding kept in generalstore_settings: the school name, the primary color and
 * the logo. First load builds the breadcrumbs, reads the saved name and color into their controls,
 * and draws the logo as a CSS background served by a web service. Saving the name and changing the
 * color each run an UPDATE with no WHERE clause inside a transaction, so the values are written to
 * every row of the table. The logo buttons switch an update panel between a preview placeholder
 * and an upload placeholder. The upload handler applies a byte cap and records the result in
 * Session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Linq.Expressions;
using System.Web.Security;
using System.Web.Script.Serialization;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using IxlaRex;
using GalmeNia;

namespace ZENRETIX
{
    public partial class general_store_branding : System.Web.UI.Page
    {

        /// <summary>
        /// 1048576 is 1024 × 1024 bytes. It serves both as the limit for a single file and as the
        /// limit on the running total.
        /// </summary>
        private const int MaxTotalBytes = 1048576;   // 1 MB
        /// <summary>
        /// This is an instance field, and each request is handled by a new Page object, so the
        /// running total starts again at 0 on every request.
        /// </summary>
        private long totalBytes = 0;

        /// <summary>
        /// Kept in Session, so the result of the last upload check carries across requests in the
        /// same session; on first read it is set to true.
        /// </summary>
        public bool IsRadAsyncValid
        {
            get
            {
                if (Session["IsRadAsyncValid"] == null)
                {
                    Session["IsRadAsyncValid"] = true;
                }

                // The stored value is a bool, so its ToString output "True" or "False" converts
                // back to the same value.
                return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set
            {
                Session["IsRadAsyncValid"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();
                LoadGeneralSettings();
                LoadFileGeneralStoreLogo();
            }
        }

        protected void LoadGeneralSettings()
        {
            DataTable dt = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));
            // Only the first row is read. With no rows, the controls keep the values from the
            // markup.
            if (dt.Rows.Count > 0)
            {
                rad_color.SelectedColor = ColorTranslator.FromHtml(dt.Rows[0]["PrimaryColor"].ToString());
                txt_school_name.Text = dt.Rows[0]["SchoolName"].ToString();
                // The counter shows how many of 30 characters are left: a 12-character name gives
                // "18/30 characters", and a 35-character name gives "-5/30 characters".
                lbl_TxtCharLeft.Text = (30 - dt.Rows[0]["SchoolName"].ToString().Length).ToString() + "/30 characters";
                up_branding.Update();
            }
        }

        protected void btn_save_Click(object sender, EventArgs e)
        {
            String Table_name = "generalstore_settings";
            String userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            String SchoolNameOld = txt_school_name.Text;

            object schoolNameValue;
            // An empty box stores NULL rather than an empty string.
            if (SchoolNameOld == "")
            {
                schoolNameValue = DBNull.Value;
            }
            else
            {
                schoolNameValue = SchoolNameOld;
            }

            // There is no WHERE clause, so every row of generalstore_settings gets the same name,
            // user name and time.
            RunNonQueryTransaction("UPDATE " + Table_name + " SET SchoolName = @SchoolName , UpdateUserName = @UpdateUserName , UpdateDate = NOW();",
                new MySqlParameter("@SchoolName", schoolNameValue),
                new MySqlParameter("@UpdateUserName", userName));

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);
            // Recomputed from the posted text so the counter matches what was just saved.
            lbl_TxtCharLeft.Text = (30 - txt_school_name.Text.Length).ToString() + "/30 characters";
        }

        protected void LoadFileGeneralStoreLogo()
        {
            // The DateTime.Now.Ticks value makes each URL different, so the browser fetches the
            // image again instead of reusing a cached copy.
            string src = ResolveClientUrl(
                                "~/GetSpecificLogo.asmx/GetGeneralStoreLogoImage?width=" + IxlaRex.ProductImageSizes.Full.Width + "&height=" + IxlaRex.ProductImageSizes.Full.Height +
                                "&t=" + DateTime.Now.Ticks
                             );

            // The image is drawn as a 128×128 background scaled with contain, which keeps its
            // aspect ratio.
            string div_style = @"width:128px; height:128px; background-image:url('" + src + @"'); background-repeat:no-repeat; background-size:contain;";

            div_img_general_store_logo.Attributes["style"] = div_style;

            // Building the preview also switches the panel back to preview mode.
            ph_file_general_store_logo.Visible = false;
            ph_select_photo.Visible = true;

            this.up_general_store_logo.Update();
        }

        protected void lb_no_file_general_store_logo_Click(object sender, EventArgs e)
        {
            this.up_general_store_logo.Update();
            LoadFileGeneralStoreLogo();
        }

        protected void btn_cancel_file_select_general_store_logo_Click(object sender, EventArgs e)
        {
            ph_file_general_store_logo.Visible = false;
            ph_select_photo.Visible = true;
            this.up_general_store_logo.Update();
        }

        protected void btn_redraw_file_general_store_logo_Click(object sender, EventArgs e)
        {
            // The style is cleared first, and LoadFileGeneralStoreLogo then rebuilds it with a new
            // tick value.
            div_img_general_store_logo.Attributes["style"] = "";
            this.up_general_store_logo.Update();
            LoadFileGeneralStoreLogo();
        }

        protected void lb_change_file_general_store_logo_Click(object sender, EventArgs e)
        {
            // The configuration passes the building number and the session's SQL year to the async
            // upload. Session["currentSQLYear"] must be set, or the ToString call throws.
            SampleAsyncUploadConfiguration uploadConfiguration = radUpload_general_store_logo.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
            String userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            uploadConfiguration.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            uploadConfiguration.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            radUpload_general_store_logo.UploadConfiguration = uploadConfiguration;

            ph_file_general_store_logo.Visible = true;
            ph_select_photo.Visible = false;
            this.up_general_store_logo.Update();
        }

        protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e)
        {
            // The check uses the total before the file is added. For example, a first file of
            // 600000 bytes passes and the total becomes 600000; a second file of 600000 also
            // passes (600000 < 1048576), bringing the total to 1200000; a third file is then
            // rejected. A file of exactly 1048576 bytes is rejected.
            if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes)
            {
                e.IsValid = true;
                //Count the total bytes uploaded
                totalBytes += e.File.ContentLength;

                IsRadAsyncValid = true;
            }
            else
            {
                e.IsValid = false;

                IsRadAsyncValid = false;
            }
        }

        /// <summary>
        /// Saves straight away on each color change, with no Save click, using the same UPDATE with
        /// no WHERE clause.
        /// </summary>
        protected void rad_color_ColorChanged(object sender, EventArgs e)
        {
            String Table_name = "generalstore_settings";
            String userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            // ColorTranslator.ToHtml writes known colors by name and all others as "#RRGGBB", and
            // FromHtml on load reads either form back.
            RunNonQueryTransaction("UPDATE " + Table_name + " SET PrimaryColor = @PrimaryColor , " +
            "UpdateUserName = @UpdateUserName , UpdateDate = NOW();",
                new MySqlParameter("@PrimaryColor", ColorTranslator.ToHtml(rad_color.SelectedColor)),
                new MySqlParameter("@UpdateUserName", userName));

        }

        /// <summary>
        /// Same per-call connection and transaction helper as in the fee accounts page: the commit
        /// happens only if the statement runs without throwing.
        /// </summary>
        private static void RunNonQueryTransaction(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                conn.Open();
                using (MySqlTransaction tx = conn.BeginTransaction())
                using (MySqlCommand cmd = new MySqlCommand(sql, conn, tx))
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Builds three fixed crumbs in order. Each one carries a client-side navigation script in
        /// its OnClick column for the repeater to render.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable breadCrubs = new DataTable();
            breadCrubs.Columns.Add("Breadcrumb", typeof(string));
            breadCrubs.Columns.Add("OnClick", typeof(string));

            DataRow row = breadCrubs.NewRow();
            row["Breadcrumb"] = "General Store";
            row["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            breadCrubs.Rows.Add(row);

            row = breadCrubs.NewRow();
            row["Breadcrumb"] = "Branding and identity";
            row["OnClick"] = "window.location.href='general_store_Branding_landing.aspx';";
            breadCrubs.Rows.Add(row);

            row = breadCrubs.NewRow();
            row["Breadcrumb"] = "Store branding";
            row["OnClick"] = "window.location.href='general_store_branding.aspx';";
            breadCrubs.Rows.Add(row);

            rpt_Breadcrumbs.DataSource = breadCrubs;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
