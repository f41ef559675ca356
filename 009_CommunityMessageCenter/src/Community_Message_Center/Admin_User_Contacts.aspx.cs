using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Community_Message_Center
{
    public partial class Admin_User_Contacts : System.Web.UI.Page
    {
        /// <summary>
        /// Id of the signed-in user, kept in session under "UserAutoSequenceID". It returns an
        /// empty string when the key is absent, so callers can test it with string.IsNullOrEmpty.
        /// Many queries on this page put the value straight into the favorites join, so the
        /// IsFavorite flags and the favorite list follow whoever is signed in.
        /// </summary>
        public string logged_in_UserAutoSequenceID
        {
            get
            {
                // The direct string cast means a non-null session value must already be a string;
                // any other type would throw here rather than fall through to the empty result.
                string value = (string)Session["UserAutoSequenceID"];
                if (value != null)
                {
                    return value;
                }
                else
                {
                    // An empty string rather than null is what Page_Load tests to decide between
                    // loading the page and redirecting to the login page.
                    return string.Empty;
                }
            }
            set
            {
                // The setter writes the same session key that the getter reads and that
                // img_star_Click, btn_export_contacts_Click and GetNextSortNum read directly
                // through Session.
                Session["UserAutoSequenceID"] = value;
            }
        }

        #region Load Data and bind controls
        /// <summary>
        /// First-visit setup. It checks that the caller is signed in and is an administrator, makes
        /// sure an application security row exists, copies its password rules into hidden fields,
        /// loads every contact list, and then applies any search or "new contact" request passed in
        /// through session keys. Postbacks skip all of this and depend on view state, the hidden
        /// fields and the individual event handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // These four controls are registered as full postback triggers so their clicks bypass
            // the partial (async) update panels. The sample download, export and print handlers
            // replace the whole response with a file, and the contacts upload control needs a full
            // form post to deliver its bytes.
            ScriptManager smgr = ScriptManager.GetCurrent(Page);
            smgr.RegisterPostBackControl(btn_download_sample_file);
            smgr.RegisterPostBackControl(btn_export_contacts);
            smgr.RegisterPostBackControl(btn_print_contacts);
            smgr.RegisterPostBackControl(fu_contacts);

            // Runs only on the first GET. Later requests keep the selected filter, counts and
            // search state in hidden fields instead of rebuilding them here.
            if (!Page.IsPostBack)
            {
                // An empty session id means nobody is signed in, and the else branch sends the
                // request to the login page.
                if (!string.IsNullOrEmpty(logged_in_UserAutoSequenceID))
                {
                    // Convert.ToInt32 on a missing (null) session value returns 0, so a session
                    // with no IsAdministrator key is redirected just like a non-administrator.
                    if (Convert.ToInt32(Session["IsAdministrator"]) == 0)
                    {
                        // Passing true ends the response, so none of the loading below runs for a
                        // redirected user.
                        Response.Redirect("~/Default.aspx", true);
                    }

                    string g_applicationSecurity = "community_message_center_application_security";

                    // The whole table is read, but only its first row is used below.
                    string applicationSecuritySQL = "SELECT * FROM " + g_applicationSecurity + ";";
                    DataTable applicationSecurityDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(applicationSecuritySQL);

                    // When no security row exists, a default row is inserted: minimum password
                    // length 4 and zero minimums for numeric, symbol, upper-case and lower-case
                    // characters. The table is then re-read so that Rows[0] below is guaranteed to
                    // exist.
                    if (applicationSecurityDT.Rows.Count == 0)
                    {
                        string insertSQLstr = "INSERT INTO " +
                                                g_applicationSecurity +
                                                "(AppID, " +
                                                "MinPasswordLength, " +
                                                "MinNumericCharacters, " +
                                                "MinSymbolCharacters, " +
                                                "MinUpperCaseCharacters, " +
                                                "MinLowerCaseCharacters, UpdateDate) VALUES ('" + 7.ToString() + "',4,0,0,0,0, NOW());";

                        TelmeLio.DataAccess.RunNonQueryTransaction(insertSQLstr);

                        applicationSecurityDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(applicationSecuritySQL);
                    }

                    // The password rules are copied into hidden fields so the page markup and its
                    // client-side code can read them. Nothing in this class reads these fields
                    // back.
                    hdn_MinPasswordLength.Value = applicationSecurityDT.Rows[0]["MinPasswordLength"].ToString();
                    hdn_MinSymbolCharacters.Value = applicationSecurityDT.Rows[0]["MinSymbolCharacters"].ToString();
                    hdn_MinimumNumericCharacters.Value = applicationSecurityDT.Rows[0]["MinNumericCharacters"].ToString();
                    hdn_MinimumLowerCaseCharacters.Value = applicationSecurityDT.Rows[0]["MinLowerCaseCharacters"].ToString();
                    hdn_MinimumUpperCaseCharacters.Value = applicationSecurityDT.Rows[0]["MinUpperCaseCharacters"].ToString();


                    // The default filter is set before LoadFilter and LoadContacts run, because
                    // both the radio selection and each loader's "is this the active filter" check
                    // read it (directly or through rbl_filter).
                    hdn_selected_value.Value = "all";

                    // LoadFilter first runs while the count fields are still empty. Each loader
                    // later calls setCountsFileds, which calls LoadFilter again, so the labels end
                    // up showing real counts such as "All contacts (12)".
                    LoadFilter();
                    LoadContacts();
                    // A session "User" value holds either a user id or "-99", the id of the "View
                    // all" row built in txt_search_ItemsRequested. LoadContacts has already run at
                    // this point, so this call performs the search binding. The value is then
                    // copied into hdn_searched_contact so later LoadContacts calls repeat the
                    // search, and the session key is cleared so a refresh does not apply it again.
                    if (!string.IsNullOrEmpty((string)Session["User"]))
                    {
                        LoadSearchedContacts((string)Session["User"]);
                        hdn_searched_contact.Value = (string)Session["User"];
                        Session["User"] = "";
                    }
                    // A session flag of "1" opens the blank create form as soon as the page
                    // arrives. The flag is then cleared so the form opens only once.
                    if (Session["NewContact"] != null && Session["NewContact"].ToString() != string.Empty && Session["NewContact"].ToString() == "1")
                    {
                        ShowCreateContact();
                        Session["NewContact"] = "";
                    }
                }
                else
                {
                    Response.Redirect("~/Login.aspx", true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the filter radio list. Each label has the count from its hidden field, so
        /// hdn_admin_count "3" gives "Administrators (3)". The item values all, admin, favorite,
        /// frequent and deleted are the strings the loaders and rbl_filter_SubmitfilterChanged
        /// compare against.
        /// </summary>
        private void LoadFilter()
        {
            rbl_filter.Clear();
            rbl_filter.AddItem("All contacts (" + hdn_all_contacts_count.Value + ")", "all");
            rbl_filter.AddItem("Administrators (" + hdn_admin_count.Value + ")", "admin");
            rbl_filter.AddItem("Favorite contacts (" + hdn_favorite_count.Value + ")", "favorite");
            rbl_filter.AddItem("Frequently contacted (" + hdn_frequently_count.Value + ")", "frequent");
            rbl_filter.AddItem("Deleted (" + hdn_trash_count.Value + ")", "deleted");
            // Restoring is skipped when the stored value is "Searched", which leaves no filter
            // highlighted. Any other value becomes the selected item again after the list is
            // cleared and refilled.
            if (hdn_selected_value.Value != "Searched")
            {
                rbl_filter.SetSelectedValue(hdn_selected_value.Value.ToString());
            }
        }
        /// <summary>
        /// Fills the export dropdown with count labels. Its values are fav and freq rather than
        /// favorite and frequent, because btn_export_contacts_Click tests for those exact strings.
        /// There is no deleted option, and "all" is reselected every time the dropdown is rebuilt.
        /// </summary>
        protected void LoadExportDropdown()
        {
            ddl_export.Clear = true;
            ddl_export.AddItem("All contacts (" + hdn_all_contacts_count.Value.ToString() + ")", "all");
            ddl_export.AddItem("Administrators (" + hdn_admin_count.Value + ")", "admin");
            ddl_export.AddItem("Favorite contacts (" + hdn_favorite_count.Value.ToString() + ")", "fav");
            ddl_export.AddItem("Frequently contacted (" + hdn_frequently_count.Value.ToString() + ")", "freq");
            ddl_export.SelectedValue = "all";
        }

        /// <summary>
        /// Fills the print dropdown with the same labels and values as the export dropdown.
        /// btn_print_contacts_Click branches on fav, freq and admin and treats every other value as
        /// all.
        /// </summary>
        protected void LoadPrintDropdown()
        {
            ddl_print.Clear = true;
            ddl_print.AddItem("All contacts (" + hdn_all_contacts_count.Value.ToString() + ")", "all");
            ddl_print.AddItem("Administrators (" + hdn_admin_count.Value + ")", "admin");
            ddl_print.AddItem("Favorite contacts (" + hdn_favorite_count.Value.ToString() + ")", "fav");
            ddl_print.AddItem("Frequently contacted (" + hdn_frequently_count.Value.ToString() + ")", "freq");
            ddl_print.SelectedValue = "all";
        }

        #endregion Load Data

        #region Edit methods
        /// <summary>
        /// Saves the current filter before the create form opens, so that btn_save_Click and
        /// btn_cancel_edit_Click can reselect it when the list returns. It also resets both slot
        /// counters to one visible slot.
        /// </summary>
        protected void btn_Create_contact_Click(object sender, EventArgs e)
        {
            hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            hdn_phone_count.Value = "1";
            hdn_emails_count.Value = "1";
            ShowCreateContact();
        }

        /// <summary>
        /// Resets the edit panel to a blank "create contact" state and swaps it in place of the
        /// list. The five email and five phone slots are emptied, have their trash icons removed,
        /// and all but the first are hidden. Group selections, SMS boxes and the administrator box
        /// are cleared, and the language list is rebound with en-US preselected. It ends with
        /// Update calls on both update panels because it also runs inside async postbacks.
        /// </summary>
        protected void ShowCreateContact()
        {
            // "0" is the marker btn_save_Click reads: a value above zero means update that user,
            // anything else means insert a new one.
            hdn_edit_Contact_UserAutoSequenceID.Value = "0";
            // The own-profile edit button is hidden for a new contact. img_edit_Click shows it
            // only when the record being edited belongs to the signed-in user.
            div_editBtn_zenretix.Visible = false;
            div_img_UserAvatar.Attributes["style"] = "width:60px; height:60px; background-image: url('ZENRETIX_Styles/material_ui/profile_photo_60px.svg');";
            txt_FirstName.Text = "";
            txt_LastName.Text = "";
            txt_Password1.Text = "";
            txt_Password2.Text = "";
            // An empty object array clears every group chosen during any earlier edit.
            ms_Groups.Value = new object[] { };

            txt_EmailAddress.Text = "";
            txt_EmailAddress2.Text = "";
            txt_EmailAddress3.Text = "";
            txt_EmailAddress4.Text = "";
            txt_EmailAddress5.Text = "";

            // A null ImageUrl removes the trash icon. A new contact has no stored email rows, so
            // there is no record id for a delete button to carry.
            txt_EmailAddress.ImageUrl = null;
            txt_EmailAddress2.ImageUrl = null;
            txt_EmailAddress3.ImageUrl = null;
            txt_EmailAddress4.ImageUrl = null;
            txt_EmailAddress5.ImageUrl = null;

            // Only the first email slot stays visible. hdn_emails_count is set to match, so the
            // client add-email control knows one slot is in use.
            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            hdn_emails_count.Value = "1";

            txt_phone.Text = "";
            txt_phone2.Text = "";
            txt_phone3.Text = "";
            txt_phone4.Text = "";
            txt_phone5.Text = "";

            txt_phone.ImageUrl = null;
            txt_phone2.ImageUrl = null;
            txt_phone3.ImageUrl = null;
            txt_phone4.ImageUrl = null;
            txt_phone5.ImageUrl = null;

            // As with the emails, only the first phone slot stays visible, with hdn_phone_count
            // set to one just below.
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            hdn_phone_count.Value = "1";

            // A chained assignment clears all five SMS checkboxes in a single statement.
            cb_SMS1.Checked = cb_SMS2.Checked = cb_SMS3.Checked = cb_SMS4.Checked = cb_SMS5.Checked = false;
            cb_is_administrator.Checked = false;

            // The create button stays hidden while the form is open. btn_save_Click (on success)
            // and btn_cancel_edit_Click show it again.
            btn_Create_contact.Style.Add("display", "none");

            div_contact_data_menu.Style.Add("display", "flex");
            // The create-heading wrapper is shown and the edit-heading wrapper hidden;
            // img_edit_Click flips these two the other way.
            div_lbl_create_contact_wrapper.Style.Add("display", "block");
            div_lbl_edit_contact_wrapper.Style.Add("display", "none");
            plh_Trash.Style.Add("display", "none");
            plh_contacts_header.Style.Add("display", "none");
            plh_edit_contact.Style.Add("display", "block");
            div_page_headline.Style.Add("display", "none");
            div_header_area.Style.Add("display", "none");
            // Passing true preselects en-US. The list is reloaded here because the form may be
            // opened on a postback where the dropdown has not been bound yet.
            LoadMessage_Center_Languages(true);
            update_panel_contact.Update();
            update_panel_contact_menu.Update();
        }

        /// <summary>
        /// Builds the signed-in user's favorites list. The query returns one row per contact. Alias
        /// e picks the lowest-numbered email through a correlated subquery and el joins all emails;
        /// p and pl do the same for phones. GROUP_CONCAT joins the full lists with &lt;br&gt;
        /// separators so the repeater can show them as HTML lines. The count is always recorded,
        /// but the repeater is bound only when favorites is the active filter.
        /// </summary>
        protected void LoadFavoriteContacts()
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            // The phone format splits a stored digit string by position, so "5551234567" becomes
            // "(555) 123-4567". Placing the favorites condition in WHERE turns the LEFT JOIN on f
            // into a filter that keeps only this user's favorites. IsFavorite is the constant 1
            // because every row returned is a favorite.
            string selectString = "SELECT " +
                                            "c.UserAutoSequenceID, " +
                                            "'' AS ImageData, " +
                                            "CONCAT(c.FirstName, ' ', c.LastName) AS FullName, " +
                                            "e.Email, " +
                                            "GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, " +
                                            "CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                                            "GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                                            "GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(p.Number, 1, 3), ') ', SUBSTRING(p.Number, 4, 3), '-', SUBSTRING(p.Number, 7, 4)) SEPARATOR '<br>') AS formattedPhoneNumbers," +
                                            "1 AS IsFavorite " +
                                        "FROM " +
                                            g_Community_Message_Center_Users + " c " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                                                      " AND e.EmailAutoSequenceID = " +
                                                                                      "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                                                                       "AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID " +
                                        "WHERE " +
                                            "f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' AND c.IsVerified = 1 AND c.IsDeleted = 0 GROUP BY c.UserAutoSequenceID " +
                                        "ORDER BY c.LastName, c.FirstName;";

            // The query only reserves an empty ImageData column. Each row gets its avatar URL
            // here, pointing at the GetUserAvatar service with the user's id, and the markup reads
            // that value for the row's avatar.
            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }
            // The count is stored even when favorites is not the active filter, so the "Favorite
            // contacts (n)" badge stays current while another list is shown.
            setCountsFileds("fav", favoriteDT.Rows.Count);
            // These header settings run whether or not favorites is selected. LoadContacts calls
            // other loaders after this one, and those can overwrite the margin, the visibility and
            // the label text.
            div_header_area.Style.Add("margin-bottom", "12px");
            applied_filters_wrapper.Visible = true;
            applied_filter.Visible = true;
            lbl_applied_filter.Text = "Favorite contacts";
            // Only the active filter binds rpt_Contacts; other loaders only record their counts.
            if (rbl_filter.GetSelectedValue() == "favorite")
            {
                rpt_Contacts.DataSource = favoriteDT;
                rpt_Contacts.DataBind();
                // SetNoDataText chooses between the empty-state panel (with this title and copy)
                // and the contacts placeholder, based on the row count.
                SetNoDataText(ref favoriteDT, "We’re running on empty.", "‘Star’ your favorite contacts and they’ll show up here for easy access.");
            }
        }
        /// <summary>
        /// Same query shape as the favorites list, but every verified, non-deleted administrator is
        /// returned. IsFavorite comes from whether the LEFT JOIN found a favorites row for the
        /// signed-in user. Unlike LoadFavoriteContacts, the header and label changes happen only
        /// when admin is the active filter.
        /// </summary>
        private void LoadAdminContacts()
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            string selectString = "SELECT c.UserAutoSequenceID, " +
                "'' AS ImageData, " +
                                            "CONCAT(c.FirstName, ' ', c.LastName) AS FullName, " +
                                            "e.Email, " +
                                            "GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, " +
                                            "CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                                            "GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                                            "IF(f.FavoiteUserID IS NULL, 0, 1) AS IsFavorite " +
                                        "FROM " +
                                            g_Community_Message_Center_Users + " c " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                                                      " AND e.EmailAutoSequenceID = " +
                                                                                      "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                                                                       "AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID " +
                                        "WHERE c.IsVerified=1 AND c.IsDeleted = 0 AND c.IsAdministrator = 1 GROUP BY c.UserAutoSequenceID " +
                                        "ORDER BY c.LastName, c.FirstName;";

            // Avatar URLs are filled in per row, in the same way as in every other list loader.
            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }
            // The admin count goes into hdn_admin_count through the "admin" key.
            setCountsFileds("admin", favoriteDT.Rows.Count);

            // Binding, the "Administrators" label and the empty-state text apply only when this
            // filter is selected in rbl_filter.
            if (rbl_filter.GetSelectedValue() == "admin")
            {
                div_header_area.Style.Add("margin-bottom", "12px");
                applied_filters_wrapper.Visible = true;
                applied_filter.Visible = true;
                lbl_applied_filter.Text = "Administrators";
                rpt_Contacts.DataSource = favoriteDT;
                rpt_Contacts.DataBind();
                SetNoDataText(ref favoriteDT, "We're running on empty here.", "Once you add a administrator they will show up here.");
            }
        }
        /// <summary>
        /// Loads every verified, non-deleted contact with the same column set as the other lists.
        /// It runs last in LoadContacts, so its count is the final "All contacts" figure. When
        /// "all" is active it hides the applied-filter bar and uses a 22px header margin, where the
        /// filtered views use 12px.
        /// </summary>
        protected void LoadMainContacts()
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            string selectString = "SELECT c.UserAutoSequenceID, " +
                "'' AS ImageData, " +
                                            "CONCAT(c.FirstName, ' ', c.LastName) AS FullName, " +
                                            "e.Email, " +
                                            "GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, " +
                                            "CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                                            "GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                                            "IF(f.FavoiteUserID IS NULL, 0, 1) AS IsFavorite " +
                                        "FROM " +
                                            g_Community_Message_Center_Users + " c " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                                                      " AND e.EmailAutoSequenceID = " +
                                                                                      "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                                                                       "AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID " +
                                        "WHERE c.IsVerified=1 AND c.IsDeleted = 0 GROUP BY c.UserAutoSequenceID " +
                                        "ORDER BY c.LastName, c.FirstName;";

            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }
            // The "all" key writes hdn_all_contacts_count, which the radio list and both dropdowns
            // show as their "All contacts (n)" label.
            setCountsFileds("all", favoriteDT.Rows.Count);
            if (rbl_filter.GetSelectedValue() == "all")
            {
                // This is the one view with no applied-filter chip, so the header sits lower with
                // a larger bottom margin.
                div_header_area.Style.Add("margin-bottom", "22px");
                applied_filters_wrapper.Visible = false;
                applied_filter.Visible = false;
                rpt_Contacts.DataSource = favoriteDT;
                rpt_Contacts.DataBind();
                SetNoDataText(ref favoriteDT, "We're running on empty here.", "Clicking ‘Create contact’ will fix that.");
            }
        }
        /// <summary>
        /// Loads soft-deleted contacts, the rows with IsDeleted=1. The query has no IsVerified
        /// condition, so unverified deleted users are listed too. It binds a separate repeater,
        /// rpt_Trash, whose rows offer a recover button that btn_recover_user_Click handles.
        /// </summary>
        protected void LoadTrashContacts()
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            string selectString = "SELECT " +
                                            "c.UserAutoSequenceID, " +
                                            "'' AS ImageData, " +
                                            "CONCAT(c.FirstName, ' ', c.LastName) AS FullName, " +
                                            "e.Email, " +
                                            "GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, " +
                                            "CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, " +
                                            "GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers," +
                                            "IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite " +
                                        "FROM " +
                                            g_Community_Message_Center_Users + " c " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                                                      " AND e.EmailAutoSequenceID = " +
                                                                                      "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Emails + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                                                                       "AND p.PhoneAutoSequenceID = (SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                                                        " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                        "LEFT JOIN " +
                                            g_Community_Message_Center_Phones + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID " +
                                        "WHERE " +
                                            "c.IsDeleted=1 GROUP BY c.UserAutoSequenceID " +
                                        "ORDER BY c.LastName, c.FirstName;";

            // The trash rows get their avatar URLs in the same way as the other lists.
            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }
            // The key here is "trash", while the radio value for this view is "deleted".
            // setCountsFileds and the filter list use different strings for the same view.
            setCountsFileds("trash", favoriteDT.Rows.Count);

            // These header settings run on every call, not only when the deleted filter is active.
            div_header_area.Style.Add("margin-bottom", "12px");
            applied_filters_wrapper.Visible = true;
            applied_filter.Visible = true;
            lbl_applied_filter.Text = "Deleted contacts";
            if (rbl_filter.GetSelectedValue() == "deleted")
            {
                rpt_Trash.DataSource = favoriteDT;
                rpt_Trash.DataBind();
                SetNoDataTrashText(ref favoriteDT, "Nothing to see here", "Looks like you haven’t deleted any contacts lately.");
            }
            // Trash binds inside update_panel_contact, so that panel is refreshed whether or not
            // this filter is active.
            update_panel_contact.Update();
        }
        /// <summary>
        /// Lists the contacts that appear most often in the email, phone call and SMS log tables. A
        /// user who appears in none of the logs never shows up here.
        /// </summary>
        protected void LoadFrequentlyContacted()
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";


            string text = "community_message_center_email_log";
            string text2 = "community_message_center_phone_call_log";
            string text3 = "community_message_center_phone_sms_log";

            // The top-20 cut is applied inside the ranking subquery. The verified and not-deleted
            // conditions are applied afterwards, so the list can hold fewer than 20 contacts.
            int topFrequently = 20;
            // Counts rows per user in each of the three log tables, combines them with UNION, sums
            // the counts per user and keeps the 20 highest totals.
            string fremativelBase = "SELECT SUM(Cnt) AS Total,UserAutoSequenceID FROM " +
                                        "(SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text + " GROUP BY UserAutoSequenceID " +
                                        "UNION " +
                                        "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text2 + " GROUP BY UserAutoSequenceID " +
                                        "UNION " +
                                        "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text3 + " GROUP BY UserAutoSequenceID  " +
                                        ") ff " +
                                        "GROUP BY UserAutoSequenceID " +
                                        "ORDER BY Total DESC " +
                                        "LIMIT " + topFrequently.ToString() + " ";
            // The inner JOIN on the ranking subquery sq keeps only ranked users, and ORDER BY
            // sq.Total DESC lists the most contacted first, with ties ordered by last and then
            // first name.
            string selectString = "SELECT c.UserAutoSequenceID, '' AS ImageData,CONCAT(c.FirstName, ' ', c.LastName) AS FullName, e.Email, GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers,IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " + g_Community_Message_Center_Users + " c LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' LEFT JOIN " + g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID  AND e.EmailAutoSequenceID =  (SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) LEFT JOIN " + g_Community_Message_Center_Emails + " el ON c.UserAutoSequenceID = el.UserAutoSequenceID LEFT JOIN " + g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID AND p.PhoneAutoSequenceID =  (SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones + " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) LEFT JOIN " + g_Community_Message_Center_Phones + " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID JOIN (" + fremativelBase + " ) sq ON sq.UserAutoSequenceID = c.UserAutoSequenceID WHERE c.IsVerified=1 AND c.IsDeleted = 0 GROUP BY c.UserAutoSequenceID ORDER BY sq.Total DESC, c.LastName, c.FirstName ;";

            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }

            // The "freq" key stores this count in hdn_frequently_count.
            setCountsFileds("freq", favoriteDT.Rows.Count);

            div_header_area.Style.Add("margin-bottom", "12px");
            applied_filters_wrapper.Visible = true;
            applied_filter.Visible = true;
            lbl_applied_filter.Text = "Frequently contacted";
            // Only the "frequent" radio value binds the repeater; the empty-state text explains
            // that the list fills once messages are sent.
            if (rbl_filter.GetSelectedValue() == "frequent")
            {
                rpt_Contacts.DataSource = favoriteDT;
                rpt_Contacts.DataBind();
                SetNoDataText(ref favoriteDT, "We’re running on empty here.", "Once you send more messages, we'll start populating a list of frequently contacted community members.");
            }
        }
        /// <summary>
        /// Shows the results of a search instead of a filter. A real user id shows that one
        /// contact. "-99", the id of the "View all" row from txt_search_ItemsRequested, runs a text
        /// search using the filter kept in hdn_searched_filter. Unlike the filter loaders, it
        /// always binds rpt_Contacts. It also sets hdn_navValue to "Searched" so the client-side
        /// scripts know a search view is showing.
        /// </summary>
        protected void LoadSearchedContacts(string searchedUserID)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            string selectString = "";
            // The single-user query matches on id only and has no verified or deleted condition,
            // so any user whose id is passed in can be shown.
            if (searchedUserID != "-99")
            {
                selectString = "SELECT c.UserAutoSequenceID, '' AS ImageData,CONCAT(c.FirstName, ' ', c.LastName) AS FullName, e.Email, GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers,IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " +
                    g_Community_Message_Center_Users + " c LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts +
                    " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID +
                    "' LEFT JOIN " + g_Community_Message_Center_Emails +
                    " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                              " AND e.EmailAutoSequenceID = " +
                                                              "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                                                  " LEFT JOIN " + g_Community_Message_Center_Emails +
                                                                  " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                                                  " LEFT JOIN " + g_Community_Message_Center_Phones +
                                                                  " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                                               "AND p.PhoneAutoSequenceID = " +
                                                               "(SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                                " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                                                  " LEFT JOIN " + g_Community_Message_Center_Phones +
                                                                  " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID WHERE c.UserAutoSequenceID = '" + MySqlHelper.EscapeString(searchedUserID ?? "") + "' GROUP BY c.UserAutoSequenceID ORDER BY c.LastName, c.FirstName;";
            }
            else
            {
                // On arrival the search text comes from session "Filter". It is moved into the
                // hidden field and the session key is cleared, so later postbacks (which call
                // LoadContacts, which calls this method again) still have the text.
                if (!string.IsNullOrEmpty((string)Session["Filter"]))
                {
                    hdn_searched_filter.Value = (string)Session["Filter"];
                    Session["Filter"] = "";
                }

                if (!string.IsNullOrEmpty(hdn_searched_filter.Value))
                {
                    // The text is escaped with MySqlHelper.EscapeString before it is placed inside
                    // the quoted LIKE patterns below.
                    string searchedFilter = MySqlHelper.EscapeString(hdn_searched_filter.Value);

                    // The text search matches the filter anywhere in the first name, last name,
                    // any email or any stored phone number, and groups to one row per contact.
                    selectString = "SELECT c.UserAutoSequenceID,'' AS ImageData, CONCAT(c.FirstName, ' ', c.LastName) AS FullName, e.Email, GROUP_CONCAT(DISTINCT el.Email ORDER BY el.EmailAutoSequenceID SEPARATOR '<br>') AS EmailList, CONCAT('(', SUBSTR(p.Number, 1, 3),') ', SUBSTR(p.Number, 4, 3), '-', SUBSTR(p.Number, 7)) AS Phone, GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(pl.Number, 1, 3), ') ', SUBSTRING(pl.Number, 4, 3), '-', SUBSTRING(pl.Number, 7, 4)) ORDER BY pl.PhoneAutoSequenceID SEPARATOR '<br>' ) AS formattedPhoneNumbers,GROUP_CONCAT(DISTINCT CONCAT('(', SUBSTRING(p.Number, 1, 3), ') ', SUBSTRING(p.Number, 4, 3), '-', SUBSTRING(p.Number, 7, 4)) SEPARATOR '<br>') AS formattedPhoneNumbers,IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " +
                                                g_Community_Message_Center_Users + " c LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts +
                                                " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID +
                                                "' LEFT JOIN " + g_Community_Message_Center_Emails +
                                                " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                                                                          " AND e.EmailAutoSequenceID = " +
                                                                          "(SELECT EmailAutoSequenceID FROM " + g_Community_Message_Center_Emails +
                                                                            " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY EmailAutoSequenceID LIMIT 0 , 1) " +
                                                " LEFT JOIN " + g_Community_Message_Center_Emails +
                                                " el ON c.UserAutoSequenceID = el.UserAutoSequenceID " +
                                                " LEFT JOIN " + g_Community_Message_Center_Phones +
                                                " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                                               "AND p.PhoneAutoSequenceID = " +
                                               "(SELECT PhoneAutoSequenceID FROM " + g_Community_Message_Center_Phones +
                                                " WHERE UserAutoSequenceID = c.UserAutoSequenceID ORDER BY PhoneAutoSequenceID LIMIT 0 , 1) " +
                                                " LEFT JOIN " + g_Community_Message_Center_Phones +
                                                " pl ON c.UserAutoSequenceID = pl.UserAutoSequenceID WHERE c.FirstName LIKE '%" + searchedFilter +
                                                "%'  OR  c.LastName LIKE '%" + searchedFilter +
                                                "%'  OR  el.Email LIKE '%" + searchedFilter +
                                                "%'  OR  pl.Number LIKE '%" + searchedFilter +
                                                "%' GROUP BY c.UserAutoSequenceID ORDER BY c.LastName, c.FirstName;";
                }
            }


            // Every result row gets its avatar URL, whichever mode was used.
            DataTable favoriteDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);
            foreach (DataRow dr in favoriteDT.Rows)
            {
                dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
            }

            // lbl_searched_count shows how many contacts were found.
            lbl_searched_count.Text = favoriteDT.Rows.Count.ToString();
            rpt_Contacts.DataSource = favoriteDT;
            rpt_Contacts.DataBind();
            div_header_area.Style.Add("margin-bottom", "12px");
            applied_filters_wrapper.Visible = true;
            applied_filter.Visible = true;
            // The applied-filter chip reads "Result for '<full name>'" when one user id matched,
            // "Results for '<text>'" for a text search with matches, and "Results for
            // '<searchedUserID>'" when nothing matched.
            if (favoriteDT.Rows.Count > 0 && searchedUserID != "-99")
            {
                lbl_applied_filter.Text = "Result for '" + favoriteDT.Rows[0]["FullName"].ToString() + "'";
            }
            else if (favoriteDT.Rows.Count > 0 && searchedUserID == "-99")
            {
                lbl_applied_filter.Text = "Results for '" + hdn_searched_filter.Value + "'";
            }
            else
            {
                lbl_applied_filter.Text = "Results for '" + searchedUserID + "'";
            }
            // The list header is shown and the trash and edit panels are hidden, so the search
            // results replace whatever view was open.
            plh_contacts_header.Style.Add("display", "block");
            plh_Trash.Style.Add("display", "none");
            plh_edit_contact.Style.Add("display", "none");
            div_page_headline.Style.Add("display", "block");
            hdn_navValue.Value = "Searched";
            update_panel_contact.Update();
        }

        /// <summary>
        /// Reloads every list in a fixed order: favorites, frequent, trash, admin, then all. Each
        /// loader records its count and binds only if its filter is active, and later loaders can
        /// overwrite the shared header settings of earlier ones. The dropdowns and groups are then
        /// refreshed, and a stored search is re-applied last so its binding of rpt_Contacts is the
        /// one that stays.
        /// </summary>
        protected void LoadContacts()
        {
            LoadFavoriteContacts();
            LoadFrequentlyContacted();
            LoadTrashContacts();
            LoadAdminContacts();
            LoadMainContacts();
            // up_Export is refreshed so the export area shows the counts set by the loaders above.
            up_Export.Update();
            LoadExportDropdown();
            LoadPrintDropdown();
            // Groups are rebound every time so the edit form's multiselect holds the current
            // non-deleted groups before LoadUserGroups or btn_save_Click use it.
            LoadMessage_Center_Groups();

            // A non-empty hdn_searched_contact means a search view is open;
            // rbl_filter_SubmitfilterChanged clears it when the user picks a filter.
            if (!string.IsNullOrEmpty(hdn_searched_contact.Value.ToString()))
            {
                LoadSearchedContacts(hdn_searched_contact.Value.ToString());
            }

            update_panel_contact_menu.Update();
            update_panel_contact.Update();
        }

        /// <summary>
        /// Handles the three-dots menu on a contact row. The values come from
        /// rpt_Contacts_ItemDataBound: "d" delete, "s" send message, "e" edit, "m" own settings.
        /// The row's user id comes from the menu's UserAutoSequenceID attribute.
        /// </summary>
        protected void ddl_dots_MenuChange(object sender, EventArgs e)
        {
            Material_UI_Controls.Material_Menu ddl_dots = (Material_UI_Controls.Material_Menu)sender;
            var UserAutoSequenceID = (sender as Material_UI_Controls.Material_Menu).Attributes["UserAutoSequenceID"];

            string selectedItem = ddl_dots.SelectedValue;
            // The menu is put back on its "-" first entry after the choice is read, so it goes
            // back to its neutral state and the same action can be chosen again on that row.
            ddl_dots.SelectedValue = "-";
            ddl_dots.SelectedIndex = 0;
            if (selectedItem == "d")
            {
                // The id waits in a hidden field until the confirmation dialog's button calls
                // btn_trash_users_Click or btn_cancel_trash_users_Click.
                hdn_Delete_UserAutoSequenceID.Value = UserAutoSequenceID;
                update_panel_delete.Update();
                // This startup script pattern recurs throughout the page. The function is added to
                // Sys.Application's load event, which fires after the async postback completes,
                // and it removes itself on its first run so the dialog opens only once.
                string script = "function f(){OpenDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
            }
            else if (selectedItem == "s")
            {
                string sourcePage = "Contact";
                // The send-message page receives the source page and the chosen user id through
                // these session keys.
                Session["SourcePage"] = sourcePage;
                Session["RefNumber"] = UserAutoSequenceID;
                // string.Format has no placeholders here, so it returns the path unchanged.
                Response.Redirect(string.Format("~/Admin_User_Send_Messages_v2.aspx", ""));
            }
            else if (selectedItem == "e")
            {
                // The menu control itself is passed on, because img_edit_Click reads the user id
                // and RequestPage attributes from the sender.
                img_edit_Click(sender);
            }
            else if (selectedItem == "m")
            {

                // "m" is offered only on the signed-in user's own row, and it leaves this page for
                // the settings page.
                Response.Redirect(string.Format("~/Settings.aspx", ""));
            }
        }
        /// <summary>
        /// Styles each contact row as it is bound. Header, footer and separator items are skipped
        /// because they do not contain these controls. Each row gets its avatar background, its
        /// star state and a per-row action menu whose entries depend on whether the row is the
        /// signed-in user.
        /// </summary>
        protected void rpt_Contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Panel pnl_dots = (Panel)e.Item.FindControl("pnl_dots");
                Material_UI_Controls.Material_Menu ddl_dots = (Material_UI_Controls.Material_Menu)e.Item.FindControl("ddl_dots");
                HtmlGenericControl div_img_UserAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");
                // The markup puts the avatar URL in an ImageUrl attribute. Here it is moved into a
                // CSS background-image on a 33px square div.
                string userAvatarUrl = div_img_UserAvatar.Attributes["ImageUrl"].ToString();
                div_img_UserAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + userAvatarUrl + "');";

                HtmlGenericControl div_img_star_wrapper = (HtmlGenericControl)e.Item.FindControl("div_img_star_wrapper");

                ImageButton img_star = (ImageButton)e.Item.FindControl("img_star");
                Label lbl_tooltip_fav_contact = (Label)e.Item.FindControl("lbl_tooltip_fav_contact");
                // IsFavorite arrives as an attribute string such as "1" or "0". Convert.ToInt16
                // and then Convert.ToBoolean turn "1" into true, which gives the gold star, the
                // "Unfavorite" tooltip and the filled CSS class.
                if (Convert.ToBoolean(Convert.ToInt16(img_star.Attributes["IsFavorite"])) == true)
                {
                    lbl_tooltip_fav_contact.Text = "Unfavorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/gold_star_24px.svg";
                    div_img_star_wrapper.Attributes.Remove("class");
                    div_img_star_wrapper.Attributes.Add("class", "img_star_fill");
                }
                else
                {
                    lbl_tooltip_fav_contact.Text = "Favorite";
                    img_star.ImageUrl = "ZENRETIX_Styles/material_ui/star_blue_24px.svg";
                }
                // img_edit_Click copies this attribute into hdn_RequestPage when the edit entry is
                // chosen.
                ddl_dots.Attributes.Add("RequestPage", "Contacts");
                DataRowView drv_contact = (DataRowView)e.Item.DataItem;
                // Other users' rows get "Edit" (value "e"). The signed-in user's own row gets "My
                // Settings" (value "m"), which goes to the settings page.
                if (logged_in_UserAutoSequenceID != drv_contact.Row["UserAutoSequenceID"].ToString())
                {
                    ddl_dots.AddItem("Edit", "e", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "UserAutoSequenceID", drv_contact.Row["UserAutoSequenceID"].ToString());
                }
                else
                {
                    ddl_dots.AddItem("My Settings", "m", "ZENRETIX_Styles/material_ui/edit_blue_NOFILL_24px.svg", "UserAutoSequenceID", drv_contact.Row["UserAutoSequenceID"].ToString());
                }
                ddl_dots.AddItem("Send message", "s", "ZENRETIX_Styles/material_ui/forward_to_inbox_blue_24px.svg");
                // Delete is not offered on the signed-in user's own row, so an administrator
                // cannot soft-delete their own account from this menu.
                if (logged_in_UserAutoSequenceID != drv_contact.Row["UserAutoSequenceID"].ToString())
                {
                    ddl_dots.AddItem("Delete", "d", "ZENRETIX_Styles/material_ui/delete_blue_24px.svg");
                }
                // The client id ties the pop-up menu to this row's dots panel.
                ddl_dots.TargetControl = pnl_dots.ClientID;
            }
        }

        /// <summary>
        /// Rows in the deleted list only need their avatar background. The 33px size matches the
        /// main list.
        /// </summary>
        protected void rpt_Trash_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlGenericControl div_img_UserAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");
                string userAvatarUrl = div_img_UserAvatar.Attributes["ImageUrl"].ToString();
                div_img_UserAvatar.Attributes["style"] = "width:33px; height:33px; background-image: url('" + userAvatarUrl + "');";
            }
        }

        /// <summary>
        /// Binds every non-deleted group, sorted by name, to the groups multiselect. LoadUserGroups
        /// assigns selected values into it, and btn_save_Click looks selected values up in its
        /// Items, so this binding has to exist first.
        /// </summary>
        protected void LoadMessage_Center_Groups()
        {
            string g_Community_Message_Center_Groups = "Community_Message_Center_Groups";
            string queryString = "SELECT AutoSequenceID, GroupName FROM " + g_Community_Message_Center_Groups + " WHERE IsDeleted=0 ORDER BY GroupName;";
            DataTable typeDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);

            ms_Groups.DataSource = typeDT;
            ms_Groups.DataBind();
        }

        /// <summary>
        /// Supplies language choices as the user types in the language combo. The typed text,
        /// cleaned by StringCleaner, is passed as a parameter and matched anywhere in the language
        /// name or its GoogleLangISO code. The CASE puts names that start with the text first, so
        /// typing "en" lists "English" ahead of "Armenian".
        /// </summary>
        protected void ddl_language_ItemsRequested(object sender, EventArgs e)
        {
            string filter = GalmeNia.Common_thread_safe.StringCleaner(ddl_language.Text);
            string g_message_center_languages = "static_message_center_languages";
            string querystring = "SELECT LanguageName AS Text, TwilioLangCode AS Value FROM " +
                                    g_message_center_languages + " WHERE LanguageName LIKE CONCAT('%', @filter, '%') " +
                                    " OR GoogleLangISO LIKE CONCAT('%', @filter, '%') ORDER BY " +
                                     "CASE WHEN LanguageName LIKE CONCAT(@filter, '%') THEN 0 ELSE 1 END, " +
                                    "LanguageName;";
            // The parameterized helper below runs the query with @filter bound to the cleaned
            // text.
            DataTable languagesDT = RunParameterizedQuery(querystring, new MySqlParameter("@filter", filter));

            ddl_language.BindDataTable(languagesDT, "Text", "Value");
        }
        /// <summary>
        /// Binds the full language list (name as text, TwilioLangCode as value) to the language
        /// dropdown. New contacts get en-US preselected, while img_edit_Click passes false and sets
        /// the stored language afterwards. The language row is shown only when
        /// GoogleTranslation.IsMultiLanguageClient returns true.
        /// </summary>
        protected void LoadMessage_Center_Languages(bool is_new_user)
        {
            string g_message_center_languages = "static_message_center_languages";
            string queryString = "SELECT LanguageName AS Text, TwilioLangCode AS Value FROM " + g_message_center_languages + " ORDER BY LanguageName;";
            DataTable languagesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);


            ddl_language.BindDataTable(languagesDT, "Text", "Value");

            if (is_new_user == true)
            {
                ddl_language.SelectedValue = "en-US";
            }
            // Hiding the row does not clear the value, so btn_save_Click still saves whatever the
            // dropdown holds, or en-US when it is empty.
            if (global::GoogleTranslation.IsMultiLanguageClient())
            {
                div_MSG_lang.Style.Add("display", "flex");
            }
            else
            {
                div_MSG_lang.Style.Add("display", "none");
            }

        }


        /// <summary>
        /// Opens the edit form for one contact. It takes the row's menu control as sender (not a
        /// click event) and reads the user id and RequestPage from its attributes. The language
        /// list is bound first so the stored language can be selected. The user row, emails, phones
        /// and groups are then loaded into the form, and the id is stored in
        /// hdn_edit_Contact_UserAutoSequenceID so btn_save_Click updates this user instead of
        /// inserting a new one.
        /// </summary>
        protected void img_edit_Click(object sender)
        {
            var UserAutoSequenceID = (sender as Material_UI_Controls.Material_Menu).Attributes["UserAutoSequenceID"];
            div_editBtn_zenretix.Visible = false;
            // The own-profile edit button is shown only when the record being edited belongs to
            // the signed-in user.
            if (UserAutoSequenceID == logged_in_UserAutoSequenceID)
            {
                div_editBtn_zenretix.Visible = true;
            }
            LoadMessage_Center_Languages(false);

            var RequestPage = (sender as Material_UI_Controls.Material_Menu).Attributes["RequestPage"];


            string g_Community_Message_Center_Users = "Community_Message_Center_Users";

            string sqlString = "SELECT UserAutoSequenceID " +
                                    ", FirstName " +
                                    ", LastName " +
                                    ", Password " +
                                    ", IsAdministrator " +
                                    ", MessageCenterLang " +

                               "FROM " + g_Community_Message_Center_Users + " WHERE UserAutoSequenceID = @UserAutoSequenceID";

            // The id from the menu attribute is passed as a query parameter.
            DataTable userDT = RunParameterizedQuery(sqlString, new MySqlParameter("@UserAutoSequenceID", UserAutoSequenceID));
            // When no row matches, the form fields keep whatever they already held, but the edit
            // panel is still shown below.
            if (userDT.Rows.Count > 0)
            {
                txt_FirstName.Text = userDT.Rows[0]["FirstName"].ToString();
                txt_LastName.Text = userDT.Rows[0]["LastName"].ToString();
                cb_is_administrator.Checked = Convert.ToBoolean(userDT.Rows[0]["IsAdministrator"]);
                ddl_language.SelectedValue = userDT.Rows[0]["MessageCenterLang"].ToString();
                // Convert.ToInt32 followed by Convert.ToInt16 turns the id string into the number
                // in the avatar service URL; the 56px size matches the preview in
                // FileUploader_DataUploaded.
                div_img_UserAvatar.Attributes["style"] = "width:56px; height:56px; background-image: url('GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(Convert.ToInt32(UserAutoSequenceID)).ToString() + "');";
                LoadEmails(UserAutoSequenceID);
                LoadPhones(UserAutoSequenceID);
                LoadUserGroups(UserAutoSequenceID);

                // This hidden field is what makes btn_save_Click take its update path.
                hdn_edit_Contact_UserAutoSequenceID.Value = UserAutoSequenceID;
                hdn_RequestPage.Value = RequestPage;
            }
            // The list, header and headline are hidden and the edit panel is shown with its edit
            // heading, the reverse of btn_save_Click and btn_cancel_edit_Click.
            plh_Trash.Style.Add("display", "none");
            plh_contacts_header.Style.Add("display", "none");
            plh_edit_contact.Style.Add("display", "block");
            div_page_headline.Style.Add("display", "none");
            div_header_area.Style.Add("display", "none");
            div_contact_data_menu.Style.Add("display", "flex");
            div_lbl_create_contact_wrapper.Style.Add("display", "none");
            div_lbl_edit_contact_wrapper.Style.Add("display", "block");
            update_panel_contact.Update();
            update_panel_contact_menu.Update();
        }

        /// <summary>
        /// Selects the contact's current groups in the multiselect. Memberships in deleted groups
        /// are left out by the join condition. GroupID values are converted to strings so they
        /// match the item values bound by LoadMessage_Center_Groups.
        /// </summary>
        protected void LoadUserGroups(string UserAutoSequenceID)
        {
            string g_Community_Message_Center_User_Groups = "Community_Message_Center_User_Groups";
            string g_Community_Message_Center_Groups = "Community_Message_Center_Groups";
            string querystring = "SELECT " +
                                        "ug.AutoSequenceID, " +
                                        "ug.UserAutoSequenceID, " +
                                        "ug.GroupID, " +
                                        "g.GroupName " +
                                "FROM " + g_Community_Message_Center_User_Groups + " ug " +
                                " JOIN " + g_Community_Message_Center_Groups + " g ON g.AutoSequenceID = ug.GroupID " +
                                "WHERE ug.UserAutoSequenceID=@UserAutoSequenceID AND g.IsDeleted=0 ORDER BY g.GroupName;";

            DataTable groupDT = RunParameterizedQuery(querystring, new MySqlParameter("@UserAutoSequenceID", UserAutoSequenceID));
            List<object> userGroupIDs = new List<object>();

            foreach (DataRow dr in groupDT.Rows)
            {
                userGroupIDs.Add(dr["GroupID"].ToString());
            }

            // Assigning the list as Value replaces any earlier selection, such as one left from a
            // previous edit.
            ms_Groups.Value = userGroupIDs;
        }

        /// <summary>
        /// Fills the five phone slots from the contact's stored phones in the order the query
        /// returns them; rows beyond the fifth are ignored. Each filled slot gets the formatted
        /// number, its PhoneAutoSequenceID in ImagebuttonAttribute for the trash button, the trash
        /// icon and its SMS checkbox. Empty slots after the first are hidden.
        /// </summary>
        protected void LoadPhones(string UserAutoSequenceID)
        {
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
            // The number is formatted in SQL, so "5551234567" arrives as "(555) 123-4567".
            // btn_save_Click strips it back to digits before saving.
            string queryString = "SELECT UserAutoSequenceID, PhoneAutoSequenceID, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Number, IsVoiceVerified, IsSMSVerified FROM " + g_Community_Message_Center_Phones + " e WHERE UserAutoSequenceID = @UserAutoSequenceID";
            DataTable phoneDT = RunParameterizedQuery(queryString, new MySqlParameter("@UserAutoSequenceID", UserAutoSequenceID));
            txt_phone.Text = "";
            txt_phone2.Text = "";
            txt_phone3.Text = "";
            txt_phone4.Text = "";
            txt_phone5.Text = "";

            txt_phone.ImageUrl = null;
            txt_phone2.ImageUrl = null;
            txt_phone3.ImageUrl = null;
            txt_phone4.ImageUrl = null;
            txt_phone5.ImageUrl = null;


            // The first slot is shown even with no phones, so the form always offers at least one
            // phone field.
            if (phoneDT.Rows.Count >= 1)
            {
                txt_phone.Text = phoneDT.Rows[0]["Number"].ToString();
                // ImagebuttonAttribute carries the stored phone id that ibtn_delete_phone_Click
                // passes to AddPhoneToDelete.
                txt_phone.ImagebuttonAttribute = phoneDT.Rows[0]["PhoneAutoSequenceID"].ToString();
                txt_phone.ImageUrl = TrashCanURL;
                // IsSMSVerified goes through Convert.ToInt32 before Convert.ToBoolean, so a stored
                // 1 checks the box and 0 leaves it clear.
                cb_SMS1.Checked = Convert.ToBoolean(Convert.ToInt32(phoneDT.Rows[0]["IsSMSVerified"]));
                div_phone1_wrapper.Style.Add("display", "flex");
            }
            else
            {
                div_phone1_wrapper.Style.Add("display", "flex");
            }
            if (phoneDT.Rows.Count >= 2)
            {
                txt_phone2.Text = phoneDT.Rows[1]["Number"].ToString();
                txt_phone2.ImagebuttonAttribute = phoneDT.Rows[1]["PhoneAutoSequenceID"].ToString();
                txt_phone2.ImageUrl = TrashCanURL;
                cb_SMS2.Checked = Convert.ToBoolean(Convert.ToInt32(phoneDT.Rows[1]["IsSMSVerified"]));
                div_phone2_wrapper.Style.Add("display", "flex");
            }
            else
            {
                div_phone2_wrapper.Style.Add("display", "none");
            }
            if (phoneDT.Rows.Count >= 3)
            {
                txt_phone3.Text = phoneDT.Rows[2]["Number"].ToString();
                txt_phone3.ImagebuttonAttribute = phoneDT.Rows[2]["PhoneAutoSequenceID"].ToString();
                txt_phone3.ImageUrl = TrashCanURL;
                cb_SMS3.Checked = Convert.ToBoolean(Convert.ToInt32(phoneDT.Rows[2]["IsSMSVerified"]));
                div_phone3_wrapper.Style.Add("display", "flex");
            }
            else
            {
                div_phone3_wrapper.Style.Add("display", "none");
            }
            if (phoneDT.Rows.Count >= 4)
            {
                txt_phone4.Text = phoneDT.Rows[3]["Number"].ToString();
                txt_phone4.ImagebuttonAttribute = phoneDT.Rows[3]["PhoneAutoSequenceID"].ToString();
                txt_phone4.ImageUrl = TrashCanURL;
                cb_SMS4.Checked = Convert.ToBoolean(Convert.ToInt32(phoneDT.Rows[3]["IsSMSVerified"]));
                div_phone4_wrapper.Style.Add("display", "flex");
            }
            else
            {
                div_phone4_wrapper.Style.Add("display", "none");
            }
            // A fifth stored phone fills every slot, so the add-phone button is hidden.
            if (phoneDT.Rows.Count >= 5)
            {
                txt_phone5.Text = phoneDT.Rows[4]["Number"].ToString();
                txt_phone5.ImagebuttonAttribute = phoneDT.Rows[4]["PhoneAutoSequenceID"].ToString();
                txt_phone5.ImageUrl = TrashCanURL;
                cb_SMS5.Checked = Convert.ToBoolean(Convert.ToInt32(phoneDT.Rows[4]["IsSMSVerified"]));
                div_phone5_wrapper.Style.Add("display", "grid");
                div_new_phone_button_wrapper.Style.Add("display", "none");
            }
            else
            {
                div_phone5_wrapper.Style.Add("display", "none");
            }
            // Unlike LoadEmails, the stored count is the real number of phones and can be "0".
            // btn_save_Click compares it with the index of the last failing slot.
            hdn_phone_count.Value = phoneDT.Rows.Count.ToString();
            if (phoneDT.Rows.Count >= 5)
            {
                div_new_phone_button_wrapper.Style.Add("display", "none");
            }
        }


        /// <summary>
        /// Fills the five email slots in the same way LoadPhones fills the phone slots. Only emails
        /// with IsVerified=1 are read, so unverified addresses never appear in the form. Because
        /// btn_save_Click deletes all of a user's emails before writing the form's addresses back,
        /// an unverified address is dropped when such a contact is saved.
        /// </summary>
        protected void LoadEmails(string UserAutoSequenceID)
        {
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string queryString = "SELECT UserAutoSequenceID, EmailAutoSequenceID, Email, IsVerified  FROM " + g_Community_Message_Center_Emails + " e  WHERE UserAutoSequenceID = @UserAutoSequenceID AND IsVerified=1";
            DataTable phoneDT = RunParameterizedQuery(queryString, new MySqlParameter("@UserAutoSequenceID", UserAutoSequenceID));

            txt_EmailAddress.Text = "";
            txt_EmailAddress2.Text = "";
            txt_EmailAddress3.Text = "";
            txt_EmailAddress4.Text = "";
            txt_EmailAddress5.Text = "";

            txt_EmailAddress.ImageUrl = null;
            txt_EmailAddress2.ImageUrl = null;
            txt_EmailAddress3.ImageUrl = null;
            txt_EmailAddress4.ImageUrl = null;
            txt_EmailAddress5.ImageUrl = null;


            // Slot one is always shown, in grid layout when it holds an address and as a block
            // when empty.
            if (phoneDT.Rows.Count >= 1)
            {
                txt_EmailAddress.Text = phoneDT.Rows[0]["Email"].ToString();
                txt_EmailAddress.ImagebuttonAttribute = phoneDT.Rows[0]["EmailAutoSequenceID"].ToString();
                txt_EmailAddress.ImageUrl = TrashCanURL;
                div_email_address1_wrapper.Style.Add("display", "grid");
            }
            else
            {
                div_email_address1_wrapper.Style.Add("display", "block");
            }
            if (phoneDT.Rows.Count >= 2)
            {
                txt_EmailAddress2.Text = phoneDT.Rows[1]["Email"].ToString();
                txt_EmailAddress2.ImagebuttonAttribute = phoneDT.Rows[1]["EmailAutoSequenceID"].ToString();
                txt_EmailAddress2.ImageUrl = TrashCanURL;
                div_email_address2_wrapper.Style.Add("display", "grid");
            }
            else
            {
                div_email_address2_wrapper.Style.Add("display", "none");
            }
            if (phoneDT.Rows.Count >= 3)
            {
                txt_EmailAddress3.Text = phoneDT.Rows[2]["Email"].ToString();
                txt_EmailAddress3.ImagebuttonAttribute = phoneDT.Rows[2]["EmailAutoSequenceID"].ToString();
                txt_EmailAddress3.ImageUrl = TrashCanURL;
                div_email_address3_wrapper.Style.Add("display", "grid");
            }
            else
            {
                div_email_address3_wrapper.Style.Add("display", "none");
            }
            if (phoneDT.Rows.Count >= 4)
            {
                txt_EmailAddress4.Text = phoneDT.Rows[3]["Email"].ToString();
                txt_EmailAddress4.ImagebuttonAttribute = phoneDT.Rows[3]["EmailAutoSequenceID"].ToString();
                txt_EmailAddress4.ImageUrl = TrashCanURL;
                div_email_address4_wrapper.Style.Add("display", "grid");

            }
            else
            {
                div_email_address4_wrapper.Style.Add("display", "none");
            }
            // With five addresses loaded, the add-email button is hidden because there is no sixth
            // slot.
            if (phoneDT.Rows.Count >= 5)
            {
                txt_EmailAddress5.Text = phoneDT.Rows[4]["Email"].ToString();
                txt_EmailAddress5.ImagebuttonAttribute = phoneDT.Rows[4]["EmailAutoSequenceID"].ToString();
                txt_EmailAddress5.ImageUrl = TrashCanURL;
                div_email_address5_wrapper.Style.Add("display", "grid");
                div_new_email_button_wrapper.Style.Add("display", "none");
            }
            else
            {
                div_email_address5_wrapper.Style.Add("display", "none");
            }
            // The count never drops below one. No emails gives "1", so the single empty slot
            // counts as in use; three emails gives "3".
            hdn_emails_count.Value = Convert.ToString(phoneDT.Rows.Count == 0 ? 1 : phoneDT.Rows.Count);
        }

        /// <summary>
        /// Toggles the star on a contact for the signed-in user. The button's IsFavorite attribute
        /// holds the current state, and negating it gives the new one. Any existing pair is deleted
        /// first and a row is inserted only when the contact becomes a favorite, so turning it on
        /// never leaves duplicates and turning it off leaves none. Both commands are parameterized.
        /// </summary>
        protected void img_star_Click(object sender, ImageClickEventArgs e)
        {
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            ImageButton imgSource = (ImageButton)sender;
            var UserAutoSequenceID = imgSource.Attributes["UserAutoSequenceID"];
            // The session id is read directly; if the key were missing, ToString would throw here.
            string CurrentUserAutoSequenceID = Session["UserAutoSequenceID"].ToString();
            bool IsFavorite = !Convert.ToBoolean(Convert.ToInt16(imgSource.Attributes["IsFavorite"]));

            MySqlCommand deleteCommand = new MySqlCommand();
            deleteCommand.CommandText = "DELETE FROM " + g_Community_Message_Center_Favorite_Contacts +
                                    " WHERE (UserAutoSequenceID=@CurrentUserAutoSequenceID AND FavoiteUserID=@FavoiteUserID)";
            deleteCommand.Parameters.AddWithValue("@CurrentUserAutoSequenceID", CurrentUserAutoSequenceID);
            deleteCommand.Parameters.AddWithValue("@FavoiteUserID", UserAutoSequenceID);
            TelmeLio.DataAccess.SendMySQLCommand(deleteCommand);

            if (IsFavorite == true)
            {
                MySqlCommand insertCommand = new MySqlCommand();
                insertCommand.CommandText = "INSERT INTO " + g_Community_Message_Center_Favorite_Contacts +
                                    " (`UserAutoSequenceID`, `FavoiteUserID`) VALUES (@CurrentUserAutoSequenceID, @FavoiteUserID)";
                insertCommand.Parameters.AddWithValue("@CurrentUserAutoSequenceID", CurrentUserAutoSequenceID);
                insertCommand.Parameters.AddWithValue("@FavoiteUserID", UserAutoSequenceID);
                TelmeLio.DataAccess.SendMySQLCommand(insertCommand);
            }

            // After the change every list is reloaded so the star, the favorites list and its
            // count all agree.
            LoadContacts();
            // ShowSelectedNav receives the current nav value so the client highlights the same
            // view after the partial postback.
            string script = "function f(){ShowSelectedNav( '" + hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "imgStar", script, true);
            string selectedValue = hdn_selected_value.Value;
            // The radio list was rebuilt during LoadContacts, so the filter saved in
            // hdn_selected_value is selected again.
            rbl_filter.SetSelectedValue(selectedValue);
        }
        /// <summary>
        /// Confirms the soft delete requested from the row menu. The user is flagged IsDeleted='1'
        /// with a new UpdateDate, so the row moves to the deleted list and can be recovered. The
        /// update is skipped when Community_Message_Center_Utilities.UserIsOnlyAdmin returns true
        /// for the id. Either way the pending id is cleared, the lists reload and the dialog
        /// closes.
        /// </summary>
        protected void btn_trash_users_Click(object sender, EventArgs e)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";

            // An empty hidden field means no row was chosen, and the handler goes straight to
            // reloading and closing the dialog.
            if (hdn_Delete_UserAutoSequenceID.Value != "")
            {
                int senderUserID = Convert.ToInt16(hdn_Delete_UserAutoSequenceID.Value);
                if (!global::Community_Message_Center_Utilities.UserIsOnlyAdmin(senderUserID))
                {
                    string deleteString = "UPDATE " + g_Community_Message_Center_Users + " SET IsDeleted='1', UpdateDate=NOW() WHERE (UserAutoSequenceID='" + senderUserID.ToString() + "')";
                    TelmeLio.DataAccess.RunNonQueryTransaction(deleteString);
                }
            }

            hdn_Delete_UserAutoSequenceID.Value = "";
            // The filter is saved before LoadContacts rebuilds the radio list, so LoadFilter
            // selects it again.
            hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            LoadContacts();
            update_panel_contact.Update();
            string script = "function f(){CloseDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "trash", script, true);
        }

        /// <summary>
        /// Cancels the delete dialog. The pending id is dropped, the lists reload with the same
        /// filter, and the same close script runs.
        /// </summary>
        protected void btn_cancel_trash_users_Click(object sender, EventArgs e)
        {
            hdn_Delete_UserAutoSequenceID.Value = "";
            hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            LoadContacts();
            update_panel_contact.Update();
            string script = "function f(){CloseDeleteWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "trash", script, true);
        }
        /// <summary>
        /// Restores a soft-deleted contact by setting IsDeleted back to '0'. The id comes from the
        /// recover button's attribute. After the reload the trash panel stays open so the user
        /// remains on the deleted list and sees the row leave it.
        /// </summary>
        protected void btn_recover_user_Click(object sender, EventArgs e)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            Button senderButton = (Button)sender;
            // The attribute value is parsed as a number and that number, not the raw attribute
            // text, is placed into the UPDATE statement.
            int UserAutoSequenceID = Convert.ToInt16(senderButton.Attributes["UserAutoSequenceID"]);
            string deleteString = "UPDATE " + g_Community_Message_Center_Users + " SET IsDeleted='0', UpdateDate=NOW() WHERE (UserAutoSequenceID='" + UserAutoSequenceID.ToString() + "')";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteString);
            hdn_selected_value.Value = rbl_filter.GetSelectedValue();
            LoadContacts();
            plh_edit_contact.Style.Add("display", "none");
            plh_contacts.Style.Add("display", "none");
            plh_contacts.Style.Add("display", "none");
            plh_contacts_header.Style.Add("display", "block");
            plh_Trash.Style.Add("display", "block");
            update_panel_contact.Update();
        }

        /// <summary>
        /// Saves the edit form. It writes the user row (update or insert), then checks each email
        /// and phone slot, building INSERT statements for good values and error scripts for bad
        /// ones. Only when everything passes are the user's emails, phones and group memberships
        /// deleted and rewritten. The avatar is saved whichever way validation goes. On success the
        /// list returns with a confirmation dialog; otherwise the form stays open with field
        /// errors.
        /// </summary>
        protected void btn_save_Click(object sender, EventArgs e)
        {

            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
            string g_Community_Message_Center_User_Groups = "Community_Message_Center_User_Groups";

            bool isValid = true;
            string foucsScript = "";
            // "0" (set by ShowCreateContact) leads to the insert path, and a positive id (set by
            // img_edit_Click) leads to the update path.
            int newUserAutoSequenceID = Convert.ToInt32(hdn_edit_Contact_UserAutoSequenceID.Value);

            StringBuilder phoneSQLString = new StringBuilder();
            StringBuilder emailSQLString = new StringBuilder();

            // FileUploader_DataUploaded stores the avatar as a "data:image/png;base64,..." string.
            // The prefix is removed before decoding. An empty hidden field decodes to an empty
            // array, which skips the avatar save on an update.
            string img_base64 = hdn_avatar_Data.Value.ToString().Replace("data:image/png;base64,", "");
            byte[] imageContent = Convert.FromBase64String(img_base64);

            string FirstName = txt_FirstName.Text.Trim();
            string LastName = txt_LastName.Text.Trim();
            // The cleaned values go into SQL. The raw trimmed names are used only in the
            // confirmation message.
            string safeFirstName = GalmeNia.Common_thread_safe.StringCleaner(txt_FirstName.Text.Trim());
            string safeLastName = GalmeNia.Common_thread_safe.StringCleaner(txt_LastName.Text.Trim());
            string safePassword = GalmeNia.Common_thread_safe.StringCleaner(txt_Password1.Text.Trim());
            string IsAdministrator = cb_is_administrator.Checked.ToString();

            string passwordSQL = "";

            // The password changes only when the field is non-empty. On an update, an empty
            // passwordSQL leaves the stored password as it is.
            if (safePassword.Length > 0)
            {
                MySqlConnection mySqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string message2;
                // GetClientNumFromMostRecentDatabaseYear returns a client number and, through its
                // out parameter, a value that is converted with Convert.ToInt16. Both go to
                // AESEncryption.EcryptPassword together with the cmc app id, and the result is
                // what gets stored.
                string clientNum = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out message2, mySqlConnection);
                safePassword = global::AESEncryption.EcryptPassword(txt_Password1.Text.Trim(), clientNum, Convert.ToInt16(global::AESEncryption.AppAESIDs.cmc), Convert.ToInt16(message2), mySqlConnection);
                passwordSQL = "Password='" + safePassword + "', ";
            }


            string messageCenterLang;
            // An empty selection is stored as en-US. A chosen value is escaped because it is
            // quoted directly into the SQL.
            if (ddl_language.SelectedValue.Length > 0)
            {
                messageCenterLang = MySqlHelper.EscapeString(ddl_language.SelectedValue);
            }
            else
            {
                messageCenterLang = "en-US";
            }

            string emailAddress = GalmeNia.Common_thread_safe.StringCleaner(txt_EmailAddress.Text.Trim());
            string emailAddress2 = GalmeNia.Common_thread_safe.StringCleaner(txt_EmailAddress2.Text.Trim());
            string emailAddress3 = GalmeNia.Common_thread_safe.StringCleaner(txt_EmailAddress3.Text.Trim());
            string emailAddress4 = GalmeNia.Common_thread_safe.StringCleaner(txt_EmailAddress4.Text.Trim());
            string emailAddress5 = GalmeNia.Common_thread_safe.StringCleaner(txt_EmailAddress5.Text.Trim());


            // Each phone is cleaned and then reduced to digits only, so "(555) 123-4567" becomes
            // "5551234567"; the length checks below count these digits.
            string phone = new string(GalmeNia.Common_thread_safe.StringCleaner(txt_phone.Text.Trim()).Where(c => Char.IsDigit(c)).ToArray());
            string phone2 = new string(GalmeNia.Common_thread_safe.StringCleaner(txt_phone2.Text.Trim()).Where(c => Char.IsDigit(c)).ToArray());
            string phone3 = new string(GalmeNia.Common_thread_safe.StringCleaner(txt_phone3.Text.Trim()).Where(c => Char.IsDigit(c)).ToArray());
            string phone4 = new string(GalmeNia.Common_thread_safe.StringCleaner(txt_phone4.Text.Trim()).Where(c => Char.IsDigit(c)).ToArray());
            string phone5 = new string(GalmeNia.Common_thread_safe.StringCleaner(txt_phone5.Text.Trim()).Where(c => Char.IsDigit(c)).ToArray());

            // The update path reads the stored admin flag before writing, so BindBookmarks runs
            // only when a non-administrator is promoted to administrator.
            if (newUserAutoSequenceID > 0)
            {
                bool oldAdminValue = Convert.ToBoolean(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAdministrator FROM " + g_Community_Message_Center_Users + " WHERE UserAutoSequenceID='" + newUserAutoSequenceID.ToString() + "'").Rows[0]["IsAdministrator"]);

                if (!oldAdminValue && Convert.ToBoolean(IsAdministrator))
                {
                    BindBookmarks(newUserAutoSequenceID);
                }

                // IsAdministrator is bool.ToString(), so it is "True" or "False", which MySQL
                // reads as its TRUE and FALSE literals.
                string updateUserString = "UPDATE " + g_Community_Message_Center_Users +
                                                " SET FirstName='" + safeFirstName + "', " +
                                                "LastName='" + safeLastName + "', " +
                                                "MessageCenterLang = '" + messageCenterLang + "', " +
                                                passwordSQL +
                                                "IsAdministrator = " + IsAdministrator + ", " +
                                                "UpdateDate=NOW() WHERE (UserAutoSequenceID='" + newUserAutoSequenceID.ToString() + "');";

                // The confirmation text is prepared now, but the dialog opens only on the success
                // path.
                lbl_contact_confirmation_body.Text = FirstName + " " + LastName + " has been updated!";

                // The user row is written here, before the email and phone checks below, so name,
                // language, password and admin changes are kept even when those checks fail and
                // the form stays open.
                TelmeLio.DataAccess.RunNonQueryTransaction(updateUserString);
            }
            else
            {
                // New contacts are inserted as verified. The password column gets the encrypted
                // value when one was typed, and otherwise the cleaned empty field.
                string createUserSQL = "INSERT INTO " + g_Community_Message_Center_Users +
                                        " (FirstName, " +
                                        "LastName, " +
                                        "Password, " +
                                        "IsVerified, " +
                                        "MessageCenterLang, " +
                                        "IsAdministrator, " +
                                        "UpdateDate) " +
                                    " VALUES ('" + safeFirstName + "', " +
                                                        "'" + safeLastName + "', " +
                                                        "'" + safePassword + "', " +
                                                        "1, " +
                                                        "'" + messageCenterLang + "', " +
                                                        IsAdministrator + ", " +
                                                "NOW());";


                // The new id is used for the email, phone and group rows and for the avatar save
                // below.
                newUserAutoSequenceID = Convert.ToInt32(TelmeLio.DataAccess.RunInsertTranReturnIdentity(createUserSQL));

                lbl_contact_confirmation_body.Text = FirstName + " " + LastName + " has just been added to Contacts.";



                // A contact created as an administrator gets the default bookmarks right away.
                if (Convert.ToBoolean(IsAdministrator))
                {
                    BindBookmarks(newUserAutoSequenceID);
                }

                // The new id is written back into the form, so a retry after a validation error
                // updates this user instead of inserting a second one.
                hdn_edit_Contact_UserAutoSequenceID.Value = newUserAutoSequenceID.ToString();
                update_panel_contact.Update();
                update_panel_contact_menu.Update();
                // For a new contact, imageContent is replaced with the base64 value that
                // Community_Message_Center_Utilities.GetUserAvatar returns for the new id, and the
                // avatar save further down writes that value.
                String defaultAvatarBase64 = global::Community_Message_Center_Utilities.GetUserAvatar(newUserAutoSequenceID);
                imageContent = Convert.FromBase64String(defaultAvatarBase64);
            }


            // These counters record the position (1 to 5) of the last failing slot. The failure
            // branch compares them with the visible slot counts to decide whether to push the add
            // buttons down.
            int newEmail_Counter = 0;
            int newPhone_Counter = 0;

            // Both branches above leave a positive id, so the email and phone validation always
            // runs.
            if (newUserAutoSequenceID > 0)
            {
                emailSQLString.Append("");
                // Each non-empty slot is shown and checked. It fails when
                // Community_Message_Center_Utilities.IsEmailAddressUnique returns false for this
                // address and user, or (from the second slot on) when it equals an earlier slot.
                // For example, if slot 3 repeats slot 1, slot 3 gets "Email already in use", the
                // form is marked invalid and newEmail_Counter becomes 3.
                if (emailAddress.Length > 0)
                {
                    div_email_address1_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsEmailAddressUnique(txt_EmailAddress.Text.Trim(), newUserAutoSequenceID))
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress.ClientID + "', 'Email already in use');";
                        isValid = false;
                        newEmail_Counter = 1;
                    }
                    else
                    {
                        // A slot that passes gets an INSERT appended, stored as verified. Nothing
                        // runs until every check has passed.
                        emailSQLString.Append("INSERT INTO " + g_Community_Message_Center_Emails +
                                        " (UserAutoSequenceID, " +
                                        "Email, " +
                                        "IsVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                "'" + emailAddress + "', " +
                                                                "1, " +
                                                                "NOW());");
                    }

                }
                if (emailAddress2.Length > 0)
                {
                    div_email_address2_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsEmailAddressUnique(txt_EmailAddress2.Text.Trim(), newUserAutoSequenceID) || emailAddress2 == emailAddress)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress2.ClientID + "', 'Email already in use');";
                        isValid = false;
                        newEmail_Counter = 2;
                    }
                    else
                    {
                        emailSQLString.Append("INSERT INTO " + g_Community_Message_Center_Emails +
                                        " (UserAutoSequenceID, " +
                                        "Email, " +
                                        "IsVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                "'" + emailAddress2 + "', " +
                                                                "1, " +
                                                                "NOW());");
                    }

                }
                if (emailAddress3.Length > 0)
                {
                    div_email_address3_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsEmailAddressUnique(txt_EmailAddress3.Text.Trim(), newUserAutoSequenceID) || emailAddress3 == emailAddress || emailAddress3 == emailAddress2)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress3.ClientID + "', 'Email already in use');";
                        isValid = false;
                        newEmail_Counter = 3;
                    }
                    else
                    {
                        emailSQLString.Append("INSERT INTO " + g_Community_Message_Center_Emails +
                                        " (UserAutoSequenceID, " +
                                        "Email, " +
                                        "IsVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                "'" + emailAddress3 + "', " +
                                                                "1, " +
                                                                "NOW());");
                    }

                }
                if (emailAddress4.Length > 0)
                {
                    div_email_address4_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsEmailAddressUnique(txt_EmailAddress4.Text.Trim(), newUserAutoSequenceID) || emailAddress4 == emailAddress || emailAddress4 == emailAddress2 || emailAddress4 == emailAddress3)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress4.ClientID + "', 'Email already in use');";
                        isValid = false;
                        newEmail_Counter = 4;
                    }
                    else
                    {
                        emailSQLString.Append("INSERT INTO " + g_Community_Message_Center_Emails +
                                        " (UserAutoSequenceID, " +
                                        "Email, " +
                                        "IsVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                "'" + emailAddress4 + "', " +
                                                                "1, " +
                                                                "NOW());");
                    }

                }
                if (emailAddress5.Length > 0)
                {
                    div_email_address5_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsEmailAddressUnique(txt_EmailAddress5.Text.Trim(), newUserAutoSequenceID) || emailAddress5 == emailAddress || emailAddress5 == emailAddress2 || emailAddress5 == emailAddress3 || emailAddress5 == emailAddress4)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress5.ClientID + "', 'Email already in use');";
                        isValid = false;
                        newEmail_Counter = 5;
                    }
                    else
                    {
                        emailSQLString.Append("INSERT INTO " + g_Community_Message_Center_Emails +
                                        " (UserAutoSequenceID, " +
                                        "Email, " +
                                        "IsVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                "'" + emailAddress5 + "', " +
                                                                "1, " +
                                                                "NOW());");
                    }
                }
                // At least one address must pass. The "Valid email is required" error is added
                // only when nothing else has failed, so a form whose emails were all rejected
                // shows only their own errors.
                if (isValid && emailSQLString.Length == 0)
                {
                    foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_EmailAddress.ClientID + "', 'Valid email is required');";
                    isValid = false;
                }

                // Each SMS checkbox wrapper starts in its default layout. A slot that fails
                // switches to position static with a 22px bottom margin.
                div_cb_SMS1.Style.Add("position", "relative");
                div_cb_SMS1.Style.Add("margin-bottom", "-1px");
                div_cb_SMS2.Style.Add("position", "relative");
                div_cb_SMS2.Style.Add("margin-bottom", "-1px");
                div_cb_SMS3.Style.Add("position", "relative");
                div_cb_SMS3.Style.Add("margin-bottom", "-1px");
                div_cb_SMS4.Style.Add("position", "relative");
                div_cb_SMS4.Style.Add("margin-bottom", "-1px");
                div_cb_SMS5.Style.Add("position", "relative");
                div_cb_SMS5.Style.Add("margin-bottom", "-1px");

                phoneSQLString.Append("");
                // The first phone fails when Community_Message_Center_Utilities.IsPhoneUnique
                // returns false or when it has more than 10 digits. Shorter numbers pass this
                // slot.
                if (phone.Length > 0)
                {
                    div_phone1_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsPhoneUnique(phone, newUserAutoSequenceID))
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone.ClientID + "', 'Number already in use');";
                        isValid = false;
                        newPhone_Counter = 1;
                        div_cb_SMS1.Style.Add("position", "static");
                        div_cb_SMS1.Style.Add("margin-bottom", "22px");
                    }
                    else if (phone.Length > 10)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone.ClientID + "', 'Invalid number');";
                        isValid = false;
                        newPhone_Counter = 1;
                        div_cb_SMS1.Style.Add("position", "static");
                        div_cb_SMS1.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        // Stored phones are marked voice-verified, and the SMS flag is the
                        // checkbox's "True" or "False" literal.
                        phoneSQLString.Append("INSERT INTO " + g_Community_Message_Center_Phones +
                                        " (UserAutoSequenceID, " +
                                        "Number, " +
                                        "IsVoiceVerified, " +
                                        "IsSMSVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                            "'" + phone + "', " +
                                                                            "1, " +
                                                                            cb_SMS1.Checked.ToString() + ", " +
                                                                            "NOW());");
                    }

                }
                // Slots two to five fail when the number is not unique, repeats an earlier slot,
                // or does not have exactly 10 digits. For example, "555123456" (9 digits) in slot
                // 2 gets "Invalid number".
                if (phone2.Length > 0)
                {
                    div_phone2_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsPhoneUnique(phone2, newUserAutoSequenceID) || phone2 == phone)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone2.ClientID + "', 'Number already in use');";
                        isValid = false;
                        newPhone_Counter = 2;
                        div_cb_SMS2.Style.Add("position", "static");
                        div_cb_SMS2.Style.Add("margin-bottom", "22px");
                    }
                    else if (phone2.Length != 10)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone2.ClientID + "', 'Invalid number');";
                        isValid = false;
                        newPhone_Counter = 2;
                        div_cb_SMS2.Style.Add("position", "static");
                        div_cb_SMS2.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        phoneSQLString.Append("INSERT INTO " + g_Community_Message_Center_Phones +
                                        " (UserAutoSequenceID, " +
                                        "Number, " +
                                        "IsVoiceVerified, " +
                                        "IsSMSVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                            "'" + phone2 + "', " +
                                                                            "1, " +
                                                                            cb_SMS2.Checked.ToString() + ", " +
                                                                            "NOW());");
                    }

                }
                if (phone3.Length > 0)
                {
                    div_phone3_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsPhoneUnique(phone3, newUserAutoSequenceID) || phone3 == phone || phone3 == phone2)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone3.ClientID + "', 'Number already in use');";
                        isValid = false;
                        newPhone_Counter = 3;
                        div_cb_SMS3.Style.Add("position", "static");
                        div_cb_SMS3.Style.Add("margin-bottom", "22px");
                    }
                    else if (phone3.Length != 10)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone3.ClientID + "', 'Invalid number');";
                        isValid = false;
                        newPhone_Counter = 3;
                        div_cb_SMS3.Style.Add("position", "static");
                        div_cb_SMS3.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        phoneSQLString.Append("INSERT INTO " + g_Community_Message_Center_Phones +
                                        " (UserAutoSequenceID, " +
                                        "Number, " +
                                        "IsVoiceVerified, " +
                                        "IsSMSVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                            "'" + phone3 + "', " +
                                                                            "1, " +
                                                                            cb_SMS3.Checked.ToString() + ", " +
                                                                            "NOW());");
                    }

                }
                if (phone4.Length > 0)
                {
                    div_phone4_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsPhoneUnique(phone4, newUserAutoSequenceID) || phone4 == phone || phone4 == phone2 || phone4 == phone3)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone4.ClientID + "', 'Number already in use');";
                        isValid = false;
                        newPhone_Counter = 4;
                        div_cb_SMS4.Style.Add("position", "static");
                        div_cb_SMS4.Style.Add("margin-bottom", "22px");
                    }
                    else if (phone4.Length != 10)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone4.ClientID + "', 'Invalid number');";
                        isValid = false;
                        newPhone_Counter = 4;
                        div_cb_SMS4.Style.Add("position", "static");
                        div_cb_SMS4.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        phoneSQLString.Append("INSERT INTO " + g_Community_Message_Center_Phones +
                                        " (UserAutoSequenceID, " +
                                        "Number, " +
                                        "IsVoiceVerified, " +
                                        "IsSMSVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                            "'" + phone4 + "', " +
                                                                            "1, " +
                                                                            cb_SMS4.Checked.ToString() + ", " +
                                                                            "NOW());");
                    }


                }
                if (phone5.Length > 0)
                {
                    div_phone5_wrapper.Style.Add("display", "grid");
                    if (!global::Community_Message_Center_Utilities.IsPhoneUnique(phone5, newUserAutoSequenceID) || phone5 == phone || phone5 == phone2 || phone5 == phone3 || phone5 == phone4)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone5.ClientID + "', 'Number already in use');";
                        isValid = false;
                        newPhone_Counter = 5;
                        div_cb_SMS5.Style.Add("position", "static");
                        div_cb_SMS5.Style.Add("margin-bottom", "22px");
                    }
                    else if (phone5.Length != 10)
                    {
                        foucsScript = foucsScript + "TextFieldErrorMessage('" + txt_phone5.ClientID + "', 'Invalid number');";
                        isValid = false;
                        newPhone_Counter = 5;
                        div_cb_SMS5.Style.Add("position", "static");
                        div_cb_SMS5.Style.Add("margin-bottom", "22px");
                    }
                    else
                    {
                        phoneSQLString.Append("INSERT INTO " + g_Community_Message_Center_Phones +
                                        " (UserAutoSequenceID, " +
                                        "Number, " +
                                        "IsVoiceVerified, " +
                                        "IsSMSVerified, " +
                                        "UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " +
                                                                            "'" + phone5 + "', " +
                                                                            "1, " +
                                                                            cb_SMS5.Checked.ToString() + ", " +
                                                                            "NOW());");
                    }

                }

                // One INSERT is built per selected group. Each value is looked up in
                // ms_Groups.Items and the matched item's value is written. The statements are
                // built even for an invalid form but run only when it is valid.
                string userGroupsSQLString = "";
                foreach (var group in ms_Groups.Value)
                {
                    MultiSelectItem tempGroup = ms_Groups.Items.FindChildByValue(group.ToString());
                    userGroupsSQLString = userGroupsSQLString + "INSERT INTO " + g_Community_Message_Center_User_Groups + " (`UserAutoSequenceID`, `GroupID`) VALUES ('" + newUserAutoSequenceID.ToString() + "', '" + tempGroup.Value + "');";
                }

                // Saving replaces the child rows: the first transaction deletes all of the user's
                // emails, phones and group links, and the second inserts the form's current set.
                // Rows removed in the form through the trash buttons are therefore gone after the
                // save.
                if (isValid)
                {
                    string deleteEmailsSQL = "DELETE FROM " + g_Community_Message_Center_Emails + " WHERE (UserAutoSequenceID='" + newUserAutoSequenceID.ToString() + "');";
                    string deletePhoneSQL = "DELETE FROM " + g_Community_Message_Center_Phones + " WHERE (UserAutoSequenceID='" + newUserAutoSequenceID.ToString() + "');";
                    string deleteGroupsSQL = "DELETE FROM " + g_Community_Message_Center_User_Groups + " WHERE UserAutoSequenceID = " + newUserAutoSequenceID.ToString() + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(deleteEmailsSQL + deletePhoneSQL + deleteGroupsSQL);
                    TelmeLio.DataAccess.RunNonQueryTransaction(emailSQLString.ToString() + phoneSQLString.ToString() + userGroupsSQLString);
                }
            }
            {
                // The avatar save runs whether or not validation passed, and it is skipped only
                // when there is no image data.
                if (imageContent.Length != 0)
                {
                    // SaveImageFile returns true when the save failed, which shows the alert. The
                    // hidden field is then cleared so the same upload is not written again.
                    if (SaveImageFile(newUserAutoSequenceID, imageContent))
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                    hdn_avatar_Data.Value = "";
                }
            }
            // The upload control's data is cleared whether or not the save succeeded.
            FileUploader.ClearData();
            // On success the list comes back with the saved filter, the create button is shown
            // again, and the script restores the nav highlight and opens the confirmation dialog.
            if (isValid)
            {
                hdn_selected_value.Value = rbl_filter.GetSelectedValue();
                LoadContacts();
                plh_contacts_header.Style.Add("display", "block");
                div_header_area.Style.Add("display", "block");
                plh_edit_contact.Style.Add("display", "none");
                plh_Trash.Style.Add("display", "none");
                div_page_headline.Style.Add("display", "block");
                div_contact_data_menu.Style.Add("display", "none");
                btn_Create_contact.Style.Add("display", "block");
                update_panel_contact.Update();
                up_contact_confirmation.Update();
                string script = "function f(){ShowSelectedNav( '" + hdn_navValue.Value.ToString() + "' ); OpenContactConfirmationWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "imgStar", script, true);

                string selectedValue = hdn_selected_value.Value;
                rbl_filter.SetSelectedValue(selectedValue);
            }
            else
            {
                // When the last failing slot is also the last visible slot, the add button below
                // it gets a 17px top margin. For example, two visible phones with slot 2 invalid
                // gives counter 2, which equals hdn_phone_count "2".
                if (newPhone_Counter == Convert.ToInt32(hdn_phone_count.Value))
                {
                    div_new_phone_button_wrapper.Style.Add("margin-top", "17px");
                }
                if (newEmail_Counter == Convert.ToInt32(hdn_emails_count.Value))
                {
                    div_new_email_button_wrapper.Style.Add("margin-top", "17px");
                }
                // All collected TextFieldErrorMessage calls run together in a single one-shot
                // startup script.
                string script = "function f(){" + foucsScript + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "error", script, true);
            }
        }

        /// <summary>
        /// Copies the User_Avatar value stored on the user row with id 0 onto the given user, then
        /// deletes the row with id 0, both in one transaction. An id of zero does nothing.
        /// </summary>
        private void update_user_avatar(int userAutoSequenceID)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            if (userAutoSequenceID != 0)
            {
                string selectSQL = "SELECT User_Avatar FROM " + g_Community_Message_Center_Users + " WHERE UserAutoSequenceID = 0 ";
                string updateSQL = "UPDATE " + g_Community_Message_Center_Users + " SET User_Avatar = (" + selectSQL + ") WHERE UserAutoSequenceID = " + userAutoSequenceID.ToString() + "; ";
                string deleteSQL = "DELETE FROM " + g_Community_Message_Center_Users + " WHERE UserAutoSequenceID = 0; ";
                TelmeLio.DataAccess.RunNonQueryTransaction(updateSQL + deleteSQL);
            }
        }
        /// <summary>
        /// Leaves the edit form without saving. Nothing was written, so the handler only reloads
        /// the lists, restores the list view and create button, and reselects the saved filter and
        /// nav highlight.
        /// </summary>
        protected void btn_cancel_edit_Click(object sender, EventArgs e)
        {
            LoadContacts();
            plh_contacts_header.Style.Add("display", "block");
            plh_edit_contact.Style.Add("display", "none");
            plh_Trash.Style.Add("display", "none");
            div_page_headline.Style.Add("display", "block");
            div_contact_data_menu.Style.Add("display", "none");
            div_page_headline.Style.Add("display", "block");
            div_header_area.Style.Add("display", "block");
            btn_Create_contact.Style.Add("display", "block");
            update_panel_contact.Update();
            string script = "function f(){ShowSelectedNav( '" + hdn_navValue.Value.ToString() + "' ); Sys.Application.remove_load(f);}Sys.Application.add_load(f); ";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "imgStar", script, true);
            string selectedValue = hdn_selected_value.Value;
            rbl_filter.SetSelectedValue(selectedValue);
        }
        #endregion
        #region import methods

        #region Data Management methods

        /// <summary>
        /// Imports the uploaded rows one at a time. For each row it walks the destination-field
        /// rows of dt_fields_To_import (at the call in fu_contacts_DataUploaded this is the mapping
        /// table, whose ZENRETIX_ColumnName values are FirstName, LastName, five Email and five
        /// Number entries). It collects the names and up to five phones and emails. A row is
        /// imported only with a first name, a last name, at least one email and no phone or email
        /// that already exists in the database.
        /// </summary>
        protected int DoImportContacts(DataTable dt_DataFieldMappings, DataTable dt_fields_To_import, ref DataTable dt_DataToImport)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            int recordsImported = 0;
            for (int row_cntr = 0; row_cntr < dt_DataToImport.Rows.Count; row_cntr++)
            {
                // memberIsValid starts true for each row and any failed rule below turns it off;
                // the row is then skipped without stopping the import.
                bool memberIsValid = true;
                DataRow single_dt_DataToImport_Row = dt_DataToImport.Rows[row_cntr];

                string firstName = "";
                string lastName = "";

                // Five slots for each kind match the five Email and five Number entries in the
                // mapping table.
                string[] phoneNumber = new string[5];
                string[] emailAddress = new string[5];
                int phoneIndex = 0;
                int emailIndex = 0;

                try
                {
                    string returnValue_string;

                    // For each destination field, ValdaTo.Import_Utilities.IsFieldValid receives
                    // the mappings, the current row and the field row, and returns the value
                    // through the ref string when it reports the field valid.
                    foreach (DataRow mappingField_Row in dt_fields_To_import.Rows)
                    {
                        string dest_fieldName = mappingField_Row["ZENRETIX_ColumnName"].ToString();

                        int currentRecord = 0;

                        if (dest_fieldName == "FirstName")
                        {
                            returnValue_string = "0";
                            if (ValdaTo.Import_Utilities.IsFieldValid(dt_DataFieldMappings, ref single_dt_DataToImport_Row, mappingField_Row, ref returnValue_string))
                            {
                                firstName = returnValue_string;
                                currentRecord++;
                            }
                        }

                        if (dest_fieldName == "LastName")
                        {
                            returnValue_string = "";
                            if (ValdaTo.Import_Utilities.IsFieldValid(dt_DataFieldMappings, ref single_dt_DataToImport_Row, mappingField_Row, ref returnValue_string))
                            {
                                lastName = returnValue_string;
                                currentRecord++;
                            }
                        }

                        if (dest_fieldName.Contains("Number"))
                        {
                            returnValue_string = "";
                            if (ValdaTo.Import_Utilities.IsFieldValid(dt_DataFieldMappings, ref single_dt_DataToImport_Row, mappingField_Row, ref returnValue_string))
                            {
                                if (returnValue_string != "")
                                {
                                    // Imported phones are reduced to digits in the same way as in
                                    // btn_save_Click before the duplicate check.
                                    string phone = new string(GalmeNia.Common_thread_safe.StringCleaner(returnValue_string.Trim()).Where(c => Char.IsDigit(c)).ToArray());
                                    // A phone already in the database rejects the whole row, and
                                    // break stops scanning the rest of its fields.
                                    if (IsimportPhoneUnique(phone))
                                    {
                                        phoneNumber[phoneIndex] = phone;
                                        phoneIndex++;
                                        currentRecord++;
                                    }
                                    else
                                    {
                                        memberIsValid = false;
                                        break;
                                    }
                                }
                            }
                        }

                        if (dest_fieldName.Contains("Email"))
                        {
                            returnValue_string = "";
                            if (ValdaTo.Import_Utilities.IsFieldValid(dt_DataFieldMappings, ref single_dt_DataToImport_Row, mappingField_Row, ref returnValue_string))
                            {
                                if (returnValue_string != "")
                                {
                                    // An email already stored for any user rejects the row in the
                                    // same way as a duplicate phone.
                                    if (IsImportEmailAddressUnique(returnValue_string))
                                    {
                                        emailAddress[emailIndex] = returnValue_string;
                                        emailIndex++;
                                        currentRecord++;
                                    }
                                    else
                                    {
                                        memberIsValid = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception while reading fields opens the import error window. The break
                    // leaves the outer loop, so the remaining rows are not imported while rows
                    // already inserted stay.
                    string script = "function f(){OpenImportOopsieWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "showImport", script, true);
                    break;
                }


                // A row without any accepted email is not imported.
                if (emailIndex < 1)
                {
                    memberIsValid = false;
                }


                // Names are escaped and quoted for the INSERT. An empty name becomes NULL and also
                // marks the row invalid, so no user is inserted with a NULL name.
                if (firstName != "")
                {
                    firstName = "'" + MySqlHelper.EscapeString(firstName) + "'";
                }
                else
                {
                    firstName = "NULL";
                    memberIsValid = false;
                }

                if (lastName != "")
                {
                    lastName = "'" + MySqlHelper.EscapeString(lastName) + "'";
                }
                else
                {
                    lastName = "NULL";
                    memberIsValid = false;
                }

                if (memberIsValid)
                {
                    // Imported users are always verified non-administrators. The returned id links
                    // the phone and email rows inserted next.
                    int newUserAutoSequenceID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + g_Community_Message_Center_Users + " (FirstName, LastName, IsAdministrator, IsVerified, UpdateDate) VALUES (" + firstName + ", " + lastName + ", 0, 1, NOW())");

                    for (int phoneCounter = 0; phoneCounter < phoneIndex; phoneCounter++)
                    {
                        if (phoneNumber[phoneCounter] != "")
                        {
                            phoneNumber[phoneCounter] = "'" + phoneNumber[phoneCounter] + "'";
                        }
                        else
                        {
                            phoneNumber[phoneCounter] = "NULL";
                        }
                        // Each imported phone is inserted on its own and marked both voice- and
                        // SMS-verified.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + g_Community_Message_Center_Phones + " (UserAutoSequenceID, Number, IsVoiceVerified, IsSMSVerified, UpdateDate)  Values ('" + newUserAutoSequenceID.ToString() + "', " + phoneNumber[phoneCounter] + ", 1, 1,  NOW()) ; ");
                    }

                    for (int emailCounter = 0; emailCounter < emailIndex; emailCounter++)
                    {
                        if (emailAddress[emailCounter] != "")
                        {
                            emailAddress[emailCounter] = "'" + MySqlHelper.EscapeString(emailAddress[emailCounter]) + "'";
                        }
                        else
                        {
                            emailAddress[emailCounter] = "NULL";
                        }
                        // Emails are escaped here before insertion and marked verified. Each one
                        // is its own statement, as with the phones.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + g_Community_Message_Center_Emails + " (UserAutoSequenceID, Email, IsVerified, UpdateDate) VALUES ('" + newUserAutoSequenceID.ToString() + "', " + emailAddress[emailCounter] + ", 1, NOW())");
                    }
                }
            }
            return recordsImported;
        }
        /// <summary>
        /// Reports whether an address is absent from the emails table for every user, with no
        /// exclusion for any user. The address is escaped and a null becomes an empty string. Any
        /// matching row makes the result false.
        /// </summary>
        public static bool IsImportEmailAddressUnique(string emailAddress)
        {
            bool isUniqueEmailAddress = true;
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";

            DataTable uniqueEmailAddressDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UserAutoSequenceID, Email, IsVerified FROM " + g_Community_Message_Center_Emails + " WHERE Email = '" + MySqlHelper.EscapeString(emailAddress ?? "") + "';");
            if (uniqueEmailAddressDT.Rows.Count > 0)
            {
                isUniqueEmailAddress = false;
            }
            return isUniqueEmailAddress;
        }

        /// <summary>
        /// Reports whether a number is absent from the phones table. It compares against the stored
        /// strings, so callers pass digits only to match the stored form.
        /// </summary>
        public static bool IsimportPhoneUnique(string phoneNumber)
        {
            bool isUniquePhone = true;
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            DataTable uniquePhoneDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Number FROM " + g_Community_Message_Center_Phones + " WHERE Number = '" + MySqlHelper.EscapeString(phoneNumber ?? "") + "';");
            if (uniquePhoneDT.Rows.Count > 0)
            {
                isUniquePhone = false;
            }
            return isUniquePhone;
        }
        #endregion
        #endregion import methods
        #region export contacts
        /// <summary>
        /// Exports the list chosen in ddl_export as a CSV with the same twelve columns as the
        /// sample import file. "all", "admin" and "fav" each have their own query; any other value,
        /// in practice "freq", uses the frequently-contacted ranking. Each branch also sets the
        /// file name and the text shown when there is nothing to export.
        /// </summary>
        protected void btn_export_contacts_Click(object sender, EventArgs e)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";

            DataTable dt;
            string selectString;
            string fileName;

            if (ddl_export.SelectedValue.ToString() == "all")
            {
                // The EMAILS and PHONES derived tables join each user's addresses and numbers with
                // GROUP_CONCAT's default comma. The CONCAT formatting applies to the joined string
                // as a whole, so "5551234567,5559876543" becomes "(555) 123-4567,5559876543" and
                // the remaining numbers are formatted one by one after the split below.
                selectString = "SELECT U.UserAutoSequenceID,U.FirstName, U.LastName, EMAILS.Email, CONCAT( '(', SUBSTR(PHONES.Number, 1, 3), ') ', SUBSTR(PHONES.Number, 4, 3), '-', SUBSTR(PHONES.Number, 7)) AS Number, EMAILS.EmailCount, PHONES.PhoneCount FROM "
                    + g_Community_Message_Center_Users + " U " +
                                "LEFT JOIN(SELECT E.UserAutoSequenceID, GROUP_CONCAT(E.Email) AS Email, COUNT(E.Email) AS EmailCount FROM "
                                + g_Community_Message_Center_Emails + " E GROUP BY E.UserAutoSequenceID) AS EMAILS "
                                + "ON EMAILS.UserAutoSequenceID = U.UserAutoSequenceID " +

                                "LEFT JOIN(SELECT P.UserAutoSequenceID, GROUP_CONCAT(P.Number) AS Number, COUNT(P.Number) AS PhoneCount FROM "
                                + g_Community_Message_Center_Phones + " P GROUP BY P.UserAutoSequenceID) AS PHONES " +
                                "ON PHONES.UserAutoSequenceID = U.UserAutoSequenceID " + "WHERE u.IsDeleted = 0 ORDER BY u.LastName, u.FirstName " + ";";

                fileName = "Community_Messenger_Contacts";
                lbl_export_no_contacts_text.Text = "Before you can export any contacts, please create at least one contact.";
            }
            else if (ddl_export.SelectedValue.ToString() == "admin")
            {
                selectString = "SELECT U.UserAutoSequenceID, U.FirstName, U.LastName, EMAILS.Email, CONCAT( '(', SUBSTR(PHONES.Number, 1, 3), ') ', SUBSTR(PHONES.Number, 4, 3), '-', SUBSTR(PHONES.Number, 7)) AS Number, EMAILS.EmailCount, PHONES.PhoneCount FROM " +
                                g_Community_Message_Center_Users + " U " +
                                "LEFT JOIN (SELECT E.UserAutoSequenceID, GROUP_CONCAT(E.Email) AS Email, COUNT(E.Email) AS EmailCount FROM " +
                                g_Community_Message_Center_Emails + " E GROUP BY E.UserAutoSequenceID) AS EMAILS " +
                                "ON EMAILS.UserAutoSequenceID = U.UserAutoSequenceID " +
                                "LEFT JOIN (SELECT P.UserAutoSequenceID, GROUP_CONCAT(P.Number) AS Number, COUNT(P.Number) AS PhoneCount FROM " +
                                g_Community_Message_Center_Phones +
                                " P GROUP BY P.UserAutoSequenceID) AS PHONES ON PHONES.UserAutoSequenceID = U.UserAutoSequenceID " +
                                "WHERE u.IsDeleted = 0 AND u.IsAdministrator = 1 ORDER BY u.LastName, u.FirstName " + ";";

                fileName = "Community_Messenger_Administrators";
                lbl_export_no_contacts_text.Text = "Before you can export any contacts, please create at least one administrator contact.";
            }

            else if (ddl_export.SelectedValue.ToString() == "fav")
            {
                // The favorites join is filtered to the signed-in user's id taken from session, so
                // each user exports their own favorites.
                selectString = "SELECT U.UserAutoSequenceID, U.FirstName, U.LastName, EMAILS.Email, CONCAT( '(', SUBSTR(PHONES.Number, 1, 3), ') ', SUBSTR(PHONES.Number, 4, 3), '-', SUBSTR(PHONES.Number, 7)) AS Number, EMAILS.EmailCount, PHONES.PhoneCount " +
                                "FROM "
                                     + g_Community_Message_Center_Users + " U " +
                                "LEFT JOIN "
                                    + g_Community_Message_Center_Favorite_Contacts + " F ON U.UserAutoSequenceID = F.FavoiteUserID " +
                                "LEFT JOIN(SELECT E.UserAutoSequenceID, GROUP_CONCAT(E.Email) AS Email, COUNT(E.Email) AS EmailCount FROM "
                                + g_Community_Message_Center_Emails + " E GROUP BY E.UserAutoSequenceID) AS EMAILS "
                                + "ON EMAILS.UserAutoSequenceID = U.UserAutoSequenceID " +

                                "LEFT JOIN(SELECT P.UserAutoSequenceID, GROUP_CONCAT(P.Number) AS Number, COUNT(P.Number) AS PhoneCount FROM "
                                + g_Community_Message_Center_Phones + " P GROUP BY P.UserAutoSequenceID) AS PHONES " +
                                "ON PHONES.UserAutoSequenceID = U.UserAutoSequenceID " +
                                "WHERE F.UserAutoSequenceID = " + Session["UserAutoSequenceID"].ToString() + " AND u.IsDeleted = 0 " +
                                "ORDER BY u.LastName, u.FirstName " + ";";

                fileName = "Community_Messenger_Favorite_Contacts";
                lbl_export_no_contacts_text.Text = "Before you can export any favorite contacts, please favorite at least one contact.";

            }
            else
            {
                string text = "community_message_center_email_log";
                string text2 = "community_message_center_phone_call_log";
                string text3 = "community_message_center_phone_sms_log";
                int topFrequently = 20;
                // Uses the same top-20 ranking over the three log tables as
                // LoadFrequentlyContacted.
                string fremativelyBase = "SELECT SUM(Cnt) AS Total,UserAutoSequenceID FROM " +
                                            "(SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text + " GROUP BY UserAutoSequenceID " +
                                            "UNION " +
                                            "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text2 + " GROUP BY UserAutoSequenceID " +
                                            "UNION " +
                                            "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text3 + " GROUP BY UserAutoSequenceID  " +
                                            ") ff " +
                                            "GROUP BY UserAutoSequenceID " +
                                            "ORDER BY Total DESC " +
                                            "LIMIT " + topFrequently.ToString() + " ";


                // This query joins emails and phones row by row and groups per user without
                // GROUP_CONCAT, so each contact exports with a single email and a single phone
                // taken from the grouped row.
                selectString = "SELECT c.UserAutoSequenceID, '' AS ImageData,c.FirstName, c.LastName, Email, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Number, IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " + g_Community_Message_Center_Users + " c LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' LEFT JOIN " + g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID LEFT JOIN " + g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID JOIN (" + fremativelyBase + " ) sq ON sq.UserAutoSequenceID = c.UserAutoSequenceID WHERE c.IsVerified=1 AND c.IsDeleted=0 GROUP BY c.UserAutoSequenceID ORDER BY sq.Total DESC, c.LastName, c.FirstName ;";


                fileName = "Community_Messenger_Frequent_Contacts";
                lbl_export_no_contacts_text.Text = "There are no frequently contacted contacts to export.";
            }

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);

            // The report columns use spaced names ("First Name", "Email 1") that match the header
            // of the sample file from btn_download_sample_file_Click, so an export can be
            // re-imported in the same layout.
            DataTable dtReport = new DataTable();
            dtReport.Columns.Add("First Name", typeof(string));
            dtReport.Columns.Add("Last Name", typeof(string));
            dtReport.Columns.Add("Email 1", typeof(string));
            dtReport.Columns.Add("Email 2", typeof(string));
            dtReport.Columns.Add("Email 3", typeof(string));
            dtReport.Columns.Add("Email 4", typeof(string));
            dtReport.Columns.Add("Email 5", typeof(string));
            dtReport.Columns.Add("Phone 1", typeof(string));
            dtReport.Columns.Add("Phone 2", typeof(string));
            dtReport.Columns.Add("Phone 3", typeof(string));
            dtReport.Columns.Add("Phone 4", typeof(string));
            dtReport.Columns.Add("Phone 5", typeof(string));

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow reportRow = dtReport.NewRow();
                    reportRow["First Name"] = dr["FirstName"].ToString();
                    reportRow["Last Name"] = dr["LastName"].ToString();

                    // The comma-joined strings are split back into lists. A contact with no emails
                    // gives one empty entry, so "Email 1" is blank.
                    string[] emailArray = dr["Email"].ToString().Split(',');
                    string[] phoneArray = dr["Number"].ToString().Split(',');

                    int emailCounter = 1;
                    foreach (string email in emailArray)
                    {
                        // Only the first five of each are kept because the report has five columns
                        // for each; extra entries are dropped.
                        if (emailCounter < 6)
                        {
                            reportRow["Email " + emailCounter.ToString()] = email.ToString();
                            emailCounter++;
                        }
                    }

                    int phoneCounter = 1;
                    foreach (string phone in phoneArray)
                    {
                        if (phoneCounter < 6)
                        {
                            // Each phone passes through
                            // EvroVex.Material_UI_Helpers.FormatPhoneNumber before it is written.
                            reportRow["Phone " + phoneCounter.ToString()] = EvroVex.Material_UI_Helpers.FormatPhoneNumber(phone.ToString());
                            phoneCounter++;
                        }
                    }

                    dtReport.Rows.Add(reportRow);
                }

                // The file name, delimiter, table and header-row count are left in these session
                // keys. PrireTia.Common.ExportFile_To_Text is then called with no arguments to
                // write the file. This handler was registered as a full postback in Page_Load.
                Session["ExportFileName"] = fileName + ".csv";
                Session["ExportFileDelimiter"] = ",";
                Session["ExportFileDataTable"] = dtReport;
                Session["ExportFileHeaderRowCount"] = "0";
                // The lists are reloaded before the file is written.
                LoadContacts();
                PrireTia.Common.ExportFile_To_Text();
            }
            else
            {
                // With no rows, the no-contacts window opens and shows the label text chosen in
                // the branch above.
                string script = "function f(){OpenExportNoContactsWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "showImport", script, true);
            }
        }
        #endregion export contacts
        /// <summary>
        /// Builds a printable PDF of the list chosen in ddl_print, in two passes. Pass one writes a
        /// header (logo or community name), a title, column headings and, for each contact, a
        /// numbered name with its email and phone lines, into a temporary file. Pass two copies
        /// those pages into a second temporary file and adds "Page i of n" footers, because the
        /// total page count is only known after pass one. The result is sent as a download.
        /// </summary>
        protected void btn_print_contacts_Click(object sender, EventArgs e)
        {
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Admin_Settings = "Community_Message_Center_Admin_Settings";

            Document doc = new Document(PageSize.LETTER);
            string temp_Filename = Path.GetTempFileName();
            FileStream fs = new FileStream(temp_Filename, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);

            doc.Open();

            Rectangle pgSize = doc.PageSize;
            PdfContentByte cb = writer.DirectContent;

            // Leading is this multiplier times the font size: 1.2 × 8 = 9.6 points for each
            // AddToCanvas call.
            float theScale = 1.2f;

            float fTop;
            float fBtm;
            float fFooterTop;
            float fFooterBtm;

            string robotoFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Regular.ttf");
            string robotoBoldFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Bold.ttf");
            string robotoSlabBoldFontPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\RobotoSlab-Bold.ttf");
            BaseFont bFont = BaseFont.CreateFont(robotoFontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            BaseFont bFontBold = BaseFont.CreateFont(robotoBoldFontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            BaseFont bFontSlap = BaseFont.CreateFont(robotoSlabBoldFontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);


            int reg_font_size = 8;
            int name_font_size = 10;
            int muni_name_font_size = 12;

            Font font = new Font(bFont, reg_font_size, Font.NORMAL);
            Font namefont = new Font(bFontBold, name_font_size, Font.NORMAL);
            Font muni_name_font = new Font(bFontSlap, muni_name_font_size, Font.NORMAL);


            // The descent of the lowercase alphabet at 8 points is subtracted from every computed
            // top and bottom line position.
            float szDescent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

            float minimum_top_len = 50;

            // LETTER pages are 612 by 792 points, so the bottom check is 792 − 75 = 717. A drop at
            // or beyond it makes NextPDFLine start a new page.
            float bottompagecheck = pgSize.Height - 25 - 50;
            // Text runs between x = 50 and x = 612 − 50 = 562.
            float fLeft = 50;
            float fRight = pgSize.Width - fLeft;
            // The email and phone column starts at x = 200, to the right of the name column.
            float onepagenottoomorethanthat = 200;
            float szSmallDrop = minimum_top_len;
            // Each line step is 8 × 1.3 = 10.4 points. PrintDataToPDF wraps names at 36
            // characters.
            float cellPadding = reg_font_size * 1.3f;
            int linemax = 36;

            // The first line sits one step below the 50-point top margin, so szSmallDrop starts at
            // 60.4.
            szSmallDrop += cellPadding;

            // GetTop(x) is the page top minus x, so fTop = 792 − 71.4 − descent and fBtm = 792 −
            // 60.4 − descent. The footer lines use GetBottom, giving 71.4 − 30 = 41.4 and 60.4 −
            // 30 = 30.4.
            fTop = pgSize.GetTop(szSmallDrop + (reg_font_size + 3)) - szDescent;
            fBtm = pgSize.GetTop(szSmallDrop) - szDescent;
            fFooterTop = pgSize.GetBottom(szSmallDrop + (reg_font_size + 3)) - 30;
            fFooterBtm = pgSize.GetBottom(szSmallDrop) - 30;

            string communityName;
            string fileName;

            // The header logo comes from the admin settings table; only the first row is used.
            string communitysqlString = "SELECT BuildingLogo AS Logo FROM " + g_Community_Message_Center_Admin_Settings + " ; ";


            try
            {
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(communitysqlString);
                if (dt.Rows.Count > 0)
                {
                    if (Convert.IsDBNull(dt.Rows[0]["Logo"]) == false)
                    {
                        // A stored logo is scaled to fit within 168 by 84 points, centred
                        // horizontally at (612 − width) / 2 and placed 25 points below the top
                        // edge.
                        Byte[] logo = (byte[])dt.Rows[0]["Logo"];
                        iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(logo);
                        jpg.ScaleToFit(168f, 84f);
                        jpg.SetAbsolutePosition((doc.PageSize.Width - jpg.ScaledWidth) / 2, doc.PageSize.Height - jpg.ScaledHeight - 25);
                        doc.Add(jpg);
                    }
                    else
                    {
                        // With no logo, the community name from GetCommunityName is drawn centred
                        // in a fixed fill color instead.
                        cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                        communityName = GetCommunityName();
                        AddToCanvas(cb, communityName, muni_name_font, fLeft, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Center");
                    }
                }
                else
                {
                    cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                    communityName = GetCommunityName();
                    AddToCanvas(cb, communityName, muni_name_font, fLeft, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Center");
                }
            }
            catch
            {
                cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
                communityName = GetCommunityName();
                AddToCanvas(cb, communityName, muni_name_font, fLeft, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Center");
            }

            // The fill color is reset before the body text is drawn.
            cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF000000", 16)));

            // The first three branches choose the contacts by favorites, frequency or admin flag,
            // and every other value prints all non-deleted contacts. Only ids and names are read
            // here; each contact's emails and phones are queried inside the loop below.
            if (ddl_print.SelectedValue.ToString() == "fav")
            {
                communitysqlString = "SELECT u.UserAutoSequenceID, u.FirstName,u.LastName FROM "
                                        + g_Community_Message_Center_Users + " u "
                                        + " LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts + " f ON u.UserAutoSequenceID = f.FavoiteUserID WHERE f.UserAutoSequenceID = " + Session["UserAutoSequenceID"].ToString() + " AND u.IsDeleted = 0 ORDER BY u.LastName, u.FirstName " + ";";
                fileName = "Community_Messenger_Favorite_Contacts";
                lbl_print_no_contacts_text.Text = "Before you can print any favorite contacts, please favorite at least one contact.";
            }
            else if (ddl_print.SelectedValue.ToString() == "freq")
            {
                string text = "community_message_center_email_log";
                string text2 = "community_message_center_phone_call_log";
                string text3 = "community_message_center_phone_sms_log";
                string topFrequently = "20";
                string fremativelyBase = "SELECT SUM(Cnt) AS Total,UserAutoSequenceID FROM " +
                                            "(SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text + " GROUP BY UserAutoSequenceID " +
                                            "UNION " +
                                            "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text2 + " GROUP BY UserAutoSequenceID " +
                                            "UNION " +
                                            "SELECT COUNT(*) AS Cnt,UserAutoSequenceID FROM " + text3 + " GROUP BY UserAutoSequenceID  " +
                                            ") ff " +
                                            "GROUP BY UserAutoSequenceID " +
                                            "ORDER BY Total DESC " +
                                            "LIMIT " + topFrequently + " ";


                communitysqlString = "SELECT c.UserAutoSequenceID, '' AS ImageData, c.FirstName, c.LastName, Email, CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Phone, IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " + g_Community_Message_Center_Users + " c LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts + " f ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = '" + logged_in_UserAutoSequenceID + "' LEFT JOIN " + g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID LEFT JOIN " + g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID JOIN (" + fremativelyBase + " ) sq ON sq.UserAutoSequenceID = c.UserAutoSequenceID WHERE c.IsVerified=1 AND c.IsDeleted=0 GROUP BY c.UserAutoSequenceID ORDER BY sq.Total DESC, c.LastName, c.FirstName ;";

                fileName = "Community_Messenger_Frequent_Contacts";
                lbl_print_no_contacts_text.Text = "There are no frequently contacted contacts to print.";
            }
            else if (ddl_print.SelectedValue.ToString() == "admin")
            {
                communitysqlString = "SELECT UserAutoSequenceID, LastName, FirstName FROM " + g_Community_Message_Center_Users + " WHERE IsDeleted = 0 AND IsAdministrator = 1 ORDER BY LastName, FirstName;";
                fileName = "Community_Messenger_Administrators";
                lbl_print_no_contacts_text.Text = "Before you can print any contacts, please create at least one contact.";
            }
            else
            {
                communitysqlString = "SELECT UserAutoSequenceID, LastName, FirstName FROM " + g_Community_Message_Center_Users + " WHERE IsDeleted = 0 ORDER BY LastName, FirstName;";
                fileName = "Community_Messenger_Contacts";
                lbl_print_no_contacts_text.Text = "Before you can print any contacts, please create at least one contact.";
            }

            // Seven line steps clear the header area: 60.4 + 7 × 10.4 = 133.2 points down.
            for (int i = 0; i <= 6; i++)
            {
                NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
            }

            // The title is the file name with underscores turned into spaces, for example
            // "Community Messenger Contacts".
            communityName = fileName.Replace('_', ' ');
            AddToCanvas(cb, communityName, muni_name_font, fLeft, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Center");
            for (int i = 0; i < 3; i++)
            {
                NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
            }
            communityName = "Contacts";
            // The two column headings share the same line, one at x = 50 and the other at x = 200.
            AddToCanvas(cb, communityName, namefont, fLeft, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
            communityName = "Email Addresses and Phone Numbers";
            AddToCanvas(cb, communityName, namefont, onepagenottoomorethanthat, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
            for (int i = 0; i < 2; i++)
            {
                NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
            }
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(communitysqlString);
            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // A new page is started before a contact when fewer than five line steps (52
                    // points) remain above the bottom check.
                    if (szSmallDrop + (cellPadding * 5) >= bottompagecheck)
                    {
                        NewPDFPage(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, minimum_top_len, pgSize, doc);
                    }
                    communityName = (i + 1).ToString() + ". " + dt2.Rows[i]["LastName"].ToString() + ", " + dt2.Rows[i]["FirstName"].ToString();
                    // The name is drawn at the left, wrapped at 36 characters. PrintDataToPDF gets
                    // the position by value, so the email line below starts on the same line as
                    // the name, at x = 200, and the returned count of extra name lines is paid
                    // back later.
                    int additionalLines = PrintDataToPDF(communityName, doc, pgSize, cb, font, reg_font_size, linemax, fLeft, fRight, szSmallDrop, fTop, fBtm, theScale, cellPadding, szDescent, bottompagecheck, minimum_top_len);

                    communitysqlString = "SELECT Email FROM " + g_Community_Message_Center_Emails + " WHERE UserAutoSequenceID = " + dt2.Rows[i]["UserAutoSequenceID"]?.ToString() + " AND Email IS NOT NULL";
                    DataTable dtEmail = TelmeLio.DataAccess.RunSqlQuerywithDataTable(communitysqlString);
                    communityName = "";
                    // Emails are joined with commas after an "Email Addresses:" prefix. When
                    // adding one pushes the running text past 85 characters, the line so far is
                    // printed with a trailing comma, the position moves down a line and that email
                    // starts the next line.
                    if (dtEmail.Rows.Count > 0)
                    {
                        communityName = "Email Addresses: " + dtEmail.Rows[0]["Email"].ToString();
                        string tempstring = "Email Addresses:" + dtEmail.Rows[0]["Email"].ToString();
                        for (int j = 1; j < dtEmail.Rows.Count; j++)
                        {
                            if (dtEmail.Rows[j]["Email"].ToString() != "")
                            {
                                tempstring = tempstring + ", " + dtEmail.Rows[j]["Email"].ToString();
                                if (tempstring.Length > 85)
                                {
                                    communityName = communityName + ",";
                                    AddToCanvas(cb, communityName, font, onepagenottoomorethanthat, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
                                    NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
                                    tempstring = "";
                                    communityName = dtEmail.Rows[j]["Email"].ToString();
                                }
                                else
                                {
                                    communityName = communityName + ", " + dtEmail.Rows[j]["Email"].ToString();
                                }
                            }
                        }
                    }
                    // A contact with no emails still gets an empty "Email Addresses:" line so the
                    // layout stays aligned.
                    if (communityName == "")
                    {
                        communityName = "Email Addresses: ";
                    }
                    AddToCanvas(cb, communityName, font, onepagenottoomorethanthat, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
                    NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);


                    communitysqlString = "SELECT CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Number FROM " + g_Community_Message_Center_Phones + " WHERE UserAutoSequenceID = " + dt2.Rows[i]["UserAutoSequenceID"]?.ToString() + " AND Number IS NOT NULL";
                    DataTable dtPhone = TelmeLio.DataAccess.RunSqlQuerywithDataTable(communitysqlString);
                    communityName = "";
                    // Phone numbers come back formatted from SQL and wrap at 85 characters in the
                    // same way as the emails.
                    if (dtPhone.Rows.Count > 0)
                    {
                        communityName = "Phone Numbers: " + dtPhone.Rows[0]["Number"].ToString();
                        string tempstring = "Phone Numbers: " + dtPhone.Rows[0]["Number"].ToString();
                        for (int j = 1; j < dtPhone.Rows.Count; j++)
                        {
                            if (dtPhone.Rows[j]["Number"].ToString() != "")
                            {
                                tempstring = tempstring + ", " + dtPhone.Rows[j]["Number"].ToString();
                                if (tempstring.Length > 85)
                                {
                                    communityName = communityName + ",";
                                    AddToCanvas(cb, communityName, font, onepagenottoomorethanthat, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
                                    NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
                                    tempstring = "";
                                    communityName = dtPhone.Rows[j]["Number"].ToString();
                                }
                                else
                                {
                                    communityName = communityName + ", " + dtPhone.Rows[j]["Number"].ToString();
                                }
                            }
                        }
                    }
                    if (communityName == "")
                    {
                        communityName = "Phone Numbers: ";
                    }
                    AddToCanvas(cb, communityName, font, onepagenottoomorethanthat, fTop, fRight, fBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Default");
                    // The email line already used one row beside the name, so one extra name line
                    // is subtracted. For example, a name on three lines returns 2, which becomes
                    // 1, and 1 + 2 steps take the position from the phone row past the third name
                    // row, leaving one blank row before the next contact.
                    if (additionalLines > 0)
                    {
                        additionalLines--;
                    }
                    for (int j = 0; j < additionalLines + 2; j++)
                    {
                        NextPDFLine(ref szSmallDrop, cellPadding, ref fTop, ref fBtm, szDescent, reg_font_size, bottompagecheck, minimum_top_len, pgSize, doc);
                    }
                }
                // The first document and its stream are closed so the file is complete before
                // PdfReader opens it.
                doc.Close();
                fs.Close();

                string temp_Filename2 = Path.GetTempFileName();
                FileStream fs2 = new FileStream(temp_Filename2, FileMode.Create);
                Document doc2 = new Document(PageSize.LETTER);
                PdfWriter writer2 = PdfWriter.GetInstance(doc2, fs2);

                doc2.Open();
                PdfReader reader = new PdfReader(temp_Filename);
                int n = reader.NumberOfPages;
                PdfImportedPage page;
                // Each page from pass one is imported. Its footer is drawn on DirectContentUnder
                // and the page is then placed on top with AddTemplate, so the footer sits beneath
                // the imported content at the 30.4 to 41.4 point band.
                for (int i = 1; i <= n; i++)
                {
                    doc2.NewPage();
                    page = writer2.GetImportedPage(reader, i);
                    PdfContentByte cb2 = writer2.DirectContentUnder;
                    AddToCanvas(cb2, "Page " + i.ToString() + " of " + n.ToString(), font, fLeft, fFooterTop, fRight, fFooterBtm, theScale * (float)Convert.ToDouble(reg_font_size), "Center");
                    cb2.AddTemplate(page, 0, 0);
                }
                doc2.Close();
                fs2.Close();

                // The finished file is sent as an attachment named after the chosen list.
                // Response.End stops the page so nothing else is written after the PDF.
                byte[] bytes = File.ReadAllBytes(temp_Filename2);
                Response.Clear();
                Response.Buffer = true;
                Response.AppendHeader("content-disposition", "attachment;filename=" + fileName + ".pdf");
                Response.ContentType = "application/pdf";
                Response.BinaryWrite(bytes);
                Response.Flush();
                Response.End();
            }
            else
            {
                // With no contacts the document is closed unused and the no-print window opens,
                // showing the label text chosen above.
                doc.Close();
                fs.Close();
                string script = "function f(){OpenPrintNoContactsWindow(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "showImport", script, true);
            }
        }
        /// <summary>
        /// Draws text wrapped to a width counted in characters, moving down a line after each
        /// printed line. Line breaks become spaces first. Words that would take the line past the
        /// width start a new line, and a single word longer than the width is cut into (width −
        /// 1)-character pieces ending in "-". currdrop, fTop and fBtm are passed by value, so the
        /// caller's position does not move.
        /// </summary>
        protected int PrintDataToPDF(string theText, Document document, Rectangle pageSize, PdfContentByte canvas, Font font, int fontsize, int width, float start, float end, float currdrop, float fTop, float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            int additionalLines = 0;
            string theLine = "";
            string theResult = "";
            theText = theText.Replace("\r\n", " ");
            theText = theText.Replace("\r", " ");
            theText = theText.Replace("\n", " ");
            // Text within the width is printed as one line. For example, "1. Ng, Li" is well under
            // 36 characters and the method returns 0.
            if (theText.Length > width)
            {
                var words = theText.Split(' ');
                for (var i = 0; i < words.Length; ++i)
                {
                    theResult = theResult + words[i] + " ";
                    // For example, an entry of words with lengths 2, 22, 11 and 4 (42 characters)
                    // reaches 38 characters at the third word. The first two words are printed,
                    // the third starts the new line, "word3 word4" finishes it, and the method
                    // returns 1.
                    if (theResult.Length > width)
                    {
                        if (theLine.Length > 0)
                        {
                            AddToCanvas(canvas, theLine.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), "Default");
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            additionalLines++;
                        }
                        theLine = theResult = words[i] + " ";
                        // With width 36, a 50-character word prints its first 35 characters plus
                        // "-" and continues with the remaining 15.
                        while (theLine.Length > width)
                        {
                            string tempText = theLine.Substring(0, width - 1) + "-";
                            theLine = theLine.Substring(width - 1);
                            AddToCanvas(canvas, tempText.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), "Default");
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            additionalLines++;
                        }
                    }
                    else
                    {
                        theLine = theLine + words[i] + " ";
                    }
                }
            }
            else
            {
                theLine = theText;
            };
            AddToCanvas(canvas, theLine.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)Convert.ToDouble(fontsize), "Default");
            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
            // The post-increment returns the value before adding one, so the result is the number
            // of lines printed before the final one.
            return additionalLines++;
        }


        /// <summary>
        /// Draws one phrase into the rectangle from lft to rgt and from top to btm with the given
        /// leading and alignment. A new ColumnText is used for each call and Go runs once, so only
        /// the text that fits the rectangle is drawn.
        /// </summary>
        protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        {
            ColumnText ct = new ColumnText(canvas);
            ct.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
            ct.Go();
        }
        /// <summary>
        /// Maps "Right" and "Center" to iTextSharp alignments. Every other value, including the
        /// "Default" this page passes, aligns left.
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
        /// Moves the position down one line step and recomputes the text band. For example, a drop
        /// of 60.4 becomes 70.8, so fBtm = 792 − 70.8 − descent. When the drop reaches the bottom
        /// limit it moves to a new page instead.
        /// </summary>
        protected void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
        {
            currdrop = currdrop + linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
            if (currdrop >= bottom)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
            }
        }

        /// <summary>
        /// Starts a new PDF page and sets the position back to the top margin plus one line step,
        /// 50 + 10.4 = 60.4, the same place the first page began.
        /// </summary>
        protected void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
        {
            currdrop = top;

            document.NewPage();
            currdrop = currdrop + linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
        }
        /// <summary>
        /// Looks up the community name shown when there is no header logo. GetCurrentYearVars
        /// supplies the current year and a building count. When DoesSchoolYearDataExist accepts
        /// that count, the name is lic_Name of the first entry from Lic_Specs.GetNuggetSpecs.
        /// Otherwise the result is an empty string, and the header line is then drawn with no text.
        /// </summary>
        protected string GetCommunityName()
        {
            string communityName = "";
            MySqlConnection createMysqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string fixeddbYear;
            short _MaxBuildingsInDistrict;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out fixeddbYear, out _MaxBuildingsInDistrict, createMysqlConnection);
            if (global::SqlGenericFunctions.DoesSchoolYearDataExist(_MaxBuildingsInDistrict))
            {
                short _ReturnArraySize;
                global::Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecs = new global::Lic_Specs_thread_safe.SchoolSpecsData[global::Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                nuggetSpecs = global::Lic_Specs.GetNuggetSpecs(fixeddbYear, out _ReturnArraySize);
                if (nuggetSpecs.Length != 0)
                {
                    communityName = nuggetSpecs[0].lic_Name;
                }
            }
            return communityName;
        }
        /// <summary>
        /// Previews an uploaded avatar in the edit form without saving it. Only administrators are
        /// handled. The image is resized to 150 by 150 by
        /// GalvoNor.Graphics_Utilities.ResizeUploadedImages, shown as a 56px background data URL,
        /// and kept in hdn_avatar_Data, where btn_save_Click decodes and saves it.
        /// </summary>
        protected void FileUploader_DataUploaded(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["IsAdministrator"]) == 1)
            {
                if (FileUploader.GetBytes != null)
                {
                    byte[] userLogo = GalvoNor.Graphics_Utilities.ResizeUploadedImages(FileUploader.GetBytes, 150, 150);

                    string img_base64str = "data:image/png;base64," + Convert.ToBase64String(userLogo);

                    div_img_UserAvatar.Attributes["style"] = "width:56px; height:56px; background-image: url('" + img_base64str + "');";

                    hdn_avatar_Data.Value = img_base64str;
                }
            }
        }

        /// <summary>
        /// Writes avatar bytes to the user row as a MediumBlob parameter. The result is reversed
        /// from the usual pattern: true means the save failed and false means it succeeded, and
        /// btn_save_Click shows its alert when true comes back. Every exception is swallowed, so
        /// failure shows only through this return value.
        /// </summary>
        protected bool SaveImageFile(int userAutoSequenceID, Byte[] New_User_Avatar)
        {
            MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            bool Save_Image_Failed = true;
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";

            try
            {
                connection.Open();

                var query = "UPDATE " + g_Community_Message_Center_Users + " SET User_Avatar = @FileContent "
                    + " WHERE UserAutoSequenceID = @UserAutoSequenceID; ";

                using (var cmd = new MySqlCommand(query, connection))
                {
                    cmd.Parameters.Add("@FileContent", MySqlDbType.MediumBlob).Value = New_User_Avatar;
                    cmd.Parameters.AddWithValue("@UserAutoSequenceID", userAutoSequenceID);
                    cmd.ExecuteNonQuery();
                }
                connection.Close();
                Save_Image_Failed = false;
            }
            catch (Exception)
            {
            }
            return Save_Image_Failed;
        }
        /// <summary>
        /// Sends a header-only CSV template for imports. The SELECT of string literals returns a
        /// single row whose column names are the literals themselves ("First Name" through "Phone
        /// 5"), and only those names are written. A name containing a comma would be wrapped in
        /// quotes. The temporary file is streamed and then deleted.
        /// </summary>
        protected void btn_download_sample_file_Click(object sender, EventArgs e)
        {
            DataTable dt;
            string temp_DirFileName;
            char separator;
            char delim = ',';

            string selectString = "SELECT 'First Name','Last Name','Email 1','Email 2','Email 3','Email 4','Email 5','Phone 1','Phone 2','Phone 3','Phone 4','Phone 5'";

            string fileName = "SampleImportContacts.csv";

            separator = delim;

            temp_DirFileName = Path.GetTempFileName();
            dt = new DataTable();
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectString);

            StreamWriter sw = new StreamWriter(new FileStream(temp_DirFileName, FileMode.Create));

            int iColCount = dt.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                if (separator.Equals(delim) && dt.Columns[i].ColumnName.Contains(","))
                {
                    sw.Write("\"" + dt.Columns[i].ColumnName + "\"");
                }
                else
                {
                    sw.Write(dt.Columns[i].ColumnName);
                }
                sw.Write(i < iColCount - 1 ? separator.ToString() : Environment.NewLine);
            }
            sw.Close();

            FileInfo fi = new FileInfo(temp_DirFileName);
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            Response.ContentType = "application/csv";
            Response.WriteFile(fi.FullName);
            Response.Flush();
            fi.Delete();
            Response.End();
        }
        protected void fu_contacts_DataUploaded(object sender, EventArgs e)
        {
            DataTable dt_DataToImport = new DataTable();
            if (fu_contacts.GetBytes != null)
            {
                string contents;
                // The upload is decoded with Encoding.Default before ValdaTo.Import_Utilities
                // detects its delimiter and field count.
                using (StreamReader sr = new StreamReader(new MemoryStream(fu_contacts.GetBytes), Encoding.Default))
                {
                    contents = sr.ReadToEnd();
                }

                string separator;
                int numfields;
                string file_format;

                string g_Community_Message_Center_Users = "Community_Message_Center_Users";
                string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";
                string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";

                // Field definitions from the users, phones and emails tables are merged and then
                // reduced to the FirstName, LastName, Number and Email rows, which are the only
                // fields the import handles.
                DataTable users_DataTable = ValdaTo.Import_Utilities.LoadFieldDefsFromTables(g_Community_Message_Center_Users);
                DataTable phones_DataTable = ValdaTo.Import_Utilities.LoadFieldDefsFromTables(g_Community_Message_Center_Phones);
                DataTable emails_DataTable = ValdaTo.Import_Utilities.LoadFieldDefsFromTables(g_Community_Message_Center_Emails);

                DataTable tempfields_To_importTable = new DataTable();


                tempfields_To_importTable.Merge(users_DataTable);
                tempfields_To_importTable.Merge(phones_DataTable);
                tempfields_To_importTable.Merge(emails_DataTable);

                DataTable fields_To_importTable = tempfields_To_importTable.Clone();

                for (int fields_To_importTable_Row_number = 0; fields_To_importTable_Row_number < tempfields_To_importTable.Rows.Count; fields_To_importTable_Row_number++)
                {
                    if (tempfields_To_importTable.Rows[fields_To_importTable_Row_number]["Field_Name"].ToString() == "FirstName"
                        || tempfields_To_importTable.Rows[fields_To_importTable_Row_number]["Field_Name"].ToString() == "LastName"
                        || tempfields_To_importTable.Rows[fields_To_importTable_Row_number]["Field_Name"].ToString() == "Number"
                        || tempfields_To_importTable.Rows[fields_To_importTable_Row_number]["Field_Name"].ToString() == "Email")
                    {
                        fields_To_importTable.ImportRow(tempfields_To_importTable.Rows[fields_To_importTable_Row_number]);
                    }
                }

                // When the delimiter and field count cannot be determined, dt_DataToImport stays
                // an empty table, so DoImportContacts has no rows to process.
                if (ValdaTo.Import_Utilities.DetermineDelimiterAndFieldCount(contents, out file_format, out numfields, out separator))
                {
                    dt_DataToImport = ValdaTo.Import_Utilities.TextToDatatable(fu_contacts.file_Name, contents, file_format, numfields, true);
                }



                // Maps the expected file headings to destination columns. FirstName and LastName
                // go to the users table, Email1 to Email5 to Email, and Phone1 to Phone5 to
                // Number. These twelve rows are what DoImportContacts loops over for each record.
                DataTable dt_DataFieldMappings = new DataTable();
                dt_DataFieldMappings.Columns.Add("File_ColumnName", typeof(string));
                dt_DataFieldMappings.Columns.Add("ZENRETIX_ColumnName", typeof(string));
                dt_DataFieldMappings.Columns.Add("ZENRETIX_Table", typeof(string));
                DataRow mappingRow;
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "FirstName";
                mappingRow["ZENRETIX_ColumnName"] = "FirstName";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Users;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "LastName";
                mappingRow["ZENRETIX_ColumnName"] = "LastName";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Users;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Email1";
                mappingRow["ZENRETIX_ColumnName"] = "Email";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Emails;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Email2";
                mappingRow["ZENRETIX_ColumnName"] = "Email";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Emails;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Email3";
                mappingRow["ZENRETIX_ColumnName"] = "Email";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Emails;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Email4";
                mappingRow["ZENRETIX_ColumnName"] = "Email";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Emails;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Email5";
                mappingRow["ZENRETIX_ColumnName"] = "Email";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Emails;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Phone1";
                mappingRow["ZENRETIX_ColumnName"] = "Number";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Phones;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Phone2";
                mappingRow["ZENRETIX_ColumnName"] = "Number";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Phones;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Phone3";
                mappingRow["ZENRETIX_ColumnName"] = "Number";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Phones;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Phone4";
                mappingRow["ZENRETIX_ColumnName"] = "Number";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Phones;
                dt_DataFieldMappings.Rows.Add(mappingRow);
                mappingRow = dt_DataFieldMappings.NewRow();
                mappingRow["File_ColumnName"] = "Phone5";
                mappingRow["ZENRETIX_ColumnName"] = "Number";
                mappingRow["ZENRETIX_Table"] = g_Community_Message_Center_Phones;
                dt_DataFieldMappings.Rows.Add(mappingRow);

                // The mapping table goes in as DoImportContacts' second argument, where its
                // ZENRETIX_ColumnName values drive the field loop. The lists are reloaded
                // afterwards so imported contacts and counts appear.
                this.DoImportContacts(fields_To_importTable, dt_DataFieldMappings, ref dt_DataToImport);
                LoadContacts();
            }
        }
        protected void BindBookmarks(int user_id)
        {
            string g_Community_Message_Center_User_Bookmarks = "Community_Message_Center_User_Bookmarks";
            string checkBookmarks = "SELECT BookmarkID, PageTitle, PageURL, SortNum " +
                                 " FROM " + g_Community_Message_Center_User_Bookmarks +
                                 "  WHERE UserAutoSequenceID = " + user_id.ToString() + " ORDER BY SortNum ASC";
            DataTable bookmarksDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(checkBookmarks);

            if (bookmarksDT.Rows.Count == 0)
            {
                List<Dashboard.DefaultSites> defaultSites = new List<Dashboard.DefaultSites>();

                defaultSites.Add(new Dashboard.DefaultSites { pageTitle = "Vendor", url = "https://www.vendor.example" });
                defaultSites.Add(new Dashboard.DefaultSites { pageTitle = "Weather", url = "https://weather.com" });
                defaultSites.Add(new Dashboard.DefaultSites { pageTitle = "Grammarly", url = "https://www.grammarly.com" });
                defaultSites.Add(new Dashboard.DefaultSites { pageTitle = "Thesaurus", url = "https://www.merriam-webster.com/thesaurus" });

                foreach (Dashboard.DefaultSites site in defaultSites)
                {
                    string pageTitle = site.pageTitle;
                    string url = site.url;
                    var faviconData = Dashboard.GetFavicon(url);
                    // The sort number is looked up again for each site, so each insert sees the
                    // rows added before it.
                    var iSortNum = GetNextSortNum();


                    MySqlCommand insertCommand = new MySqlCommand();
                    insertCommand.CommandText = "INSERT INTO " + g_Community_Message_Center_User_Bookmarks
                                        + " (UserAutoSequenceID, SortNum, Icon, PageTitle, PageURL) VALUES ('"
                                        + user_id.ToString() + "', "
                                        + iSortNum.ToString() + ", @icon, "
                                        + " '" + pageTitle + "', '" + url + "');";
                    insertCommand.Parameters.AddWithValue("@icon", faviconData);
                    TelmeLio.DataAccess.SendMySQLCommand(insertCommand);
                }
            }
        }

        /// <summary>
        /// Returns the next bookmark sort number, MAX(SortNum) + 1, so a highest value of 3 gives
        /// 4. An empty result (no bookmarks) gives 0. The user id is taken from Session.
        /// </summary>
        protected int GetNextSortNum()
        {
            int iSortNgetNextSortNumum = 0;

            string g_Community_Message_Center_User_Bookmarks = "Community_Message_Center_User_Bookmarks";
            string checkBookmarks = "SELECT MAX(SortNum) AS SortNum " +
                                " FROM " + g_Community_Message_Center_User_Bookmarks +
                                " WHERE UserAutoSequenceID = " + Session["UserAutoSequenceID"].ToString();
            DataTable bookmarksDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(checkBookmarks);

            if (bookmarksDT.Rows[0]["SortNum"].ToString() != "")
            {
                iSortNgetNextSortNumum = Convert.ToInt16(bookmarksDT.Rows[0]["SortNum"]) + 1;
            }
            return iSortNgetNextSortNumum;
        }

        /// <summary>
        /// Supplies the search box's suggestion list. The cleaned text is matched as a parameter
        /// against first and last name, email and stored number, one row per contact. When anything
        /// matches, a "View all (n)" row with id −99 is appended; its FilterValues carry
        /// "User=-99&amp;Filter=&lt;text&gt;", which LoadSearchedContacts treats as a text search.
        /// The dropdown's width and margin then depend on how many rows it holds.
        /// </summary>
        protected void txt_search_ItemsRequested(object sender, EventArgs e)
        {
            string filter = GalmeNia.Common_thread_safe.StringCleaner(txt_search.Text);
            DataTable searchedContactsDT = new DataTable();
            string g_Community_Message_Center_Users = "Community_Message_Center_Users";
            string g_Community_Message_Center_Favorite_Contacts = "Community_Message_Center_Favorite_Contacts";
            string g_Community_Message_Center_Emails = "Community_Message_Center_Emails";
            string g_Community_Message_Center_Phones = "Community_Message_Center_Phones";

            string selectString = "SELECT c.UserAutoSequenceID, " +
                                    "'' AS ImageData, " +
                                    "CONCAT(c.FirstName, ' ', c.LastName) AS Title, " +
                                    "CONCAT('Admin_User_Contacts.aspx') AS URL, " +
                                     "CONCAT('User=',c.UserAutoSequenceID, '&Filter=') AS FilterValues, " +
                                    "Email, " +
                                    "CONCAT( '(', SUBSTR(Number, 1, 3), ') ', SUBSTR(Number, 4, 3), '-', SUBSTR(Number, 7)) AS Phone, " +
                                    "IF(f.FavoiteUserID IS NULL,0,1) AS IsFavorite FROM " + g_Community_Message_Center_Users + " c " +
                    "LEFT JOIN " + g_Community_Message_Center_Favorite_Contacts + " f " +
                    "ON c.UserAutoSequenceID = f.FavoiteUserID AND f.UserAutoSequenceID = @LoggedInUserAutoSequenceID " +
                    "LEFT JOIN " + g_Community_Message_Center_Emails + " e ON c.UserAutoSequenceID = e.UserAutoSequenceID " +
                    "LEFT JOIN " + g_Community_Message_Center_Phones + " p ON c.UserAutoSequenceID = p.UserAutoSequenceID " +
                    "WHERE " +
                    " c.FirstName LIKE CONCAT('%', @filter, '%') " +
                    " OR " +
                    " c.LastName LIKE CONCAT('%', @filter, '%') " +
                    " OR " +
                    " Email LIKE CONCAT('%', @filter, '%') " +
                    " OR " +
                    " Number LIKE CONCAT('%', @filter, '%') " +
                    "GROUP BY c.UserAutoSequenceID " +
                    "ORDER BY c.LastName, c.FirstName;";

            searchedContactsDT = RunParameterizedQuery(selectString,
                new MySqlParameter("@LoggedInUserAutoSequenceID", logged_in_UserAutoSequenceID),
                new MySqlParameter("@filter", filter));

            if (searchedContactsDT.Rows.Count > 0)
            {

                // The clone starts with no rows, so its column types can be changed: column 0
                // (UserAutoSequenceID) to int, so it can hold −99, and column 4 (FilterValues) to
                // string.
                DataTable tempDT = searchedContactsDT.Clone();

                tempDT.Columns[0].DataType = typeof(int);
                tempDT.Columns[4].DataType = typeof(string);

                foreach (DataRow dr in searchedContactsDT.Rows)
                {
                    tempDT.ImportRow(dr);
                }
                searchedContactsDT = tempDT;

                DataRow newRow;
                //add a "View all" row to the end of the data table
                newRow = searchedContactsDT.NewRow();
                newRow["UserAutoSequenceID"] = -99;
                newRow["ImageData"] = "";
                // n counts the matches before the row is added, so three matches give "View all
                // (3)".
                newRow["Title"] = "View all (" + searchedContactsDT.Rows.Count.ToString() + ")";
                newRow["URL"] = "Admin_User_Contacts.aspx";
                newRow["FilterValues"] = "User=" + newRow["UserAutoSequenceID"].ToString() + "&Filter=" + filter;
                newRow["Email"] = "";
                newRow["Phone"] = "";
                newRow["IsFavorite"] = 0;
                searchedContactsDT.Rows.Add(newRow);
            }

            foreach (DataRow dr in searchedContactsDT.Rows)
            {
                // Only positive ids get avatar URLs, which leaves the "View all" row without an
                // image.
                if (Convert.ToInt32(dr["UserAutoSequenceID"]) > 0)
                {
                    dr["ImageData"] = "GetUserAvatar.asmx/GetUserAvatarImage?UserID=" + Convert.ToInt16(dr["UserAutoSequenceID"]).ToString();
                }
            }

            txt_search.BindDataTable(searchedContactsDT, "Title", "ID", true);

            foreach (Control ctrl in ((Control)sender).Controls)
            {
                HtmlControl cBox = (HtmlControl)(Control)ctrl;
                if (cBox.Attributes["class"] != null)
                {
                    if (cBox.Attributes["class"].Contains("search_Grid_wrapper"))
                    {
                        // The row count includes the "View all" row, so more than two rows means
                        // at least two matches. That gives a fixed 266px width and a 4px right
                        // margin; otherwise both are set to auto and 0px.
                        if (searchedContactsDT.Rows.Count > 2)
                        {
                            cBox.Style["width"] = "266px";
                        }
                        else
                        {
                            cBox.Style["width"] = "auto";
                        }
                    }
                    if (cBox.Attributes["class"].Contains("search_Grid_container"))
                    {
                        if (searchedContactsDT.Rows.Count > 2)
                        {
                            cBox.Style["margin-right"] = "4px";
                        }
                        else
                        {
                            cBox.Style["margin-right"] = "0px";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Switches the list to the filter picked in the radio list. All panels are hidden first,
        /// then only the chosen loader runs, so the other counts keep their earlier values.
        /// hdn_navValue records the view for the ShowSelectedNav scripts. Clearing
        /// hdn_searched_contact stops LoadContacts from re-applying an old search.
        /// </summary>
        protected void rbl_filter_SubmitfilterChanged(object sender, EventArgs e)
        {
            string selectedFilter = rbl_filter.GetSelectedValue();
            hdn_selected_value.Value = selectedFilter;

            hidAllPanels();
            div_header_area.Style.Add("display", "block");
            div_page_headline.Style.Add("display", "block");
            btn_Create_contact.Style.Add("display", "block");

            if (selectedFilter == "admin")
            {
                LoadAdminContacts();
                hdn_navValue.Value = "admin";
            }
            else if (selectedFilter == "favorite")
            {
                LoadFavoriteContacts();
                hdn_navValue.Value = "favorite";
            }
            else if (selectedFilter == "frequent")
            {
                LoadFrequentlyContacted();
                hdn_navValue.Value = "frequent";
            }
            else if (selectedFilter == "deleted")
            {
                LoadTrashContacts();
                // The deleted view lives in a separate trash panel, so it is shown explicitly
                // after hidAllPanels hid it.
                plh_Trash.Style.Add("display", "block");
                hdn_navValue.Value = "deleted";
            }
            else
            {
                LoadMainContacts();
                hdn_navValue.Value = "all";
            }
            hdn_searched_contact.Value = null;
            LoadMessage_Center_Languages(true);
            LoadMessage_Center_Groups();
            update_panel_contact.Update();
            update_panel_contact_menu.Update();
        }

        /// <summary>
        /// Stores a loader's count in its hidden field, using the keys all, admin, freq, fav and
        /// trash. It then rebuilds the filter radio list and both dropdowns so every label shows
        /// the new count. LoadContacts calls it five times, once for each loader.
        /// </summary>
        protected void setCountsFileds(string hiddenField, int count)
        {
            if (hiddenField == "all")
            {
                hdn_all_contacts_count.Value = count.ToString();
            }
            else if (hiddenField == "admin")
            {
                hdn_admin_count.Value = count.ToString();
            }
            else if (hiddenField == "freq")
            {
                hdn_frequently_count.Value = count.ToString();
            }
            else if (hiddenField == "fav")
            {
                hdn_favorite_count.Value = count.ToString();
            }
            else if (hiddenField == "trash")
            {
                hdn_trash_count.Value = count.ToString();
            }
            update_panel_contact_menu.Update();
            LoadFilter();
            LoadPrintDropdown();
            LoadExportDropdown();
        }
        /// <summary>
        /// Shows the list header and either the empty-state panel with the given title and copy (no
        /// rows) or the contacts placeholder. The empty-state panel is hidden again only by
        /// hidAllPanels.
        /// </summary>
        protected void SetNoDataText(ref DataTable dt, string title, string copy)
        {
            plh_contacts_header.Style.Add("display", "block");
            if (dt.Rows.Count == 0)
            {
                pnl_no_data.Style.Add("display", "flex");
                lbl_no_data_title.Text = title;
                lbl_no_data_copy.Text = copy;
            }
            else
            {
                plh_contacts.Style.Add("display", "block");
            }
        }

        /// <summary>
        /// Works like SetNoDataText for the deleted list, using the trash panel and its own
        /// empty-state labels.
        /// </summary>
        protected void SetNoDataTrashText(ref DataTable dt, string title, string copy)
        {
            plh_contacts_header.Style.Add("display", "block");
            if (dt.Rows.Count == 0)
            {
                pnl_no_trash_data.Style.Add("display", "flex");
                lbl_no_trash_data_title.Text = title;
                lbl_no_trash_data_copy.Text = copy;
            }
            else
            {
                plh_Trash.Style.Add("display", "block");
            }
        }
        /// <summary>
        /// Hides every view-level panel and header so a single view can then be shown, as
        /// rbl_filter_SubmitfilterChanged does.
        /// </summary>
        protected void hidAllPanels()
        {
            plh_edit_contact.Style.Add("display", "none");
            plh_Trash.Style.Add("display", "none");
            pnl_no_trash_data.Style.Add("display", "none");
            div_lbl_edit_contact_wrapper.Style.Add("display", "none");
            div_lbl_create_contact_wrapper.Style.Add("display", "none");
            div_contact_data_menu.Style.Add("display", "none");
            plh_contacts.Style.Add("display", "none");
            pnl_no_data.Style.Add("display", "none");
            div_header_area.Style.Add("display", "none");
            div_page_headline.Style.Add("display", "none");
            btn_Create_contact.Style.Add("display", "none");
        }



        /// <summary>
        /// A hidden trigger that selects "all" and reruns the normal filter-change handling.
        /// </summary>
        protected void lb_hdn_fliter_trigger_Click(object sender, EventArgs e)
        {
            rbl_filter.SetSelectedValue("all");
            rbl_filter_SubmitfilterChanged(sender, e);
        }
        /// <summary>
        /// The trash button next to an email slot carries that slot's stored email id. Removing it
        /// changes only the form; the database changes when btn_save_Click replaces all of the
        /// user's emails.
        /// </summary>
        protected void ibtn_delete_email_Click(object sender, EventArgs e)
        {
            ImageButton imSource = (ImageButton)sender;
            AddEmailToDelete(imSource.Attributes["ImagebuttonAttribute"].ToString());
        }
        /// <summary>
        /// Removes one address from the five email slots and moves the rest up. The slots are read
        /// into an array, the entry with the matching id is removed, every slot is cleared, and the
        /// remaining entries are written back in order. For example, addresses with ids 11, 12 and
        /// 13 minus 12 leave slot 1 with id 11, slot 2 with id 13, and a count of 2.
        /// </summary>
        private void AddEmailToDelete(string EmailID)
        {
            var emails = new Email[]
            {
                new Email
                {
                    EmailID = txt_EmailAddress.ImagebuttonAttribute,
                    EmailAddress = txt_EmailAddress.Text
                },
                new Email
                {
                    EmailID = txt_EmailAddress2.ImagebuttonAttribute,
                    EmailAddress = txt_EmailAddress2.Text
                },
                new Email
                {
                    EmailID = txt_EmailAddress3.ImagebuttonAttribute,
                    EmailAddress = txt_EmailAddress3.Text
                },
                new Email
                {
                    EmailID = txt_EmailAddress4.ImagebuttonAttribute,
                    EmailAddress = txt_EmailAddress4.Text
                },
                new Email
                {
                    EmailID = txt_EmailAddress5.ImagebuttonAttribute,
                    EmailAddress = txt_EmailAddress5.Text
                }
            };

            // Only the first entry with a matching id is removed; an id that matches nothing
            // leaves the list unchanged.
            emails = RemoveEmailById(emails, EmailID);

            txt_EmailAddress.Text = txt_EmailAddress2.Text = txt_EmailAddress3.Text = txt_EmailAddress4.Text = txt_EmailAddress5.Text = "";

            div_email_address2_wrapper.Style.Add("display", "none");
            div_email_address3_wrapper.Style.Add("display", "none");
            div_email_address4_wrapper.Style.Add("display", "none");
            div_email_address5_wrapper.Style.Add("display", "none");
            txt_EmailAddress.ImageUrl = null;
            txt_EmailAddress2.ImageUrl = null;
            txt_EmailAddress3.ImageUrl = null;
            txt_EmailAddress4.ImageUrl = null;
            txt_EmailAddress5.ImageUrl = null;
            txt_EmailAddress.ImagebuttonAttribute = "";
            txt_EmailAddress2.ImagebuttonAttribute = "";
            txt_EmailAddress3.ImagebuttonAttribute = "";
            txt_EmailAddress4.ImagebuttonAttribute = "";
            txt_EmailAddress5.ImagebuttonAttribute = "";

            // The add button is shown again, and only a filled fifth slot hides it in the loop
            // below.
            div_new_email_button_wrapper.Style.Add("display", "grid");
            int count = 0;
            int emailCount = 0;
            foreach (Email email in emails)
            {
                count = count + 1;
                switch (count)
                {
                    case 1:
                        // Slots are refilled by position. A slot shows its trash icon only when it
                        // holds both an address and a stored id.
                        txt_EmailAddress.Text = email.EmailAddress;
                        if (!string.IsNullOrEmpty(email.EmailAddress))
                        {
                            div_email_address1_wrapper.Style.Add("display", "grid");
                            emailCount = emailCount + 1;
                        }
                        if (!string.IsNullOrEmpty(email.EmailAddress) && !string.IsNullOrEmpty(email.EmailID))
                        {
                            txt_EmailAddress.ImagebuttonAttribute = email.EmailID;
                            txt_EmailAddress.ImageUrl = TrashCanURL;
                        }
                        break;
                    case 2:
                        txt_EmailAddress2.Text = email.EmailAddress;
                        if (!string.IsNullOrEmpty(email.EmailAddress))
                        {
                            div_email_address2_wrapper.Style.Add("display", "grid");
                            emailCount = emailCount + 1;
                        }
                        if (!string.IsNullOrEmpty(email.EmailAddress) && !string.IsNullOrEmpty(email.EmailID))
                        {
                            txt_EmailAddress2.ImagebuttonAttribute = email.EmailID;
                            txt_EmailAddress2.ImageUrl = TrashCanURL;
                        }
                        break;
                    case 3:
                        txt_EmailAddress3.Text = email.EmailAddress;
                        if (!string.IsNullOrEmpty(email.EmailAddress))
                        {
                            div_email_address3_wrapper.Style.Add("display", "grid");
                            emailCount = emailCount + 1;
                        }
                        if (!string.IsNullOrEmpty(email.EmailAddress) && !string.IsNullOrEmpty(email.EmailID))
                        {
                            txt_EmailAddress3.ImagebuttonAttribute = email.EmailID;
                            txt_EmailAddress3.ImageUrl = TrashCanURL;
                        }
                        break;
                    case 4:
                        txt_EmailAddress4.Text = email.EmailAddress;
                        if (!string.IsNullOrEmpty(email.EmailAddress))
                        {
                            div_email_address4_wrapper.Style.Add("display", "grid");
                            emailCount = emailCount + 1;
                        }
                        if (!string.IsNullOrEmpty(email.EmailAddress) && !string.IsNullOrEmpty(email.EmailID))
                        {
                            txt_EmailAddress4.ImagebuttonAttribute = email.EmailID;
                            txt_EmailAddress4.ImageUrl = TrashCanURL;
                        }
                        break;
                    case 5:
                        txt_EmailAddress5.Text = email.EmailAddress;
                        if (!string.IsNullOrEmpty(email.EmailAddress))
                        {
                            div_new_email_button_wrapper.Style.Add("display", "none");
                            div_email_address5_wrapper.Style.Add("display", "grid");
                            emailCount = emailCount + 1;
                        }
                        if (!string.IsNullOrEmpty(email.EmailAddress) && !string.IsNullOrEmpty(email.EmailID))
                        {
                            txt_EmailAddress5.ImagebuttonAttribute = email.EmailID;
                            txt_EmailAddress5.ImageUrl = TrashCanURL;
                        }
                        break;
                }
            }
            // The count is the number of non-empty slots after the removal and can be 0 here,
            // unlike LoadEmails, which never sets less than 1.
            hdn_emails_count.Value = emailCount.ToString();
        }

        /// <summary>
        /// Returns a copy of the array without the first entry whose EmailID matches, or the same
        /// array when none matches. For example, removing index 1 from five entries copies index 0,
        /// then indexes 2 to 4, into a four-entry array.
        /// </summary>
        public Email[] RemoveEmailById(Email[] emailArray, string emailID)
        {
            // Find the index of the email with the specified ID
            int index = Array.FindIndex(emailArray, e => e.EmailID == emailID);

            // If the email with the specified ID is not found, return the original array
            if (index == -1)
            {
                return emailArray;
            }

            // Create a new array with one less element
            Email[] newEmailArray = new Email[emailArray.Length - 1];

            // Copy elements from the original array to the new array, excluding the email to delete
            Array.Copy(emailArray, 0, newEmailArray, 0, index);
            Array.Copy(emailArray, index + 1, newEmailArray, index, emailArray.Length - index - 1);

            return newEmailArray;
        }
        /// <summary>
        /// The phone version of the email trash button. It passes the slot's stored phone id and
        /// changes only the form until the contact is saved.
        /// </summary>
        protected void ibtn_delete_phone_Click(object sender, EventArgs e)
        {
            ImageButton imSource = (ImageButton)sender;
            AddPhoneToDelete(imSource.Attributes["ImagebuttonAttribute"].ToString());
        }
        /// <summary>
        /// Removes one phone from the five phone slots and moves the rest up, in the same way as
        /// AddEmailToDelete. It also keeps each number's SMS checkbox with its number as the number
        /// moves to an earlier slot.
        /// </summary>
        private void AddPhoneToDelete(string phoneID)
        {
            var phones = new Phone[]
            {
                new Phone
                {
                    PhoneID = txt_phone.ImagebuttonAttribute,
                    PhoneNumber = txt_phone.Text,
                    IsSMSVerified = cb_SMS1.Checked
                },
                new Phone
                {
                    PhoneID = txt_phone2.ImagebuttonAttribute,
                    PhoneNumber = txt_phone2.Text,
                    IsSMSVerified = cb_SMS2.Checked
                },
                new Phone
                {
                    PhoneID = txt_phone3.ImagebuttonAttribute,
                    PhoneNumber = txt_phone3.Text,
                    IsSMSVerified = cb_SMS3.Checked
                },
                new Phone
                {
                    PhoneID = txt_phone4.ImagebuttonAttribute,
                    PhoneNumber = txt_phone4.Text,
                    IsSMSVerified = cb_SMS4.Checked
                },
                new Phone{
                    PhoneID = txt_phone5.ImagebuttonAttribute,
                    PhoneNumber = txt_phone5.Text,
                    IsSMSVerified = cb_SMS5.Checked
                }
            };

            // Phones keep their SMS flag in the array, so the checkbox follows the number to its
            // new slot.
            phones = RemovePhoneById(phones, phoneID);

            txt_phone.Text = txt_phone2.Text = txt_phone3.Text = txt_phone4.Text = txt_phone5.Text = "";
            cb_SMS1.Checked = cb_SMS2.Checked = cb_SMS3.Checked = cb_SMS4.Checked = cb_SMS5.Checked = false;
            div_phone2_wrapper.Style.Add("display", "none");
            div_phone3_wrapper.Style.Add("display", "none");
            div_phone4_wrapper.Style.Add("display", "none");
            div_phone5_wrapper.Style.Add("display", "none");
            txt_phone.ImageUrl = null;
            txt_phone2.ImageUrl = null;
            txt_phone3.ImageUrl = null;
            txt_phone4.ImageUrl = null;
            txt_phone5.ImageUrl = null;
            txt_phone.ImagebuttonAttribute = "";
            txt_phone2.ImagebuttonAttribute = "";
            txt_phone3.ImagebuttonAttribute = "";
            txt_phone4.ImagebuttonAttribute = "";
            txt_phone5.ImagebuttonAttribute = "";

            div_new_phone_button_wrapper.Style.Add("display", "grid");
            int count = 0;
            int phoneCount = 0;
            foreach (Phone phone in phones)
            {
                count = count + 1;
                switch (count)
                {
                    case 1:
                        txt_phone.Text = phone.PhoneNumber;
                        if (!string.IsNullOrEmpty(phone.PhoneNumber))
                        {
                            div_phone1_wrapper.Style.Add("display", "grid");
                            phoneCount = phoneCount + 1;
                        }
                        if (!string.IsNullOrEmpty(phone.PhoneNumber) && !string.IsNullOrEmpty(phone.PhoneID))
                        {
                            txt_phone.ImagebuttonAttribute = phone.PhoneID;
                            txt_phone.ImageUrl = TrashCanURL;
                        }
                        cb_SMS1.Checked = phone.IsSMSVerified;
                        break;
                    case 2:
                        txt_phone2.Text = phone.PhoneNumber;
                        if (!string.IsNullOrEmpty(phone.PhoneNumber))
                        {
                            div_phone2_wrapper.Style.Add("display", "grid");
                            phoneCount = phoneCount + 1;
                        }
                        if (!string.IsNullOrEmpty(phone.PhoneNumber) && !string.IsNullOrEmpty(phone.PhoneID))
                        {
                            txt_phone2.ImagebuttonAttribute = phone.PhoneID;
                            txt_phone2.ImageUrl = TrashCanURL;
                        }
                        cb_SMS2.Checked = phone.IsSMSVerified;
                        break;
                    case 3:
                        txt_phone3.Text = phone.PhoneNumber;
                        if (!string.IsNullOrEmpty(phone.PhoneNumber))
                        {
                            div_phone3_wrapper.Style.Add("display", "grid");
                            phoneCount = phoneCount + 1;
                        }
                        if (!string.IsNullOrEmpty(phone.PhoneNumber) && !string.IsNullOrEmpty(phone.PhoneID))
                        {
                            txt_phone3.ImagebuttonAttribute = phone.PhoneID;
                            txt_phone3.ImageUrl = TrashCanURL;
                        }
                        cb_SMS3.Checked = phone.IsSMSVerified;
                        break;
                    case 4:
                        txt_phone4.Text = phone.PhoneNumber;
                        if (!string.IsNullOrEmpty(phone.PhoneNumber))
                        {
                            div_phone4_wrapper.Style.Add("display", "grid");
                            phoneCount = phoneCount + 1;
                        }
                        if (!string.IsNullOrEmpty(phone.PhoneNumber) && !string.IsNullOrEmpty(phone.PhoneID))
                        {
                            txt_phone4.ImagebuttonAttribute = phone.PhoneID;
                            txt_phone4.ImageUrl = TrashCanURL;
                        }
                        cb_SMS4.Checked = phone.IsSMSVerified;
                        break;
                    case 5:
                        txt_phone5.Text = phone.PhoneNumber;
                        if (!string.IsNullOrEmpty(phone.PhoneNumber))
                        {
                            div_phone5_wrapper.Style.Add("display", "grid");
                            phoneCount = phoneCount + 1;
                        }
                        if (!string.IsNullOrEmpty(phone.PhoneNumber) && !string.IsNullOrEmpty(phone.PhoneID))
                        {
                            // On this path the add-phone button is hidden only when the fifth slot
                            // has both a number and a stored id.
                            div_new_phone_button_wrapper.Style.Add("display", "none");
                            txt_phone5.ImagebuttonAttribute = phone.PhoneID;
                            txt_phone5.ImageUrl = TrashCanURL;
                        }
                        cb_SMS5.Checked = phone.IsSMSVerified;
                        break;
                }
            }
            // The count is the number of non-empty phone slots left after the removal.
            hdn_phone_count.Value = phoneCount.ToString();
        }

        /// <summary>
        /// Returns a copy of the array without the first entry whose PhoneID matches, or the
        /// original array when none matches.
        /// </summary>
        public Phone[] RemovePhoneById(Phone[] phoneArray, string phoneID)
        {
            // Find the index of the phone with the specified ID
            int index = Array.FindIndex(phoneArray, e => e.PhoneID == phoneID);

            // If the phone with the specified ID is not found, return the original array
            if (index == -1)
            {
                return phoneArray;
            }

            // Create a new array with one less element
            Phone[] newPhoneArray = new Phone[phoneArray.Length - 1];

            // Copy elements from the original array to the new array, excluding the phone to delete
            Array.Copy(phoneArray, 0, newPhoneArray, 0, index);
            Array.Copy(phoneArray, index + 1, newPhoneArray, index, phoneArray.Length - index - 1);

            return newPhoneArray;
        }

        /// <summary>
        /// Runs a parameterized query and returns the rows in a new DataTable. The adapter's Fill
        /// opens and closes the connection itself, and the using blocks dispose the connection,
        /// command and adapter when the method returns.
        /// </summary>
        private static DataTable RunParameterizedQuery(string query, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(query, connection))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Relative path of the trash icon set on every email and phone slot that holds a stored
        /// record.
        /// </summary>
        private string TrashCanURL = "../material_ui/delete_24px.svg";
    }


}
