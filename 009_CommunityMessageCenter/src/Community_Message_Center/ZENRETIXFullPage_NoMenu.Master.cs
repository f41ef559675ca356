/*
 * Master page code that, on the first load of each page, stores the current page's file name in
 * session. For users whose session IsAdministrator converts to 1, it locates that page in the site
 * map and renders the top icon bar, the hidden pop-up menus and the left submenu as HTML strings.
 * Other users get the nav and action icon areas hidden. Every first load also fills the
 * notification bell list and count, and shows the client number and build date. CurrentPage,
 * navGroup and navSubGroup live in session, so GetCurrentPageName and LoadNavGroups must run
 * before Build_Navigation_Menu, which compares each top node's NavGroup attribute with navGroup to
 * pick the active icon and the left menu.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;

namespace Community_Message_Center
{
    public partial class ZENRETIXFullPage_NoMenu : System.Web.UI.MasterPage
    {
        #region Properties and Methods
        /// <summary>
        /// Represents the currently active web-form/page.
        /// </summary>
        public string CurrentPage
        {
            // A missing session key gives an empty string rather than null. Because any string
            // contains the empty string, an empty CurrentPage matches the first node tested in the
            // site map searches below.
            get
            {
                string ret_value = (string)Session["CurrentPage"];
                if (ret_value != null)
                    return ret_value;
                else
                    return string.Empty;
            }
            // Stored in session, so the value carries over to later requests in the same session
            // until it is overwritten or the session is abandoned at logout.
            set
            {
                Session["CurrentPage"] = value;
            }
        }

        /// <summary>
        /// Represents the currently navigation menu group as specified in the web.config.sitemap file.
        /// </summary>
        public string navGroup
        {
            // Same session-backed pattern as CurrentPage; the empty string stands for "no group
            // found".
            get
            {
                string ret_value = (string)Session["navGroup"];
                if (ret_value != null)
                    return ret_value;
                else
                    return string.Empty;
            }
            set
            {
                Session["navGroup"] = value;
            }
        }

        /// <summary>
        /// Represents the currently navigation menu sub-group as specified in the web.config.sitemap file.
        /// </summary>
        public string navSubGroup
        {
            // Only the third-level match in LoadNavGroups writes this value, so after a match at a
            // higher level it keeps whatever an earlier request stored.
            get
            {
                string ret_value = (string)Session["navSubGroup"];
                if (ret_value != null)
                    return ret_value;
                else
                    return string.Empty;
            }
            set
            {
                Session["navSubGroup"] = value;
            }
        }
        /// <summary>
        /// Retrieves the name of the current active web form/page.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentPageName()
        {
            // FileInfo is used only to take the last path segment: an AbsolutePath of
            // /app/Admin_Message_Log.aspx gives Admin_Message_Log.aspx. The query string is not
            // part of AbsolutePath.
            System.IO.FileInfo oInfo = new System.IO.FileInfo(HttpContext.Current.Request.Url.AbsolutePath);

            return oInfo.Name;
        }

        /// <summary>
        /// Retrieves the navigation menu group from the project wide web.config.sitemap file,
        /// and sets the CurrentNavGroup private state variable.
        /// </summary>
        public void LoadNavGroups()
        {
            // Walks top-level nodes in site-map order and searches up to three levels deep,
            // returning at the first node whose Url contains CurrentPage, so earlier nodes win
            // ties.
            SiteMapNode sMain = SiteMap.RootNode;
            // If nothing matches, navGroup stays empty and hdn_isNavAvailable keeps its previous
            // value.
            navGroup = ""; //Assume we are going to not find it to start.

            //Cycle through the entire menu to see if we can find the webpage so we can display it.
            foreach (SiteMapNode MainMenu in sMain.ChildNodes)
            {
                if (MainMenu.HasChildNodes)
                {
                    string sMainTitle = MainMenu.Title;

                    // Contains is a substring test, not equality: a CurrentPage of Users.aspx
                    // would also match a Url ending in Admin_Users.aspx.
                    if (MainMenu.Url.Contains(CurrentPage))
                    {
                        // The node indexer gives no value for a missing attribute, so a matched
                        // node without NavGroup makes ToString throw.
                        navGroup = MainMenu["NavGroup"].ToString(); //([navGroup) is an Attribute in the sitemap file.
                        // The value is "1" when the match sits in a group that has child menus,
                        // and "0" for a childless top-level node.
                        hdn_isNavAvailable.Value = "1";
                        return;
                    }
                    if (MainMenu.HasChildNodes)
                    {
                        foreach (SiteMapNode item in MainMenu.ChildNodes)
                        {
                            if (item.Url.Contains(CurrentPage))
                            {
                                navGroup = item["NavGroup"].ToString();
                                hdn_isNavAvailable.Value = "1";
                                return;
                            }
                            if (item.HasChildNodes)
                            {
                                foreach (SiteMapNode mc in item.ChildNodes)
                                {
                                    // Third-level matches are the only ones that also read the
                                    // navSubGroup attribute; note its lower-case key, unlike
                                    // NavGroup.
                                    if (mc.Url.Contains(CurrentPage))
                                    {
                                        navGroup = mc["NavGroup"].ToString();
                                        navSubGroup = mc["navSubGroup"].ToString();
                                        hdn_isNavAvailable.Value = "1";
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A top-level node without children is a direct link, so it can only match
                    // itself.
                    if (MainMenu.Url.Contains(CurrentPage))
                    {
                        navGroup = MainMenu["NavGroup"].ToString();
                        hdn_isNavAvailable.Value = "0";
                        return;
                    }
                }
            }
        }
        #endregion

        #region Delegate Methods
        /// <summary>
        /// Handler for the Page_Load event of the control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip all of this setup, so navigation, notifications and settings are
            // built once per page visit.
            if (!Page.IsPostBack)
            {
                if (Request != null && Request.UrlReferrer != null)
                {
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }
                // Must run before LoadNavGroups and Build_Navigation_Menu, which both match
                // site-map Urls against CurrentPage.
                CurrentPage = GetCurrentPageName();
                // Convert.ToInt32 turns a null session value into 0, so a missing IsAdministrator
                // key counts as a non-administrator.
                int iAdmin = Convert.ToInt32(Session["IsAdministrator"]);
                if (iAdmin == 1)
                {
                    // Build_Navigation_Menu relies on navGroup, which LoadNavGroups has just set,
                    // to pick the active group.
                    LoadNavGroups();
                    Build_Navigation_Menu();
                } else
                {
                    nav_icon.Visible = false;
                    actionIcons.Visible = false;
                }

                // Notifications and school settings load for every user, administrator or not.
                LoadNotifications();
                LoadSchoolSettings();
            }
        }
        #endregion

        #region Base Level Nav Builder
        /// <summary>
        /// Builds three HTML strings from the site map. NavigationMenu gets one icon per top-level
        /// node, nav_Menues gets a hidden pop-up per group, and leftSideBar gets the submenu of the
        /// active group only. The left-side HTML is then moved to div_Starting_Menu, and client
        /// script is registered to attach hover handlers.
        /// </summary>
        protected void Build_Navigation_Menu()
        {
            // Collects one AddMouseOverhandler call per group. The calls run in a single startup
            // script at the end.
            string jsControlInit = "";

            SiteMapNode sMain = SiteMap.RootNode;

            NavigationMenu.InnerHtml = "";
            leftSideBar.InnerHtml = "";

            //Cycle through the entire menu to see if we can find the webpage so we can display it.
            foreach (SiteMapNode MainMenu in sMain.ChildNodes)
            {
                if (MainMenu.HasChildNodes)
                {
                    string Title = MainMenu.Title;
                    // Element ids come straight from the node title: a group titled Messages gives
                    // Messages_sidebar_menu for its pop-up and Messages_Div for its icon. Spaces
                    // are not replaced at this level, unlike the child-level ids below.
                    string ControlTitle = Title + "_sidebar_menu";
                    string PopUpTitle = Title + "_Nav_menu";
                    string sIcon = MainMenu["icon"].ToString();
                    string divMenu = MainMenu.Title + "_Div";
                    string class_type = "material-symbols-outlined";

                    //Create PopUps for Menus with Submenus
                    if (MainMenu["NavGroup"].ToString() == navGroup)
                    {
                        class_type += " activeIcon";
                    }

                    // Clicking a group icon passes its pop-up id to the client function
                    // OpenPopUpMenu. The pop-up itself starts hidden with display:none.
                    NavigationMenu.InnerHtml += "<div class=\"nav_icon\" id='" + divMenu + "' onclick=\"OpenPopUpMenu('" + ControlTitle + "')\">";
                    NavigationMenu.InnerHtml += "<span class=\"" + class_type + "\" style=\"background-image: url('" + sIcon + "');\"></span>";
                    NavigationMenu.InnerHtml += "<span class=\"menuText\">" + Title + "</span>";
                    NavigationMenu.InnerHtml += "</div>";

                    //PopUp Menu
                    if (MainMenu.HasChildNodes)
                    {
                        nav_Menues.InnerHtml += "<div id='" + ControlTitle + "' class=\"popup_sidebar_menu\" style=\"display:none\">";
                        nav_Menues.InnerHtml += "<div id=\"" + Title + "_sub_menu\" class=\"submenu\">";

                        // Links the icon div to its pop-up, so hovering can open the menu once the
                        // startup script has run.
                        jsControlInit += "AddMouseOverhandler('" + divMenu + "', '" + ControlTitle + "');";


                        //Left Menu
                        if (MainMenu["NavGroup"].ToString() == navGroup)
                        {
                            leftSideBar.InnerHtml += "<div id=\"" + Title + "nav_menu\" class=\"nav_submenu\">";
                        }


                        foreach (SiteMapNode t1Menu in MainMenu.ChildNodes)
                        {
                            Title = t1Menu.Title;
                            string MenuUrl = t1Menu.Url;
                            string ClassTitle = "submenuItem";
                            //Changing class for current page
                            if (t1Menu.Url.Contains(CurrentPage))
                            {
                                ClassTitle += " activeItem";
                            }



                            // A second-level node with children becomes an expander entry rather
                            // than a link; its own children become the links.
                            if (t1Menu.HasChildNodes)
                            {
                                // Spaces become underscores in these ids: a title of Message Log
                                // gives Message_Log_expander, Message_Log_expander_left,
                                // Message_Log_control and Message_Log_control_left.
                                string ExpandeTitle = Title.Replace(" ", "_") + "_expander";
                                string ExpandeTitleLeft = Title.Replace(" ", "_") + "_expander_left";
                                string ControlTitle2 = Title.Replace(" ", "_") + "_control";
                                string ControlTitleLeft = Title.Replace(" ", "_") + "_control_left";


                                nav_Menues.InnerHtml += "<div id='" + ControlTitle2 + "' class=\"" + ClassTitle + "\">";
                                // OpenExpander gets the pop-up and left-side expander ids, plus
                                // the pop-up id of the parent group.
                                nav_Menues.InnerHtml += "<a href=\"javascript:OpenExpander('" + ExpandeTitle + "', '" + ExpandeTitleLeft + "', '" + ControlTitle + "')\">" + Title + "</a>";
                                nav_Menues.InnerHtml += "</div>";

                                //Left Menu
                                if (MainMenu["NavGroup"].ToString() == navGroup)
                                {
                                    leftSideBar.InnerHtml += "<div id='" + ControlTitleLeft + "' class=\"" + ClassTitle + "\">";
                                    leftSideBar.InnerHtml += "<a href=\"javascript:OpenExpander('" + ExpandeTitle + "', '" + ExpandeTitleLeft + "', '" + ControlTitle + "')\">" + Title + "</a>";

                                    leftSideBar.InnerHtml += "</div>";
                                }

                                //create Nav2
                                foreach (SiteMapNode mc in t1Menu.ChildNodes)
                                {
                                    Title = mc.Title;
                                    MenuUrl = mc.Url;
                                    ClassTitle = "submenuItem";
                                    string ClassTitle2 = "submenu2Item_div";
                                    //Changing class for current page
                                    if (mc.Url.Contains(CurrentPage))
                                    {
                                        ClassTitle += " activeItem";
                                        ClassTitle2 += " submenu2Item_div_open";

                                    }
                                    nav_Menues.InnerHtml += "<div id='" + ExpandeTitle + "' class='" + ClassTitle2 + "'>";
                                    nav_Menues.InnerHtml += "<div class=\"submenu2Item " + ClassTitle + "\">";
                                    nav_Menues.InnerHtml += "<a href='" + MenuUrl + "'>" + Title + "</a>";
                                    nav_Menues.InnerHtml += "</div></div>";

                                    //Left Menu
                                    if (MainMenu["NavGroup"].ToString() == navGroup)
                                    {
                                        leftSideBar.InnerHtml += "<div id='" + ExpandeTitleLeft + "' class='" + ClassTitle2 + "'>";
                                        leftSideBar.InnerHtml += "<div class=\"submenu2Item " + ClassTitle + "\">";
                                        leftSideBar.InnerHtml += "<a href='" + MenuUrl + "'>" + Title + "</a>";
                                        leftSideBar.InnerHtml += "</div></div>";
                                    }
                                }
                            }
                            else
                            {
                                // A second-level node without children is a plain link.
                                nav_Menues.InnerHtml += "<div class=\"" + ClassTitle + "\">";
                                nav_Menues.InnerHtml += "<a href='" + MenuUrl + "'>" + Title + "</a>";
                                nav_Menues.InnerHtml += "</div>";

                                if (MainMenu["NavGroup"].ToString() == navGroup)
                                {
                                    leftSideBar.InnerHtml += "<div class=\"" + ClassTitle + "\">";
                                    leftSideBar.InnerHtml += "<a href='" + MenuUrl + "'>" + Title + "</a>";
                                    leftSideBar.InnerHtml += "</div>";
                                }
                            }
                        }
                    }
                    // Closes the submenu and pop-up divs opened at the start of this group.
                    nav_Menues.InnerHtml += "</div></div>"; //PopUp menu

                    if (MainMenu["NavGroup"].ToString() == navGroup)
                    {
                        leftSideBar.InnerHtml += "</div>";
                    }
                }
                else
                {
                    // A top-level node without children renders as a direct link icon with no
                    // pop-up and no hover handler.
                    string Title = MainMenu.Title;
                    string sIcon = MainMenu["icon"].ToString();

                    string class_type = "material-symbols-outlined";

                    if (MainMenu["NavGroup"].ToString() == navGroup)
                    {
                        class_type += " activeIcon";
                    }

                    NavigationMenu.InnerHtml += "<a href='" + MainMenu.Url + "'>";
                    NavigationMenu.InnerHtml += "<div class=\"nav_icon\">";
                    NavigationMenu.InnerHtml += " <span class=\"" + class_type + "\" style=\"background-image: url('" + sIcon + "');\"></span>";
                    NavigationMenu.InnerHtml += "<span class=\"menuText\">" + Title + "</span>";
                    NavigationMenu.InnerHtml += "</div></a>";
                }
            }
            // leftSideBar serves only as a scratch buffer here. Its HTML moves into
            // div_Starting_Menu, and it ends up empty.
            div_Starting_Menu.InnerHtml = leftSideBar.InnerHtml;
            leftSideBar.InnerHtml = "";

            // The function removes itself from Sys.Application's load event after its first run,
            // so later partial-page loads don't attach the hover handlers again.
            string script = "function f(){" + jsControlInit +
                " Sys.Application.remove_load(f);}" +
                "Sys.Application.add_load(f);";
            // Startup scripts registered with the same type and key are emitted only once per
            // request.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
        }
        #endregion

        #region Notification Bell (top-right corner)
        /// <summary>
        /// Looks up notifications for the state and client number of building spec index 0, binds
        /// them to the list, and sets the bell count and tooltip layout.
        /// </summary>
        protected void LoadNotifications()
        {
            string enabled_flag = (7).ToString();
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            string clientnum = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString();
            DataTable dtNotifications = EvroVex.Material_UI_Helpers.LoadAppNotifications(enabled_flag, state, clientnum);
            rlv_notifications.DataSource = dtNotifications;
            rlv_notifications.DataBind();

            // Determine number of notifications
            int notificationCount = dtNotifications.Rows.Count;
            int newNotificationsCount = 0;

            // Get Viewed Notification date from Cookie Data
            var _passwordCookie = Request.Cookies["NotificationCookie"];
            DateTime viewedDate = DateTime.Now.AddYears(-1);
            if (_passwordCookie != null)
            {
                viewedDate = DateTime.Parse(_passwordCookie.Value);

                // A notification counts as new only when its DateStart is strictly later than the
                // cookie time; equal times are not counted.
                foreach (DataRow notification in dtNotifications.Rows)
                {
                    if (DateTime.Parse(notification["DateStart"].ToString()) > viewedDate)
                    {
                        newNotificationsCount++;
                    }
                }
                img_notificationBell.ItemCount = newNotificationsCount;
            } else
            {
                // Without the cookie, every notification counts as new.
                img_notificationBell.ItemCount = notificationCount;
            }


            // The message, panel visibility and tooltip height follow the total count, not the new
            // count: a list of three already-viewed notifications still shows the 460px panel.
            if (notificationCount > 0)
            {
                lbl_Notification_Message.Text =
                  "Important notifications needing your attention will display in the list below for your review.";
                notification_message_wrapper.Style.Add("padding-bottom", "24px !important");
                pnl_notifications.Visible = true;
                rtt_alert.Height = 460;
            }
            else
            {
                lbl_Notification_Message.Text =
               "No new notifications at this time. You are all caught up.";
                notification_message_wrapper.Style.Add("padding-bottom", "0px !important");
                pnl_notifications.Visible = false;
                rtt_alert.Height = 136;
            }
        }

        /// <summary>
        /// Handles the ItemDataBound event of the <see cref="rlv_notifications" /> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.Web.UI.RadListViewItemEventArgs"/> instance containing the event data.</param>
        protected void rlv_notifications_ItemDataBound(object sender, Telerik.Web.UI.RadListViewItemEventArgs e)
        {
            // ItemDataBound also fires for non-data items, and the cast leaves those null, so they
            // are skipped.
            Telerik.Web.UI.RadListViewDataItem item = e.Item as Telerik.Web.UI.RadListViewDataItem;
            if (item != null)
            {
                System.Web.UI.WebControls.Button btn_MessageButton = item.FindControl("btn_MessageButton") as System.Web.UI.WebControls.Button;
                System.Web.UI.WebControls.Panel buttonPanel = item.FindControl("pnl_MessageButtonPanel") as System.Web.UI.WebControls.Panel;
                System.Web.UI.WebControls.HiddenField hdn_ButtonLink = item.FindControl("hdn_ButtonLink") as System.Web.UI.WebControls.HiddenField;

                // Determine if this notification is for marketing or distric specs
                System.Web.UI.WebControls.Image img_notification_type = item.FindControl("img_notification_type") as System.Web.UI.WebControls.Image;
                System.Web.UI.WebControls.HiddenField hdn_notification_Type = item.FindControl("hdn_notification_Type") as System.Web.UI.WebControls.HiddenField;
                // Convert.ToInt16 throws on an empty or non-numeric hidden value. Types other than
                // 1 and 2 keep whatever image the markup sets.
                Int16 notification_Type = Convert.ToInt16(hdn_notification_Type.Value);
                if (notification_Type == 1)
                {
                    img_notification_type.ImageUrl = "./ZENRETIX_Styles/material_ui/brand_awareness_24px.svg";
                }
                else if (notification_Type == 2)
                {
                    img_notification_type.ImageUrl = "./ZENRETIX_Styles/material_ui/construction_24px.svg";
                }

                // The action button shows only when it has text. Its onclick opens the stored link
                // through the parent window and returns false, so clicking it causes no postback.
                if (btn_MessageButton.Text.Length > 0)
                {
                    buttonPanel.Visible = true;
                    btn_MessageButton.Attributes.Add("onclick", "parent.open('" + hdn_ButtonLink.Value + "'); return false;");
                }
                else
                {
                    buttonPanel.Visible = false;
                }

                // Hiding the separator on the first displayed item leaves rules only between
                // items.
                if (item.DisplayIndex == 0)
                {
                    System.Web.UI.HtmlControls.HtmlGenericControl seperatorID = (System.Web.UI.HtmlControls.HtmlGenericControl)item.FindControl("hr_separator");
                    if (seperatorID != null)
                    {
                        seperatorID.Visible = false;
                    }
                }

            }
        }
        #endregion

        #region School Image Logo and Logout Block
        /// <summary>
        /// Reads the current school-year values through a connection built from the shared
        /// connection string. It shows the first building's client number only when data exists for
        /// that year, then shows the build date from application state.
        /// </summary>
        protected void LoadSchoolSettings()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string _currentSchoolYear = "";
            short _currentSchoolYearKeyValue = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out _currentSchoolYear, out _currentSchoolYearKeyValue, conn);

            if (SqlGenericFunctions.DoesSchoolYearDataExist(_currentSchoolYearKeyValue))
            {
                short totalprevrec;
                Lic_Specs_thread_safe.SchoolSpecsData[] state_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                state_specs = Lic_Specs.GetNuggetSpecs(_currentSchoolYear, out totalprevrec);
                // Checking Length guards the index 0 read; with no specs the client number label
                // keeps its markup text.
                if (state_specs.Length != 0)
                {
                    lbl_ClientNumData.Text = "#" + state_specs[0].lic_ClientNum.ToString();
                }
            }

            // A missing BuildDate application entry makes ToString throw, and that would break
            // every first page load.
            lbl_BuildDateData.Text = Application["BuildDate"].ToString();

        }

        /// <summary>
        /// Signs out of forms authentication and abandons the session, which also drops
        /// CurrentPage, navGroup and navSubGroup, then redirects to the configured login page.
        /// </summary>
        protected void btn_logout_Click(object sender, EventArgs e)
        {
            System.Web.Security.FormsAuthentication.SignOut();
            this.Session.Abandon();
            System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }
        #endregion

        #region Material Search
        /// <summary>
        /// Feeds the search box's suggestion list. Cleaned input of fewer than three characters
        /// binds an empty table, which clears the suggestions.
        /// </summary>
        protected void txt_search_ItemsRequested(object sender, EventArgs e)
        {
            string usersTable = "Community_Message_Center_Users";
            string groupsTable = "Community_Message_Center_Groups";
            string emailMessagesTable = "community_message_center_email_messages";
            string messageMessagesTable = "community_message_center_messages";


            string searchParam = GalmeNia.Common_thread_safe.StringCleaner(txt_search.Text);
            DataTable oData = new DataTable();
            if (searchParam.Length > 2)
            {
                // Unions four sources: users as RecordType 1, groups as 2, and both message tables
                // as 3. Email messages are given a fixed MessageType of 5. UNION removes duplicate
                // rows, and ordering by RecordType puts users first. imageData starts as an empty
                // string and is filled in below.
                string searchSql = "SELECT a.RecordType, '' AS imageData, a.ID, a.MessageType, a.Title, URL " +
                                   "FROM (SELECT '1' AS RecordType, '', u.UserAutoSequenceID AS ID, CONCAT(u.FirstName, ' ', u.LastName) AS Title, 0 AS MessageType, 'Admin_User_Contacts.aspx' AS URL " +
                                           $"FROM {usersTable} u " +
                                           "WHERE (CONCAT(u.FirstName, ' ', u.LastName) LIKE @search OR " +
                                           "CONCAT(u.LastName, ' ', u.FirstName) LIKE @search OR " +
                                           "CONCAT(u.LastName, ', ', u.FirstName) LIKE @search OR " +
                                           "u.LastName LIKE @search OR " +
                                           "u.FirstName LIKE @search) " +
                                           "AND IsVerified=1 AND IsDeleted=0 " +
                                       "UNION " +
                                       "SELECT '2' AS RecordType, '', g.AutoSequenceID AS ID, g.GroupName AS Title, 0 AS MessageType, 'Admin_Users_Groups.aspx' AS URL " +
                                           $"FROM {groupsTable} g " +
                                           "WHERE g.GroupName LIKE @search " +
                                           "AND g.IsDeleted=0 " +
                                       "UNION " +
                                       "SELECT '3' AS RecordType, '', AutoSequenceID AS ID, Title, 5 AS MessageType, CONCAT('Admin_Message_Log.aspx?MessageType=','5','&MessageID=',AutoSequenceID) AS URL " +
                                           $"FROM {emailMessagesTable} em " +
                                           "WHERE Message_body LIKE @search " +
                                           "OR Subject LIKE @search " +
                                           "OR Title LIKE @search " +
                                       "UNION " +
                                       "SELECT '3' AS RecordType, '', AutoSequenceID AS ID, Title, MessageType, CONCAT('Admin_Message_Log.aspx?MessageType=',MessageType,'&MessageID=',AutoSequenceID) AS URL " +
                                           $"FROM {messageMessagesTable} em " +
                                           "WHERE Message LIKE @search " +
                                           "OR Title LIKE @search " +
                                       ") a " +
                                   "ORDER BY (RecordType);";

                using (MySql.Data.MySqlClient.MySqlConnection searchConn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
                using (MySql.Data.MySqlClient.MySqlCommand searchCmd = new MySql.Data.MySqlClient.MySqlCommand(searchSql, searchConn))
                {
                    // One parameter serves every LIKE and is wrapped in wildcards for a contains
                    // match: an input of smi becomes %smi%.
                    searchCmd.Parameters.AddWithValue("@search", "%" + searchParam + "%");
                    using (MySql.Data.MySqlClient.MySqlDataAdapter searchAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(searchCmd))
                    {
                        searchAdapter.Fill(oData);
                    }
                }

                // Fills the image column of each result. Users and groups get an avatar service
                // URL; user ID 42 gives GetUserAvatar.asmx/GetUserAvatarImage?UserID=42. Messages
                // get an icon path chosen by MessageType 1 to 5, and any other type keeps the
                // empty string. The DataRow lookup falls back to a case-insensitive column match,
                // so ImageData reaches the imageData column.
                foreach (DataRow dr in oData.Rows)
                {
                    if (Convert.ToInt16(dr["RecordType"]) == 1)
                    {
                        string imageData = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + (Convert.ToInt32(dr["ID"])).ToString();
                        dr["ImageData"] = imageData;
                    }
                    else if (Convert.ToInt16(dr["RecordType"]) == 2)
                    {
                        string imageData = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["ID"])).ToString();
                        dr["ImageData"] = imageData;
                    }
                    else if (Convert.ToInt16(dr["RecordType"]) == 3)
                    {
                        if (Convert.ToInt16(dr["MessageType"]) == 1)
                        {
                            dr["ImageData"] = "ZENRETIX_Styles/material_ui/sms_FILL0_with_glow.svg";
                        }
                        else if (Convert.ToInt16(dr["MessageType"]) == 2)
                        {
                            dr["ImageData"] = "ZENRETIX_Styles/material_ui/record_voice_over_FILL0_with_glow.svg";
                        }
                        else if (Convert.ToInt16(dr["MessageType"]) == 3)
                        {
                            dr["ImageData"] = "ZENRETIX_Styles/material_ui/phone_iphone_FILL0_with_glow.svg";
                        }
                        else if (Convert.ToInt16(dr["MessageType"]) == 4)
                        {
                            dr["ImageData"] = "ZENRETIX_Styles/material_ui/call_log_FILL0_with_glow.svg";
                        }
                        else if (Convert.ToInt16(dr["MessageType"]) == 5)
                        {
                            dr["ImageData"] = "ZENRETIX_Styles/material_ui/mail_FILL0_with_glow.svg";
                        }
                    }
                }
            }
            // Binds Title as each suggestion's text and ID as its value.
            txt_search.BindDataTable(oData, "Title", "ID", false);
        }
        #endregion

    }
}
