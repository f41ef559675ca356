/*
 * Lets a user view and edit the store's announcement bar text. On the first GET, Page_Load builds
 * the breadcrumb trail and LoadGeneralSettings copies the stored BannerText into the textbox. The
 * save button writes the textbox value back inside a transaction, shows a browser alert, and then
 * calls LoadGeneralSettings again, so the textbox ends up showing what was stored.
 */
using System;
using System.Data;
using System.Web.UI;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using IxlaRex.GeneralStore;
using MySql.Data.Types;

namespace ZENRETIX.General_Store.Homepage {
    public class general_store_Homepage_Announcement_bar : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.WebControls.Label lbl_note;
        protected System.Web.UI.UpdatePanel up_Announcement_bar;
        protected System.Web.UI.WebControls.Label lbl_AnnouncementBar;
        protected System.Web.UI.WebControls.TextBox txt_banner_text;
        protected System.Web.UI.WebControls.Button btn_save_settings;
        /// <summary>
        /// Runs the setup only on the first request; on postbacks the repeater and textbox keep
        /// their state, and the save handler reloads the settings itself.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)  {
            if (!Page.IsPostBack)  {
                SetBreadcrumbs();
                LoadGeneralSettings();
            }
        }
        /// <summary>
        /// Reads only the first settings row; if the table is empty, the textbox keeps its current
        /// value. A NULL BannerText becomes an empty string, because DBNull.ToString() returns "".
        /// </summary>
        protected void LoadGeneralSettings()  {
            //Load vars
            DataTable dtGeneralStoreSettings  = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));
            //check for rows
            if (dtGeneralStoreSettings.Rows.Count > 0) {
                txt_banner_text.Text = dtGeneralStoreSettings.Rows[0]["BannerText"].ToString();       
            }
            //refresh update panel
            up_Announcement_bar.Update();
        }
        /// <summary>
        /// Expects Session["currUserObject"] to hold a CurrentUserSettings, whose UserName is
        /// recorded as the editor.
        /// </summary>
        protected void btn_save_settings_Click(object sender, EventArgs e) { 
            //setup
            string table_name = "generalstore_settings";
            string UserName   = ((CurrentUserSettings) Session["currUserObject"]).UserName;  
            //vars
            string bannertext = txt_banner_text.Text;
            object bannerValue;
            // An empty textbox is stored as NULL rather than as an empty string;
            // LoadGeneralSettings turns it back into "", so clearing the box round-trips as blank.
            if (bannertext == "") {
                bannerValue = DBNull.Value;
            } else {
                bannerValue = bannertext;
            }
            //run setter
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString())) {
                conn.Open();
                using (MySqlTransaction tran = conn.BeginTransaction()) {
                    // The statement has no WHERE clause, so every row of the table receives the
                    // new text, user name and timestamp.
                    using (MySqlCommand cmd = new MySqlCommand("UPDATE " + table_name +
                                                               " SET BannerText = @BannerText , " +
                                                               "UpdateUserName = @UpdateUserName , " +
                                                               "UpdateDate = NOW();", conn, tran)) {
                        cmd.Parameters.AddWithValue("@BannerText", bannerValue);
                        // A null UserName is sent as DBNull so the column is set to NULL.
                        cmd.Parameters.AddWithValue("@UpdateUserName", (object) UserName ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                    // Commit is reached only if ExecuteNonQuery did not throw; otherwise the using
                    // blocks dispose of the transaction uncommitted, and no alert or reload
                    // happens.
                    tran.Commit();
                }
            }
            // The last argument is false because the script string already includes its own script
            // tags.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);
            LoadGeneralSettings();
        }
        /// <summary>
        /// Rows are added in display order, root first, so the repeater renders General Store &gt;
        /// Homepage configuration &gt; Announcement bar.
        /// </summary>
        protected void SetBreadcrumbs() {
            DataTable dtBreadcrumbs = new DataTable();
            dtBreadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dtBreadcrumbs.Columns.Add("OnClick", typeof(string));
            DataRow dr_breadcrumb = dtBreadcrumbs.NewRow();
            dr_breadcrumb["Breadcrumb"] = "General Store";
            // The root link goes one folder up ("../") because the landing page sits above the
            // Homepage folder; the other links are relative to this folder.
            dr_breadcrumb["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dtBreadcrumbs.Rows.Add(dr_breadcrumb);
            //Homepage Configuration
            dr_breadcrumb = dtBreadcrumbs.NewRow();
            dr_breadcrumb["Breadcrumb"] = "Homepage configuration";
            dr_breadcrumb["OnClick"] = "window.location.href='general_store_Homepage_landing.aspx';";
            dtBreadcrumbs.Rows.Add(dr_breadcrumb);
            //Announcement bar configuration 
            dr_breadcrumb = dtBreadcrumbs.NewRow();
            dr_breadcrumb["Breadcrumb"] = "Announcement bar";
            dr_breadcrumb["OnClick"] = "window.location.href='general_store_Homepage_Announcement_bar.aspx';";
            dtBreadcrumbs.Rows.Add(dr_breadcrumb);
            //bind to control
            rpt_Breadcrumbs.DataSource = dtBreadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }
    }   
}
