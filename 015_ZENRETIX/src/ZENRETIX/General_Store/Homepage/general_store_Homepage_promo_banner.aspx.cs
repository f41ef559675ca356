/*
 * Edits the promo banner fields of the store settings. On the first request it fills the shop-now
 * dropdown, then copies the first settings row into three text boxes and the dropdown, with length
 * counters. Saving reads the four inputs, turns each empty one into NULL, writes them with the
 * current user's name and the server time in one parameterized UPDATE, shows an alert and reloads
 * the form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Security;
using System.Data.SqlClient;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_promo_banner : System.Web.UI.Page
    {
        #region  ~~~~ MAIN ~~~~

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack == false)
            {
                SetBreadcrumbs();
                // The dropdown must be filled before LoadGeneralSettings sets its SelectedValue,
                // since that value is matched against the items already present.
                FillHomepageDDLs();
                LoadGeneralSettings();
            }
        }

        protected void LoadGeneralSettings()
        {
            MySqlConnection cn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            DataTable settings = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(cn);

            // Only the first row is read; with no rows, the controls keep their markup defaults.
            if (settings.Rows.Count > 0)
            {

                txt_featured_title.Text = settings.Rows[0]["HomePageFeaturedTitle"].ToString();
                txt_featured_body.Text = settings.Rows[0]["HomePageFeaturedBody"].ToString();
                txt_featured_button_text.Text = settings.Rows[0]["HomePageFeaturedButtonText"].ToString();
                // A NULL column becomes an empty string through ToString, and a DropDownList
                // throws ArgumentOutOfRangeException when SelectedValue matches none of its items.
                ddl_featured_shop_now_url.SelectedValue = settings.Rows[0]["HomePageFeaturedShopNowURL"].ToString();

                // Counters show the current length against fixed limits; for example, a title of
                // "Spring Sale" shows "11/50 characters". Nothing here enforces the limits.
                lbl_nameCharLeft0.Text = txt_featured_title.Text.Length.ToString() + "/50 characters";
                lbl_nameCharLeft1.Text = txt_featured_body.Text.Length.ToString() + "/100 characters";
                lbl_nameCharLeft2.Text = txt_featured_button_text.Text.Length.ToString() + "/50 characters";
            }

            up_panel.Update();
        }

        protected void FillHomepageDDLs()
        {
            IxlaRex.GeneralStore.Detail.AddNavsToDDL(ddl_featured_shop_now_url);
        }

        protected void btn_save_home_page_Click(object sender, EventArgs e)
        {
            string tableName = "generalstore_settings";

            // The session must hold a CurrentUserSettings object; if it is absent, the cast yields
            // null and reading UserName throws before anything is saved.
            string currUserUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            //Specifics
            string str_promo_title = txt_featured_title.Text;
            object str_promo_title_insert = str_promo_title;
            // Empty text is stored as NULL rather than an empty string; on reload NULL prints as
            // an empty string again, so the round trip is stable. The next three fields follow the
            // same rule.
            if (str_promo_title == "")
            {
                str_promo_title_insert = DBNull.Value;
            }

            //Specifics
            string str_promo_body = txt_featured_body.Text;
            object str_promo_body_insert = str_promo_body;
            if (str_promo_body == "")
            {
                str_promo_body_insert = DBNull.Value;
            }

            //Specifics
            string str_promo_button_text = txt_featured_button_text.Text;
            object str_promo_button_text_insert = str_promo_button_text;
            if (str_promo_button_text == "")
            {
                str_promo_button_text_insert = DBNull.Value;
            }

            //Specifics
            string str_promo_shop_now_url = ddl_featured_shop_now_url.SelectedValue;
            object str_promo_shop_now_url_insert = str_promo_shop_now_url;
            if (str_promo_shop_now_url == "")
            {
                str_promo_shop_now_url_insert = DBNull.Value;
            }

            //Save
            MySqlCommand cmdSave = new MySqlCommand();
            // The statement has no WHERE clause, so every row of generalstore_settings gets these
            // values; UpdateDate comes from the database server's NOW().
            cmdSave.CommandText = "UPDATE " + tableName + " SET HomePageFeaturedTitle = @HomePageFeaturedTitle , HomePageFeaturedBody = @HomePageFeaturedBody , HomePageFeaturedButtonText = @HomePageFeaturedButtonText , HomePageFeaturedShopNowURL = @HomePageFeaturedShopNowURL , UpdateUserName = @UpdateUserName , UpdateDate = NOW();";
            cmdSave.Parameters.AddWithValue("@HomePageFeaturedTitle", str_promo_title_insert);
            cmdSave.Parameters.AddWithValue("@HomePageFeaturedBody", str_promo_body_insert);
            cmdSave.Parameters.AddWithValue("@HomePageFeaturedButtonText", str_promo_button_text_insert);
            cmdSave.Parameters.AddWithValue("@HomePageFeaturedShopNowURL", str_promo_shop_now_url_insert);
            cmdSave.Parameters.AddWithValue("@UpdateUserName", currUserUsername);
            TelmeLio.DataAccess.SendMySQLCommand(cmdSave);


            // The alert is registered before the reload and runs in the browser once the response
            // arrives.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Changes Saved", "<script language='javascript'>alert('Your changes have been saved successfully.');</script>", false);

            // Reloading redraws the form and recomputes the character counters from the saved
            // values.
            LoadGeneralSettings();
        }

        #endregion

        #region ~~ SUPPORTING METHODS ~~

        /// <summary>
        /// Same three-level trail as the other homepage pages, ending at this page.
        /// </summary>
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
            dr["Breadcrumb"] = "Promo banner";
            dr["OnClick"] = "window.location.href='general_store_Homepage_promo_banner.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        #endregion

    }
}
