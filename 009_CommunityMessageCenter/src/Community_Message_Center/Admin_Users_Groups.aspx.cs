/*
 * Runs an administrators' page for message groups stored in MySQL. It lists groups under four
 * filters (all, favorite, frequently contacted, deleted) and shows search results, a group's
 * members, and a create/edit form with avatar upload. It also soft-deletes and recovers groups,
 * exports members to CSV and prints them to a PDF. Page_Load consumes one-shot Session keys
 * (Group, NewGroup, User, GroupID, Filter) to open a particular view, then blanks them. Each list
 * loader binds the shared repeater only when the filter matches, writes a hidden count field and
 * rebuilds the filter labels, while views switch through CSS display on placeholders plus
 * UpdatePanel refreshes. The groupsExist field is shared per-request state between the loaders and
 * the export/print dialog handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Material_UI_Controls;
using ZENRETIX;
using ZENRETIX.Material_UI_Controls;
using TelmeLio;
using PrireTia;
using GalmeNia;
using GalvoNor;
using Telerik.Web.UI;
using System.IO;

namespace Community_Message_Center
{
    public partial class Admin_Users_Groups : System.Web.UI.Page
    {
        #region Properties

        /// <summary>
        /// Id of the signed-in user, read from Session. A missing value comes back as an empty
        /// string instead of null, and Page_Load treats that as "not logged in". The value is
        /// spliced into the favorite joins of the SQL built throughout the page.
        /// </summary>
        public String logged_in_UserAutoSequenceID
        {
            get { String tmpAutoSequenceID = (String)Session["UserAutoSequenceID"]; if (tmpAutoSequenceID != null) return tmpAutoSequenceID; return String.Empty; }
            set { Session["UserAutoSequenceID"] = value; }
        }

        #endregion Properties

        #region Page
        /// <summary>
        /// All loading happens on the first, non-postback request; later actions are handled by
        /// their own event handlers, which reload what they need.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {

            // Export and print write a file straight to the response. Registering both buttons as
            // full postback controls makes their clicks a normal page request instead of an
            // asynchronous UpdatePanel request, so the download can replace the response.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            scriptManager.RegisterPostBackControl(this.btn_export_groups);
            scriptManager.RegisterPostBackControl(this.btn_print_groups);

            if (!Page.IsPostBack)
            {
                if (!String.IsNullOrEmpty(logged_in_UserAutoSequenceID))
                {
                    // Convert.ToInt32 turns a missing Session value into 0, so a session without
                    // the flag is redirected just like a non-administrator. Passing true ends the
                    // request, so nothing below runs.
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 0) Response.Redirect("~/Default.aspx", true);

                    // "all" is the default filter, so LoadFilter selects "All groups" and
                    // LoadMainGroups is the loader that binds the repeater.
                    if (hdn_selected_value.Value == "") this.hdn_selected_value.Value = "all";

                    // LoadGroups must run before the Session-driven views below, because those
                    // views overwrite the list it binds and the placeholders it shows.
                    LoadGroups();

                    LoadFilter();

                    // A non-empty Session "Group" asks for a search result: a group id, or "-99"
                    // for "view all matches". It is blanked after use so a later visit shows the
                    // normal list.
                    if (!String.IsNullOrEmpty((String)Session["Group"]))
                    {
                        LoadSearchedGroup((string)Session["Group"]);
                        // Keeping the id in hdn_searched_group lets LoadGroups repeat the same
                        // search on every later postback until a filter change clears it.
                        this.hdn_searched_group.Value = (string)Session["Group"];
                        Session["Group"] = "";
                    }
                    else
                    {
                        // Without a search, the groups tab is marked as the active item through
                        // its CSS class.
                        plh_Groups.CssClass = "active_Contact_Item";
                    }



                    // A Session "NewGroup" of exactly "1" opens the empty create form once; the
                    // flag is then blanked so a refresh returns to the list.
                    if (Session["NewGroup"] != null && Session["NewGroup"].ToString() != string.Empty && Session["NewGroup"].ToString() == "1")
                    {
                        ShowCreateGroup();
                        Session["NewGroup"] = "";
                    }

                    // When both User and GroupID are present, the members list is opened already
                    // narrowed to one user, or to a text filter when User is "-99". Both keys are
                    // blanked afterwards.
                    if ((String)Session["User"] != null
                        && (String)Session["User"] != String.Empty
                        && (String)Session["GroupID"] != null
                        && (String)Session["GroupID"] != String.Empty)
                    {
                        LoadSearchedMembers(Session["GroupID"].ToString(), Session["User"].ToString());
                        Session["User"] = "";
                        Session["GroupID"] = "";

                    }
                    else
                    {
                        // With only GroupID present, the whole member list of that group opens
                        // instead. GroupID is blanked so it fires once.
                        if ((String)Session["GroupID"] != null && (String)Session["GroupID"] != String.Empty)
                        {
                            LoadGroupContacts(Session["GroupID"].ToString());
                            Session["GroupID"] = "";
                        }
                    }

                }
                else
                {
                    // No signed-in user id means no session, so the request goes to the login page
                    // and ends there.
                    Response.Redirect("~/Login.aspx", true);
                }
            }
        }

        /// <summary>
        /// Fills both the print and the export multi-select from a single query of non-deleted
        /// groups ordered by name. Each item pairs an AutoSequenceID with a GroupName.
        /// </summary>
        protected void LoadGroupMultiSelect()
        {

            string tmp_SQL;
            string user_Groups_table = "Community_Message_Center_Groups";
            
            tmp_SQL = "SELECT AutoSequenceID, GroupName ";
            tmp_SQL += " FROM " + user_Groups_table + " ";
            tmp_SQL += " WHERE IsDeleted = 0 ";
            tmp_SQL += " ORDER BY GroupName ASC;";

            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);

            ms_print_groups.DataSource = dt_Groups;
            ms_print_groups.DataBind();

            ms_export_groups.DataSource = dt_Groups;
            ms_export_groups.DataBind();

        }

        /// <summary>
        /// Reloads every list. groupsExist is reset first, and only the main, frequent and search
        /// loaders set it back to true. The loaders run in a fixed order: favorite, main, frequent,
        /// trash. LoadTrashGroups comes last because its count update rebuilds the filter labels
        /// after LoadFrequentlyContacted has written its own hidden count. Each loader binds its
        /// repeater only when it matches the selected filter.
        /// </summary>
        protected void LoadGroups()
        {
            groupsExist = false;
            LoadFavoriteGroups();
            LoadMainGroups();
            LoadFrequentlyContacted();
            LoadTrashGroups();

            LoadGroupMultiSelect();

            // A remembered search runs after the filter loaders, so its results replace whatever
            // list they bound.
            if (!String.IsNullOrEmpty(hdn_searched_group.Value.ToString()))
            {
                LoadSearchedGroup(hdn_searched_group.Value.ToString());
            }

            // Leaving the members panel hidden and the header shown returns the page to its list
            // layout after any action that reloads groups.
            this.plh_group_members.Style.Add("display", "none");
            this.div_header_area_wrapper.Style.Add("display", "block");
            this.update_panel_groups_menu.Update();
            this.update_panel_groups.Update();
        }

        /// <summary>
        /// Lists all non-deleted groups. The favorite join is limited to the current user, so
        /// IsFavorite is 1 only when that user starred the group. The membership join is a LEFT
        /// JOIN and counts ug.AutoSequenceID, which is NULL for a group with no members. An empty
        /// group therefore reports Members = 0, not 1.
        /// </summary>
        protected void LoadMainGroups()
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";

            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                            "'' AS ImageData, g.GroupName AS Name, IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, " +
                            "COUNT(ug.AutoSequenceID) AS Members " +
                            " FROM " + user_Groups_table + " g " +
                            " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID " +
                            " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                            " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                            "WHERE g.IsDeleted = 0 " +
                            "GROUP BY g.AutoSequenceID " +
                            "ORDER BY g.GroupName ASC;"
                        );

            foreach (DataRow dr in dt_Groups.Rows)
            {
                // The empty ImageData column is replaced by a URL to the avatar service. The
                // current tick count in "t" makes each load's URL differ, so the browser fetches
                // the image again after an avatar change instead of reusing a cached copy.
                dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
            }
            // Any non-deleted group makes groupsExist true, which decides whether the export/print
            // dialogs open normally.
            if (dt_Groups.Rows.Count > 0) groupsExist = true;
            // The count is stored for the "All groups (n)" label whatever filter is selected, so
            // every label stays current.
            this.setCountsFileds("all", dt_Groups.Rows.Count);

            // The repeater is bound only for the "all" filter. The applied-filter chip is hidden
            // because "all" means no filter.
            if (this.rbl_filter.GetSelectedValue() == "all")
            {
                this.applied_filters_wrapper.Visible = false;
                this.applied_filter.Visible = false;
                rpt_Groups.DataSource = dt_Groups;
                rpt_Groups.DataBind();
                // Switches between the list and the empty-state panel according to whether the
                // table has rows.
                SetNoDataText(ref dt_Groups, "We're running on empty here.", "Clicking ‘Create group’ will fix that.");
            }

        }

        /// <summary>
        /// Shows the groups that received the most group messages. The inner query counts recipient
        /// rows with SenderType 'G' per RecipientID, keeps the top numRows by total and is
        /// inner-joined to the groups. If groups 7, 3, 9, 2 and 5 had 40, 25, 10, 8 and 2 rows,
        /// only 7, 3, 9 and 2 are joined. The deleted-group test applies after that limit, so a
        /// deleted group in the top four leaves fewer than four rows.
        /// </summary>
        protected void LoadFrequentlyContacted()
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";
            string recipients_Table = "community_message_center_recipients";

            int numRows = 4;

            // The outer SUM over the per-recipient counts gives the same totals as the inner
            // COUNT. It exists to supply the Total column used for ordering and the LIMIT.
            string rHaving = "SELECT SUM(Cnt) AS Total,AutoSequenceID FROM " + "(SELECT COUNT(*) AS Cnt," +
                                "RecipientID AS AutoSequenceID FROM " + recipients_Table + " WHERE SenderType = 'G' GROUP BY RecipientID" +
                                "  ) ff GROUP BY AutoSequenceID ORDER BY Total DESC LIMIT " + numRows.ToString() + " ";

            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                            "'' AS ImageData, g.GroupName AS Name, IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, " +
                            "COUNT(ug.AutoSequenceID) AS Members " +
                            " FROM " + user_Groups_table + " g " +
                            " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID " +
                            " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                            " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                            " JOIN (" + rHaving + " ) sq ON sq.AutoSequenceID = g.AutoSequenceID " +
                            "WHERE g.IsDeleted=0 " +
                            "GROUP BY g.AutoSequenceID " +
                            "ORDER BY sq.Total DESC " +
                            " ;"
                        );

            foreach (DataRow dr in dt_Groups.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
            }
            if (dt_Groups.Rows.Count > 0) groupsExist = true;

            // This count is written straight into the hidden field rather than through
            // setCountsFileds. The label only changes at the next LoadFilter call, which
            // LoadTrashGroups makes later in LoadGroups.
            this.hdn_frequently_count.Value = dt_Groups.Rows.Count.ToString();

            // For this filter the applied-filter chip is shown with a fixed caption, and the
            // results replace the repeater contents.
            if (this.rbl_filter.GetSelectedValue() == "frequent")
            {
                this.applied_filters_wrapper.Visible = true;
                this.applied_filter.Visible = true;
                this.lbl_applied_filter.Text = "Frequently contacted";
                rpt_Groups.DataSource = dt_Groups;
                rpt_Groups.DataBind();
                SetNoDataText(ref dt_Groups, "We're running on empty here.", "Once you send more messages, we'll start populating frequently contacted groups.");
            }

        }

        /// <summary>
        /// Lists the current user's starred groups, starting from the favorites table. The inner
        /// JOIN to groups plus IsDeleted = 0 drops stars on deleted groups, and IsFavorite is fixed
        /// at 1 because every row is a star. This loader never sets groupsExist.
        /// </summary>
        protected void LoadFavoriteGroups()
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";

            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                            "'' AS ImageData, g.GroupName AS Name, 1 AS IsFavorite, " +
                            "COUNT(ug.AutoSequenceID) AS Members " +
                            " FROM " + user_Favorite_Groups_table + " f " +
                            " JOIN " + user_Groups_table + " g ON g.AutoSequenceID = f.FavoiteGroupID " +
                            " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                            "WHERE f.UserAutoSequenceID ='" + logged_in_UserAutoSequenceID + "' " +
                            "AND g.IsDeleted = 0 " +
                            "GROUP BY g.AutoSequenceID " +
                            "ORDER BY g.GroupName ASC;"
                        );

            foreach (DataRow dr in dt_Groups.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
            }
            // setCountsFileds also rebuilds the filter list, so the favorite count is visible
            // right away.
            this.setCountsFileds("fav", dt_Groups.Rows.Count);

            if (this.rbl_filter.GetSelectedValue() == "favorite")
            {
                this.applied_filters_wrapper.Visible = true;
                this.applied_filter.Visible = true;
                this.lbl_applied_filter.Text = "Favorite groups";
                rpt_Groups.DataSource = dt_Groups;
                rpt_Groups.DataBind();
                SetNoDataText(ref dt_Groups, "We're running on empty.", "‘Star’ your favorite Groups and they'll show up here for easy access.");
            }

        }

        /// <summary>
        /// Lists soft-deleted groups (IsDeleted = 1) for every user. There is no favorite join, so
        /// IsFavorite is fixed at 0, and the rows go to the separate trash repeater. The trash
        /// count is stored even when another filter is selected.
        /// </summary>
        protected void LoadTrashGroups()
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";

            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                        "'' AS ImageData, g.GroupName AS Name, 0 AS IsFavorite, " +
                            "COUNT(ug.AutoSequenceID) AS Members " +
                            " FROM " + user_Groups_table + " g " +
                            " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                            "WHERE g.IsDeleted = 1 " +
                            "GROUP BY g.AutoSequenceID " +
                            "ORDER BY g.GroupName ASC;"
                        );

            foreach (DataRow dr in dt_Groups.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
            }
            if (this.rbl_filter.GetSelectedValue() == "deleted")
            {
                this.applied_filters_wrapper.Visible = true;
                this.applied_filter.Visible = true;
                this.lbl_applied_filter.Text = "Deleted groups";
                // Deleted groups bind to rpt_Trash, whose row handler offers no star or action
                // menu.
                rpt_Trash.DataSource = dt_Groups;
                rpt_Trash.DataBind();
                SetNoDataTrashText(ref dt_Groups, "Nothing to see here", "Looks like you haven't deleted any Groups lately.");

            }
            this.setCountsFileds("trash", dt_Groups.Rows.Count);
            // The groups panel is refreshed here as well, because this loader can be called on its
            // own from the filter change handler.
            this.update_panel_groups.Update();

        }

        /// <summary>
        /// Shows search results for a single group id or, when GroupID is "-99", for every group
        /// whose name contains the remembered filter text. Neither query checks IsDeleted, so
        /// deleted groups can appear in results. "-99" matches the id that
        /// txt_search_ItemsRequested gives its "View all" row.
        /// </summary>
        protected void LoadSearchedGroup(string GroupID)
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";
            string query = "";

            if (GroupID != "-99")
            {
                query = "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                        "'' AS ImageData, g.GroupName AS Name, IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, " +
                            "COUNT(ug.AutoSequenceID) AS Members " +
                            " FROM " + user_Groups_table + " g " +
                            " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID " +
                            " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                            " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                            "WHERE  g.AutoSequenceID = '" + MySqlHelper.EscapeString(GroupID) + "' " +
                            "GROUP BY g.AutoSequenceID " +
                            "ORDER BY g.GroupName ASC;";
            }
            else
            {
                // The filter text arrives once through Session and is moved into
                // hdn_searched_filter, so later postbacks can repeat the LIKE search without it.
                if (!String.IsNullOrEmpty((String)Session["Filter"]))
                {
                    this.hdn_searched_filter.Value = (string)Session["Filter"];
                    Session["Filter"] = "";
                }

                if (!String.IsNullOrEmpty(this.hdn_searched_filter.Value))
                {
                    String filterValue = this.hdn_searched_filter.Value;
                    query = "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                            "'' AS ImageData, g.GroupName AS Name, IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, " +
                                "COUNT(ug.AutoSequenceID) AS Members " +
                                " FROM " + user_Groups_table + " g " +
                                " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID " +
                                " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                                " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                                "WHERE  g.GroupName LIKE '%" + MySqlHelper.EscapeString(filterValue) + "%' " +
                                "GROUP BY g.AutoSequenceID " +
                                "ORDER BY g.GroupName ASC;";
                }
            }

            // Every result row gets a fresh avatar URL and can set groupsExist, the same as the
            // other list loaders.
            DataTable dt_Groups = DataAccess.RunSqlQuerywithDataTable(query);

            foreach (DataRow dr in dt_Groups.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
            }
            if (dt_Groups.Rows.Count > 0) groupsExist = true;

            // The number of results is kept in a hidden field alongside the other counts.
            this.hdn_searched_count.Value = dt_Groups.Rows.Count.ToString();


            this.applied_filters_wrapper.Visible = true;
            this.applied_filter.Visible = true;

            // The chip caption depends on the search. For a single id it shows the group's name,
            // for "-99" the typed text, and with no rows the raw GroupID, so an empty "view all"
            // search reads "Results for '-99'".
            if (dt_Groups.Rows.Count > 0 && GroupID != "-99")
            {
                this.lbl_applied_filter.Text = "Result for '" + dt_Groups.Rows[0]["Name"].ToString() + "'";
            }
            else if (dt_Groups.Rows.Count > 0 && GroupID == "-99")
            {

                this.lbl_applied_filter.Text = "Results for '" + this.hdn_searched_filter.Value + "'";

            }
            else
            {
                this.lbl_applied_filter.Text = "Results for '" + GroupID + "'";
            }
            this.plh_Groups.Style.Add("display", "block");
            this.plh_group_members.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "none");
            // "searched" makes LoadFilter leave every filter option unselected, because search
            // results belong to none of them.
            this.hdn_selected_value.Value = "searched";
            this.rpt_Groups.DataSource = dt_Groups;
            this.rpt_Groups.DataBind();
        }

        /// <summary>
        /// Handler for a group's members link. The group id is read from the LinkButton's
        /// GroupAutoSequenceID attribute, not from the event arguments.
        /// </summary>
        protected void LoadGroupContacts(Object sender, EventArgs e)
        {
            this.LoadGroupContacts((sender as LinkButton).Attributes["GroupAutoSequenceID"]);
        }



        /// <summary>
        /// Shows the verified, non-deleted members of one group. Both email and both phone tables
        /// are joined twice: e and p keep only each user's lowest-id row through a correlated
        /// subquery, and el and pl gather all rows. Joining two emails with three phones yields six
        /// rows per user. GROUP BY user collapses them, and DISTINCT inside GROUP_CONCAT stops
        /// repeats in the '&lt;br&gt;'-separated lists. A stored number 1234567890 is shown as
        /// "(123) 456-7890".
        /// </summary>
        protected void LoadGroupContacts(String groupID)
        {

            string user_Groups_table = "Community_Message_Center_Groups";
            string users_Table = "Community_Message_Center_Users";
            string user_Favorite_Contacts_table = "Community_Message_Center_Favorite_Contacts";
            string email_Table = "Community_Message_Center_Emails";
            string phone_Table = "Community_Message_Center_Phones";
            string user_Groups_table_User_Groups = "Community_Message_Center_User_Groups";

            DataTable dt_Users = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT c.UserAutoSequenceID, g.GroupName, '' AS ImageData, CONCAT(c.FirstName, ' ', c.LastName) AS FullName, e.Email, " +
                @"GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                @"GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                @"IF(f.FavoiteUserID IS NULL, 0, 1) AS IsFavorite, g.IsDeleted FROM " + users_Table + " c LEFT JOIN " + user_Favorite_Contacts_table + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' LEFT JOIN " + email_Table + " e  " +
                @"ON c.UserAutoSequenceID = e.UserAutoSequenceID  AND e.EmailAutoSequenceID = (SELECT EmailAutoSequenceID FROM " + email_Table + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                @"LEFT JOIN " + email_Table + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                @"LEFT JOIN " + phone_Table + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + phone_Table + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                @"LEFT JOIN " + phone_Table + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID LEFT JOIN " + user_Groups_table_User_Groups + " ug ON c.UserAutoSequenceID = ug.UserAutoSequenceID LEFT JOIN " + user_Groups_table + " g ON ug.GroupID = g.AutoSequenceID WHERE c.IsVerified=1 AND c.IsDeleted=0 " +
                @"AND ug.GroupID = '" + MySqlHelper.EscapeString(groupID ?? "") + "' GROUP BY c.UserAutoSequenceID ORDER BY c.LastName, c.FirstName;");

            foreach (DataRow dr in dt_Users.Rows)
            {
                // Member avatars use the user avatar service with no tick parameter, unlike group
                // avatars.
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + (Convert.ToInt32(dr["UserAutoSequenceID"])).ToString();

            }
            // The header avatar and name come from the first member row, so they update only when
            // the group has members. Otherwise the previous header stays. groupID must be numeric
            // here, or Convert.ToInt32 throws.
            if (dt_Users.Rows.Count > 0)
            {
                this.img_Members_Group_avatar.ImageUrl = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(groupID)).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
                this.lbl_members_Group_Name.Text = dt_Users.Rows[0]["GroupName"].ToString();
                this.up_admin_Group_Avatar.Update();
                groupsExist = true;
            }

            // IsDeleted comes from the joined group. Members of a deleted group are viewable, but
            // the send button is hidden for them.
            if(dt_Users.Rows.Count>0 && dt_Users.Rows[0]["IsDeleted"].ToString() == "1")
            {
                btn_send_message.Style.Add("display", "none");
            }
            else
            {
                btn_send_message.Style.Add("display", "block");
            }

            applied_filters_contacts_wrapper.Visible = false;
            // The selected group is remembered for the member search box, the chip-clear handler
            // and btn_send_message_Click.
            this.hdn_selected_group.Value = groupID;
            this.rpt_Group_Members.DataSource = dt_Users;
            this.rpt_Group_Members.DataBind();
            this.div_header_area_wrapper.Style.Add("display", "none");
            this.members_header.Style.Add("margin-bottom", "22px");
            this.plh_Groups.Style.Add("display", "none");
            this.plh_group_members.Style.Add("display", "block");
            this.plh_Trash.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "none");
            this.update_panel_groups_menu.Update();
            // Keeping the current filter value makes LoadFilter reselect it when the page goes
            // back to the list.
            this.hdn_selected_value.Value = this.rbl_filter.GetSelectedValue();
        }

        /// <summary>
        /// Click handler for the create button; it only opens the empty form.
        /// </summary>
        protected void btn_Create_Group_Click(Object sender, EventArgs e)
        {
            this.ShowCreateGroup();
        }

        /// <summary>
        /// Resets the edit form for a new group. The hidden id "0" is what btn_save_Click reads to
        /// choose an INSERT over an UPDATE. The avatar preview shows the default camera image until
        /// a file is uploaded.
        /// </summary>
        protected void ShowCreateGroup()
        {
            this.hdn_edit_Group_AutoSequenceID.Value = "0";
            this.div_img_GroupAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('ZENRETIX_Styles/material_ui/profile photo_camera_60px.svg');";
            this.txt_GroupName.Text = "";
            this.lbl_edit_group_header_title.Text = "Create group";
            this.plh_Groups.Style.Add("display", "none");
            this.plh_group_members.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "block");
            this.div_header_area_wrapper.Style.Add("display", "none");
            this.update_panel_groups.Update();
            this.update_panel_groups_menu.Update();

        }

        /// <summary>
        /// Prepares each group row. The avatar URL from the div's ImageUrl attribute becomes a CSS
        /// background, and the star image and tooltip follow the row's IsFavorite attribute ("1" or
        /// "0"). The action menu gets Edit "e", Send "s" or "na", and Delete "d", codes that
        /// ddl_dots_MenuChange switches on. Header and footer items are skipped, as only Item and
        /// AlternatingItem rows contain these controls.
        /// </summary>
        protected void rpt_Groups_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Panel pnl_dots = (Panel)e.Item.FindControl("pnl_dots");
                LinkButton lb_Members_button = (LinkButton)e.Item.FindControl("lb_Members_button");
                Material_Menu ddl_dots = (Material_Menu)e.Item.FindControl("ddl_dots");
                HtmlGenericControl div_img_GroupAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_GroupAvatar");

                String GroupAvatarUrl = div_img_GroupAvatar.Attributes["ImageUrl"].ToString();
                div_img_GroupAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

                HtmlGenericControl div_img_star_wrapper = (HtmlGenericControl)e.Item.FindControl("div_img_star_wrapper");
                ImageButton img_star = (ImageButton)e.Item.FindControl("img_star");
                Label lbl_tooltip_fav_group = (Label)e.Item.FindControl("lbl_tooltip_fav_group");
                Label lbl_tooltip_view_members = (Label)e.Item.FindControl("lbl_tooltip_view_members");

                // The attribute holds "0" or "1": ToInt16 then ToBoolean turns it into a flag. A
                // missing attribute converts to 0 and shows an unstarred row.
                if (Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"]))) 
                {
                    lbl_tooltip_fav_group.Text = "Unfavorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/gold_star_24px.svg";
                    // The class attribute is removed before it is added, so the filled-star class
                    // replaces any class the wrapper had.
                    div_img_star_wrapper.Attributes.Remove("class");
                    div_img_star_wrapper.Attributes.Add("class", "img_star_fill");
                }
                else
                {
                    lbl_tooltip_fav_group.Text = "Favorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/star_blue_24px.svg";
                }

                DataRowView drv = (DataRowView)e.Item.DataItem;

                // Only the Edit item carries the group id as an extra name/value pair.
                ddl_dots.AddItem("Edit", "e", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "GroupAutoSequenceID", drv.Row["GroupAutoSequenceID"].ToString());

                // The members link text is the member count, compared as a string. With "0", the
                // link is disabled and Send becomes "na", which opens a "no members" dialog
                // instead of the send page.
                if (lb_Members_button.Text != "0")
                {
                    ddl_dots.AddItem("Send message", "s", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = true;
                }
                else
                {
                    ddl_dots.AddItem("Send message", "na", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = false;
                    lbl_tooltip_view_members.Text = "No members";
                }


                ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");

                // The menu attaches to the row's dots panel through its client-side id.
                ddl_dots.TargetControl = pnl_dots.ClientID;
            }
        }

        /// <summary>
        /// Does the same row preparation as rpt_Groups_ItemDataBound for rows of a favorite-groups
        /// repeater.
        /// </summary>
        protected void rpt_favorite_Groups_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Panel pnl_dots = (Panel)e.Item.FindControl("pnl_dots");
                LinkButton lb_Members_button = (LinkButton)e.Item.FindControl("lb_Members_button");
                Material_Menu ddl_dots = (Material_Menu)e.Item.FindControl("ddl_dots");
                HtmlGenericControl div_img_GroupAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_GroupAvatar");

                String GroupAvatarUrl = div_img_GroupAvatar.Attributes["ImageUrl"].ToString();
                div_img_GroupAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

                HtmlGenericControl div_img_star_wrapper = (HtmlGenericControl)e.Item.FindControl("div_img_star_wrapper");
                ImageButton img_star = (ImageButton)e.Item.FindControl("img_star");
                Label lbl_tooltip_fav_group = (Label)e.Item.FindControl("lbl_tooltip_fav_group");
                Label lbl_tooltip_view_members = (Label)e.Item.FindControl("lbl_tooltip_view_members");

                if (Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"])))
                {
                    lbl_tooltip_fav_group.Text = "Unfavorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/gold_star_24px.svg";
                    div_img_star_wrapper.Attributes.Remove("class");
                    div_img_star_wrapper.Attributes.Add("class", "img_star_fill");
                }
                else
                {
                    lbl_tooltip_fav_group.Text = "Favorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/star_blue_24px.svg";
                }

                DataRowView drv = (DataRowView)e.Item.DataItem;

                ddl_dots.AddItem("Edit", "e", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "GroupAutoSequenceID", drv.Row["GroupAutoSequenceID"].ToString());

                if (lb_Members_button.Text != "0")
                {
                    ddl_dots.AddItem("Send message", "s", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = true;
                }
                else
                {
                    ddl_dots.AddItem("Send message", "na", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = false;
                    lbl_tooltip_view_members.Text = "No members";
                }

                ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");

                ddl_dots.TargetControl = pnl_dots.ClientID;
            }
        }

        /// <summary>
        /// Does the same row preparation as rpt_Groups_ItemDataBound for rows of a
        /// frequently-contacted repeater.
        /// </summary>
        protected void rpt_frequently_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Panel pnl_dots = (Panel)e.Item.FindControl("pnl_dots");
                LinkButton lb_Members_button = (LinkButton)e.Item.FindControl("lb_Members_button");
                Material_Menu ddl_dots = (Material_Menu)e.Item.FindControl("ddl_dots");
                HtmlGenericControl div_img_GroupAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_GroupAvatar");

                String GroupAvatarUrl = div_img_GroupAvatar.Attributes["ImageUrl"].ToString();
                div_img_GroupAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

                HtmlGenericControl div_img_star_wrapper = (HtmlGenericControl)e.Item.FindControl("div_img_star_wrapper");
                ImageButton img_star = (ImageButton)e.Item.FindControl("img_star");
                Label lbl_tooltip_fav_group = (Label)e.Item.FindControl("lbl_tooltip_fav_group");
                Label lbl_tooltip_view_members = (Label)e.Item.FindControl("lbl_tooltip_view_members");

                if (Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"])))
                {
                    lbl_tooltip_fav_group.Text = "Unfavorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/gold_star_24px.svg";
                    div_img_star_wrapper.Attributes.Remove("class");
                    div_img_star_wrapper.Attributes.Add("class", "img_star_fill");
                }
                else
                {
                    lbl_tooltip_fav_group.Text = "Favorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/star_blue_24px.svg";
                }

                DataRowView drv = (DataRowView)e.Item.DataItem;

                ddl_dots.AddItem("Edit", "e", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "GroupAutoSequenceID", drv.Row["GroupAutoSequenceID"].ToString());

                if (lb_Members_button.Text != "0")
                {
                    ddl_dots.AddItem("Send message", "s", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = true;
                }
                else
                {
                    ddl_dots.AddItem("Send message", "na", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = false;
                    lbl_tooltip_view_members.Text = "No members";
                }

                ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");
                ddl_dots.TargetControl = pnl_dots.ClientID;            
            }
        }

        /// <summary>
        /// Opens the edit form for the group whose id is in the menu's GroupAutoSequenceID
        /// attribute. The name and avatar are loaded, and the id is stored in
        /// hdn_edit_Group_AutoSequenceID so the save becomes an UPDATE. If no row matches, that
        /// hidden field keeps its earlier value, while the header still reads "Edit group".
        /// </summary>
        protected void img_edit_Click(Object sender)
        {
            String GroupAutoSequenceID = (sender as Material_Menu).Attributes["GroupAutoSequenceID"];

            string user_Groups_table = "Community_Message_Center_Groups";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT AutoSequenceID AS GroupAutoSequenceID, GroupName " +
                "FROM " + user_Groups_table + "  " +
                "WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(GroupAutoSequenceID ?? "") + "'"
            );

            if (dt.Rows.Count > 0)
            {
                txt_GroupName.Text = dt.Rows[0]["GroupName"].ToString();
                // The id must be numeric for Convert.ToInt32. The tick count forces a fresh avatar
                // download, as in the list loaders.
                div_img_GroupAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(GroupAutoSequenceID)).ToString() + "&t=" + DateTime.Now.Ticks.ToString() + "');";
                this.hdn_edit_Group_AutoSequenceID.Value = GroupAutoSequenceID;
            }
            this.lbl_edit_group_header_title.Text = "Edit group";
            this.plh_Groups.Style.Add("display", "none");
            this.plh_group_members.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "block");
            this.div_header_area_wrapper.Style.Add("display", "none");
            this.update_panel_groups_menu.Update();
            this.update_panel_groups.Update();

        }

        /// <summary>
        /// Toggles the current user's star on a group. The new state is the opposite of the row's
        /// IsFavorite attribute. The existing favorite row is always deleted first, and a new one
        /// is inserted only when starring, so this path never leaves two rows for the same user and
        /// group. The full reload afterwards refreshes the star icons and the favorite count.
        /// </summary>
        protected void img_star_Click(Object sender, ImageClickEventArgs e)
        {
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";

            ImageButton img_star = (ImageButton)sender;

            String GroupAutoSequenceID = img_star.Attributes["GroupAutoSequenceID"];
            String UserAutoSequenceID = Session["UserAutoSequenceID"].ToString();

            Boolean IsStar = !Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"]));

            String UserAutoSequenceIDSql = MySqlHelper.EscapeString(UserAutoSequenceID);
            String GroupAutoSequenceIDSql = MySqlHelper.EscapeString(GroupAutoSequenceID ?? "");

            DataAccess.RunNonQueryTransaction("DELETE FROM " + user_Favorite_Groups_table + " WHERE (UserAutoSequenceID='" + UserAutoSequenceIDSql + "' AND FavoiteGroupID='" + GroupAutoSequenceIDSql + "')");

            if (IsStar)
            {
                DataAccess.RunNonQueryTransaction(@"INSERT INTO " + user_Favorite_Groups_table + " (`UserAutoSequenceID`, `FavoiteGroupID`) VALUES ('" + UserAutoSequenceIDSql + "', '" + GroupAutoSequenceIDSql + "')");
            }
            this.LoadGroups();
        }

        /// <summary>
        /// Handles a choice from a row's action menu by its code: "d" delete, "s" send, "na" no
        /// members, "e" edit. The group id comes from the menu control's GroupAutoSequenceID
        /// attribute.
        /// </summary>
        protected void ddl_dots_MenuChange(Object sender, EventArgs e)
        {

            Material_Menu ddl_dots = (Material_Menu)sender;

            String GroupAutoSequenceID = (sender as Material_Menu).Attributes["GroupAutoSequenceID"];

            String val = ddl_dots.SelectedValue;

            // The menu is reset to its first entry before acting, so it shows its default again
            // after each action.
            ddl_dots.SelectedValue = "-";
            ddl_dots.SelectedIndex = 0;

            if (val == "d")
            {
                // The group to delete is kept in a hidden field until the user confirms in the
                // dialog; btn_trash_groups_Click reads it there.
                this.hdn_Delete_GroupAutoSequenceID.Value = GroupAutoSequenceID;

                // The startup script registers a load handler that removes itself on first run.
                // The dialog therefore opens once after this async postback and not on every later
                // partial load.
                String op = "function f(){OpenDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", op, true);
            }
            else if (val == "s")
            {
                // The send page receives its context through Session "SourcePage" and "groupNum".
                String SourcePage = "Group";
                Session["SourcePage"] = SourcePage;
                Session["groupNum"] = GroupAutoSequenceID;

                // Response.Redirect(string) ends the request, so the panel Update at the end of
                // this method is not reached on the send path.
                Response.Redirect(String.Format("~/Admin_User_Send_Messages_v2.aspx"));
            }
            else if (val == "na")
            {
                String op = "function f(){Show_noMessageWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Show_noMesssageWindow", op, true);
            }
            else if (val == "e")
            {
                this.img_edit_Click(sender);
            }

            // Refreshes the delete panel, which holds the hidden field set in the "d" branch.
            this.update_panel_delete.Update();
        }

        /// <summary>
        /// Abandons the edit form. Groups are reloaded, the list layout is restored, and any
        /// uploaded but unsaved image data is cleared from the uploader.
        /// </summary>
        protected void btn_cancel_edit_Click(Object sender, EventArgs e)
        {
            this.LoadGroups();
            this.plh_Groups.Style.Add("display", "block");
            this.plh_group_members.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "none");
            this.div_header_area_wrapper.Style.Add("display", "block");
            this.update_panel_groups.Update();
            this.FileUploader.ClearData();
        }

        /// <summary>
        /// Saves the create/edit form. A hidden id of 0 inserts a new group and keeps the new
        /// identity, while any positive id updates that group's name and UpdateDate. The avatar
        /// bytes come from the base64 data URL that FileUploader_DataUploaded left in
        /// hdn_avatar_Data. Without one, the group's stored avatar is fetched as base64 and written
        /// back.
        /// </summary>
        protected void btn_save_Click(Object sender, EventArgs e)
        {
            string user_Groups_table = "Community_Message_Center_Groups";

            Int32 AutoSequenceID = Convert.ToInt32(this.hdn_edit_Group_AutoSequenceID.Value);
            Byte[] new_Group_Avatar = new byte[0];

            if (hdn_avatar_Data.Value.ToString() != "")
            {
                // The data URL prefix written by FileUploader_DataUploaded is stripped so only the
                // base64 payload reaches FromBase64String. The two strings have to match exactly.
                new_Group_Avatar = Convert.FromBase64String(hdn_avatar_Data.Value.ToString().Replace("data:image/png;base64,", ""));
            }
            else
            {
                new_Group_Avatar = Convert.FromBase64String(Community_Message_Center_Utilities.GetGroupAvatar(AutoSequenceID));
            }

            String GroupName = this.txt_GroupName.Text.Trim();
            // The cleaned name goes into SQL, while the confirmation message shows the trimmed
            // name as typed.
            String GroupNameClean = Common_thread_safe.StringCleaner(GroupName);

            if (AutoSequenceID > 0)
            {
                DataAccess.RunNonQueryTransaction("UPDATE " + user_Groups_table + @" SET GroupName='" + GroupNameClean + "', UpdateDate=NOW() WHERE (AutoSequenceID='" + AutoSequenceID.ToString() + "');");
                this.lbl_group_confirmation_body.Text = GroupName + " was updated!";
            }
            else
            {
                // The insert's returned identity replaces 0, so the avatar save below targets the
                // new row.
                AutoSequenceID = Convert.ToInt32(DataAccess.RunInsertTranReturnIdentity(@"INSERT INTO " + user_Groups_table + " (GroupName, UpdateDate) VALUES ('" + GroupNameClean + "', NOW());").ToString());
                this.lbl_group_confirmation_body.Text = GroupName + " has just been added to Groups.";
            }

            // An empty byte array means there is no avatar to store, and the Group_Avatar column
            // is left unchanged.
            if (new_Group_Avatar.Length != 0)
            {
                // SaveGroupAvatar returns true when the update threw, which is why true triggers
                // the error alert.
                if (this.SaveGroupAvatar(AutoSequenceID, new_Group_Avatar))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                }

                // The pending image is cleared so a later save does not write it again.
                this.hdn_avatar_Data.Value = "";
            }

            this.FileUploader.ClearData();

            this.LoadGroups();
            this.plh_Groups.Style.Add("display", "block");
            this.plh_group_members.Style.Add("display", "none");
            this.plh_edit_Group.Style.Add("display", "none");
            this.div_header_area_wrapper.Style.Add("display", "block");
            this.up_group_confirmation.Update();
            this.update_panel_groups.Update();

            // The confirmation dialog opens once, after the refreshed panels have loaded.
            String op = "function f(){OpenGroupConfirmationWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "imgStar", op, true);

        }

        /// <summary>
        /// Resets the export selector, then reloads groups so that groupsExist is current. It opens
        /// the normal export dialog if any group exists, or the "no groups" dialog otherwise; both
        /// receive hdn_navValue as an argument.
        /// </summary>
        protected void btn_clear_ms_export_Click(Object sender, EventArgs e)
        {
            ClearSelectedGroupsExport();

            this.LoadGroups();

            String tpm_script;
            String ScriptName;

            if (this.groupsExist)
            {
                tpm_script = " function f(){OpenExportWindow( '" + this.hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
                ScriptName = "OpenExport";
            }
            else
            {
                tpm_script = " function f(){OpenExportNoGroupsWindow( '" + this.hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
                ScriptName = "OpenExportNoGroups";
            }
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), ScriptName, tpm_script, true);
        }

        /// <summary>
        /// Clears both the selection and the items of the export selector. LoadGroups refills the
        /// items through LoadGroupMultiSelect.
        /// </summary>
        public void ClearSelectedGroupsExport()
        {
            this.ms_export_groups.ClearSelected();
            this.ms_export_groups.ClearItems();
            this.up_export_groups.Update();
        }

        /// <summary>
        /// Exports only when at least one group is selected; otherwise it opens the "no groups"
        /// dialog.
        /// </summary>
        protected void btn_export_groups_Click(Object sender, EventArgs e)
        {
            if (this.ms_export_groups.Value.Count() > 0)
            {
                this.ExportMembers();
            }
            else
            {
                String op = "function f(){OpenExportNoGroupsWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "showImport", op, true);
            }
            this.LoadGroups();
        }


        /// <summary>
        /// Builds a comma-separated list of quoted, escaped ids from the selected items. Selecting
        /// groups 4 and 9 gives "'4', '9'". Each selected value is looked up among the items, so a
        /// value with no matching item would leave item null.
        /// </summary>
        protected void ExportMembers()
        {

            string tmp_SQL;
            string user_Users_table = "Community_Message_Center_Users";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";
            string user_Groups_table = "Community_Message_Center_Groups";

            IEnumerable<object> values = this.ms_export_groups.Value;
            String GroupAutoSequenceIDs = "";
            foreach (object s in values)
            {
                MultiSelectItem item = this.ms_export_groups.Items.FindChildByValue(s.ToString());

                if (GroupAutoSequenceIDs.Length <= 0)
                {
                    GroupAutoSequenceIDs = "'" + MySqlHelper.EscapeString(item.Value.ToString()) + "'";
                }
                else
                {
                    GroupAutoSequenceIDs = GroupAutoSequenceIDs + ", '" + MySqlHelper.EscapeString(item.Value.ToString()) + "'";
                }
            }

            tmp_SQL = "SELECT g.AutoSequenceID, g.GroupName, u.FirstName, u.LastName ";
            tmp_SQL += " FROM " + user_User_Groups_table + " ug ";
            // IsDeleted = 0 sits in the ON clause, so a selected group that was deleted still
            // yields rows, but with NULL group columns rather than none.
            tmp_SQL += " LEFT JOIN " + user_Groups_table + " g ON g.AutoSequenceID = ug.GroupID ";
            tmp_SQL += "     AND g.IsDeleted = 0 ";
            tmp_SQL += " LEFT JOIN " + user_Users_table + " u";
            tmp_SQL += "     ON u.UserAutoSequenceID = ug.UserAutoSequenceID ";
            tmp_SQL += " WHERE ug.GroupID IN ( " + GroupAutoSequenceIDs + ") ";
            tmp_SQL += " ORDER BY g.GroupName ASC, u.LastName ASC";
            tmp_SQL += ";";

            DataTable dt_ExportFile = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);

            //  Set Export Filename and Delimiter prior to calling Export Utility
            Session["ExportFileName"] = "Groups.csv";
            Session["ExportFileDelimiter"] = ",";
            Session["ExportFileDataTable"] = dt_ExportFile;
            Session["ExportFileHeaderRowCount"] = "0";

            //  Call Export Utility
            Common.ExportFile_To_Text();

        }

        /// <summary>
        /// Does the same as btn_clear_ms_export_Click for the print selector and its dialogs.
        /// </summary>
        protected void btn_clear_ms_print_Click(Object sender, EventArgs e)
        {
            ClearSelectedGroupsPrint();

            this.LoadGroups();

            String tpm_script;
            String ScriptName;

            if (this.groupsExist)
            {
                tpm_script = "function f(){OpenPrintWindow( '" + this.hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptName = "OpenPrint";
            }
            else
            {
                tpm_script = "function f(){OpenPrintNoGroupsWindow( '" + this.hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptName = "OpenPrintNoGroups";
            }
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), ScriptName, tpm_script, true);
        }

        /// <summary>
        /// Clears selection and items of the print selector; LoadGroupMultiSelect refills them on
        /// the next LoadGroups.
        /// </summary>
        public void ClearSelectedGroupsPrint()
        {
            this.ms_print_groups.ClearSelected();
            this.ms_print_groups.ClearItems();
            this.up_print_groups.Update();
        }

        /// <summary>
        /// Builds the PDF only when groups are selected. On that path PrintMembersPDF calls
        /// Response.End, so the LoadGroups call after it runs only in the "no groups" case.
        /// </summary>
        protected void btn_print_groups_Click(Object sender, EventArgs e)
        {
            if (this.ms_print_groups.Value.Count() > 0)
            {
                this.PrintMembersPDF();
            }
            else
            {
                String op = "function f(){OpenPrintNoGroupsWindow('Groups'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "showImport", op, true);
            }

            this.LoadGroups();
        }

        /// <summary>
        /// Builds a PDF of the selected groups with each member's emails and phones, in two passes.
        /// The first pass writes the body to a temp file, tracking currdrop, the distance from the
        /// page top in points. NameTop and CategoryTop are the y limits of the current text line,
        /// which NextPDFLine and NewPDFPage update by reference. The second pass copies each page
        /// into a new document, adds "Page p of n", and the result is sent as a download.
        /// </summary>
        protected void PrintMembersPDF()
        {

            string tmp_SQL;
            string tmp_office;
            string user_Users_table = "Community_Message_Center_Users";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";
            string user_Groups_table = "Community_Message_Center_Groups";
            string phone_Table = "Community_Message_Center_Phones";
            string email_Table = "Community_Message_Center_Emails";
            string admin_Settings_Table = "Community_Message_Center_Admin_Settings";

            //    Create PDF objects

            Document oDoc = new Document(PageSize.LETTER);
            string fileDirpath = Path.GetTempFileName();
            FileStream os = new FileStream(fileDirpath, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(oDoc, os);
            
            oDoc.Open();
            Rectangle page = oDoc.PageSize;
            PdfContentByte cb = writer.DirectContent;
            // Line leading is 1.2 × the font size; for the 8 pt info font that is 9.6 pt.
            float LF_Height = 1.2f;

            float NameTop, NameBottom, CategoryTop, CategoryBottom;

            //    Set Fonts

            string fontFamilyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Regular.ttf");
            string fontFamilyPathBold = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Bold.ttf");
            string fontFamilySlabBoldPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\RobotoSlab-Bold.ttf");

            BaseFont baseFont = BaseFont.CreateFont(fontFamilyPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            BaseFont baseFontBold = BaseFont.CreateFont(fontFamilyPathBold, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            BaseFont baseFontSlabBold = BaseFont.CreateFont(fontFamilySlabBoldPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);

            int infoFontSize = 8;
            int header1FontSize = 10;
            int header2FontSize = 12;

            Font fontContentInfo = new Font(baseFont, infoFontSize, 0); // No Style(Normal)
            Font fontContentHeader1 = new Font(baseFontBold, header1FontSize, 0);
            Font fontContentHeader2 = new Font(baseFontSlabBold, header2FontSize, 0);

            // Descent of the lowercase alphabet at 8 pt. Subtracting it from each line box shifts
            // the text so descenders sit inside the box.
            float fDescent = fontContentInfo.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", infoFontSize);

            //    Set Boundary Points

            float x_start = 50f;
            // Despite its name, y_top is the lowest point the text may reach, measured from the
            // top. NextPDFLine starts a new page once currdrop reaches it, which is 792 − 75 = 717
            // on a Letter page.
            float y_top = page.Height - 75f;
            float x_start_line = 50;
            float x_end_line = page.Width - x_start_line;
            float x_1_category = 200;

            float currdrop = x_start;
            float ldrop;   //Dynamic based on Point Size
            Int16 lWidth1 = 26;
            Int16 lWidth2 = 36;

            // One line advances 8 × 1.3 = 10.4 pt. The first line sits at 50 + 10.4 = 60.4 pt from
            // the top.
            ldrop = infoFontSize * 1.3f;
            currdrop = currdrop + ldrop;     // Start 1 line from top...

            // The first line box runs from 71.4 pt (currdrop + font size + 3) to 60.4 pt below the
            // top edge, each shifted by the descent.
            NameTop = page.GetTop(currdrop + (infoFontSize + 3)) - fDescent;
            CategoryTop = page.GetTop(currdrop) - fDescent;

            // The footer band is measured from the bottom edge: GetBottom(71.4) − 30 = 41.4 and
            // GetBottom(60.4) − 30 = 30.4. Page numbers are therefore drawn between y 30.4 and
            // 41.4.
            NameBottom = page.GetBottom(currdrop + (infoFontSize + 3)) - 30;
            CategoryBottom = page.GetBottom(currdrop) - 30;

            String GroupAutoSequenceIDs = "";
            // Builds the quoted id list for the IN clause the same way ExportMembers does.
            foreach (object s in this.ms_print_groups.Value)
            {
                MultiSelectItem item = this.ms_print_groups.Items.FindChildByValue(s.ToString());

                if (GroupAutoSequenceIDs.Length <= 0)
                {
                    GroupAutoSequenceIDs = "'" + MySqlHelper.EscapeString(item.Value.ToString()) + "'";
                }
                else
                {
                    GroupAutoSequenceIDs = GroupAutoSequenceIDs + ", '" + MySqlHelper.EscapeString(item.Value.ToString()) + "'";
                }
            }

            //District Office Logo Image
            tmp_SQL = "SELECT BuildingLogo AS Logo FROM " + admin_Settings_Table + " ; ";
            // Any failure while reading or placing the logo, such as a bad image, falls back to
            // the community name as centered text. The same fallback applies when the settings
            // table has no row or the logo is NULL.
            try
            {
                DataTable dt_logo = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);
                if (dt_logo.Rows.Count > 0)
                {
                    if (Convert.IsDBNull(dt_logo.Rows[0]["Logo"]))
                    {
                        cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                        tmp_office = GetCommunityName();
                        this.AddToCanvas(cb, tmp_office, fontContentHeader2, x_start, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Center");
                    }
                    else
                    {
                        iTextSharp.text.Image imgSchoolLogo;
                        imgSchoolLogo = iTextSharp.text.Image.GetInstance((Byte[])dt_logo.Rows[0]["Logo"]);
                        // The logo is scaled to fit within 168 × 84 pt with its proportions kept,
                        // centered horizontally, with its top 25 pt below the top edge of the
                        // page.
                        imgSchoolLogo.ScaleToFit(168f, 84f);
                        imgSchoolLogo.SetAbsolutePosition((page.Width - imgSchoolLogo.ScaledWidth) / 2, (page.Height - imgSchoolLogo.ScaledHeight) - 25);
                        oDoc.Add(imgSchoolLogo);
                    }
                }
                else
                {
                    cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                    tmp_office = GetCommunityName();
                    this.AddToCanvas(cb, tmp_office, fontContentHeader2, x_start, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Center");
                }
            }
            catch
            {
                cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                tmp_office = GetCommunityName();
                this.AddToCanvas(cb, tmp_office, fontContentHeader2, x_start, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Center");
            }

            tmp_office = "Community Messenger Groups";
            
            //    Get Export Report Data
            tmp_SQL = "SELECT g.AutoSequenceID AS GroupAutoSequenceID, '' AS ImageData, g.GroupName AS Name, IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, ";
            tmp_SQL += "        COUNT(ug.AutoSequenceID) AS Members ";
            tmp_SQL += " FROM " + user_Groups_table + " g ";
            tmp_SQL += " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID ";
            tmp_SQL += " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' ";
            tmp_SQL += " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID ";
            tmp_SQL += "WHERE ug.GroupID IN ( " + GroupAutoSequenceIDs + ") ";
            tmp_SQL += " GROUP BY g.AutoSequenceID ";
            tmp_SQL += " ORDER BY g.GroupName ASC;";

            cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF000000", 16)));

            // Seven line advances (i runs 0 to 6) leave 72.8 pt for the logo or name before the
            // report title.
            for (int i = 0; i <= 6; i++)
            {
                this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
            }
            
            this.AddToCanvas(cb, tmp_office, fontContentHeader2, x_start, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Center");

            // Three line advances separate the title from the first group.
            for (int i = 0; i < 3; i++)
            {
                this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
            }

            // Groups are joined through their memberships, so a selected group with no members
            // yields no row and is left out of the PDF.
            DataTable dtReportData = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);
            for (int i = 0; i < dtReportData.Rows.Count; i++)
            {
                // A group starts on a new page when fewer than five lines remain, that is when
                // currdrop + 52 ≥ 717 (currdrop at 665 or more).
                if((currdrop + ldrop * 5 >= y_top))
                {
                    this.NewPDFPage(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, x_start, page, oDoc);
                }
                
                tmp_office = dtReportData.Rows[i]["Name"].ToString();
                // PrintDataToPDF wraps the group name at 26 characters and returns how many extra
                // lines it used. It receives the position by value, so the caller advances lc + 2
                // lines itself afterwards.
                int lc = this.PrintDataToPDF(tmp_office, oDoc, page, cb, fontContentHeader1, infoFontSize, lWidth1, x_start, x_end_line, currdrop, NameTop,  CategoryTop, LF_Height, ldrop, fDescent, y_top, x_start);
                
                tmp_office = "Email Addresses and Phone Numbers";
                // The column heading is drawn at x = 200 on the same line as the first line of the
                // group name.
                this.AddToCanvas(cb, tmp_office, fontContentHeader1, x_1_category, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Default");

                for (int j = 0; j < lc + 2; j++)
                {
                    this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
                }

                tmp_SQL = "SELECT u.UserAutoSequenceID, u.LastName, u.FirstName ";
                tmp_SQL += " FROM " + user_Users_table + " u ";
                tmp_SQL += " LEFT JOIN " + user_User_Groups_table + " ug ON u.UserAutoSequenceID = ug.UserAutoSequenceID ";
                tmp_SQL += " LEFT JOIN " + user_Groups_table + " g ON ug.GroupID = g.AutoSequenceID ";
                // Members are the verified, non-deleted users of this group, ordered by last name.
                // The group id is taken from the report row.
                tmp_SQL += " WHERE u.IsVerified = 1 ";
                tmp_SQL += " AND u.IsDeleted = 0 ";
                tmp_SQL += " AND ug.GroupID = " + dtReportData.Rows[i]["GroupAutoSequenceID"].ToString() + " ";
                tmp_SQL += " GROUP BY u.UserAutoSequenceID ";
                tmp_SQL += " ORDER BY u.LastName;";

                DataTable dtMainData = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);
                for (int k = 0; k < dtMainData.Rows.Count; k++)
                {
                    // The same five-line check keeps a member's name from starting too near the
                    // bottom of a page.
                    if((currdrop + ldrop * 5 >= y_top))
                    {
                        this.NewPDFPage(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, x_start, page, oDoc);
                    }

                    // Members are numbered from 1 in the form "1. Last, First" and wrapped at 36
                    // characters in the left column. Emails and phones go in the right column
                    // starting at x = 200.
                    tmp_office = (k + 1).ToString() + ". " + dtMainData.Rows[k]["LastName"].ToString() + ", " + dtMainData.Rows[k]["FirstName"].ToString();
                    int ln = this.PrintDataToPDF(tmp_office, oDoc, page, cb, fontContentInfo, infoFontSize, lWidth2, x_start, x_end_line, currdrop, NameTop, CategoryTop, LF_Height, ldrop, fDescent, y_top, x_start);

                    tmp_SQL = @"SELECT Email FROM " + email_Table + @" WHERE UserAutoSequenceID = " + dtMainData.Rows[k]["UserAutoSequenceID"]?.ToString() + @" AND Email IS NOT NULL";
                    DataTable dtAddresses = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);

                    tmp_office = "";

                    // Emails are joined with ", " until the measured line would exceed 85
                    // characters. Then the current line is drawn ending in ",", the position moves
                    // down a line, and the next email starts a new line. With 30-character emails:
                    // "Email Addresses: " plus one email is 47, plus a second is 79, still within
                    // the limit. A third would make 111, so it moves to the next line.
                    if (dtAddresses.Rows.Count > 0)
                    {
                        tmp_office = "Email Addresses: " + dtAddresses.Rows[0]["Email"].ToString();
                        string stringTemp = "Email Addresses: " + dtAddresses.Rows[0]["Email"].ToString();

                        for (int j = 1; j < dtAddresses.Rows.Count; j++)
                        {

                            // Empty strings after the first row are skipped. The first email is
                            // used as it is, since the query already excludes NULL.
                            if (dtAddresses.Rows[j]["Email"].ToString() != "")
                            {
                                stringTemp = stringTemp + ", " + dtAddresses.Rows[j]["Email"].ToString();

                                if (stringTemp.Length > 85)
                                {
                                    tmp_office = tmp_office + ",";

                                    this.AddToCanvas(cb, tmp_office, fontContentInfo, x_1_category, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Default");
                                    this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);

                                    stringTemp = "";
                                    tmp_office = dtAddresses.Rows[j]["Email"].ToString();
                                }
                                else
                                {
                                    tmp_office = tmp_office + ", " + dtAddresses.Rows[j]["Email"].ToString();
                                }
                            }
                        }
                    }

                    // A user with no emails still gets the bare label, so every member has an
                    // email line followed by a phone line.
                    if (tmp_office == "") tmp_office = "Email Addresses: ";

                    this.AddToCanvas(cb, tmp_office, fontContentInfo, x_1_category, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Default");
                    this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);

                    // Phone numbers use the same (123) 456-7890 layout as the member list, and the
                    // same 85-character wrapping as the emails.
                    tmp_SQL = @"SELECT CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Number FROM " + phone_Table + @" WHERE UserAutoSequenceID = " + dtMainData.Rows[k]["UserAutoSequenceID"]?.ToString() + " AND Number IS NOT NULL";
                    DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable(tmp_SQL);

                    tmp_office = "";
                    if (dtPhones.Rows.Count > 0)
                    {
                        tmp_office = "Phone Numbers: " + dtPhones.Rows[0]["Number"].ToString();
                        string stringTemp = "Phone Numbers: " + dtPhones.Rows[0]["Number"].ToString();

                        for (int j = 1; j < dtPhones.Rows.Count; j++)
                        {
                            if (dtPhones.Rows[j]["Number"].ToString() != "")
                            {
                                stringTemp = stringTemp + ", " + dtPhones.Rows[j]["Number"].ToString();

                                if (stringTemp.Length > 85)
                                {
                                    tmp_office = tmp_office + ",";

                                    this.AddToCanvas(cb, tmp_office, fontContentInfo, x_1_category, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Default");
                                    this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
                                    
                                    stringTemp = "";
                                    tmp_office = dtPhones.Rows[j]["Number"].ToString();
                                }
                                else
                                {
                                    tmp_office = tmp_office + ", " + dtPhones.Rows[j]["Number"].ToString();
                                }
                            }
                        }
                    }

                    if (tmp_office == "") tmp_office = "Phone Numbers: ";

                    this.AddToCanvas(cb, tmp_office, fontContentInfo, x_1_category, NameTop, x_end_line, CategoryTop, LF_Height * Convert.ToSingle((Double)infoFontSize), "Default");

                    if (ln > 0) ln--;
                    for (int j = 0; j < ln + 2; j++)
                    {
                        this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
                    }
                }

                // Between groups, a grey rule is drawn at the current line, followed by two blank
                // lines. The last group gets no rule.
                this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);

                if (i + 1 < dtReportData.Rows.Count)
                {
                    this.DrawLine(cb, x_start_line, NameTop, x_end_line, CategoryTop);
                    for (int j = 0; j < 2; j++) this.NextPDFLine(ref currdrop, ldrop, ref NameTop, ref CategoryTop, fDescent, infoFontSize, y_top, x_start, page, oDoc);
                }
            }
            // The document must be closed before its stream, so the PDF is complete on disk when
            // PdfReader reads it back.
            oDoc.Close();
            os.Close();

            string pageWithFooterDirpath = Path.GetTempFileName();
            FileStream os2 = new FileStream(pageWithFooterDirpath, FileMode.Create);
            Document oDoc2 = new Document(PageSize.LETTER); 
            PdfWriter writer2 = PdfWriter.GetInstance(oDoc2, os2);
            oDoc2.Open();

            //set pagenumber as footer of document
            PdfReader readPDF = new PdfReader(fileDirpath);
            int numberOfPages = readPDF.NumberOfPages;

            // Each page of the temp file is imported into the second document. The page number
            // goes on the under layer, and the imported page is laid over it at the origin, so the
            // footer shows only where the body left that area empty.
            for (int p = 1; p <= numberOfPages; p++)
            {
                oDoc2.NewPage();
                PdfImportedPage importedPage = writer2.GetImportedPage(readPDF, p);
                PdfContentByte cb2 = writer2.DirectContentUnder;

                this.AddToCanvas(cb2, "Page " + p.ToString() + " of " + numberOfPages.ToString(), fontContentInfo, x_start, NameBottom, x_end_line, CategoryBottom, LF_Height * Convert.ToSingle((Double)infoFontSize), "Center");

                cb2.AddTemplate(importedPage, 0, 0);
            }

            // Close the document


            oDoc2.Close();
            os2.Close();

            // The whole PDF is read into memory and sent as an attachment. Response.End stops the
            // request, so no page markup follows the file.
            Byte[] rpt_Data = System.IO.File.ReadAllBytes(pageWithFooterDirpath);

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("content-disposition", "attachment;filename=Community Messenger Groups.pdf");
            Response.ContentType = "application/pdf";
            Response.BinaryWrite(rpt_Data);
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Draws text inside one rectangle using ColumnText. Text that does not fit inside the
        /// rectangle is left out, which is why callers wrap long strings themselves before drawing.
        /// </summary>
        protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        {
            ColumnText ct = new ColumnText(canvas);
            ct.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
            ct.Go();
        }
        /// <summary>
        /// Only "Right" and "Center" are recognized; any other value, including "Default", gives
        /// left alignment.
        /// </summary>
        protected static int GetElementAlignment(string fontAlignment)
        {
            switch (fontAlignment)
            {
                case "Right":
                    return Element.ALIGN_RIGHT;
                case "Center":
                    return Element.ALIGN_CENTER;
                default:
                    return Element.ALIGN_LEFT;
            }
        }

        /// <summary>
        /// Draws text wrapped to at most width characters per line, starting at the given line box,
        /// and returns the number of lines used beyond the first. Line breaks in the input become
        /// spaces. currdrop, fTop and fBtm are copies, so its line moves never reach the caller.
        /// The postfix ++ in the return does not change the returned value.
        /// </summary>
        protected Int32 PrintDataToPDF(string theText, Document document, Rectangle pageSize, PdfContentByte canvas, Font font, Int32 fontsize, Int32 width, float start, float end, float currdrop, float fTop, float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            Int32 ln_cnt_ret = 0;

            String wrds = "";
            String wrd = "";
            theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");

            if (theText.Length > width)
            {
                // Words build up in wrd until it exceeds width. The words gathered before that,
                // kept in wrds, are drawn as a line, and the current word starts the next line.
                // With width 26, "Parents of Fourth Grade Students Room 12" draws "Parents of
                // Fourth Grade", then "Students Room 12", and returns 1.
                string[] wd = theText.Split(' ');
                for (int i = 0; i < wd.Length; i++)
                {
                    wrd = wrd + wd[i] + " ";
                    if (wrd.Length > width)
                    {
                        if (wrds.Length > 0)
                        {
                            this.AddToCanvas(canvas, wrds.Trim(), font, start, fTop, end, fBtm, leadingMult * Convert.ToSingle((Double)fontsize), "Default");
                            this.NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            ln_cnt_ret++;
                        }
                        wrds = wrd = wd[i] + " ";

                        // A single word longer than the width is split into pieces of width − 1
                        // characters plus "-". With width 26, a 30-letter word (31 characters with
                        // its space) is drawn as 25 letters and a hyphen, and the remaining 5
                        // letters become the start of the next line.
                        while (wrds.Length > width)
                        {

                            string tml = wrds.Substring(0, width - 1) + "-";
                            wrds = wrds.Substring(width - 1);
                            this.AddToCanvas(canvas, tml.Trim(), font, start, fTop, end, fBtm, leadingMult * Convert.ToSingle((Double)fontsize), "Default");

                            this.NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            ln_cnt_ret++;
                        }
                    }
                    else
                    {
                        wrds = wrds + wd[i] + " ";
                    }

                }
            }
            else
            {
                wrds = theText;
            }

            // The last partial line is always drawn, even when it is empty.
            this.AddToCanvas(canvas, wrds.Trim(), font, start, fTop, end, fBtm, leadingMult * Convert.ToSingle((Double)fontsize), "Default");
            this.NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);

            return ln_cnt_ret++;
        }

        /// <summary>
        /// Moves the line position down by linespc and recomputes the line box from the new
        /// distance. Once the distance reaches the bottom limit, a new page is started: with limit
        /// 717 and step 10.4, a line at 712 moves to 722.4, which triggers NewPDFPage. Callers pass
        /// x_start (50) as the top margin.
        /// </summary>
        protected void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, Int32 fontsize, float bottom, float top, Rectangle pageSize, Document document)
        {
            currdrop = currdrop + linespc;

            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;

            if (currdrop >= bottom) this.NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
        }

        /// <summary>
        /// Starts a new PDF page and places the line position one step below the top margin. With
        /// top 50 and step 10.4, the first line is at 60.4, the same as on the first page.
        /// </summary>
        protected void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, Int32 fontsize, float top, Rectangle pageSize, Document document)
        {
            currdrop = top;
            document.NewPage();

            currdrop = currdrop + linespc;

            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
        }

        /// <summary>
        /// Looks up the community name used as the PDF heading when there is no logo. The current
        /// school year is read, and the first entry's lic_Name is used only if settings exist for
        /// that year. Otherwise the result is an empty string, which draws an empty heading. The
        /// array allocated first is replaced by GetNuggetSpecs' result.
        /// </summary>
        protected string GetCommunityName() {
            var communityName = string.Empty;
            MySqlConnection oSQLcon_temp = new MySqlConnection(DataAccess.ConnectionString());

            String stringSchoolYear;
            Int16 iSchoolYear;
            
            Common_thread_safe.GetCurrentYearVars(out stringSchoolYear, out iSchoolYear, oSQLcon_temp);

            //check if settings are set up for the school year
            if (SqlGenericFunctions.DoesSchoolYearDataExist(iSchoolYear))
            {
                Int16 uBuildingCount;
                Lic_Specs_thread_safe.SchoolSpecsData[] arrySchool = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                arrySchool = Lic_Specs.GetNuggetSpecs(stringSchoolYear, out uBuildingCount);

                if (arrySchool.Length != 0)
                {
                    communityName = arrySchool[0].lic_Name;
                }
            }

            return communityName;
        }


        /// <summary>
        /// Draws a horizontal rule at y = btm between lft and rgt. The stroke colour is changed
        /// afterwards so later strokes do not use the rule's colour.
        /// </summary>
        protected void DrawLine(PdfContentByte canvas, float lft, float top, float rgt, float btm)
        {

            canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFFC1C5C8", 16)));
            canvas.MoveTo(lft, btm);
            canvas.LineTo(rgt, btm);
            canvas.Stroke();

            canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFF1B1B1F", 16)));
        }

        /// <summary>
        /// Rows in the trash list have no star or action menu. They only get their avatar
        /// background and a members link, which is disabled with a "No members" tooltip when the
        /// count text is "0".
        /// </summary>
        protected void rpt_Trash_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlGenericControl div_img_GroupAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_GroupAvatar");
                String GroupAvatarUrl = div_img_GroupAvatar.Attributes["ImageUrl"].ToString();
                div_img_GroupAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

                LinkButton lb_Members_button = (LinkButton)e.Item.FindControl("lb_Members_button");
                Label lbl_tooltip_view_members = (Label)e.Item.FindControl("lbl_tooltip_view_members");

                if (lb_Members_button.Text != "0")
                {
                    lb_Members_button.Enabled = true;
                }
                else
                {
                    lb_Members_button.Enabled = false;
                    lbl_tooltip_view_members.Text = "No members";
                }
            }
        }

        /// <summary>
        /// Confirms a delete by setting IsDeleted = 1 on the group whose id ddl_dots_MenuChange
        /// stored. The group stays in the table and can be recovered. The id is parsed with
        /// Convert.ToInt16, so it must be at most 32767. The hidden id is cleared in every case,
        /// then the list is reloaded and the dialog is closed by a one-shot startup script.
        /// </summary>
        protected void btn_trash_groups_Click(Object sender, EventArgs e)
        {
            string user_Groups_table = "Community_Message_Center_Groups";

            if (this.hdn_Delete_GroupAutoSequenceID.Value != "")
            {
                Int32 GroupAutoSequenceID = Convert.ToInt16(this.hdn_Delete_GroupAutoSequenceID.Value);
                DataAccess.RunNonQueryTransaction("UPDATE " + user_Groups_table + " SET IsDeleted='1', UpdateDate=NOW() WHERE (AutoSequenceID='" + GroupAutoSequenceID.ToString() + "')");
            }
            this.hdn_Delete_GroupAutoSequenceID.Value = "";

            this.hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            this.plh_main_groups.Style.Add("display", "block");
            this.plh_group_members.Style.Add("display", "none");
            this.div_header_area_wrapper.Style.Add("display", "block");

            this.LoadGroups();
            this.update_panel_groups.Update();

            String op = "function f(){CloseDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "trash", op, true);
        }

        /// <summary>
        /// Restores a deleted group by setting IsDeleted = 0. The id comes from the clicked
        /// Button's GroupAutoSequenceID attribute and must fit in Int16. The current filter is
        /// kept, so the trash view reloads without the restored group.
        /// </summary>
        protected void btn_recover_group_Click(Object sender, EventArgs e)
        {
            string user_Groups_table = "Community_Message_Center_Groups";

            Int16 GroupAutoSequenceID = Convert.ToInt16((sender as Button).Attributes["GroupAutoSequenceID"]);
            DataAccess.RunNonQueryTransaction("UPDATE " + user_Groups_table + " SET IsDeleted='0', UpdateDate=NOW() WHERE (AutoSequenceID='" + GroupAutoSequenceID.ToString() + "')");



            this.hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            this.LoadGroups();
        }

        /// <summary>
        /// Writes avatar bytes to Group_Avatar using parameters, with the bytes sent as a LongBlob.
        /// The return value is inverted: true means the update threw, false means it succeeded. The
        /// exception message is read but not used further.
        /// </summary>
        protected Boolean SaveGroupAvatar(Int32 autoSequenceID, byte[] new_Group_Avatar)
        {
            MySqlConnection oSQLcon_temp = new MySqlConnection(DataAccess.ConnectionString());
            string user_Groups_table = "Community_Message_Center_Groups";

            Boolean isException = true;
            try
            {
                oSQLcon_temp.Open();
                using (MySqlCommand cmd = new MySqlCommand("UPDATE " + user_Groups_table + " SET Group_Avatar = @FileContent WHERE AutoSequenceID = @AutoSequenceID; ", oSQLcon_temp))
                {
                    cmd.Parameters.Add("@FileContent", MySqlDbType.LongBlob).Value = new_Group_Avatar;
                    cmd.Parameters.AddWithValue("@AutoSequenceID", autoSequenceID);
                    cmd.ExecuteNonQuery();
                }
                oSQLcon_temp.Close();

                isException = false;

            }
            catch (Exception ex)
            {
                String error = ex.Message;

            }

            return isException;


        }

        /// <summary>
        /// Runs when a file finishes uploading, and only for administrators. The image is resized
        /// to 150 × 150 and turned into a PNG data URL. That URL is shown as a 56 px preview and
        /// kept in hdn_avatar_Data until btn_save_Click decodes it. Nothing happens when the
        /// uploader holds no bytes.
        /// </summary>
        protected void FileUploader_DataUploaded(Object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["IsAdministrator"]) == 1)
            {
                if (this.FileUploader.GetBytes != null)
                {
                    Byte[] profileImg = Graphics_Utilities.ResizeUploadedImages(this.FileUploader.GetBytes, 150, 150);
                    String file_to_24bit = "data:image/png;base64," + Convert.ToBase64String(profileImg);

                    this.div_img_GroupAvatar.Attributes["style"] = "width:56px; height:56px; background-image: url('" + file_to_24bit + "');";
                    this.hdn_avatar_Data.Value = file_to_24bit;
                }
            }
        }

        /// <summary>
        /// Always returns "30", the number of days given for the trash.
        /// </summary>
        protected String GetTrashDays()
        {
            Int16 days = 30;
            return Convert.ToString(days);
        }

        /// <summary>
        /// Turns each member's ImageUrl attribute into a 33 px CSS background, the same as group
        /// rows.
        /// </summary>
        protected void rpt_Group_Members_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {

                HtmlGenericControl div_img_UserAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");
                String GroupAvatarUrl = div_img_UserAvatar.Attributes["ImageUrl"].ToString();
                div_img_UserAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

            }
        }

        /// <summary>
        /// Prepares search result rows the same way as rpt_Groups_ItemDataBound. The one difference
        /// is that the "No members" tooltip text is not set for empty groups.
        /// </summary>
        protected void rpt_searched_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Panel pnl_dots = (Panel)e.Item.FindControl("pnl_dots");
                LinkButton lb_Members_button = (LinkButton)e.Item.FindControl("lb_Members_button");

                Material_Menu ddl_dots = (Material_Menu)e.Item.FindControl("ddl_dots");

                HtmlGenericControl div_img_GroupAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_GroupAvatar");
                String GroupAvatarUrl = div_img_GroupAvatar.Attributes["ImageUrl"].ToString();
                div_img_GroupAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + GroupAvatarUrl + "');";

                HtmlGenericControl div_img_star_wrapper = (HtmlGenericControl)e.Item.FindControl("div_img_star_wrapper");
                ImageButton img_star = (ImageButton)e.Item.FindControl("img_star");
                Label lbl_tooltip_fav_group = (Label)e.Item.FindControl("lbl_tooltip_fav_group");

                if (Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"])))
                {
                    lbl_tooltip_fav_group.Text = "Unfavorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/gold_star_24px.svg";
                    div_img_star_wrapper.Attributes.Remove("class");
                    div_img_star_wrapper.Attributes.Add("class", "img_star_fill");
                }
                else
                {
                    lbl_tooltip_fav_group.Text = "Favorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/star_blue_24px.svg";
                }

                DataRowView drv = (DataRowView)e.Item.DataItem;

                ddl_dots.AddItem("Edit", "e", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "GroupAutoSequenceID", drv.Row["GroupAutoSequenceID"].ToString());

                if (lb_Members_button.Text != "0")
                {
                    ddl_dots.AddItem("Send message", "s", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = true;
                }
                else
                {
                    ddl_dots.AddItem("Send message", "na", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                    lb_Members_button.Enabled = false;
                }

                ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");

                ddl_dots.TargetControl = pnl_dots.ClientID;
            }
        }

        /// <summary>
        /// Supplies the group autocomplete. Nothing is searched until the cleaned text is longer
        /// than two characters; shorter input binds an empty table. Each match carries FilterValues
        /// "Group=&lt;id&gt;&amp;Filter=", and a final "View all" row uses id -99, which leads
        /// LoadSearchedGroup to run a name search instead.
        /// </summary>
        protected void txt_search_ItemsRequested(object sender, EventArgs e)
        {
            string filterValue = Common_thread_safe.StringCleaner(txt_search.Text);
            DataTable showResult = new DataTable();
            string user_Groups_table = "Community_Message_Center_Groups";
            string user_Favorite_Groups_table = "Community_Message_Center_Favorite_Groups";
            string user_User_Groups_table = "Community_Message_Center_User_Groups";


            if (filterValue.Length > 2)
            {
                showResult = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT g.AutoSequenceID AS GroupAutoSequenceID, " +
                    "'' AS ImageData, g.GroupName AS Title, " +
                    "CONCAT('Admin_Users_Groups.aspx') AS URL, " +
                    "CONCAT('Group=',g.AutoSequenceID, '&Filter=') AS FilterValues, " +
                    "IF(f.FavoiteGroupID IS NULL,0,1) AS IsFavorite, " +
                    "COUNT(ug.AutoSequenceID) AS Members " +
                    "FROM " + user_Groups_table + " g " +
                    " LEFT JOIN " + user_Favorite_Groups_table + " f ON g.AutoSequenceID = f.FavoiteGroupID " +
                    " AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                    " LEFT JOIN " + user_User_Groups_table + " ug ON ug.GroupID = g.AutoSequenceID " +
                    "WHERE  g.GroupName LIKE '%" + filterValue + "%' " +
                    "GROUP BY g.AutoSequenceID " +
                    "ORDER BY g.GroupName ASC;"
                    );

                if (showResult.Rows.Count > 0)
                {
                    // The column types are changed on an empty clone because a DataColumn's type
                    // cannot change once it holds data. Column 0, the group id, becomes Int32 so
                    // it can take -99, and column 4, FilterValues, becomes String. The rows are
                    // then imported into the retyped table.
                    DataTable dt = showResult.Clone();
                    dt.Columns[0].DataType = typeof(Int32);
                    dt.Columns[4].DataType = typeof(String);

                    foreach (DataRow dr in showResult.Rows)
                    {
                        dt.ImportRow(dr);
                    }
                    showResult = dt;

                    DataRow drDTO = showResult.NewRow();
                    drDTO["GroupAutoSequenceID"] = -99;
                    drDTO["ImageData"] = "";
                    // The count is taken before the extra row is added: three matches give "View
                    // all (3)" and four rows in total.
                    drDTO["Title"] = "View all (" + showResult.Rows.Count.ToString() + ")"; // append total Records count to LinkButton Text.
                    drDTO["URL"] = @"Admin_Users_Groups.aspx";
                    drDTO["FilterValues"] = "Group=" + drDTO["GroupAutoSequenceID"].ToString() + "&Filter=" + filterValue;
                    drDTO["IsFavorite"] = 0;
                    drDTO["Members"] = 0;
                    showResult.Rows.Add(drDTO);
                }

                // Only real, positive ids get an avatar URL; the -99 row keeps an empty image.
                foreach (DataRow dr in showResult.Rows)
                {
                    if (Convert.ToInt32(dr["GroupAutoSequenceID"]) > 0)
                    {
                        dr["ImageData"] = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(dr["GroupAutoSequenceID"])).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
                    }
                }

            }
            this.txt_search.BindDataTable(showResult, "Title", "ID", true);
        }

        /// <summary>
        /// Switches the list to the chosen filter. Every panel and empty-state panel is hidden
        /// first, then only the matching loader runs and shows its own panel again through
        /// SetNoDataText or SetNoDataTrashText. Unknown values fall back to the main list.
        /// </summary>
        protected void rbl_filter_SubmitfilterChanged(Object sender, EventArgs e)
        {
            this.hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            this.plh_edit_Group.Style.Add("display", "none");
            this.pnl_no_trash_data.Style.Add("display", "none");
            this.plh_Groups.Style.Add("display", "none");
            this.pnl_no_data.Style.Add("display", "none");
            this.plh_main_groups.Style.Add("display", "none");
            this.plh_Trash.Style.Add("display", "none");
            this.plh_group_members.Style.Add("display", "none");
            this.div_header_area.Style.Add("display", "block");
            this.div_header_area_wrapper.Style.Add("display", "block");
            if (rbl_filter.GetSelectedValue() == "favorite")
            {
                LoadFavoriteGroups();
            }
            else if (rbl_filter.GetSelectedValue() == "frequent")
            {
                LoadFrequentlyContacted();
            }
            else if (rbl_filter.GetSelectedValue() == "deleted")
            {
                LoadTrashGroups();
            }
            else
            {
                LoadMainGroups();
            }
            // Clearing the remembered search stops LoadGroups from bringing back old search
            // results on later postbacks.
            this.hdn_searched_group.Value = null;

            this.update_panel_groups.Update();
            this.update_panel_groups_menu.Update();
        }


        /// <summary>
        /// Rebuilds the filter options with labels such as "Favorite groups (3)" from the hidden
        /// count fields. The previous choice is reselected unless the page shows search results,
        /// which have no option of their own. It runs each time setCountsFileds runs, so several
        /// times within one LoadGroups.
        /// </summary>
        void LoadFilter()
        {
            rbl_filter.Clear();
            rbl_filter.AddItem("All groups (" + hdn_all_groups_count.Value + ")", "all");
            rbl_filter.AddItem("Favorite groups (" + hdn_favorite_count.Value + ")", "favorite");
            rbl_filter.AddItem("Frequently contacted (" + hdn_frequently_count.Value + ")", "frequent");
            rbl_filter.AddItem("Deleted (" + hdn_trash_count.Value + ")", "deleted");

            if(this.hdn_selected_value.Value != "searched")
            {
                rbl_filter.SetSelectedValue(hdn_selected_value.Value.ToString());
            }
        }

        /// <summary>
        /// Stores a count under key "all", "freq", "fav" or "trash" and then rebuilds the filter
        /// labels. Any other key only triggers the rebuild.
        /// </summary>
        protected void setCountsFileds(string hiddenField, int count)
        {
            if (hiddenField == "all")
            {
                this.hdn_all_groups_count.Value = count.ToString();
            }
            else if (hiddenField == "freq")
            {
                this.hdn_frequently_count.Value = count.ToString();
            }
            else if (hiddenField == "fav")
            {
                this.hdn_favorite_count.Value = count.ToString();
            }
            else if (hiddenField == "trash")
            {
                this.hdn_trash_count.Value = count.ToString();
            }

            this.update_panel_groups_menu.Update();
            LoadFilter();
        }

        /// <summary>
        /// Supplies the member autocomplete for the group in hdn_selected_group. The membership
        /// JOIN limits rows to that group in its ON clause. This matters because AND binds tighter
        /// than OR: the final WHERE test on the group applies only to the phone-number term. Unlike
        /// the group search there is no minimum length. The "View all" row has id -99, which
        /// LoadSearchedMembers reads as a text filter.
        /// </summary>
        protected void txt_search_contacts_ItemsRequested(object sender, EventArgs e)
        {
            string filterValue = Common_thread_safe.StringCleaner(txt_search_contacts.Text);
            DataTable showResult = new DataTable();
            string user_Groups_table = "Community_Message_Center_Groups";
            string users_Table = "Community_Message_Center_Users";
            string user_Favorite_Contacts_table = "Community_Message_Center_Favorite_Contacts";
            string email_Table = "Community_Message_Center_Emails";
            string phone_Table = "Community_Message_Center_Phones";
            string user_Groups_table_User_Groups = "Community_Message_Center_User_Groups";
            string selectedGroup = MySqlHelper.EscapeString(hdn_selected_group.Value);

            showResult = DataAccess.RunSqlQuerywithDataTable(
                "SELECT c.UserAutoSequenceID, '' AS ImageData, CONCAT(c.FirstName, ' ', c.LastName) AS Title, CONCAT('Admin_Users_Groups.aspx') AS URL, " +
                "CONCAT('User=',c.UserAutoSequenceID, '&GroupID=" + selectedGroup + "','&Filter=') AS FilterValues, Email, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Phone, IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite " +
                "FROM " + users_Table + " c " +
                "JOIN " + user_Groups_table_User_Groups + " ug ON c.UserAutoSequenceID = ug.UserAutoSequenceID AND ug.GroupID = '" + selectedGroup + "' " +
                "LEFT JOIN " + user_Favorite_Contacts_table + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                "LEFT JOIN " + email_Table + " e  " +
                "ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                "LEFT JOIN " + phone_Table + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                "LEFT JOIN " + user_Groups_table + " g ON ug.GroupID = g.AutoSequenceID " +
                "WHERE  c.FirstName LIKE '%" + filterValue + "%' " +
                " OR  c.LastName LIKE '%" + filterValue + "%' " +
                " OR  Email LIKE '%" + filterValue + "%' " +
                " OR  Number LIKE '%" + filterValue + "%' " +
                "AND ug.GroupID = '" + selectedGroup + "' " +
                "GROUP BY c.UserAutoSequenceID ORDER BY c.LastName, c.FirstName;");

            if (showResult.Rows.Count > 0)
            {
                // The clone is retyped before rows are imported, as in the group search, so the id
                // column can take -99.
                DataTable dt = showResult.Clone();
                dt.Columns[0].DataType = typeof(Int32);
                dt.Columns[4].DataType = typeof(String);

                foreach (DataRow dr in showResult.Rows)
                {
                    dt.ImportRow(dr);
                }
                showResult = dt;

                DataRow drDTO = showResult.NewRow();
                drDTO["UserAutoSequenceID"] = -99;
                drDTO["ImageData"] = "";
                drDTO["Title"] = "View all (" + showResult.Rows.Count.ToString() + ")"; // append total Records count to LinkButton Text.
                drDTO["URL"] = @"Admin_Users_Groups.aspx";
                drDTO["FilterValues"] = "User=" + drDTO["UserAutoSequenceID"].ToString() + "&GroupID=" + selectedGroup + " &Filter=" + filterValue;
                drDTO["Email"] = "";
                drDTO["Phone"] = "";
                drDTO["IsFavorite"] = 0;
                showResult.Rows.Add(drDTO);
            }

            foreach (DataRow dr in showResult.Rows)
            {
                if (Convert.ToInt32(dr["UserAutoSequenceID"]) > 0)
                {
                    // Convert.ToInt16 limits user ids here to 32767.
                    dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + (Convert.ToInt16(dr["UserAutoSequenceID"])).ToString();
                }
            }

            this.txt_search_contacts.BindDataTable(showResult, "Title", "ID", true);
        }

        /// <summary>
        /// Shows the members of GroupID narrowed either to one user or, when the user id is "-99"
        /// and a filter exists, to members whose name, email or phone contains the filter text.
        /// Session "Filter" must be present, since ToString() is called on it directly. The query
        /// is the same as in LoadGroupContacts, except that the membership join is an inner JOIN on
        /// the group id.
        /// </summary>
        private void LoadSearchedMembers(string GroupID, string UserAutoSequenceID)
        {
            string user_Groups_table = "Community_Message_Center_Groups";
            string users_Table = "Community_Message_Center_Users";
            string user_Favorite_Contacts_table = "Community_Message_Center_Favorite_Contacts";
            string email_Table = "Community_Message_Center_Emails";
            string phone_Table = "Community_Message_Center_Phones";
            string user_Groups_table_User_Groups = "Community_Message_Center_User_Groups";
            string filterValue = Session["Filter"].ToString();
            string userQuery = "";

            if (UserAutoSequenceID == "-99" && !String.IsNullOrEmpty(filterValue))
            {
                string filterSql = MySqlHelper.EscapeString(filterValue);
                // The LIKE terms test the el and pl joins, so a user matches when any of their
                // emails or phone numbers contains the text.
                userQuery = " AND (c.FirstName LIKE '%" + filterSql + "%' "+
                " OR  c.LastName LIKE '%" + filterSql + "%' " +
                " OR  el.Email LIKE '%" + filterSql + "%' " +
                " OR  pl.Number LIKE '%" + filterSql + "%') ";
            }
            else 
            {
                userQuery = "AND c.UserAutoSequenceID = '" + MySqlHelper.EscapeString(UserAutoSequenceID) + "' ";
            }

                DataTable dt_Users = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT c.UserAutoSequenceID, g.GroupName, '' AS ImageData, CONCAT(c.FirstName, ' ', c.LastName) AS FullName, e.Email, " +
                @"GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                @"GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                @"IF(f.FavoiteUserID IS NULL, 0, 1) AS IsFavorite FROM " + users_Table + " c JOIN " + user_Groups_table_User_Groups + " ug ON c.UserAutoSequenceID = ug.UserAutoSequenceID AND ug.GroupID = '" + MySqlHelper.EscapeString(GroupID) + "' LEFT JOIN " + user_Favorite_Contacts_table + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' LEFT JOIN " + email_Table + " e  " +
                @"ON c.UserAutoSequenceID = e.UserAutoSequenceID  AND e.EmailAutoSequenceID = (SELECT EmailAutoSequenceID FROM " + email_Table + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                @"LEFT JOIN " + email_Table + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                @"LEFT JOIN " + phone_Table + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + phone_Table + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                @"LEFT JOIN " + phone_Table + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID LEFT JOIN " + user_Groups_table + " g ON ug.GroupID = g.AutoSequenceID WHERE c.IsVerified=1 AND c.IsDeleted=0 " +
                userQuery + @" GROUP BY c.UserAutoSequenceID ORDER BY c.LastName, c.FirstName;");

            foreach (DataRow dr in dt_Users.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + (Convert.ToInt32(dr["UserAutoSequenceID"])).ToString();

            }
            // As in LoadGroupContacts, the header avatar and name update only when at least one
            // member matches, and GroupID must be numeric.
            if (dt_Users.Rows.Count > 0)
            {
                this.img_Members_Group_avatar.ImageUrl = "GetUserAvatar.asmx/GetGroupAvatarImage?ID=" + (Convert.ToInt32(GroupID)).ToString() + "&t=" + DateTime.Now.Ticks.ToString();
                this.lbl_members_Group_Name.Text = dt_Users.Rows[0]["GroupName"].ToString();
                this.up_admin_Group_Avatar.Update();
                groupsExist = true;
            }
            this.members_header.Style.Add("margin-bottom", "12px");

            hdn_selected_group.Value = GroupID;
            this.applied_filters_contacts_wrapper.Visible = true;
            this.applied_filters_contacts_wrapper.Visible = true;
            this.applied_filter_contacts.Visible = true;
            // The chip shows the single user's full name, or the filter text in every other case,
            // including when nothing matched.
            if (dt_Users.Rows.Count > 0 && UserAutoSequenceID != "-99")
            {
                this.lbl_applied_filter_contacts.Text = "Result for '" + dt_Users.Rows[0]["FullName"].ToString() + "'";
            }
            else if (dt_Users.Rows.Count > 0 && UserAutoSequenceID == "-99")
            {

                this.lbl_applied_filter_contacts.Text = "Results for '" + filterValue + "'";

            }
            else
            {
                this.lbl_applied_filter_contacts.Text = "Results for '" + filterValue + "'";
            }

            this.rpt_Group_Members.DataSource = dt_Users;
            this.rpt_Group_Members.DataBind();
            this.div_header_area_wrapper.Style.Add("display", "none");
            this.plh_Groups.Style.Add("display", "none");
            this.plh_group_members.Style.Add("display", "block");
            this.plh_edit_Group.Style.Add("display", "none");
            this.update_panel_groups_menu.Update();
            this.hdn_selected_value.Value = this.rbl_filter.GetSelectedValue();
            this.update_panel_groups.Update();
        }

        /// <summary>
        /// Opens the send page for the group whose members are shown, passing it through the same
        /// Session keys as the menu's "s" action. The redirect ends the request.
        /// </summary>
        protected void btn_send_message_Click(Object sender, EventArgs e)
        {
            string groupids = hdn_selected_group.Value;
            String SourcePage = "Group";
            Session["SourcePage"] = SourcePage;
            Session["groupNum"] = groupids;
            Response.Redirect(String.Format("~/Admin_User_Send_Messages_v2.aspx"));
        }

        /// <summary>
        /// Shows the list area and switches between the populated list and the empty-state panel
        /// with the given title and text. The panel is shown with flex layout.
        /// </summary>
        protected void SetNoDataText(ref DataTable dt, string title, string copy)
        {
            this.plh_Groups.Style.Add("display", "block");
            if (dt.Rows.Count == 0)
            {
                this.plh_main_groups.Style.Add("display", "none");
                this.pnl_no_data.Style.Add("display", "flex");
                lbl_no_data_title.Text = title;
                lbl_no_data_copy.Text = copy;
            }
            else
            {
                this.plh_main_groups.Style.Add("display", "block");
            }

        }

        /// <summary>
        /// Does the same as SetNoDataText for the trash. The trash placeholder is shown in both
        /// cases, using flex layout when it is empty.
        /// </summary>
        protected void SetNoDataTrashText(ref DataTable dt, string title, string copy)
        {
            this.plh_Groups.Style.Add("display", "block");
            if (dt.Rows.Count == 0)
            {
                this.plh_Trash.Style.Add("display", "flex");
                this.pnl_no_trash_data.Style.Add("display", "flex");
                lbl_no_trash_data_title.Text = title;
                lbl_no_trash_data_copy.Text = copy;
            }
            else
            {
                this.plh_Trash.Style.Add("display", "block");
            }

        }

        /// <summary>
        /// Clearing the applied-filter chip goes back to "all" and runs the normal filter change.
        /// </summary>
        protected void lb_hdn_fliter_trigger_Click(object sender, EventArgs e)
        {
            rbl_filter.SetSelectedValue("all");
            rbl_filter_SubmitfilterChanged(sender, e);
        }

        /// <summary>
        /// Clearing the member-search chip hides it and reloads the full member list of the
        /// remembered group.
        /// </summary>
        protected void lb_hdn_fliter_trigger_contacts_Click(object sender, EventArgs e)
        {
            applied_filters_contacts_wrapper.Visible = false;
            applied_filter_contacts.Visible = false;
            this.LoadGroupContacts(this.hdn_selected_group.Value);
        }


        /// <summary>
        /// Set to false by LoadGroups and to true by any loader that finds rows. The export and
        /// print clear handlers read it to choose between the normal and the "no groups" dialog.
        /// Being an instance field, it is reset on every request.
        /// </summary>
        bool groupsExist = false;
        #endregion Page
    }
}
