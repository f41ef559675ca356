/*
 * Shows whether the store is published and checks the settings it needs before it can be: online
 * payments, store name, logo, required FAQ answers, address, pickup details and email.
 * LoadGeneralSettings runs every check, shows a task panel for each failure, and turns the store
 * off in the database if any check fails while it is on. The visibility switch writes its new
 * state and then calls LoadGeneralSettings again, so a switch turned on for an incomplete store
 * goes back off. The page also builds the public store address and a preview link opened in a new
 * tab.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using System.Security.Cryptography;
using IxlaRex.GeneralStore;
using ZENRETIX.Material_UI_Controls;
using OnlinePayments;

namespace ZENRETIX.General_Store.Store_Settings
{
    public partial class general_store_settings_status : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Checks and breadcrumbs run on first load; the switch handler calls
            // LoadGeneralSettings again after it writes.
            if (!this.Page.IsPostBack)
            {
                LoadGeneralSettings();
                SetBreadcrumbs();
            }
        }
        /// <summary>
        /// Does nothing when no settings row exists; otherwise every check reads row 0 and can only
        /// turn panels on and IsValid off.
        /// </summary>
        protected void LoadGeneralSettings()
        {
            DataTable dt_general_settings = Detail.LoadGeneralStoreSettings(new MySqlConnection(DataAccess.ConnectionString()));


            if (dt_general_settings.Rows.Count > 0)
            {

                // All failure panels start hidden so that only the checks that fail on this run
                // show their panels.
                pnl_validation_failed.Visible = false;
                pnl_Branding_failed.Visible = false;
                pnl_TaskStoreName.Visible = false;
                pnl_TaskDistrictLogo.Visible = false;
                pnl_TaskFaqs.Visible = false;

                pnl_ContactInfo_failed.Visible = false;
                pnl_TaskStoreContact.Visible = false;

                pnl_Onlinepayments_failed.Visible = false;

                bool IsValid = true;

                //OnlinePaymenst
                if (!LoadOnlinePaymentSettings())
                {
                    
                    pnl_validation_failed.Visible = true;
                    pnl_Onlinepayments_failed.Visible = true;

                    IsValid = false;
                }

                if (dt_general_settings.Rows[0]["SchoolName"].ToString().Trim().Length < 1)
                {
                    pnl_validation_failed.Visible = true;
                    pnl_Branding_failed.Visible = true;
                    pnl_TaskStoreName.Visible = true;

                    IsValid = false;
                }
                // A logo counts as missing when the column is null or holds a zero-length byte
                // array.
                if (dt_general_settings.Rows[0].IsNull("Logo") || ((Byte[])(dt_general_settings.Rows[0]["Logo"])).Length == 0)
                {
                    pnl_validation_failed.Visible = true;
                    pnl_Branding_failed.Visible = true;
                    pnl_TaskDistrictLogo.Visible = true;

                    IsValid = false;
                }
                DataTable dt_faqs = Detail.LoadFrequentlyAskedQuestions();
                // Any required FAQ with a blank or whitespace-only answer fails the branding
                // check.
                foreach (DataRow row in dt_faqs.Rows)
                {
                    if (Convert.ToBoolean(row["IsRequired"]) && row["Answer"].ToString().Trim().Length < 1){
                        pnl_validation_failed.Visible = true;
                        pnl_Branding_failed.Visible = true;
                        pnl_TaskFaqs.Visible = true;

                        IsValid = false;
                    }
                }
                
                if (string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["SchoolAddress"].ToString()) ||
                    string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["SchoolCity"].ToString()) ||
                    string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["SchoolState"].ToString()) ||
                    string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["SchoolZip"].ToString())
                    ) 
                {
                    pnl_validation_failed.Visible = true;
                    pnl_ContactInfo_failed.Visible = true;
                    pnl_TaskStoreContact.Visible = true;

                    IsValid = false;
                }

                else if (Convert.ToBoolean(dt_general_settings.Rows[0]["IsUsePickupLocation"]))
                {
                    if (string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupAddress"].ToString()) ||
                        string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupCity"].ToString()) ||
                        string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupState"].ToString()) ||
                        string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupZip"].ToString())
                        )
                    {
                        pnl_validation_failed.Visible = true;
                        pnl_ContactInfo_failed.Visible = true;
                        pnl_TaskStoreContact.Visible = true;

                        IsValid = false;
                    }
                }
                
                // Building, room and hours are required whether or not a separate pickup location
                // is used.
                if (string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupBuilding"].ToString()) ||
                    string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupRoom"].ToString()) ||
                    string.IsNullOrWhiteSpace(dt_general_settings.Rows[0]["PickupHours"].ToString())
                    )
                {
                    pnl_validation_failed.Visible = true;
                    pnl_ContactInfo_failed.Visible = true;
                    pnl_TaskStoreContact.Visible = true;

                    IsValid = false;
                }
                  
                if (dt_general_settings.Rows[0]["EmailGeneral"].ToString().Trim().Length < 1)
                {// error
                    pnl_validation_failed.Visible = true;
                    pnl_ContactInfo_failed.Visible = true;
                    pnl_TaskStoreContact.Visible = true;

                    IsValid = false;
                }

                // An incomplete store that is on is turned off in the database and in the local
                // flag, so the switch below shows it as hidden.
                bool IsStoreEnabled = Convert.ToBoolean(dt_general_settings.Rows[0]["IsEnabled"]);
                if (!IsValid && IsStoreEnabled)
                { // disbabled the store if something is incomplete
                    DisableTheStore();
                    IsStoreEnabled = false;
                }
                // update the swicth accroding to IsStoreEnabled and IsValid

                sw_allow_entry.Checked = IsValid && IsStoreEnabled;
                lbl_status_indicator.Text = sw_allow_entry.Checked ? "Store is published" : "Store is hidden";

                string baseUrl = GetBaseUrl();
                string newUrl = baseUrl + "Store/Homepage.aspx";

                lb_GeneralStoreWebsite.PostBackUrl = newUrl;
                lb_GeneralStoreWebsite.Text = newUrl;
                txt_GeneralStoreWebsite.Text = newUrl;
                // Preview is enabled only when IsStoreOpen returns false.
                bool isOpen = Detail.IsStoreOpen();
                btn_preview_store.Enabled = !isOpen;

                
                // The preview URL carries the last update time as a 14-digit year-to-second stamp
                // plus this page's escaped address; the client script opens it in a new tab and
                // returns false so the button does not post back.
                if (!isOpen && dt_general_settings.Rows[0]["UpdateDate"] != DBNull.Value)
                {
                    string formattedUpdateDate = Convert.ToDateTime(dt_general_settings.Rows[0]["UpdateDate"]).ToString("yyyyMMddHHmmss");
                    string encodedReturnUrl = Uri.EscapeDataString(Request.Url.AbsoluteUri);
                    string whatIfUrl = newUrl + "?preview=" + formattedUpdateDate + "&returnUrl=" + encodedReturnUrl;
                    btn_preview_store.OnClientClick = "window.open('" + whatIfUrl + "', '_blank'); return false;";
                }
                up_settings.Update();
            }

        }
        /// <summary>
        /// Returns the result of ZENRETIXPayments.GetIsEnabled(3) as a bool.
        /// </summary>
        protected bool LoadOnlinePaymentSettings()
        {
            bool IsValid = false;

            if (ZENRETIXPayments.GetIsEnabled(3))
            {
                IsValid = true;
            }

            return IsValid; 
        }
        /// <summary>
        /// Writes IsEnabled = False with the current user and time; the UPDATE has no WHERE clause,
        /// so it applies to every row of the settings table.
        /// </summary>
        protected void DisableTheStore()
        { 
            string location = "generalstore_settings";
            // Expects a CurrentUserSettings object in session under "currUserObject"; the cast
            // fails when it is missing.
            string sender_user_name = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            bool IsStoreEnabled = false;

            // bool.ToString gives "True" or "False", which MySQL reads as its TRUE and FALSE
            // literals.
            string sql = "UPDATE " + location + " SET IsEnabled = " + IsStoreEnabled.ToString() + " , " +
                "UpdateUserName = '" + Common_thread_safe.StringCleaner(sender_user_name) +
                "' , UpdateDate = NOW()" +
                ";";

            // UpdateDate moves to NOW(), which also changes the stamp used in the preview URL.
            DataAccess.RunNonQueryTransaction(sql);

        }
        
        /// <summary>
        /// Saves the switch's new state for every settings row, then reruns the checks, which can
        /// turn the store back off at once.
        /// </summary>
        protected void sw_allow_entry_SwitchChange(object sender, EventArgs e)
        {
            string location = "generalstore_settings";
            string sender_user_name = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
            bool IsStoreEnabled = ((Material_Switch)sender).Checked;
            
            string sql = "UPDATE " + location + " SET IsEnabled = " + IsStoreEnabled.ToString() + " , " +
                "UpdateUserName = '" + Common_thread_safe.StringCleaner(sender_user_name) + 
                "' , UpdateDate = NOW()" +
                ";";

            DataAccess.RunNonQueryTransaction(sql);

            LoadGeneralSettings();
        }
        /// <summary>
        /// Builds scheme, host, port and application path with a trailing "/", dropping a final
        /// "/ZENRETIX" segment in any letter case.
        /// </summary>
        protected string GetBaseUrl()
        {
            // Get the current URL
            Uri currentUri = Request.Url;

            // Get the application base
            string appBase = Request.ApplicationPath.TrimEnd('/');

            if (appBase.EndsWith("/ZENRETIX", StringComparison.OrdinalIgnoreCase))
            {
                // remove "/ZENRETIX" to make it root-based
                appBase = appBase.Substring(0, appBase.Length - "/ZENRETIX".Length);

            }

            // Build base URL: scheme://host + appBase
            string baseUrl = currentUri.Scheme + "://" + currentUri.Authority + appBase + "/";

            // The caller will append the relative subpath.
            return baseUrl;
        }
        
        /// <summary>
        /// Three rows in display order: the store landing page, the settings landing page, then
        /// this page.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt_breadcrumbs = new DataTable();
            dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dt_breadcrumbs.Columns.Add("OnClick", typeof(string));

            //**** Row 1 ********
            DataRow row1 = dt_breadcrumbs.NewRow();
            row1["Breadcrumb"] = "General Store";
            row1["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row1);

            //**** Row 2 ********
            DataRow row2 = dt_breadcrumbs.NewRow();
            row2["Breadcrumb"] = "Store settings";
            row2["OnClick"] = "window.location.href='general_store_settings_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row2);

            //**** Row 3 ********
            DataRow row3 = dt_breadcrumbs.NewRow();
            row3["Breadcrumb"] = "Store status";
            row3["OnClick"] = "window.location.href='general_store_settings_status.aspx';";
            dt_breadcrumbs.Rows.Add(row3);

            rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
