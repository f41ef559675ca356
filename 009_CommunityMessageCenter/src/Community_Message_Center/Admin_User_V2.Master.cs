/*
 * Master page behind the admin screens. On a first request it shows the organization name, build
 * date, logo, user greeting and avatar, the notification list and a sidebar menu built from the
 * site map, and it opens or collapses the sidebar from a cookie. Page_Load sets CurrentPage first,
 * LoadNavGroups then works out navGroup and navSubGroup, and Build_Navigation_Menu reads all
 * three, so that order must be kept; the three values live in session state, not on the page. The
 * logo upload replaces the logo row in the settings table. The omni search fills a tiered dropdown
 * with messages, contacts and groups through parameterized MySQL queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using EvroVex;
using TelmeLio;
using GalvoNor;
using GalmeNia;
using System.Collections;
using System.Text.RegularExpressions;
using System.Net.Mail;
using BririVio;
using ZENRETIXIntegratedMessaging_Common_thread_safe;
using Telerik.Web.UI;
using System.Web.Security;

namespace Community_Message_Center
{
    public partial class Admin_User_V2 : System.Web.UI.MasterPage
    {
        #region Properties

        /// <summary>
        /// Page file name for the request, kept in session under CurrentPage. The getter returns an
        /// empty string when the key is missing or holds a non-string, so callers never see null.
        /// An empty value would make every site map Url.Contains test in this class succeed, so it
        /// must be set before LoadNavGroups runs.
        /// </summary>
        public string CurrentPage
        {
            get
            {
                string sCurrentPage = this.Session["CurrentPage"] as string;

                if (sCurrentPage != null)
                {
                    return sCurrentPage;
                }

                return string.Empty;
            }
            set { this.Session["CurrentPage"] = value; }
        }

        /// <summary>
        /// Navigation group of the current page, read by Build_Navigation_Menu to mark the active
        /// top-level item. It lives in session, so it outlives the request; LoadNavGroups resets it
        /// to empty before searching.
        /// </summary>
        public string navGroup
        {
            get
            {
                string sNavGroup = this.Session["navGroup"] as string;

                if (sNavGroup != null)
                {
                    return sNavGroup;
                }

                return string.Empty;
            }
            set { this.Session["navGroup"] = value; }
        }

        /// <summary>
        /// Sub-group of the current page, set only when the page is found as a child or grandchild
        /// node. LoadNavGroups never clears it, so a value from an earlier page in the same session
        /// remains until another child match overwrites it. A non-empty value adds navSubItem to
        /// the active group's icon.
        /// </summary>
        public string navSubGroup
        {
            get
            {
                string snavSubGroup = this.Session["navSubGroup"] as string;

                if (snavSubGroup != null)
                {
                    return snavSubGroup;
                }

                return string.Empty;
            }
            set { this.Session["navSubGroup"] = value; }
        }

        #endregion
        #region "page events"

        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first request. On postbacks only the logo is
            // reloaded, so its URL gets a fresh tick value, for example after an upload.
            if (!Page.IsPostBack)
            {

                int ScreenPixelHeight = Request.Browser.ScreenPixelsWidth;
                // The referrer is kept in view state so it survives postbacks of this page; a
                // direct visit leaves no entry.
                if (Request != null && Request.UrlReferrer != null)
                {
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }

                // CurrentPage must be set before LoadNavGroups and Build_Navigation_Menu, which
                // compare site map URLs against it.
                CurrentPage = GetCurrentPageName();

                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                string sCurrentYear = "";
                short sCurrentMonth = 0;

                // The year returned here is the one passed to the specs lookup, so the name shown
                // follows the current year setting.
                Common_thread_safe.GetCurrentYearVars(out sCurrentYear, out sCurrentMonth, conn);

                Lic_Specs_thread_safe.SchoolSpecsData specs = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, sCurrentYear, conn);

                lbl_school_name.Text = specs.lic_Name.ToString();

                // The application-level BuildDate value must be present and parseable; a missing
                // key or an unreadable value throws during the first load.
                DateTime BuildDate = DateTime.Parse(Application["BuildDate"].ToString());
                lbl_BuildDateData.Text = BuildDate.ToString("MM/dd/yyyy");

                LoadLogo();

                LoadUserData();

                // LoadNavGroups must run before Build_Navigation_Menu because the menu marks
                // active items from navGroup and navSubGroup.
                LoadNavGroups();

                Build_Navigation_Menu();

                LoadNotifications();

                // The sidebar starts open unless the navBarState cookie holds exactly "closed"; a
                // missing cookie or any other value keeps it open.
                bool leftPanelOpenState = true;

                if (Request.Cookies["navBarState"] != null && Request.Cookies["navBarState"].Value == "closed")
                {
                    leftPanelOpenState = false;
                }

                // The open state widens the bar, tags server controls that carry nav_icon with
                // open, and shows menuText controls. The menu items written into NavigationMenu as
                // HTML strings are not server controls, so these two walks do not reach them. When
                // the bar is closed none of this runs and the markup's own defaults apply.
                if (leftPanelOpenState)
                {
                    nav_bar.Attributes["style"] = "width: 175px;";

                    AddCssClassToControls(this, "nav_icon", "open");

                    ShowControlsByCssClass(this, "menuText");

                    _body.Attributes["class"] = "_body_nav_open";
                    open_nav.Style["display"] = "none";
                    close_nav.Style["display"] = "block";
                    div_schoolData.Style["display"] = "block";

                }
                // Only the label text changes for a standalone setup; Convert.ToBoolean needs the
                // setting to be a boolean or text readable as true or false.
                if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsStandaloneCM))
                {
                    lbl_mydistrict.Text = "Organization settings";
                }
            }
            else
            {
                LoadLogo();
            }
        }
        #endregion

        /// <summary>
        /// Walks the control tree depth-first and makes visible every WebControl whose CssClass
        /// contains the given text. The test is a substring match, so with menuText a class such as
        /// submenuText also matches. Controls that are not WebControls are skipped, but their
        /// children are still searched.
        /// </summary>
        private void ShowControlsByCssClass(Control parent, string cssClass)
        {
            foreach (Control control in parent.Controls)
            {
                WebControl webControl = control as WebControl;
                if (webControl != null && webControl.CssClass.Contains(cssClass))
                {
                    webControl.Visible = true;
                }
                if (control.HasControls())
                {
                    ShowControlsByCssClass(control, cssClass);
                }
            }
        }


        /// <summary>
        /// Recursively appends newCssClass to each WebControl whose CssClass contains
        /// targetCssClass. Example: nav_icon becomes "nav_icon open", and a second call leaves it
        /// unchanged because open is then found. This check is also a substring test, so a class
        /// that already contains open inside a longer name is not changed.
        /// </summary>
        private void AddCssClassToControls(Control parent, string targetCssClass, string newCssClass)
        {
            foreach (Control control in parent.Controls)
            {
                WebControl webControl = control as WebControl;
                if (webControl != null && webControl.CssClass.Contains(targetCssClass))
                {
                    if (!webControl.CssClass.Contains(newCssClass))
                    {
                        webControl.CssClass = webControl.CssClass + " " + newCssClass;
                    }
                }
                if (control.HasControls())
                {
                    AddCssClassToControls(control, targetCssClass, newCssClass);
                }
            }
        }

        #region "Logo"

        /// <summary>
        /// Load the community logo from the database
        /// </summary>
        protected void LoadLogo()
        {
            //Get the image bits from the database
            string tableName = "Community_Message_Center_Admin_Settings";
            // Only the first row is read. When there are no rows, when BuildingLogo is NULL, or
            // when the query fails, the placeholder icon is shown instead.
            string sql = "SELECT BuildingLogo AS Logo FROM " + tableName;

            try
            {
                DataTable result = DataAccess.RunSqlQuerywithDataTable(sql);

                if (result.Rows.Count > 0)
                {
                    // When bytes exist the image is served by the avatar web service. The tick
                    // value makes each URL distinct, so the browser fetches the current logo
                    // rather than a cached one.
                    if (Convert.IsDBNull(result.Rows[0]["Logo"]))
                        this.img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";
                    else
                        this.img_school_logo.ImageUrl = "GetUserAvatar.asmx/GetLogo?t=" + DateTime.Now.Ticks;
                }
                else
                {
                    this.img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";
                }

            }
            catch
            {
                this.img_school_logo.ImageUrl = "ZENRETIX_Styles\\material_ui\\add_a_photo.svg";
            }
            // The update panel is refreshed so the new image URL reaches the browser during
            // partial postbacks.
            up_logo.Update();

        }

        protected void fu_edit_logo_Click(object sender, EventArgs e)
        {
            // Only a session whose IsAdministrator value converts to 1 can change the logo; for
            // anyone else the handler does nothing, not even clearing the upload.
            if (Convert.ToInt32(Session["IsAdministrator"]) == 1)
            {
                // When no bytes were uploaded, nothing is deleted or saved.
                if (fu_edit_logo.GetBytes != null)
                {
                    // Every row of the settings table is removed before the insert, so afterwards
                    // the table holds just the new logo row. If the insert then fails, the table
                    // stays empty and LoadLogo falls back to the placeholder.
                    DataAccess.RunNonQueryTransaction("DELETE FROM Community_Message_Center_Admin_Settings;");

                    // SaveLogoFile returns true on failure, so the alert appears only when the
                    // save did not succeed.
                    if (SaveLogoFile(fu_edit_logo.GetBytes))
                    {
                        //There was an error
                        ScriptManager.RegisterClientScriptBlock(
                                 (Control)this,
                                 typeof(Page),
                                 "alertScript",
                                 "<script language='javascript'>alert('There was an issue saving the file.'); </script>",
                                 false);
                    }

                }

                // The uploaded bytes are cleared whether the save worked or not.
                fu_edit_logo.ClearData();

                //Reload the logo
                LoadLogo();
                up_logo.Update();
            }
        }

        /// <summary>
        /// Inserts the uploaded image as the BuildingLogo blob, after passing it through the resize
        /// helper with 300 and 300. The return value is an error flag: true means the insert did
        /// not complete and false means it did. Any exception is caught, so callers learn of a
        /// failure only through this flag.
        /// </summary>
        protected bool SaveLogoFile(byte[] fileUploaded)
        {
            MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());

            string tableName = "Community_Message_Center_Admin_Settings";
            bool error = true;

            fileUploaded = Graphics_Utilities.ResizeUploadedImages(fileUploaded, 300, 300);

            try
            {
                con.Open();

                string sqlStatement = "INSERT INTO " + tableName + " ( BuildingLogo ) VALUES (@FileContent); ";

                using (MySqlCommand cmd = new MySqlCommand(sqlStatement, con))
                {
                    // The bytes go in as a LongBlob parameter, so binary content is never spliced
                    // into the SQL text.
                    cmd.Parameters.Add("@FileContent", MySqlDbType.LongBlob).Value = fileUploaded;
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                // The flag is cleared only after ExecuteNonQuery returns without throwing.
                error = false;

            }
            catch (Exception ex)
            {
                String test = ex.Message;
            }

            return error;
        }

        #endregion

        #region "Load user data"

        protected void LoadUserData()
        {
            // Users who enter through ZENRETIX access have no row in the users table. They get an
            // initial-letter avatar built from the session user name, or "?" when that name is
            // empty.
            if (Convert.ToBoolean(Session["IS_ZENRETIX_ACCESS"] ?? false))
            {
                lbl_UserName.Text = "Hi " + Convert.ToString(Session["UserName"]);
                // The trimmed value supplies the avatar letter, while the greeting keeps the
                // untrimmed text; for example, " sample" yields the letter S.
                string email = Convert.ToString(Session["UserName"]).Trim();
                div_img_UserAvatar.Attributes["style"] = "width:24px; height:24px; border-radius:50%; background-color:#1e4182; color:#fff; font-size:12px; line-height:24px; text-align:center; cursor:pointer;";
                div_img_UserAvatar.InnerText = email.Length > 0 ? email.Substring(0, 1).ToUpper() : "?";
                return;
            }

            // Other users are looked up by the UserAutoSequenceID in session, and a missing value
            // converts to 0. With no matching row, the greeting and avatar stay as the markup has
            // them.
            string sUserTableName = "Community_Message_Center_Users";
            int sUserAutoSequenceID = Convert.ToInt32(Session["UserAutoSequenceID"]);
            string sql = "SELECT " +
                                "cmcu.UserAutoSequenceID" +
                                ", cmcu.FirstName" +
                                ", cmcu.LastName" +
                            " FROM " + sUserTableName + " cmcu" +
                            " WHERE cmcu.UserAutoSequenceID = '" + sUserAutoSequenceID + "'";

            DataTable results = DataAccess.RunSqlQuerywithDataTable(sql);

            if (results.Rows.Count > 0)
            {
                lbl_UserName.Text = "Hi " + results.Rows[0]["FirstName"].ToString();
                // The avatar URL carries the user ID converted to Int16, so an ID above 32767
                // makes Convert.ToInt16 throw an OverflowException.
                div_img_UserAvatar.Attributes["style"] = "width:24px; height:24px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(Convert.ToInt32(sUserAutoSequenceID)) + "');";
            }

        }

        #endregion

        #region "Load nav groups"
        /// <summary>
        /// Returns only the last segment of the request path, without the query string. Example: a
        /// request for /app/Admin_Message_Log.aspx?x=1 yields Admin_Message_Log.aspx. FileInfo is
        /// used only to split the path; no file is read.
        /// </summary>
        public string GetCurrentPageName()
        {
            string sPath = HttpContext.Current.Request.Url.AbsolutePath;
            System.IO.FileInfo oInfo = new System.IO.FileInfo(sPath);
            string sRet = oInfo.Name;
            return sRet;
        }

        /// <summary>
        /// Finds the site map node for the current page and stores its NavGroup (and, for deeper
        /// nodes, its navSubGroup) in session, also filling the hidden fields. Top-level nodes are
        /// checked in order and, under a node with children, its children and grandchildren are
        /// checked too; the first match wins. Matching is a substring test on Url, so a page name
        /// contained in another node's URL can match that node. Matched nodes must carry the
        /// attributes read here, because the values are taken with ToString.
        /// </summary>
        public void LoadNavGroups()
        {
            SiteMapNode sitemapnode = SiteMap.RootNode;

            navGroup = "";

            foreach (SiteMapNode item in sitemapnode.ChildNodes)
            {
                if (item.HasChildNodes)
                {
                    string title = item.Title;

                    // A top-level node with children whose own URL matches sets navGroup and marks
                    // navigation available, then stops the scan.
                    if (item.Url.Contains(CurrentPage))
                    {
                        navGroup = item["NavGroup"].ToString();
                        this.hdn_isNavAvailable.Value = "1";
                        break;
                    }
                    else
                        if (item.HasChildNodes)
                    {
                        // A child or grandchild match returns at once, after setting the group,
                        // the sub-group and both hidden fields.
                        foreach (SiteMapNode Childitem in item.ChildNodes)
                        {
                            if (Childitem.Url.Contains(CurrentPage))
                            {
                                navGroup = Childitem["NavGroup"].ToString();
                                this.hdn_current_NavGroup.Value = navGroup;
                                navSubGroup = Childitem["navSubGroup"].ToString();
                                this.hdn_isNavAvailable.Value = "1";
                                return;
                            }
                            else
                                if (Childitem.HasChildNodes)
                            {
                                foreach (SiteMapNode childitem1 in Childitem.ChildNodes)
                                {
                                    if (childitem1.Url.Contains(CurrentPage))
                                    {
                                        navGroup = childitem1["NavGroup"].ToString();
                                        this.hdn_current_NavGroup.Value = navGroup;
                                        navSubGroup = childitem1["navSubGroup"].ToString();
                                        this.hdn_isNavAvailable.Value = "1";
                                        return;
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // A matching top-level leaf sets hdn_isNavAvailable to 0, while the nested
                    // cases set it to 1.
                    if (item.Url.Contains(CurrentPage))
                    {
                        navGroup = item["NavGroup"].ToString();
                        this.hdn_current_NavGroup.Value = navGroup;
                        this.hdn_isNavAvailable.Value = "0";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the sidebar as HTML into NavigationMenu, one block per top-level site map node,
        /// then copies it into the mobile menu. A node with children becomes a toggle that calls
        /// OpenSubMenu with an ID built from its title (a title of Users gives Users_sidebar_menu),
        /// followed by a submenu container that starts open only for the active group. A leaf node
        /// becomes a direct link. Titles go into IDs and markup as they are, so they must be
        /// distinct and must not contain characters that break the HTML.
        /// </summary>
        protected void Build_Navigation_Menu()
        {
            string script = "";
            SiteMapNode sitemapnode = SiteMap.RootNode;
            // The menu is cleared first, so each call builds it from scratch rather than appending
            // to an earlier copy.
            this.NavigationMenu.InnerHtml = "";
            this.NavigationMenu.Attributes.Add("class", "navigation_menu");

            foreach (SiteMapNode item in sitemapnode.ChildNodes)
            {
                if (item.HasChildNodes)
                {
                    string title = item.Title;
                    string ItemID = title + "_sidebar_menu";
                    string NavbarItemID = title + "_Nav_menu";
                    // Every top-level node needs an icon attribute; its value becomes the img src.
                    string Icon = item["icon"].ToString();

                    string icon_DivID = item.Title + "_Div";
                    string cssClass = "";
                    // A group is active when its NavGroup equals the session navGroup. An active
                    // group whose page was found as a child also gets navSubItem.
                    if (item["NavGroup"].ToString() == navGroup)
                    {
                        cssClass = " activeIcon";
                        if (navSubGroup.Length > 0)
                        {
                            cssClass = " activeIcon navSubItem";
                        }
                    }

                    NavigationMenu.InnerHtml += "<div class=\"main_nav_icon\">";
                    NavigationMenu.InnerHtml += "<a href=\"javascript:OpenSubMenu('" + ItemID + "')\" class='menuTexthref'>";
                    NavigationMenu.InnerHtml += "<div class='nav_icon" + cssClass + "' id='" + icon_DivID + "'>";
                    NavigationMenu.InnerHtml += "<span class='material-symbols-outlined'><img src='" + Icon + "'/></span>";
                    NavigationMenu.InnerHtml += "<span class=\"menuText\">" + title + "</span>";
                    NavigationMenu.InnerHtml += "<img src='ZENRETIX_Styles/material_ui/arrow_drop_down_white_24px.svg' " + ItemID + "_Indicator='" + ItemID + "_Indicator' class='submenuIndicator' />";
                    NavigationMenu.InnerHtml += "</div></a>";
                    NavigationMenu.InnerHtml += "</div>";

                    if (item.HasChildNodes)
                    {
                        if (item["NavGroup"].ToString() == navGroup)
                        {
                            NavigationMenu.InnerHtml += "<div id='" + ItemID + "' " + ItemID + "='" + ItemID + "' class='submenu_div_open'>";
                        }
                        else
                        {
                            NavigationMenu.InnerHtml += "<div id='" + ItemID + "' " + ItemID + "='" + ItemID + "' class='submenu_div_closed'>";
                        }

                        foreach (SiteMapNode Childitem in item.ChildNodes)
                        {
                            string childTitle = Childitem.Title;
                            string Url = Childitem.Url;
                            string child_icon_DivID = Childitem.Title + "_Div";
                            cssClass = "";

                            // A child is highlighted when its URL contains the current page name,
                            // the same substring rule LoadNavGroups uses.
                            if (Childitem.Url.Contains(CurrentPage))
                            {
                                cssClass += " activeIcon";
                            }

                            NavigationMenu.InnerHtml += "<div class=\"main_nav_icon\">";
                            NavigationMenu.InnerHtml += "<a href='" + Url + "' class='menuTexthref'>";
                            NavigationMenu.InnerHtml += "<div class='nav_icon subtext" + cssClass + "' id='" + child_icon_DivID + "'>";
                            NavigationMenu.InnerHtml += "<span class=\"submenuText\">" + childTitle + "</span>";
                            NavigationMenu.InnerHtml += "</div></a>";
                            NavigationMenu.InnerHtml += "</div>";
                        }
                        NavigationMenu.InnerHtml += "</div>";
                    }
                }
                else
                {
                    string title = item.Title;
                    string Icon = item["icon"].ToString();
                    string cssClass = "";
                    if (item["NavGroup"].ToString() == navGroup)
                    {
                        cssClass += " activeIcon";
                    }

                    NavigationMenu.InnerHtml += "<div class=\"main_nav_icon\">";
                    NavigationMenu.InnerHtml += "<a href='" + item.Url + "' class='menuTexthref'>";
                    NavigationMenu.InnerHtml += "<div class='nav_icon" + cssClass + "'> ";
                    NavigationMenu.InnerHtml += " <span class='material-symbols-outlined'><img src='" + Icon + "'/></span>";
                    NavigationMenu.InnerHtml += "<span class=\"menuText\">" + title + "</span>";
                    NavigationMenu.InnerHtml += "</div></a>";
                    NavigationMenu.InnerHtml += "</div>";
                }

                // The mobile menu is rebuilt from scratch on every pass of the loop. Only the copy
                // made after the last top-level node remains, and by then NavigationMenu holds the
                // whole menu.
                mobile_menu.InnerHtml = "<div class='nav-bar'>";
                mobile_menu.InnerHtml += "<div class='nav_container'>";
                mobile_menu.InnerHtml += "<div onclick=\"CloseMobileMenu()\">";
                mobile_menu.InnerHtml += "<div style=\"display: flex; width: 167px; padding: 32px 16px 0px 16px; justify-content: space-between; align-items: flex-start;  gap: 82px; position: relative;\">" +
                    " <a href=\"https://www.vendor-site.example\" target=\"_blank\"><img style=\"width: 44px; height: 28px; flex-shrink: 0;\" src='ZENRETIX_Styles/material_ui/zenretix_small_white.svg' alt='zenretix website'/></a>" +
                    "<img style=\"height: 24px; width: 24px;\" src='ZENRETIX_Styles/material_ui/close_menu.svg' /></div>";
                mobile_menu.InnerHtml += "<div style=\"top: 90px; position:absolute;\">";
                mobile_menu.InnerHtml += NavigationMenu.InnerHtml;
                mobile_menu.InnerHtml += "</div>";
                mobile_menu.InnerHtml += "<div style='bottom: 16px; position: absolute; display: block;'>";
                StringBuilder sb = new StringBuilder();
                // The school data table is rendered to a string so its markup can be placed in the
                // mobile menu as HTML; the server control itself stays where it is.
                table_school_data.RenderControl(new HtmlTextWriter(new StringWriter(sb)));
                mobile_menu.InnerHtml += sb.ToString();
                mobile_menu.InnerHtml += "</div></div></div></div>";
            }

            // The function registers itself for the client load event and removes itself on its
            // first run, so the script runs once rather than after every later partial postback.
            string str = "function f(){" + script + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", str, true);

        }

        #endregion

        #region "Notifications"

        /// <summary>
        /// Loads the notifications for this application, state and client into the list view, sets
        /// the bell count, and sizes the tooltip panel according to whether any notifications
        /// exist.
        /// </summary>
        protected void LoadNotifications()
        {
            // The application ID is the integer value of the enum member, sent as text.
            string appID = ((int)EvroVex.Material_UI_Helpers.Applications.Community_Messages).ToString();
            string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
            string clientNum = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString();

            DataTable dt = EvroVex.Material_UI_Helpers.LoadAppNotifications(appID, stateID, clientNum);

            //Load into ListView
            rlv_notifications.DataSource = dt;
            rlv_notifications.DataBind();

            //Find how many are newer than the last time the user checked notification
            //Set up default values
            int dt_count = dt.Rows.Count;
            int newCount = 0;
            DateTime notificationCookieDate = DateTime.Now.AddYears(-1);

            //Get the Cookie
            HttpCookie notificationCookie = Request.Cookies["NotificationCookie"];

            // When NotificationCookie is present, the bell counts only rows whose DateStart is
            // later than the cookie's time; without the cookie every row counts. Example: rows
            // starting a day before and a day after the stored time give a count of 1. A cookie
            // value that DateTime.Parse cannot read throws here.
            if (notificationCookie != null)
            {
                notificationCookieDate = DateTime.Parse(notificationCookie.Value);

                foreach (DataRow dr in dt.Rows)
                {
                    if (DateTime.Parse(dr["DateStart"].ToString()) > notificationCookieDate)
                        newCount++;
                }
                img_notificationBell.ItemCount = newCount;
            }
            else
            {
                img_notificationBell.ItemCount = dt_count;
            }
            

            // A non-empty list shows the panel and sets the tooltip to 460 pixels; an empty list
            // hides the panel and shrinks the tooltip to 136 pixels.
            if (dt_count > 0)
            {
                lbl_Notification_Message.Text = "Important notifications needing your attention will display in the list below for your review.";
                pnl_notifications.Visible = true;
                this.notification_message_wrapper.Style.Add("padding-bottom", "24px !important");
                this.rtt_alert.Height = Unit.Pixel(460);
            }
            else
            {
                lbl_Notification_Message.Text = "No new notifications at this time. You are all caught up.";
                pnl_notifications.Visible = false;
                this.notification_message_wrapper.Style.Add("padding-bottom", "0px !important");
                this.rtt_alert.Height = Unit.Pixel(136);
            }
          
        }

        /// <summary>
        /// Sets the notification type icon and message button, and hides the separator for the first item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rlv_notifications_ItemDataBound(object sender, RadListViewItemEventArgs e)
        {
            RadListViewDataItem dataItem = e.Item as RadListViewDataItem;

            if (dataItem != null) // Ensure it's a data item
            {
                Button messageButton = dataItem.FindControl("btn_MessageButton") as Button;
                Panel messageButtonPanel = dataItem.FindControl("pnl_MessageButtonPanel") as Panel;
                HiddenField messageButtonLink = dataItem.FindControl("hdn_ButtonLink") as HiddenField;
                Image img_notificationType = dataItem.FindControl("img_notification_type") as Image;
                HiddenField hdn_notificationType = dataItem.FindControl("hdn_notification_Type") as HiddenField;

                // The hidden field must hold numeric text within Int16 range. Types 1 and 2 get
                // their own icons; any other value keeps whatever image the template sets.
                Int16 notificationType = Convert.ToInt16(hdn_notificationType.Value);

                if (notificationType == 1)
                {
                    img_notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/brand_awareness_24px.svg";
                }
                else if (notificationType == 2)
                {
                    img_notificationType.ImageUrl = "./ZENRETIX_Styles/material_ui/construction_24px.svg";
                }

                // The button row appears only when the button has text. Its click opens the stored
                // link from the parent window and returns false, so no postback happens.
                if (messageButton.Text.Length > 0)
                {
                    messageButtonPanel.Visible = true;

                    messageButton.Attributes.Add("onclick", "parent.open('" + messageButtonLink.Value + "'); return false;");
                }
                else
                {
                    messageButtonPanel.Visible = false;
                }

                // DisplayIndex 0 is the first rendered item, so separators end up only between
                // items.
                if (dataItem.DisplayIndex == 0)
                {
                    // Find the first separator HR and hide it
                    var separatorHr = e.Item.FindControl("hr_separator") as HtmlGenericControl;
                    if (separatorHr != null)
                    {
                        separatorHr.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region "Log out"

        /// <summary>
        /// Signs out of forms authentication, then abandons the session so values such as
        /// CurrentPage and navGroup are discarded, then sends the user to the configured login
        /// page.
        /// </summary>
        protected void btn_logout_Click(object sender, EventArgs e)
        {
            FormsAuthentication.SignOut();

            //Abandon the Session,
            Session.Abandon();

            //Redirect back to login page
            FormsAuthentication.RedirectToLoginPage();
        }

        #endregion

        #region "Omni Search"

        private static DataTable RunParameterizedQuery(string sql, IDictionary<string, object> parameters)
        {
            DataTable result = new DataTable();

            using (MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }

                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                {
                    adapter.Fill(result);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the tiered search dropdown. For each of messages, contacts and groups, it runs a
        /// COUNT query over all matches for the tier label and a second query for the few rows
        /// shown, then adds a tier only when rows were found.
        /// </summary>
        protected void txt_search_ItemsRequested(object sender, EventArgs e)
        {
            string sUserTableName = "Community_Message_Center_Users";
            string sGroupTableName = "Community_Message_Center_Groups";
            string sEmailTableName = "community_message_center_email_messages";
            string sMessageTableName = "community_message_center_messages";
            string sUserGroupTableName = "Community_Message_Center_User_Groups";

            string sEmailMessageCount = "";
            string sContactsCount = "";
            string sGroupsCount = "";

            DataTable newTiersDataTable = txt_search.NewTiersDataTable(true);

            string txt_searchText = Common_thread_safe.StringCleaner(txt_search.Text);

            // The cleaned text must be at least three characters long; anything shorter skips
            // every query and binds an empty tier table.
            if (txt_searchText.Length > 2)
            {
                // The term is wrapped in % so LIKE matches it anywhere; for example, smi becomes
                // %smi% and matches Smith. One parameter dictionary is shared by all six queries.
                Dictionary<string, object> searchParameters = new Dictionary<string, object>
                {
                    { "@search", "%" + txt_searchText + "%" }
                };

                // Counts every match across both message tables. Email rows are typed 5, while
                // rows from the messages table keep their stored MessageType. The column list
                // inside only shapes the derived table and does not affect the count.
                DataTable emSqlResult = RunParameterizedQuery(
                    "SELECT COUNT(*) AS MessagesCount FROM ((SELECT AutoSequenceID AS ID, Title, 5 AS MessageType, '' AS Info, '' AS imageData, CONCAT('Admin_Message_Log.aspx') AS URL, CONCAT('MessageType=','5','&MessageID=',AutoSequenceID) AS FilterValues,'' AS ToolTip FROM " + sEmailTableName +
                    " em WHERE Message_body LIKE @search OR Subject LIKE @search OR Title LIKE @search) UNION ALL (SELECT AutoSequenceID AS ID, Title, MessageType, '' AS Info, '' AS imageData, CONCAT('Admin_Message_Log.aspx') AS URL, CONCAT('MessageType=',MessageType,'&MessageID=',AutoSequenceID) AS FilterValues, '' AS ToolTip FROM " + sMessageTableName +
                    " em WHERE Message LIKE @search OR Title LIKE @search) ) AS MessagesCount;", searchParameters);

                if (emSqlResult.Rows.Count > 0)
                {
                    sEmailMessageCount = emSqlResult.Rows[0]["MessagesCount"].ToString();
                }

                // Same union, limited to the five highest IDs across both tables, so email rows
                // and message rows can interleave by ID.
                DataTable emSqlResultFiltered = RunParameterizedQuery(
                    "(SELECT AutoSequenceID AS ID, Title, 5 AS MessageType, '' AS Info, '' AS imageData, CONCAT('Admin_Message_Log.aspx') AS URL, CONCAT('MessageType=','5','&MessageID=',AutoSequenceID) AS FilterValues,'' AS ToolTip FROM " + sEmailTableName +
                    " em WHERE Message_body LIKE @search OR Subject LIKE @search OR Title LIKE @search) UNION ALL (SELECT AutoSequenceID AS ID, Title, MessageType, '' AS Info, '' AS imageData, CONCAT('Admin_Message_Log.aspx') AS URL, CONCAT('MessageType=',MessageType,'&MessageID=',AutoSequenceID) AS FilterValues, '' AS ToolTip FROM " + sMessageTableName +
                    " em WHERE Message LIKE @search OR Title LIKE @search) ORDER BY ID DESC LIMIT 5 ", searchParameters);

                // Convert MessageType to Image
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                foreach (DataRow drLine in emSqlResultFiltered.Rows)
                {
                    string numsWithErrors, numsReceived, numsDelivered, NumsUnableToDeliver, numsNeedToBeSent, numsDeletedBeforeSent, numsTemposSkipped;
                    // The receiver count comes back as text in numsReceived; it must be numeric
                    // for the Convert.ToInt32 test below.
                    Message_Center.getMessageNumbers(drLine["ID"].ToString(), drLine["MessageType"].ToString(), conn, out numsWithErrors, out numsReceived, out numsDelivered, out NumsUnableToDeliver, out numsNeedToBeSent, out numsDeletedBeforeSent, out numsTemposSkipped);

                    // Receiver labels: a value above 1 takes the plural (12 gives "12
                    // recipients"), -1 gives an empty label, and any other value, including 0 and
                    // 1, takes the singular (0 gives "0 recipient").
                    if (Convert.ToInt32(numsReceived) > 1)
                    {
                        numsReceived += " recipients";

                    }
                    else if (numsReceived == "-1")
                    {
                        numsReceived = "";

                    }
                    else
                    {
                        numsReceived += " recipient";
                    }

                    //Add that number to the "Info'"
                    if (Convert.ToInt16(drLine["MessageType"]) == 1)
                    {
                        drLine["ImageData"] = "ZENRETIX_Styles/material_ui/sms_with_glow.svg";
                        drLine["Info"] = numsReceived;
                    }
                    else if (Convert.ToInt16(drLine["MessageType"]) == 2)
                    {
                        drLine["ImageData"] = "ZENRETIX_Styles/material_ui/text-to-voice_with_glow.svg";
                        drLine["Info"] = numsReceived;
                    }
                    else if (Convert.ToInt16(drLine["MessageType"]) == 3)
                    {
                        drLine["ImageData"] = "ZENRETIX_Styles/material_ui/phone_recording_with_glow.svg";
                        drLine["Info"] = numsReceived;
                    }
                    else if (Convert.ToInt16(drLine["MessageType"]) == 4)
                    {
                        drLine["ImageData"] = "ZENRETIX_Styles/material_ui/phone_recording_with_glow.svg";
                        drLine["Info"] = numsReceived;
                    }
                    else if (Convert.ToInt16(drLine["MessageType"]) == 5)
                    {
                        drLine["ImageData"] = "ZENRETIX_Styles/material_ui/mail_with_glow.svg";
                        drLine["Info"] = numsReceived;
                    }

                }

                // Contacts match on the full name in either order, on the "LastName, FirstName"
                // form, or on either name alone, and only verified, non-deleted users count. A
                // search for "Smith, J" can only match through the comma form.
                DataTable contactsSqlResult = RunParameterizedQuery(
                    "SELECT COUNT(*) AS ContactsCount FROM " +
                    "(SELECT u.UserAutoSequenceID AS ID, CONCAT(u.FirstName, ' ', u.LastName) AS ToolTip, u.FirstName AS Title, u.LastName AS Info, 0 AS MessageType, '' AS imageData, CONCAT('Admin_User_Contacts.aspx?User=',u.UserAutoSequenceID) AS URL  FROM " + sUserTableName +
                    " u WHERE (CONCAT(u.FirstName, ' ', u.LastName) LIKE @search" +
                    " OR CONCAT(u.LastName, ' ', u.FirstName) LIKE @search " +
                    " OR CONCAT(u.LastName, ', ', u.FirstName) LIKE @search " +
                    " OR u.LastName LIKE @search" +
                    " OR u.FirstName LIKE @search) " +
                    " AND IsVerified=1 AND IsDeleted=0) AS CCount;", searchParameters);

                if (contactsSqlResult.Rows.Count > 0)
                {
                    sContactsCount = contactsSqlResult.Rows[0]["ContactsCount"].ToString();
                }

                // The contacts shown are capped at six and sorted by last name, then first name.
                // Each row links to the contacts page, with the user ID carried in FilterValues.
                DataTable contactsSqlResultFiltered = RunParameterizedQuery(
                    "SELECT u.UserAutoSequenceID AS ID, CONCAT(u.FirstName, ' ', u.LastName) AS ToolTip, u.FirstName AS Title, u.LastName AS Info, 0 AS MessageType, '' AS imageData, CONCAT('Admin_User_Contacts.aspx') AS URL, CONCAT('User=',u.UserAutoSequenceID, '&Filter=') AS FilterValues  FROM " + sUserTableName +
                    " u WHERE (CONCAT(u.FirstName, ' ', u.LastName) LIKE @search" +
                    " OR CONCAT(u.LastName, ' ', u.FirstName) LIKE @search " +
                    " OR CONCAT(u.LastName, ', ', u.FirstName) LIKE @search " +
                    " OR u.LastName LIKE @search" +
                    " OR u.FirstName LIKE @search) " +
                    " AND IsVerified=1 AND IsDeleted=0 ORDER BY u.LastName, u.FirstName LIMIT 6;", searchParameters);

                // Create the actual URL for retrieving the avatar image (stored in database)
                foreach (DataRow drLine in contactsSqlResultFiltered.Rows)
                {
                    drLine["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt32(drLine["ID"]).ToString();
                }

                //We've got all the people that match,
                //Now get the number of groups that match

                DataTable grpSqlResult = RunParameterizedQuery(
                    "SELECT COUNT(*) AS GroupsCount FROM " +
                    "(SELECT g.AutoSequenceID AS ID, g.GroupName AS Title, 0 AS MessageType, '' AS imageData, CONCAT('Admin_Users_Groups.aspx?Group=',g.AutoSequenceID) AS URL, '' AS ToolTip FROM " + sGroupTableName +
                    " g WHERE g.GroupName LIKE @search AND g.IsDeleted=0 ) AS GCount;", searchParameters);

                // Get the number of groups that match the search

                if (grpSqlResult.Rows.Count > 0)
                {
                    sGroupsCount = grpSqlResult.Rows[0]["GroupsCount"].ToString();
                }

                // The LEFT JOIN keeps groups with no members, and COUNT over the joined ID ignores
                // their NULLs, giving 0 for them. The count is cast to CHAR so Info is a text
                // column that can take the member label appended below.
                DataTable grpSqlResultFiltered = RunParameterizedQuery(
                    "SELECT " +
                        "g.AutoSequenceID AS ID" +
                        ", g.GroupName AS Title" +
                        ", CAST(COUNT(ug.AutoSequenceID) AS CHAR) AS Info" +
                        ", 0 AS MessageType" +
                        ", '' AS imageData" +
                        ", CONCAT('Admin_Users_Groups.aspx') AS URL" +
                        ", CONCAT('Group=',g.AutoSequenceID, '&Filter=') AS FilterValues" +
                        ", '' AS ToolTip "+
                    "FROM " + sGroupTableName + " g LEFT JOIN " + sUserGroupTableName +
                    " ug ON ug.GroupID = g.AutoSequenceID " +
                    "WHERE g.GroupName LIKE @search " +
                    "AND g.IsDeleted=0 GROUP BY g.AutoSequenceID " +
                    "ORDER BY  g.GroupName ASC LIMIT 5;", searchParameters);

                // Create the actual URL for retrieving the group icon image based on colors
                foreach (DataRow drLine in grpSqlResultFiltered.Rows)
                {
                    drLine["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + Convert.ToInt32(drLine["ID"]).ToString();

                    // Member labels: 0 and anything above 1 take "members", exactly 1 takes
                    // "member"; for example, 0 becomes "0 members" and 1 becomes "1 member".
                    if (Convert.ToInt32(drLine["Info"].ToString()) == 0 || Convert.ToInt32(drLine["Info"].ToString()) > 1)
                        drLine["Info"] += " members";
                    else if (Convert.ToInt32(drLine["Info"].ToString()) == 1)
                        drLine["Info"] += " member";
                    else
                        drLine["Info"] += "";

                }

                //If there are items in the message datable, add this datatable to the new datatable
                if (emSqlResultFiltered.Rows.Count > 0)
                {
                    // Tiers are added in the order Messages, Contacts, Groups. Each carries its
                    // own rows, the full-match count from its COUNT query, and a display style:
                    // Grid for contacts, List for the other two.
                    DataRow newRow = newTiersDataTable.NewRow();
                    newRow["DataTable"] = emSqlResultFiltered;
                    newRow["Label"] = "Messages";
                    newRow["Count"] = sEmailMessageCount;
                    newRow["Style"] = "List";
                    newTiersDataTable.Rows.Add(newRow);
                }

                //if there are items in the user datatable, add this datatable to the new datatable
                if (contactsSqlResultFiltered.Rows.Count > 0)
                {
                    // Add data to second dropdown tier dataset
                    DataRow newRow2 = newTiersDataTable.NewRow();
                    newRow2["DataTable"] = contactsSqlResultFiltered;
                    newRow2["Label"] = "Contacts";
                    newRow2["Count"] = sContactsCount;
                    newRow2["Style"] = "Grid";
                    newTiersDataTable.Rows.Add(newRow2);
                }

                //Is there items to load?
                if (grpSqlResultFiltered.Rows.Count > 0)
                {
                    // Add data to third dropdown tier dataset
                    DataRow newRow4 = newTiersDataTable.NewRow();
                    newRow4["DataTable"] = grpSqlResultFiltered;
                    newRow4["Label"] = "Groups";
                    newRow4["Count"] = sGroupsCount;
                    newRow4["Style"] = "List";
                    newTiersDataTable.Rows.Add(newRow4);

                }
            }
            // Bind dataset to Multi-Tiered Search Box OnItemsRequested event
            txt_search.BindDataTable(newTiersDataTable);
        }

        /// <summary>
        /// Handles the show-all buttons of the search dropdown. The button's DataType attribute
        /// picks the target page, the search text and a -99 ID are stored in session, and the
        /// browser is redirected. The button must carry a DataType attribute, because a missing one
        /// makes ToString throw on null. An unmatched DataType does nothing.
        /// </summary>
        protected void ShowAllClickHandler(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The same cleaning used by the dropdown search is applied, so the stored filter is
            // the text that produced the shown results.
            string searchFilter = Common_thread_safe.StringCleaner(txt_search.Text);
            if (!string.IsNullOrEmpty(button.Attributes["DataType"].ToString()))
            {
                if (button.Attributes["DataType"].ToString() == "Contacts")
                {
                    Session["User"] = "-99";
                    Session["Filter"] = searchFilter;
                    // Response.Redirect with one argument ends the response, so once a branch
                    // matches the later checks do not run.
                    Response.Redirect(string.Format("~/Admin_User_Contacts.aspx"));
                }
                if (button.Attributes["DataType"].ToString() == "Groups")
                {
                    Session["Group"] = "-99";
                    Session["Filter"] = searchFilter;
                    Response.Redirect(string.Format("~/Admin_Users_Groups.aspx"));
                }
                if (button.Attributes["DataType"].ToString() == "Messages")
                {
                    Session["MessageType"] = "5";
                    Session["MessageID"] = "-99";
                    Session["Filter"] = searchFilter;
                    Response.Redirect(string.Format("~/Admin_Message_Log.aspx"));
                }
            }
        }

        protected void txt_search_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            

        }

        /// <summary>
        /// Collects the phone numbers a message went to from the call log, the SMS log and the
        /// queue, formats each as (XXX) XXX-XXXX, and joins them with commas. UNION drops
        /// duplicates, so a number found in more than one source appears once. The queue is
        /// filtered by message type as well, while the two logs are filtered only by message ID.
        /// Returns an empty string when nothing matches.
        /// </summary>
        protected string GetContactInfoPhone(string id, string messageType)
        {
            string sQueueTableName = "community_message_center_queue";
            string sCallTableName = "community_message_center_phone_call_log";
            string sSMSTableName = "community_message_center_phone_sms_log";

            string returnVal = "";

            //Take the ID from the queue and find the record of it from the phone call log
            DataTable sqlResult = RunParameterizedQuery(
                    "SELECT CONCAT( '(', SUBSTR(cl.ToNumber, 1, 3), ') ', SUBSTR(cl.ToNumber, 4, 3), '-', SUBSTR(cl.ToNumber, 7)) AS ContactInfo FROM " + sCallTableName + " cl " +
                    "WHERE message_ID = @id UNION " +
                    "SELECT CONCAT( '(', SUBSTR(sms.ToNumber, 1, 3), ') ', SUBSTR(sms.ToNumber, 4, 3), '-', SUBSTR(sms.ToNumber, 7)) AS ContactInfo FROM " + sSMSTableName + " sms " +
                    "WHERE message_ID = @id UNION " +
                    "SELECT CONCAT( '(', SUBSTR(q.PhoneNum, 1, 3), ') ', SUBSTR(q.PhoneNum, 4, 3), '-', SUBSTR(q.PhoneNum, 7)) AS ContactInfo FROM " + sQueueTableName + " q " +
                    "WHERE MessageType = @messageType AND message_ID = @id ; ",
                    new Dictionary<string, object> { { "@id", id }, { "@messageType", messageType } });

            if (sqlResult.Rows.Count > 0)
            {

                // Rows are joined in the order the database returns them, separated by a comma and
                // a space.
                returnVal = sqlResult.Rows[0]["ContactInfo"].ToString();

                //We want a list
                for (int i = 1; i < sqlResult.Rows.Count; i++)
                {
                    returnVal = returnVal + ", " + sqlResult.Rows[i]["ContactInfo"].ToString();
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Same approach for email: addresses from the email log are matched by message ID, and
        /// those from the queue by message ID and type. UNION removes duplicates, and the results
        /// are joined with commas; the result is empty when nothing matches.
        /// </summary>
        protected string GetContactInfoEmail(string id, string messageType)
        {
            string sQueueTableName = "community_message_center_queue";
            string sCallTableName = "community_message_center_email_log";
            string returnVal = "";

            //Take the ID from the queue and find the record of it from the email log
            DataTable sqlResult = RunParameterizedQuery(
                    "SELECT EmailAddress AS ContactInfo FROM " + sCallTableName + " WHERE message_ID = @id UNION " +
                    "SELECT Email_Address AS ContactInfo FROM " + sQueueTableName + " WHERE MessageType = @messageType AND message_ID = @id ; ",
                    new Dictionary<string, object> { { "@id", id }, { "@messageType", messageType } });

            if (sqlResult.Rows.Count > 0)
            {

                returnVal = sqlResult.Rows[0]["ContactInfo"].ToString();

                //We want a list
                for (int i = 1; i < sqlResult.Rows.Count; i++)
                {
                    returnVal = returnVal + ", " + sqlResult.Rows[i]["ContactInfo"].ToString();
                }
            }

            return returnVal;
        }

        #endregion
    }
}
