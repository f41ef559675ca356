/*-------------------------------------------------------------------------------------------------------
Description: In this admin page, allows user to edit about us section within general store.
*/
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using GalvoNor;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using ZENRETIX.Utilities;
using TelmeLio;
using IxlaRex;
using GalmeNia;

namespace ZENRETIX.General_Store.Branding_Identity {
    /// <summary>
    /// An admin page for editing the general store's mission statement, a list of about-us entries
    /// (title, text and optional image) and the school image preview. On the first request it
    /// builds the breadcrumbs, loads the stored settings and about-us rows into the controls, and
    /// draws the school image preview. The school image area switches between a preview placeholder
    /// and an upload placeholder through the change, cancel and redraw buttons, and uploads are
    /// size-checked as they arrive with the result kept in session. Saving reads every repeater row
    /// and writes the changes back. Title, text and mission statement updates share one
    /// transaction, while new images are written separately.
    /// </summary>
    public class general_store_Branding_about_us : System.Web.UI.Page {

        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected UpdatePanel up_settings;
        protected UpdatePanel up_about_us;
        protected Label lbl_Spotlight;
        protected Label lbl_SpotlightDescription;
        protected Label lbl_mission_statement;
        protected Label lbl_mission_statement_description;
        protected TextBox txt_mission_statement;
        protected Label lbl_mission_statement_count;
        protected Label lbl_school_image;
        protected Label lbl_school_image_description;
        protected UpdatePanel up_school_image;
        protected HtmlGenericControl div_img_school_image;
        protected Button btn_redraw_file_school_image;
        protected PlaceHolder ph_select_photo;
        protected Button btn_change_file_school_image;
        protected Label lbl_file_restrictions;
        protected PlaceHolder ph_file_school_image;
        protected RadAsyncUpload radUpload_school_image;
        protected Button btn_cancel_file_select_school_image;
        protected Label lbl_AdditionalFeatures;
        protected Label lbl_AdditionalFeaturesDescription;
        protected Repeater rpt_about_us;
        protected Button btn_save_about_us;

        /// <summary>
        /// Kept in session so the result of an upload check outlives the request that made it. The
        /// first read of a fresh session stores and returns true.
        /// </summary>
        public bool IsRadAsyncValid {
            get {
                if (Session["IsRadAsyncValid"] == null) {
                    Session["IsRadAsyncValid"] = true;
                }
                return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
            }
            set { Session["IsRadAsyncValid"] = value; }
        }
        /// <summary>
        /// 1 * 1024 * 1024 = 1,048,576 bytes, used both as the per-file cap and as the cap on bytes
        /// already accepted.
        /// </summary>
        private const int MaxTotalBytes = 1 * 1024 * 1024;
        /// <summary>
        /// An instance field, so it starts at zero on each request's new page object and only sums
        /// the files accepted within that request.
        /// </summary>
        private long totalBytes = 0;
        /// <summary>
        /// These caps are sent to the browser as maxlength attributes. Title and text are also
        /// truncated on save, but the mission statement is not.
        /// </summary>
        private const int MissionStatementMaxLength = 500;
        private const int AboutUsTitleMaxLength = 60;
        private const int AboutUsTextMaxLength = 250;

        protected void Page_Load(object sender, System.EventArgs e) {
            // Loading only on the first request keeps postbacks from overwriting the user's edits,
            // held in view state, before the click handlers read them.
            if (!Page.IsPostBack) {
                SetBreadcrumbs();

                LoadGeneralSettings();
                LoadFileSchoolImage();
            }
        }
        protected void LoadGeneralSettings() {
            MySqlConnection conn_admin = new MySqlConnection(DataAccess.ConnectionString());

            // details
            DataTable dt_settings = GeneralStore.Detail.LoadGeneralStoreSettings(conn_admin);
            // With no settings row the mission textbox is left empty.
            if (dt_settings.Rows.Count > 0) {
                txt_mission_statement.Text = dt_settings.Rows[0]["MissionStatement"].ToString();
            }
            txt_mission_statement.Attributes["maxlength"] = MissionStatementMaxLength.ToString();
            // Counter text is built once on the server, e.g. a 120-character statement shows
            // "120/500 characters".
            lbl_mission_statement_count.Text = txt_mission_statement.Text.Length.ToString() + "/" + MissionStatementMaxLength.ToString() + " characters";

            // about us 
            DataTable dt_about_us = GeneralStore.Detail.LoadAboutUs();
            // An empty table is seeded with five rows, IDs 1 to 5, with a null image and blank
            // title and text. It is then re-read so the repeater always has rows to edit.
            if (dt_about_us.Rows.Count <= 0) {
                DataAccess.RunNonQueryTransaction("INSERT INTO generalstore_aboutus VALUES (1, null, '', ''), (2, null, '', ''), (3, null, '', ''), (4, null, '', ''), (5, null, '', '');");
                dt_about_us = GeneralStore.Detail.LoadAboutUs();
            }
            rpt_about_us.DataSource = dt_about_us;
            rpt_about_us.DataBind();


            up_settings.Update();
        }
        protected void lb_no_file_school_image_Click(object sender, EventArgs e) {
            up_school_image.Update();
            LoadFileSchoolImage();
        }
        protected void LoadFileSchoolImage() {
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            string currentSQLYear = string.Empty; short currentSQLYearNum = 0;
            Common_thread_safe.GetCurrentYearVars(out currentSQLYear, out currentSQLYearNum, conn);
            var schoolImageBytes = Specific_Logo_Utilities.GetGeneralStoreSchoolImage();

            string restStyle = "";
            string imgUrl = "";

            // An empty string from the logo utility means no school image is stored. The stock
            // placeholder is then shown, pushed down by 25%.
            if (schoolImageBytes == "") {
                restStyle = "transform:translateY(25%);";
                imgUrl = "../../images/no-Image.jpg";
            } else {
                // The Ticks value makes each URL unique, so the browser fetches the image again
                // instead of showing a cached copy.
                imgUrl = ResolveClientUrl("~/GetSpecificLogo.asmx/GetGeneralStoreSchoolImage?t=" + DateTime.Now.Ticks.ToString());
            }

            string style = "width:128px; height:128px; " + restStyle + " background-image:url('" + imgUrl + "'); background-repeat:no-repeat; background-size:contain;";
            div_img_school_image.Attributes["style"] = style;

            // show asp div and hide items that affect ajax upload 
            ph_file_school_image.Visible = false;
            ph_select_photo.Visible = true;
            up_school_image.Update();
        }
        protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e) {
            // The running total is tested before this file is added. With two 800 KB files both
            // pass (0 and 819,200 are under 1,048,576), leaving a total of about 1.6 MB, and a
            // third file is then rejected.
            if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes) {
                // File is valid      
                e.IsValid = true;
                //keep track of the total amount of bytes already uploaded in this request  
                totalBytes += e.File.ContentLength;
                IsRadAsyncValid = true;
            } else {
                e.IsValid = false;
                // Stays false in session until a later upload passes the check.
                IsRadAsyncValid = false;
            }
        }
        protected void btn_redraw_file_school_image_Click(object sender, EventArgs e) {
            div_img_school_image.Attributes["style"] = "";
            up_school_image.Update();
            LoadFileSchoolImage();
        }
        protected void btn_change_file_school_image_Click(object sender, System.EventArgs e) {
            // The configuration carries the building number and current year to the upload
            // handler. The session must already hold "currentSQLYear", or ToString throws.
            SampleAsyncUploadConfiguration config = radUpload_school_image.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
            config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            config.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            radUpload_school_image.UploadConfiguration = config;

            // show asp div and hide items that affect ajax upload 
            ph_file_school_image.Visible = true;
            ph_select_photo.Visible = false;
            up_school_image.Update();
        }
        protected void btn_cancel_file_select_school_image_Click(object sender, EventArgs e) {
            // show asp div and hide items that affect ajax upload 
            ph_file_school_image.Visible = false;
            ph_select_photo.Visible = true;
            up_school_image.Update();
        }
        /// <summary>
        /// Each repeater row becomes one title/text update. The mission statement update is added
        /// last, and all of these run in one transaction before the repeater is rebound from the
        /// database.
        /// </summary>
        protected void btn_save_about_us_Click(object sender, EventArgs e) {

            string tableName = "generalstore_aboutus";
            List<MySqlCommand> commands = new List<MySqlCommand>();

            for (int i = 0; i < rpt_about_us.Items.Count; ++i) {
                // The row ID comes from a textbox in the item template, and text that is not a
                // number makes Convert.ToInt32 throw.
                int aboutUsID = Convert.ToInt32(((TextBox)rpt_about_us.Items[i].FindControl("txt_about_us_id")).Text);

                string title = ((TextBox)rpt_about_us.Items[i].FindControl("txt_about_us_title")).Text;
                // A 75-character title is cut to its first 60 characters. Text is cut the same way
                // to 250.
                if (title.Length > AboutUsTitleMaxLength) {
                    title = title.Substring(0, AboutUsTitleMaxLength);
                }

                string text = ((TextBox)rpt_about_us.Items[i].FindControl("txt_about_us_text")).Text;
                if (text.Length > AboutUsTextMaxLength) {
                    text = text.Substring(0, AboutUsTextMaxLength);
                }

                RadAsyncUpload radUploadAboutUs = (RadAsyncUpload)rpt_about_us.Items[i].FindControl("radUpload_about_us_image");
                Byte[] img = new Byte[0];
                // Only the first uploaded file of a row is used. Rows without a new upload keep
                // their stored image.
                if (radUploadAboutUs.UploadedFiles.Count > 0) {
                    UploadedFile file = radUploadAboutUs.UploadedFiles[0];

                    if (file.InputStream.Length > 0) {
                        // get file info upload into memory 
                        img = new Byte[file.InputStream.Length];
                        file.InputStream.Read(img, 0, (int)file.InputStream.Length);

                        // resize file to at most 1 MB
                        Byte[] resizedImg = Graphics_Utilities.ResizeUploadedImagesMaxMBs(img, 1);

                        // save to database
                        MySqlCommand cmd = new MySqlCommand();
                        // This command is sent on its own, outside the later transaction, so a
                        // stored image is not undone if that transaction fails.
                        cmd.CommandText = "UPDATE " + tableName + " SET AboutUsImage = @AboutUsImage WHERE AboutUsID = " + aboutUsID + " ;";
                        cmd.Parameters.AddWithValue("@AboutUsImage", resizedImg);
                        DataAccess.SendMySQLCommand(cmd);
                    }
                }

                MySqlCommand cmdAboutUs = new MySqlCommand("UPDATE " + tableName + " SET AboutUsTitle = @AboutUsTitle , AboutUsText = @AboutUsText WHERE AboutUsID = @AboutUsID;");
                // Empty title or text is stored as NULL rather than as an empty string.
                cmdAboutUs.Parameters.AddWithValue("@AboutUsTitle", title == "" ? (object)DBNull.Value : title);
                cmdAboutUs.Parameters.AddWithValue("@AboutUsText", text == "" ? (object)DBNull.Value : text);
                cmdAboutUs.Parameters.AddWithValue("@AboutUsID", aboutUsID);
                commands.Add(cmdAboutUs);
            }

            // mission statement
            MySqlCommand cmdMission = new MySqlCommand("UPDATE generalstore_settings SET MissionStatement = @MissionStatement;");
            cmdMission.Parameters.AddWithValue("@MissionStatement", txt_mission_statement.Text);
            commands.Add(cmdMission);

            // Always true, because the mission command is always added.
            if (commands.Count > 0) {
                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString())) {
                    conn.Open();
                    // If any ExecuteNonQuery throws, Commit is skipped and disposing the
                    // uncommitted transaction rolls back all the title, text and mission changes.
                    using (MySqlTransaction trans = conn.BeginTransaction()) {
                        foreach (MySqlCommand command in commands) {
                            command.Connection = conn;
                            command.Transaction = trans;
                            command.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                }
            }

            // Rebinding re-runs ItemDataBound, so counters and delete links reflect what was just
            // saved.
            rpt_about_us.DataSource = GeneralStore.Detail.LoadAboutUs();
            rpt_about_us.DataBind();

            // Shows the confirmation as a browser alert after the postback.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);
        }
        /// <summary>
        /// Builds three breadcrumb rows in order, each with the script the repeater uses as its
        /// click action.
        /// </summary>
        protected void SetBreadcrumbs() {
            DataTable dt_home = new DataTable();
            dt_home.Columns.Add("Breadcrumb", typeof(string));
            dt_home.Columns.Add("OnClick", typeof(string));
            DataRow dr_breadcrumb = dt_home.NewRow();
            dr_breadcrumb["Breadcrumb"] = "General Store";
            dr_breadcrumb["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt_home.Rows.Add(dr_breadcrumb);
            dr_breadcrumb = dt_home.NewRow();
            dr_breadcrumb["Breadcrumb"] = "Branding and identity";
            dr_breadcrumb["OnClick"] = "window.location.href='general_store_Branding_landing.aspx';";
            dt_home.Rows.Add(dr_breadcrumb);
            dr_breadcrumb = dt_home.NewRow();
            dr_breadcrumb["Breadcrumb"] = "About us";
            dr_breadcrumb["OnClick"] = "window.location.href='general_store_Branding_about_us.aspx';";
            dt_home.Rows.Add(dr_breadcrumb);

            this.rpt_Breadcrumbs.DataSource = dt_home;
            this.rpt_Breadcrumbs.DataBind();
        }
        protected void lb_delete_row_Click(object sender, EventArgs e) {
            LinkButton btn = (LinkButton)sender;
            // The row's ID is read from a custom attribute on the link, which the markup must set.
            int aboutUsID = Convert.ToInt32(btn.Attributes["AboutUsID"]);
            // DBNull.Value formats as empty text, so this statement sets AboutUsImage to the
            // literal '' rather than NULL.
            DataAccess.RunNonQueryTransaction(string.Format("UPDATE {0} SET AboutUsImage = '{1}' WHERE AboutUsID = {2}; ", "generalstore_aboutus", DBNull.Value, aboutUsID));

            // Reloads from the database, so unsaved edits in the repeater and the mission textbox
            // are replaced by the stored values.
            LoadGeneralSettings();
        }
        protected void rpt_about_us_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            // Header, footer and separator items carry no data row and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                DataRowView drv = (DataRowView)e.Item.DataItem;
                PlaceHolder ph_delete_file = (PlaceHolder)e.Item.FindControl("ph_delete_row");
                // The "as" cast gives null when the column holds DBNull, which the next check
                // treats as having no image.
                Byte[] feat_img = drv["AboutUsImage"] as byte[];

                // The delete link appears only for rows whose stored image has at least one byte.
                if (feat_img == null || feat_img.Length == 0) {
                    ph_delete_file.Visible = false;
                } else {
                    ph_delete_file.Visible = true;
                }

                // Count about us text 
                TextBox txt_about_us_text = (TextBox)e.Item.FindControl("txt_about_us_text");
                Label lbl_about_us_text_count = (Label)e.Item.FindControl("lbl_about_us_text_count");

                // The null checks let an item template without these controls bind without error.
                if (txt_about_us_text != null && lbl_about_us_text_count != null) {
                    txt_about_us_text.Attributes["maxlength"] = AboutUsTextMaxLength.ToString();
                    // The count uses the stored text from the data row, e.g. 40 stored characters
                    // shows "40/250 characters".
                    lbl_about_us_text_count.Text = drv["AboutUsText"].ToString().Length.ToString() + "/" + AboutUsTextMaxLength.ToString() + " characters";
                }
            }
        }
    }
}
