using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using IxlaRex;
using MySql.Data.MySqlClient;

namespace General_Store
{
    public partial class My_Classes : System.Web.UI.Page
    {
        /// <summary>
        /// Status code written to both the order's PaymentStatus and each canceled line's Status
        /// after a successful refund. The step 1 list compares each row's PaymentStatus against it
        /// to show a refund-pending note and lock that row's checkbox.
        /// </summary>
        private const int PaymentStatusRefunded = 7;

        /// <summary>
        /// Session-held email model for the cancel dialog.
        /// rpt_community_edCancelItems_ItemDataBound stores it, and btn_cancel_classes_step_2
        /// replaces its Items and sets RefundTotal. Step 2 therefore expects the step 1 list to
        /// have been bound earlier in the same session; the getter returns null otherwise.
        /// </summary>
        public IxlaRex.GeneralStore.Email.CancelCommunityEdEmailModel communityEdCancelItems
        {
            get
            {
                return (IxlaRex.GeneralStore.Email.CancelCommunityEdEmailModel)Session["CommunityEdCancelItems"];
            }
            set
            {
                Session["CommunityEdCancelItems"] = value;
            }
        }

        /// <summary>
        /// Account ID from session, also used as the FamRefNum in every query on this page. A
        /// missing key reads as an empty string, which IsLoggedIn treats as signed out.
        /// </summary>
        public string logged_in_UserID
        {
            get
            {
                string value = (string)Session["GeneralStoreUserID"];
                if (value != null)
                {
                    return value;
                }
                return string.Empty;
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

        /// <summary>
        /// Session-held first name; a missing key reads as an empty string rather than null.
        /// </summary>
        public string UserFirstName
        {
            get
            {
                string value = (string)Session["GeneralStoreUserFirstName"];
                if (value != null)
                {
                    return value;
                }
                return "";
            }
            set
            {
                Session["GeneralStoreUserFirstName"] = value;
            }
        }

        /// <summary>
        /// Session-held email address, read back as an empty string when the key is missing.
        /// </summary>
        public string UserEmail
        {
            get
            {
                string value = (string)Session["GeneralStoreUserEmail"];
                if (value != null)
                {
                    return value;
                }
                return "";
            }
            set
            {
                Session["GeneralStoreUserEmail"] = value;
            }
        }

        /// <summary>
        /// Kept in ViewState rather than session, so it only survives postbacks of this page
        /// instance; WithdrawFromClass sets it to the member whose cancellation info was loaded.
        /// </summary>
        public string Current_StoreFamilyMemberID
        {
            get
            {
                string value = (string)ViewState["GeneralStoreCurrentStoreFamilyMemberID"];
                if (value != null)
                {
                    return value;
                }
                return "";
            }
            set
            {
                ViewState["GeneralStoreCurrentStoreFamilyMemberID"] = value;
            }
        }

        /// <summary>
        /// Open flag for the whole filter panel. The client writes it through the
        /// SetOpenFilterValue page method, and OpenFilters reopens the panel on postback when it
        /// equals "opened".
        /// </summary>
        public string OpenFilterValue
        {
            get
            {
                if (Session["MyClassesPageOpenFilter"] == null)
                {
                    return "";
                }
                return Session["MyClassesPageOpenFilter"].ToString();
            }
            set
            {
                Session["MyClassesPageOpenFilter"] = value;
            }
        }

        /// <summary>
        /// Escapes a string for use inside a single-quoted MySQL literal; null becomes an empty
        /// string so the concatenation never sees null. The escaping only has meaning for values
        /// the SQL text wraps in quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// On the first GET the family filter list is bound and the default filters are applied
        /// before the first load. Postbacks skip that binding so the checkboxes keep their posted
        /// state; only the open or closed state of the filter UI is restored here, while the
        /// handler that caused the postback does any reload. IsLoggedIn redirects away before any
        /// of this when no user is in session.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (IsLoggedIn())
                {
                    List<GeneralStorePerson> familyMembers = GeneralStorePerson.LoadFamilyMembers(logged_in_UserID);
                    rpt_FamilyFilter.DataSource = familyMembers;
                    rpt_FamilyFilter.DataBind();
                    // Past is left unchecked, so the first view shows current and upcoming
                    // sessions only and the status label reads "Status (2)".
                    cb_current.Checked = true;
                    cb_upcoming.Checked = true;
                    LoadFamilyMembersWithFilteredClasses(familyMembers);
                }
            }
            else if (IsLoggedIn())
            {
                // Postbacks do not reload data here; handlers such as SortAndFilter and
                // ddl_dots_MenuChange do that.
                OpenFilters();
            }
            // These two session keys are dropped on every request that reaches this point, so
            // paging kept under them does not carry over.
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Rebuilds the list from a fresh family load, so no classes from an earlier bind linger on
        /// the person objects, and then reapplies whatever the filter controls currently hold.
        /// </summary>
        public void SortAndFilter(object sender, EventArgs e)
        {
            List<GeneralStorePerson> familyMembers = GeneralStorePerson.LoadFamilyMembers(logged_in_UserID);
            LoadFamilyMembersWithFilteredClasses(familyMembers);
        }

        /// <summary>
        /// Restores the filter UI after a postback at two levels: the whole panel from the session
        /// flag, and each section (status, family, dates) from its hidden field when that field
        /// holds "opened".
        /// </summary>
        protected void OpenFilters()
        {
            if (OpenFilterValue == "opened")
            {
                // The handler removes itself from Sys.Application's load event after its first
                // run, so OpenFilter fires once for this response rather than on every later
                // partial postback.
                string script = "function f(){OpenFilter(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenFilter", script, true);
            }
            if (hdn_StatusFilterOpened.Value == "opened")
            {
                // Removing the inline style keeps a section the user had opened from reverting to
                // its rendered style after the postback.
                up_StatusOptions.Attributes.Remove("style");
            }
            if (hdn_FamilyFilterOpened.Value == "opened")
            {
                up_FamilyOptions.Attributes.Remove("style");
            }
            if (hdn_DateFilterOpened.Value == "opened")
            {
                up_DateOptions.Attributes.Remove("style");
            }
        }

        /// <summary>
        /// A missing user ID stores the current path and query in session under LoginRedirect and
        /// redirects with endResponse true, which ends the request. Callers therefore only continue
        /// past this check when the ID is non-empty.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool loggedIn = false;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                loggedIn = true;
            }
            else
            {
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }
            return loggedIn;
        }

        /// <summary>
        /// Returns the WHERE clause body for the class query. As side effects it adds one to
        /// statusCount per checked status box and refreshes the date filter label. Example:
        /// upcoming and current checked, no dates, gives "odce.FamRefNum = '&lt;id&gt;' AND
        /// odce.isCanceled = 0 AND (s.StartDate &gt; CURDATE() OR CURDATE() BETWEEN s.StartDate AND
        /// s.EndDate)" and raises statusCount by 2.
        /// </summary>
        private string BuildCommunityEdFilterSql(string famRefNum, ref int statusCount)
        {
            // The account restriction and the not-canceled rule are always present, whatever the
            // other filters hold.
            List<string> conditions = new List<string>
            {
                "odce.FamRefNum = '" + SqlText(famRefNum) + "'",
                "odce.isCanceled = 0"
            };

            List<string> statusConditions = new List<string>();
            if (cb_upcoming.Checked)
            {
                statusConditions.Add("s.StartDate > CURDATE()");
                statusCount++;
            }
            if (cb_current.Checked)
            {
                statusConditions.Add("CURDATE() BETWEEN s.StartDate AND s.EndDate");
                statusCount++;
            }
            if (cb_past.Checked)
            {
                statusConditions.Add("s.EndDate < CURDATE()");
                statusCount++;
            }
            // With no status box checked no status term is added, so all statuses are shown. The
            // parentheses matter because OR binds looser than AND; without them the account and
            // canceled terms would only constrain the first status alternative.
            if (statusConditions.Count > 0)
            {
                conditions.Add("(" + string.Join(" OR ", statusConditions) + ")");
            }

            // Blank or unparseable picker text leaves the bound null, so a bad date is ignored
            // rather than raising an error.
            DateTime? fromDate = null;
            DateTime? toDate = null;
            DateTime parsedFrom;
            if (!string.IsNullOrWhiteSpace(dp_From.SelectedDate) && DateTime.TryParse(dp_From.SelectedDate, out parsedFrom))
            {
                fromDate = parsedFrom;
            }
            DateTime parsedTo;
            if (!string.IsNullOrWhiteSpace(dp_To.SelectedDate) && DateTime.TryParse(dp_To.SelectedDate, out parsedTo))
            {
                toDate = parsedTo;
            }

            int dateCount = 0;
            // The two bounds select sessions that overlap the picked range. A session counts if it
            // ends on or after From and starts on or before To, so a session running across the
            // whole range is still included.
            if (fromDate.HasValue)
            {
                conditions.Add(string.Format("s.EndDate >= '{0:yyyy-MM-dd}'", fromDate.Value));
                dateCount++;
            }
            if (toDate.HasValue)
            {
                conditions.Add(string.Format("s.StartDate <= '{0:yyyy-MM-dd}'", toDate.Value));
                dateCount++;
            }

            // The label is reset before the count is appended; for example, both dates set gives
            // "Dates (2)". Update pushes the change to its own UpdatePanel during a partial
            // postback.
            lbl_DateFilter.Text = "Dates";
            if (dateCount > 0)
            {
                lbl_DateFilter.Text += " (" + dateCount.ToString() + ")";
            }
            up_DateFilterTitle.Update();

            return string.Join(" AND ", conditions);
        }

        /// <summary>
        /// Applies the family, status and date filters and binds the result. Classes come from one
        /// query for the whole account; each filtered person then receives the rows whose
        /// StoreFamilyMemberID matches theirs, appended to that person's CommunityEdClasses. It
        /// also refreshes the three filter labels, the clear-filters button text and the
        /// content/no-content panels. It returns the filtered people so ibtn_export_Click can print
        /// exactly what the page shows.
        /// </summary>
        protected List<GeneralStorePerson> LoadFamilyMembersWithFilteredClasses(List<GeneralStorePerson> familyMembers)
        {
            List<string> selectedMembers = new List<string>();
            // After a postback the repeater items are rebuilt from ViewState, so Checked reflects
            // what the user posted. Each checkbox's Value attribute is compared against the
            // members' AutoSequenceID.
            foreach (RepeaterItem item in rpt_FamilyFilter.Items)
            {
                CheckBox cbMember = (CheckBox)item.FindControl("cb_FamilyMember");
                if (cbMember != null && cbMember.Checked)
                {
                    selectedMembers.Add(cbMember.Attributes["Value"]);
                }
            }

            HashSet<string> selectedIds = new HashSet<string>(selectedMembers);
            // With nothing checked, every family member is kept, copied into a new list. With any
            // box checked, only members whose AutoSequenceID is in the set survive.
            List<GeneralStorePerson> filteredMembers = selectedIds.Count > 0
                ? familyMembers.Where(fm => selectedIds.Contains(fm.AutoSequenceID)).ToList()
                : new List<GeneralStorePerson>(familyMembers);

            int statusCount = 0;
            // The signed-in account ID is passed as the family reference, the same value that is
            // stored in odce.FamRefNum.
            string whereClause = BuildCommunityEdFilterSql(logged_in_UserID, ref statusCount);

            // The inner joins to session, class, instructor and location drop any enrollment
            // missing one of them, while the order, contact, child and removed-dates rows are
            // optional. Attendee uses the account contact's name when StoreFamilyMemberID is 0 and
            // the child's name otherwise. The ed subquery joins each session's dates into one
            // text, each as day number and month abbreviation, separated by commas. IsWaitlisted
            // is a constant 0 for every row of this result.
            DataTable classes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT 
                    odce.AutoSequenceID,
                    ce.CommunityEducationID,
                    odce.SessionID,
                    ce.CommunityEducationName,
                    odce.FamRefNum,
                    odce.StoreFamilyMemberID,
                    odce.OrderID,
                    ce.CommunityEducationImage,
                    ce.ItemsNeeded,
                    CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
                    s.SessionNumber,
                    s.StartDate,
                    s.EndDate,
                    ce.Fee,
                    cel.Address1,
                    cel.Address2,
                    cel.City,
                    cel.State,
                    cel.Zip,
                    CONCAT_WS(', ',
                        CASE WHEN s.IsSunday = 1 THEN 'Sun' END,
                        CASE WHEN s.IsMonday = 1 THEN 'Mon' END,
                        CASE WHEN s.IsTuesday = 1 THEN 'Tue' END,
                        CASE WHEN s.IsWednesday = 1 THEN 'Wed' END,
                        CASE WHEN s.IsThursday = 1 THEN 'Thu' END,
                        CASE WHEN s.IsFriday = 1 THEN 'Fri' END,
                        CASE WHEN s.IsSaturday = 1 THEN 'Sat' END) AS DaysOfWeek,
                    0 AS IsWaitlisted,
                    IsGradeRange, 
                    ce.MinGrade,
                    ce.MaxGrade,
                    ce.MinAge,
                    ce.MaxAge,
                    ed.RemovedSessionDatesFormatted,
                    cei.Email,
                    CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
                    ce.IsAllowCancellation,
                    ce.CancellationDeadline,
                    ce.HasCancellationFee,
                    ce.Fee,
                    COALESCE(ce.CancellationFee, 0) AS CancellationFee, 
                    CAST(CASE WHEN odce.StoreFamilyMemberID = 0 THEN
                                CONCAT(c.FirstName, ' ', c.LastName)
                            ELSE
                                CONCAT(ch.FirstName, ' ', ch.LastName)
                            END
                            AS CHAR CHARACTER SET UTF8MB4
                        ) AS Attendee,
                    o.OrderID,
                    o.PaymentStatus
                FROM generalstore_order_details_community_education odce
                LEFT JOIN generalstore_orders o ON o.OrderID = odce.OrderID 
                JOIN generalstore_community_education_sessions s ON odce.SessionID = s.SessionID
                JOIN generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID
                JOIN generalstore_community_education_instructors cei ON ce.InstructorID = cei.InstructorID
                JOIN generalstore_community_education_locations cel ON ce.LocationID = cel.LocationID
                LEFT JOIN Contacts c ON odce.FamRefNum = c.FamRefNum 
                LEFT JOIN generalstore_users_children ch ON odce.StoreFamilyMemberID = ch.AutoSequenceID
                LEFT JOIN (
                        SELECT 
                            SessionID,
                            GROUP_CONCAT(
                                DATE_FORMAT(SessionDate, '%e %b')
                                ORDER BY SessionDate
                                SEPARATOR ', '
                            ) AS RemovedSessionDatesFormatted
                        FROM generalstore_community_education_session_dates
                        GROUP BY SessionID
                    ) ed ON ed.SessionID = s.SessionID
                WHERE " + whereClause + ";");

            // The cancel-classes wrapper depends on the full query result, which covers every
            // family member and is not narrowed by the member checkboxes.
            if (classes.Rows.Count == 0)
            {
                div_cancel_classes_wrapper.Style.Add("display", "none");
            }
            else
            {
                div_cancel_classes_wrapper.Style.Add("display", "block");
            }

            foreach (GeneralStorePerson person in filteredMembers)
            {
                // The SQL already limited rows to this account. The StoreFamilyMemberID term
                // splits them per person, with the value placed unquoted so it compares as a
                // number.
                foreach (DataRow row in classes.Select("FamRefNum = '" + logged_in_UserID + "' AND StoreFamilyMemberID = " + person.StoreFamilyMemberID))
                {
                    // Classes are appended, not replaced. Callers load fresh person objects before
                    // each call, which keeps a postback from doubling the list.
                    GeneralStorePersonCommunityEdClass communityEdClass = new GeneralStorePersonCommunityEdClass(row);
                    person.CommunityEdClasses.Add(communityEdClass);
                }
            }

            lbl_FamilyFilter.Text = "Family member";
            if (selectedMembers.Count > 0)
            {
                lbl_FamilyFilter.Text += " (" + selectedMembers.Count.ToString() + ")";
            }
            up_FamilyFilterTitle.Update();

            lbl_StatusFilter.Text = "Status";
            if (statusCount > 0)
            {
                lbl_StatusFilter.Text += " (" + statusCount.ToString() + ")";
            }
            up_StatusFilterTitle.Update();

            // The date count is recomputed from the picker text with spaces removed, and a date
            // counts only when it parses. Example: two members checked, upcoming and current
            // ticked and only From set gives 2 + 2 + 1 = 5, so the button reads "Clear filters
            // (5)".
            string fromText = dp_From.SelectedDate.ToString().Replace(" ", "");
            string toText = dp_To.SelectedDate.ToString().Replace(" ", "");
            DateTime parsedDate;
            int toCount = string.IsNullOrEmpty(toText) || !DateTime.TryParse(toText, out parsedDate) ? 0 : 1;
            int fromCount = string.IsNullOrEmpty(fromText) || !DateTime.TryParse(fromText, out parsedDate) ? 0 : 1;
            int dateCount = toCount + fromCount;
            int filterCount = selectedMembers.Count + statusCount + dateCount;
            btn_ClearFilters.Text = filterCount > 0 ? "Clear filters (" + filterCount.ToString() + ")" : "Clear filters";

            // Binding happens after the classes are attached, because rpt_person_ItemDataBound
            // chooses between the class list and the empty message from each person's
            // CommunityEdClasses.
            rpt_person.DataSource = filteredMembers;
            rpt_person.DataBind();

            // Both panels lose their previous display value before one is set to flex. The
            // no-content panel only shows when the member list comes out empty, for example when
            // the account has no family members loaded. A member without classes still appears,
            // with its own empty message.
            div_content.Style.Remove("display");
            div_no_content.Style.Remove("display");
            if (filteredMembers.Count > 0)
            {
                div_content.Style.Add("display", "flex");
                div_no_content.Style.Add("display", "none");
            }
            else
            {
                div_content.Style.Add("display", "none");
                div_no_content.Style.Add("display", "flex");
            }
            up_Person.Update();

            return filteredMembers;
        }

        /// <summary>
        /// Formats one person block. The data item is a GeneralStorePerson, not a DataRowView, so
        /// names are read through DataBinder.Eval; header, footer and separator items are skipped.
        /// </summary>
        protected void rpt_person_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
            {
                return;
            }
            GeneralStorePerson person = e.Item.DataItem as GeneralStorePerson;
            if (person == null)
            {
                return;
            }

            Label lblPersonName = e.Item.FindControl("lbl_person_name") as Label;
            DataRowView rowView = e.Item.DataItem as DataRowView;
            // Eval returns an object. The string cast yields null for non-string values, and
            // Convert.ToString then turns the same value into text instead.
            string fullName = rowView != null
                ? Convert.ToString(rowView["FullName"])
                : DataBinder.Eval(e.Item.DataItem, "FullName") as string ?? Convert.ToString(DataBinder.Eval(e.Item.DataItem, "FullName"));
            // Builds the possessive heading: a name ending in "s" (any case) gets "' classes", any
            // other name gets "'s classes", and a blank name gives an empty heading.
            lblPersonName.Text = string.IsNullOrWhiteSpace(fullName) ? "" : fullName.EndsWith("s", StringComparison.OrdinalIgnoreCase) ? fullName + "' classes" : fullName + "'s classes";

            // A person with no classes swaps the data placeholder for the empty one, with text
            // built from the first name, such as "<first name> isn't signed up for any classes
            // yet." If either placeholder is missing from the template, nothing is changed.
            if (person.CommunityEdClasses.Count == 0)
            {
                PlaceHolder phNoData = e.Item.FindControl("ph_classes_no_data") as PlaceHolder;
                PlaceHolder phData = e.Item.FindControl("ph_classes_data") as PlaceHolder;
                if (phNoData != null && phData != null)
                {
                    phData.Visible = false;
                    phNoData.Visible = true;
                    Label lblNoClasses = e.Item.FindControl("lbl_no_classes_subtext") as Label;
                    string firstName = rowView != null
                        ? Convert.ToString(rowView["FirstName"])
                        : DataBinder.Eval(e.Item.DataItem, "FirstName") as string ?? Convert.ToString(DataBinder.Eval(e.Item.DataItem, "FirstName"));
                    lblNoClasses.Text = string.IsNullOrWhiteSpace(firstName) ? "" : firstName + " isn't signed up for any classes yet.";
                }
            }
        }

        /// <summary>
        /// Formats one class card: the grade or age tag, the address with a map link, a compact
        /// time range, an instructor mail link, optional removed-dates and what-to-bring sections,
        /// and the per-class action menu whose values ddl_dots_MenuChange handles.
        /// </summary>
        protected void rpt_classes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
            {
                return;
            }
            GeneralStorePersonCommunityEdClass currentClass = e.Item.DataItem as GeneralStorePersonCommunityEdClass;
            if (currentClass == null)
            {
                return;
            }

            Label lblTag = e.Item.FindControl("lbl_Tag") as Label;
            if (lblTag != null)
            {
                lblTag.Text = currentClass.ClassRange;
            }

            Label lblAddress = e.Item.FindControl("lbl_location_address") as Label;
            Label lblClassTime = e.Item.FindControl("lbl_class_time") as Label;

            if (lblAddress != null)
            {
                // Blank address lines are left out and the rest are joined with an HTML line
                // break, so the label renders them on separate lines.
                List<string> addressLines = new List<string>();
                if (!string.IsNullOrWhiteSpace(currentClass.Address1))
                {
                    addressLines.Add(currentClass.Address1);
                }
                if (!string.IsNullOrWhiteSpace(currentClass.Address2))
                {
                    addressLines.Add(currentClass.Address2);
                }
                lblAddress.Text = string.Join("<br />", addressLines);

                HtmlGenericControl addressLink = e.Item.FindControl("addressLink") as HtmlGenericControl;
                if (addressLink != null)
                {
                    // The map URL is the maps query prefix plus the label text and CityStateZip,
                    // passed through SafeBase64UrlEncoder.DecodeBase64Url. The result is embedded
                    // in a window.open call that opens a new tab.
                    string mapUrl = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lblAddress.Text + ", " + currentClass.CityStateZip);
                    addressLink.Attributes["onclick"] = "window.open('" + mapUrl + "', '_blank');";
                    addressLink.Style["cursor"] = "pointer";
                }
            }

            if (lblClassTime != null)
            {
                // When both ends carry the same AM or PM suffix (case-insensitive), the suffix is
                // cut from the start time. For example, "9:00 AM" and "10:30 AM" become "9:00 -
                // 10:30 AM", while "11:00 AM" and "1:00 PM" stay as given. Null times become empty
                // strings first.
                string startTime = currentClass.SessionStartTime?.Trim() ?? "";
                string endTime = currentClass.SessionEndTime?.Trim() ?? "";
                string startUpper = startTime.ToUpper();
                string endUpper = endTime.ToUpper();
                bool startIsAm = startUpper.EndsWith("AM");
                bool endIsAm = endUpper.EndsWith("AM");
                bool startIsPm = startUpper.EndsWith("PM");
                bool endIsPm = endUpper.EndsWith("PM");
                if (startIsAm && endIsAm)
                {
                    startTime = startTime.Substring(0, startTime.Length - 2).Trim();
                }
                else if (startIsPm && endIsPm)
                {
                    startTime = startTime.Substring(0, startTime.Length - 2).Trim();
                }
                lblClassTime.Text = startTime + " - " + endTime;
            }

            HtmlGenericControl divInstructor = e.Item.FindControl("div_instructor") as HtmlGenericControl;
            if (divInstructor != null)
            {
                // Clicking the instructor block navigates to a mailto link built from the
                // instructor's email.
                divInstructor.Attributes["onclick"] = "location.href='mailto:" + currentClass.instructorEmail + "'";
                divInstructor.Style["cursor"] = "pointer";
            }

            // The ph_no_classes section is hidden when the session has no removed dates; the
            // what-to-bring section below follows the same rule for ItemsNeeded.
            if (string.IsNullOrEmpty(currentClass.RemovedSessionDatesFormatted))
            {
                PlaceHolder phNoClasses = e.Item.FindControl("ph_no_classes") as PlaceHolder;
                if (phNoClasses != null)
                {
                    phNoClasses.Visible = false;
                }
            }

            PlaceHolder phWhatToBring = e.Item.FindControl("ph_what_to_bring") as PlaceHolder;
            if (phWhatToBring != null && string.IsNullOrEmpty(currentClass.ItemsNeeded))
            {
                phWhatToBring.Visible = false;
            }

            // Menu items depend on IsWaitlisted. An enrolled class gets add to calendar ("a"),
            // download forms ("f", only when LoadFormsForCommunityEducation returns rows, which
            // costs one query per card) and view waiver ("w"). A waitlisted class gets remove from
            // waitlist ("cw") and view details ("d").
            Material_UI_Controls.Material_Menu_Button ddlDots = e.Item.FindControl("ddl_dots") as Material_UI_Controls.Material_Menu_Button;
            Panel pnlDots = e.Item.FindControl("pnl_dots") as Panel;
            if (ddlDots != null && pnlDots != null)
            {
                ddlDots.TargetControl = pnlDots.ClientID;
                if (!currentClass.IsWaitlisted)
                {
                    ddlDots.AddItem("Add to calendar", "a", "refresh_images/calendar_add_on_24px.svg");
                    if (IxlaRex.GeneralStore.Detail.LoadFormsForCommunityEducation(currentClass.CommunityEducationID, true).Rows.Count > 0)
                    {
                        ddlDots.AddItem("Download forms", "f", "refresh_images/download.svg");
                    }
                    ddlDots.AddItem("View waiver", "w", "refresh_images/contract_edit_24px.svg");
                }
                else
                {
                    ddlDots.AddItem("Remove from waitlist", "cw", "refresh_images/cancel_24px.svg");
                    ddlDots.AddItem("View class details", "d", "refresh_images/cancel_24px.svg");
                }
                // Registering the menu as a postback control makes its selections do a full
                // postback rather than a partial UpdatePanel one.
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(ddlDots);
            }
        }

        /// <summary>
        /// Static page method called from client script to record whether the filter panel is open;
        /// OpenFilterValue reads the same session key on the next postback.
        /// </summary>
        [WebMethod]
        public static void SetOpenFilterValue(string value)
        {
            HttpContext.Current.Session["MyClassesPageOpenFilter"] = value;
        }

        /// <summary>
        /// Unchecks the family boxes, then redirects to the same URL. The redirect makes the next
        /// request a plain GET, so Page_Load's first-load path rebuilds every filter with its
        /// defaults.
        /// </summary>
        public void btn_ClearFilters_Click(object sender, EventArgs e)
        {
            foreach (RepeaterItem item in rpt_FamilyFilter.Items)
            {
                CheckBox cbMember = (CheckBox)item.FindControl("cb_FamilyMember");
                if (cbMember != null)
                {
                    cbMember.Checked = false;
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Dispatches a class card's menu choice. The IDs come from attributes on the menu control.
        /// Redirects use endResponse false, so execution continues and the list is reloaded before
        /// the redirect response is sent; a value not matched here just causes that reload.
        /// </summary>
        protected void ddl_dots_MenuChange(object sender, EventArgs e)
        {
            Material_UI_Controls.Material_Menu_Button menu = (Material_UI_Controls.Material_Menu_Button)sender;
            string communityEducationID = menu.Attributes["CommunityEducationID"];
            string sessionID = menu.Attributes["SessionID"];
            string storeFamilyMemberID = menu.Attributes["StoreFamilyMemberID"];
            string orderID = menu.Attributes["OrderID"];
            string selectedValue = menu.SelectedValue;

            if (selectedValue == "a")
            {
                // The calendar handler URL is relative to the page, and the class and session IDs
                // go into it straight from the menu attributes.
                string url = ResolveUrl("DownloadIcsHandler.ashx?communityEdID=" + communityEducationID + "&sessionID=" + sessionID);
                Response.Redirect(url, false);
            }
            else if (selectedValue == "f")
            {
                string url = ResolveUrl("~/DownloadCommunitEducationForms.ashx?CommunityEducationID=" + communityEducationID);
                Response.Redirect(url, false);
            }
            else if (selectedValue == "w")
            {
                // The waiver opens in a new tab through a client function, so the page itself does
                // not navigate away.
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWaiver", "OpenWaiverInNewTab('" + ResolveUrl("~/ViewWaver.ashx?id=" + communityEducationID) + "')", true);
            }
            else if (selectedValue == "c")
            {
                WithdrawFromClass(communityEducationID, sessionID, orderID, storeFamilyMemberID);
            }
            else if (selectedValue == "cw")
            {
                WithdrawFromWaitlist(communityEducationID, sessionID, logged_in_UserID);
            }
            else if (selectedValue == "d")
            {
                string url = ResolveUrl("~/Community_ed_details.aspx?ItemID=" + communityEducationID + "&SessionID=" + sessionID);
                Response.Redirect(url, false);
            }

            // The reload runs after every choice, so the cards reflect any change made above.
            List<GeneralStorePerson> familyMembers = GeneralStorePerson.LoadFamilyMembers(logged_in_UserID);
            LoadFamilyMembersWithFilteredClasses(familyMembers);
        }

        /// <summary>
        /// The parameter hides the property of the same name, and all three values are escaped and
        /// quoted. The DELETE has no family member term, so every waitlist row of this account for
        /// the class and session is removed.
        /// </summary>
        private void WithdrawFromWaitlist(string communityEducationID, string sessionID, string logged_in_UserID)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(
                "DELETE FROM generalstore_community_education_waitlist " +
                "WHERE FamRefNum = '" + SqlText(logged_in_UserID) + "' " +
                "AND CommunityEducationID = '" + SqlText(communityEducationID) + "' " +
                "AND SessionID = '" + SqlText(sessionID) + "';");
        }

        /// <summary>
        /// Loads the enrollment line that matches class, session, order and family member, with its
        /// cancellation terms, through string.Format. Placeholders {0}-{2} fill the image URL's
        /// width, height and t values, {3}-{5} the table names, and {6}-{9} the escaped filter
        /// values. Any literal brace added to this SQL would need doubling, or Format throws a
        /// FormatException.
        /// </summary>
        public DataTable LoadCommunityCancellationInfo(string communityEducationID, string sessionID, string orderID, string storeFamilyMemberID)
        {
            string sql = @"
                SELECT DISTINCT comed.CommunityEducationName AS ItemName, 
                    comed.CommunityEducationID, 
                    comed.Fee, 
                    comed.IsAllowCancellation, 
                    comed.CancellationDeadline, 
                    comed.HasCancellationFee, 
                    COALESCE(comed.CancellationFee, 0) AS CancellationFee, 
                    s.SessionID, 
                    s.StartDate, 
                    comedDetail.Status, 
                    CONCAT_WS(', ',CASE WHEN s.IsSunday = 1 THEN 'Sun' END, 
                        CASE WHEN s.IsMonday = 1 THEN 'Mon' END, 
                        CASE WHEN s.IsTuesday = 1 THEN 'Tue' END, 
                        CASE WHEN s.IsWednesday = 1 THEN 'Wed' END, 
                        CASE WHEN s.IsThursday = 1 THEN 'Thu' END, 
                        CASE WHEN s.IsFriday = 1 THEN 'Fri' END, 
                        CASE WHEN s.IsSaturday = 1 THEN 'Sat' END) AS DaysOfWeek, 
                    CONCAT('GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=', comed.CommunityEducationID, '&width={0}&height={1}&t={2}') AS ItemPhoto, 
                    CONCAT(DATE_FORMAT(s.StartDate, '%m/%d/%Y'), ' - ', DATE_FORMAT(s.EndDate, '%m/%d/%Y')) AS SessionDate, 
                    comedDetail.OrderID 
                FROM {3} comed 
                JOIN {4} comedDetail ON comedDetail.CommunityEducationID = comed.CommunityEducationID 
                JOIN {5} s ON s.SessionID = comedDetail.SessionID AND s.CommunityEducationID = comedDetail.CommunityEducationID 
                WHERE comedDetail.CommunityEducationID = '{6}' AND comedDetail.SessionID = '{7}' AND comedDetail.OrderID = '{8}' AND comedDetail.StoreFamilyMemberID = '{9}';";

            object[] args = new object[10];
            args[0] = ProductImageSizes.Full.Width;
            args[1] = ProductImageSizes.Full.Height;
            // The tick count makes the ItemPhoto URL differ on every load.
            args[2] = DateTime.Now.Ticks;
            args[3] = "generalstore_community_education";
            args[4] = "generalstore_order_details_community_education";
            args[5] = "generalstore_community_education_sessions";
            args[6] = SqlText(communityEducationID);
            args[7] = SqlText(sessionID);
            args[8] = SqlText(orderID);
            args[9] = SqlText(storeFamilyMemberID);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Format(sql, args));
        }

        /// <summary>
        /// Loads cancellation info for one enrollment and drops the rows that may not be canceled.
        /// The deadline in days and the allow flag come from the first row. A row is removed when
        /// its start is fewer than CancellationDeadline days away, or when cancellation is not
        /// allowed; rows whose StartDate does not parse are kept. Example: with a deadline of 7, a
        /// start 5 days ahead gives 5 &lt; 7 and is removed, while a start 10 days ahead with
        /// cancellation allowed is kept.
        /// </summary>
        protected void WithdrawFromClass(string communityEdID, string sessionID, string orderID, string storeFamilyMemberID)
        {
            DataTable cancellationInfo = LoadCommunityCancellationInfo(communityEdID, sessionID, orderID, storeFamilyMemberID);
            if (cancellationInfo.Rows.Count > 0)
            {
                Current_StoreFamilyMemberID = storeFamilyMemberID;
                // A NULL deadline makes Convert.ToInt16 throw; the value counts days before the
                // start date.
                short cancellationDeadline = Convert.ToInt16(cancellationInfo.Rows[0]["CancellationDeadline"]);
                bool isAllowCancellation = Convert.ToBoolean(cancellationInfo.Rows[0]["IsAllowCancellation"]);

                List<DataRow> rowsToRemove = new List<DataRow>();
                foreach (DataRow row in cancellationInfo.Rows)
                {
                    DateTime startDate;
                    if (DateTime.TryParse(row["StartDate"].ToString().Trim(), out startDate))
                    {
                        // TotalDays includes the fraction from the start time. For example, a
                        // start at 9:00 ten days out gives 10.375 measured from midnight today.
                        if ((startDate - DateTime.Today).TotalDays < cancellationDeadline)
                        {
                            rowsToRemove.Add(row);
                        }
                        else if (!isAllowCancellation)
                        {
                            rowsToRemove.Add(row);
                        }
                    }
                }
                // Rows are removed after the loop because a DataTable's rows cannot be removed
                // while the foreach enumerates them.
                foreach (DataRow row in rowsToRemove)
                {
                    cancellationInfo.Rows.Remove(row);
                }
            }
        }

        protected void btn_close_commED_cancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills one line of the final confirmation. The refund label shows the item's full Cost.
        /// When CancellationFee is above zero, a fee row shows it negated (10 becomes "-$10.00");
        /// otherwise the fee row is hidden. Amounts use the en-US currency format regardless of the
        /// server culture.
        /// </summary>
        protected void rpt_community_edCancelFinal_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
            {
                return;
            }
            IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem item = e.Item.DataItem as IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem;
            if (item == null)
            {
                return;
            }

            Label lblRefundText = (Label)e.Item.FindControl("lbl_class_refund_text");
            Label lblRefundAmount = (Label)e.Item.FindControl("lbl_class_refund_amount");
            HtmlGenericControl divCancelFee = (HtmlGenericControl)e.Item.FindControl("div_cancel_fee");
            Label lblCancelFeeText = (Label)e.Item.FindControl("lbl_cancel_fee_text");
            Label lblCancelFeeAmount = (Label)e.Item.FindControl("lbl_cancel_fee_amount");

            lblRefundText.Text = item.Name + " refund";
            lblRefundAmount.Text = item.Cost.ToString("C", CultureInfo.GetCultureInfo("en-US"));
            if (item.CancellationFee > 0d)
            {
                divCancelFee.Style["display"] = "flex";
                lblCancelFeeText.Text = item.Name + " cancellation fee";
                lblCancelFeeAmount.Text = "-" + item.CancellationFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                return;
            }
            divCancelFee.Style["display"] = "none";
        }

        /// <summary>
        /// Builds the PDF in two passes. The first pass writes all content to a temp file. The
        /// second copies each page into a new document and adds "Page n of N" under it, since N is
        /// only known once the first pass is done. The finished bytes are then sent as an
        /// attachment named CommunityEdClasses.pdf and the response is ended.
        /// </summary>
        protected void ibtn_export_Click(object sender, EventArgs e)
        {
            Document document = new Document(PageSize.LETTER);
            string tempPath = Path.GetTempFileName();
            FileStream tempStream = new FileStream(tempPath, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(document, tempStream);
            document.Open();

            iTextSharp.text.Rectangle pageSize = document.PageSize;
            PdfContentByte canvas = writer.DirectContent;
            float leadingMult = 1.2f;

            string fontRegularPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Regular.ttf");
            string fontBoldPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Bold.ttf");
            string fontSlabPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\RobotoSlab-Bold.ttf");
            BaseFont baseRegular = BaseFont.CreateFont(fontRegularPath, "Identity-H", true);
            BaseFont baseBold = BaseFont.CreateFont(fontBoldPath, "Identity-H", true);
            BaseFont baseSlab = BaseFont.CreateFont(fontSlabPath, "Identity-H", true);

            int smallSize = 8;
            int mediumSize = 10;
            int largeSize = 12;
            iTextSharp.text.Font fontSmall = new iTextSharp.text.Font(baseRegular, smallSize, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontSmallBold = new iTextSharp.text.Font(baseBold, smallSize, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontMediumSlab = new iTextSharp.text.Font(baseSlab, mediumSize, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontLargeSlab = new iTextSharp.text.Font(baseSlab, largeSize, iTextSharp.text.Font.NORMAL);

            // Descent of the small font at 8 pt; subtracting it from each box edge offsets every
            // line by the descender depth.
            float descent = fontSmall.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8f);
            // currdrop is the distance down from the page top, and GetTop turns it into a PDF y
            // measured from the bottom. For Letter (612 by 792 pt): bottomPage = 717, rightPage =
            // 562, colWidth = (562 - 50) / 5 = 102.4, col1 = 152.4, and the name column ends at
            // 146.4.
            float topPage = 50f;
            float bottomPage = pageSize.Height - 75f;
            float leftPage = 50f;
            float rightPage = pageSize.Width - leftPage;
            float colWidth = (rightPage - leftPage) / 5f;
            float col1 = leftPage + colWidth;
            float col1End = col1 - 6f;
            float noClassesEnd = rightPage;
            float currdrop = topPage;
            // Line spacing is 8 * 1.3 + 4 = 14.4 pt; noClassesWidth is a character count for
            // wrapping, not points.
            float linespc = smallSize * 1.3f + 4f;
            int noClassesWidth = 38;

            currdrop += linespc;
            // The first line sits one step below topPage, at currdrop 64.4: fTop = 792 - 75.4 -
            // descent and fBtm = 792 - 64.4 - descent. The footer box uses GetBottom instead, so
            // it lies about 34.4 to 45.4 pt above the bottom edge once the 30 pt is subtracted.
            float fTop = pageSize.GetTop(currdrop + (smallSize + 3)) - descent;
            float fBtm = pageSize.GetTop(currdrop) - descent;
            float footerTop = pageSize.GetBottom(currdrop + (smallSize + 3)) - 30f;
            float footerBtm = pageSize.GetBottom(currdrop) - 30f;

            // Keep-together budgets in lines: a person header needs 5, plus 4 when the person has
            // classes or 1 when not, plus 1 spare.
            int personHeaderLines = 5;
            int classLines = 4;
            int noClassLines = 1;
            string text;

            // Sets up the header source: the current year picks the yearly admin-info table
            // (building number 0), and the UNION pulls the store logo and the building logo. Only
            // the first returned row is used.
            MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            short buildingNum = 0;
            string currentYear;
            short currentYearShort;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out currentYear, out currentYearShort, connection);
            string adminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentYear, buildingNum);
            string settingsTable = "generalstore_settings";
            string logoSql = "SELECT Logo AS LogoToUse FROM " + settingsTable + " UNION SELECT BuildingLogo AS LogoToUse FROM " + adminInfoTable + ";";

            try
            {
                DataTable logoTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(logoSql);
                if (logoTable.Rows.Count > 0)
                {
                    // A NULL logo, an empty result, or an exception on this path all fall back to
                    // the community name drawn centred in a fixed colour, so the export always
                    // gets a header.
                    if (Convert.IsDBNull(logoTable.Rows[0]["LogoToUse"]))
                    {
                        canvas.SetColorFill(new Color(Convert.ToInt32("0x1E4488", 16)));
                        text = IxlaRex.GeneralStore.Detail.GetCommunityName();
                        AddToCanvas(canvas, text, fontLargeSlab, leftPage, fTop, rightPage, fBtm, leadingMult * smallSize, "Center");
                    }
                    else
                    {
                        // The logo keeps its aspect ratio inside 168 by 84 pt, is centred
                        // horizontally and is placed 25 pt below the top edge.
                        iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance((byte[])logoTable.Rows[0]["LogoToUse"]);
                        logo.ScaleToFit(168f, 84f);
                        logo.SetAbsolutePosition((pageSize.Width - logo.ScaledWidth) / 2f, pageSize.Height - logo.ScaledHeight - 25f);
                        document.Add(logo);
                    }
                }
                else
                {
                    canvas.SetColorFill(new Color(Convert.ToInt32("0x1E4488", 16)));
                    text = IxlaRex.GeneralStore.Detail.GetCommunityName();
                    AddToCanvas(canvas, text, fontLargeSlab, leftPage, fTop, rightPage, fBtm, leadingMult * smallSize, "Center");
                }
            }
            catch
            {
                // Same text fallback, reached on any exception from the logo query or from image
                // decoding.
                canvas.SetColorFill(new Color(Convert.ToInt32("0x1E4488", 16)));
                text = IxlaRex.GeneralStore.Detail.GetCommunityName();
                AddToCanvas(canvas, text, fontLargeSlab, leftPage, fTop, rightPage, fBtm, leadingMult * smallSize, "Center");
            }

            // Switches the fill colour back for body text before the title.
            canvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
            // Five line advances (72 pt) leave room below the logo or name before the title, and
            // three more follow the title.
            for (int i = 0; i <= 4; i++)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
            }

            text = "Community Education classes";
            AddToCanvas(canvas, text, fontLargeSlab, leftPage, fTop, rightPage, fBtm, leadingMult * smallSize, "Center");
            for (int i = 0; i < 3; i++)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
            }

            // Reuses the page's own filtering so the PDF lists the same people and classes as the
            // screen. This also rebinds the page controls, which the PDF response replaces.
            List<GeneralStorePerson> familyMembers = GeneralStorePerson.LoadFamilyMembers(logged_in_UserID);
            familyMembers = LoadFamilyMembersWithFilteredClasses(familyMembers);
            if (familyMembers.Count > 0)
            {
                int personIndex = 0;
                int personCount = familyMembers.Count;
                foreach (GeneralStorePerson person in familyMembers)
                {
                    personIndex++;
                    bool hasClasses = person.CommunityEdClasses.Count > 0;
                    // Starts a new page when the person header and their first block won't fit: 10
                    // lines (144 pt) with classes, 7 lines (100.8 pt) without.
                    EnsureSpaceOrNewPage(personHeaderLines + (hasClasses ? classLines : noClassLines) + 1, linespc, ref currdrop, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);

                    string fullName = person.FullName;
                    text = string.IsNullOrWhiteSpace(fullName) ? "" : fullName.EndsWith("s", StringComparison.OrdinalIgnoreCase) ? fullName + "' classes" : fullName + "'s classes";
                    // The name is printed in the first column without moving the cursor, so the
                    // first class title lands on the same line to its right, from col1 to the
                    // right margin.
                    AddToCanvas(canvas, text, fontMediumSlab, leftPage, fTop, col1End, fBtm, leadingMult * smallSize, "Default");

                    if (hasClasses)
                    {
                        int classIndex = 0;
                        int classCount = person.CommunityEdClasses.Count;
                        foreach (GeneralStorePersonCommunityEdClass currentClass in person.CommunityEdClasses)
                        {
                            classIndex++;
                            bool showWhatToBring = !string.IsNullOrWhiteSpace(currentClass.ItemsNeeded);
                            // Each class needs 7 lines (100.8 pt) of room before its title is
                            // printed.
                            EnsureSpaceOrNewPage(7, linespc, ref currdrop, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);

                            float titleWidth = 75f;
                            text = currentClass.CommunityEducationName;
                            // Sequence per class: the title wraps at 75 characters and advances a
                            // line, one more advance leaves a gap, the column headers print,
                            // another advance follows, and then the class row prints and leaves
                            // the cursor below itself.
                            PrintDataToPDF(text, document, pageSize, canvas, fontMediumSlab, smallSize, (int)titleWidth, col1, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage, true, "Default");
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
                            PrintClassColumnHeaders(canvas, document, pageSize, leftPage, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, smallSize, bottomPage, topPage, fontSmallBold, showWhatToBring);
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
                            PrintClassRow5Columns(currentClass, canvas, document, pageSize, leftPage, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, smallSize, bottomPage, topPage, fontSmall, fontSmallBold, classIndex, classCount);
                        }
                    }
                    else
                    {
                        // People without classes get two blank lines, the message wrapped at 38
                        // characters across the class columns, and two more blank lines.
                        for (int i = 0; i < 2; i++)
                        {
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
                        }
                        PrintDataToPDF("There are no classes for " + person.FirstName, document, pageSize, canvas, fontSmall, smallSize, noClassesWidth, col1, noClassesEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage, false, "Default");
                        for (int i = 0; i < 2; i++)
                        {
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
                        }
                    }

                    // A grey rule separates people but is not drawn after the last one; DrawLine
                    // puts it at fBtm, the current line's upper edge.
                    if (personIndex < personCount)
                    {
                        DrawLine(canvas, leftPage, fTop, rightPage, fBtm, true);
                        for (int i = 0; i < 2; i++)
                        {
                            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
                        }
                    }
                }
            }

            // Two trailing advances close the content; either one may start a new page when the
            // cursor reaches bottomPage.
            for (int i = 0; i < 1; i++)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);
            }
            NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallSize, bottomPage, topPage, pageSize, document);

            // The first pass must be closed before PdfReader can read the temp file.
            document.Close();
            tempStream.Close();

            // Second pass: every page is imported in order. The footer is drawn on
            // DirectContentUnder first and the imported page is added on the same layer
            // afterwards, so the page content sits over the footer text, which shows in the empty
            // bottom margin.
            string finalPath = Path.GetTempFileName();
            FileStream finalStream = new FileStream(finalPath, FileMode.Create);
            Document finalDocument = new Document(PageSize.LETTER);
            PdfWriter finalWriter = PdfWriter.GetInstance(finalDocument, finalStream);
            finalDocument.Open();
            PdfReader reader = new PdfReader(tempPath);
            int pageCount = reader.NumberOfPages;
            for (int pageNumber = 1; pageNumber <= pageCount; pageNumber++)
            {
                finalDocument.NewPage();
                PdfImportedPage importedPage = finalWriter.GetImportedPage(reader, pageNumber);
                PdfContentByte underContent = finalWriter.DirectContentUnder;
                AddToCanvas(underContent, "Page " + pageNumber.ToString() + " of " + pageCount.ToString(), fontSmall, leftPage, footerTop, rightPage, footerBtm, leadingMult * smallSize, "Center");
                underContent.AddTemplate(importedPage, 0f, 0f);
            }
            finalDocument.Close();
            finalStream.Close();

            // Response.End stops the page lifecycle, so only the PDF bytes are sent and not the
            // page markup.
            byte[] fileBytes = File.ReadAllBytes(finalPath);
            string fileName = "CommunityEdClasses";
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName + ".pdf");
            Response.ContentType = "application/pdf";
            Response.BinaryWrite(fileBytes);
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Breaks the page when the needed lines would reach bottomPage. Example: currdrop 600 with
        /// 10 lines needed gives 600 + 144 = 744 &gt;= 717, so a new page starts at 64.4.
        /// </summary>
        protected static void EnsureSpaceOrNewPage(int linesNeeded, float linespc, ref float currdrop, ref float fTop, ref float fBtm, float descent, int fontsize, float bottomPage, float topPage, iTextSharp.text.Rectangle pageSize, Document document)
        {
            if (currdrop + linesNeeded * linespc >= bottomPage)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
            }
        }

        /// <summary>
        /// Prints the header line of a class row in five equal columns without moving the cursor.
        /// The first column has no header, since rows leave it empty. "What to Bring" appears only
        /// when the class lists items, and blank headers are skipped.
        /// </summary>
        protected void PrintClassColumnHeaders(PdfContentByte canvas, Document document, iTextSharp.text.Rectangle pageSize, float leftPage, float rightPage, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, int fontsize, float bottomPage, float topPage, iTextSharp.text.Font headerFont, bool showWhatToBring)
        {
            float colWidth = (rightPage - leftPage) / 5f;
            float[] colStarts = new float[] { leftPage, leftPage + colWidth, leftPage + colWidth * 2f, leftPage + colWidth * 3f, leftPage + colWidth * 4f };
            float[] colEnds = new float[] { colStarts[1] - 6f, colStarts[2] - 6f, colStarts[3] - 6f, colStarts[4] - 6f, rightPage };
            string[] headers = new string[] { "", "Date and time", "Location", "Instructor", showWhatToBring ? "What to Bring" : "" };

            // Only a single line is checked here; the caller's EnsureSpaceOrNewPage has already
            // reserved room for the whole class block.
            if (currdrop + linespc >= bottomPage)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
            }

            for (int i = 0; i < headers.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(headers[i]))
                {
                    AddToCanvas(canvas, headers[i], headerFont, colStarts[i], fTop, colEnds[i], fBtm, leadingMult * fontsize, "Default");
                }
            }
        }

        /// <summary>
        /// Prints one class as four text columns (date and time, location, instructor, what to
        /// bring) starting at col1, all from the same saved cursor so they sit side by side. Height
        /// is estimated with GetLinesNeeded at 25 characters per line, and the row moves to a new
        /// page if maxLines + 1 lines don't fit. Afterwards the cursor is set maxLines + 2 lines
        /// below the row's start.
        /// </summary>
        private void PrintClassRow5Columns(GeneralStorePersonCommunityEdClass CurrentClass, PdfContentByte canvas, Document document, iTextSharp.text.Rectangle pageSize, float leftPage, float rightPage, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, int fontsize, float bottomPage, float topPage, iTextSharp.text.Font font, iTextSharp.text.Font fontBold, int count, int communityEdClassesCount)
        {
            float colWidth = (rightPage - leftPage) / 5f;
            float col1 = leftPage + colWidth;
            float col2 = leftPage + colWidth * 2f;
            float col3 = leftPage + colWidth * 3f;
            float col4 = leftPage + colWidth * 4f;
            float col1End = col2 - 6f;
            float col2End = col3 - 6f;
            float col3End = col4 - 6f;
            float col4End = rightPage;
            int wrapWidth = 25;

            // Blank parts are dropped, but the time line always contains " - " and is always kept.
            // Removed dates follow after a line holding one space, which prints as an empty line.
            string dateAndTime = string.Join("\n", new string[]
            {
                CurrentClass.SectionDatesFormatted,
                CurrentClass.ClassDays,
                CurrentClass.SessionStartTime + " - " + CurrentClass.SessionEndTime
            }.Where(x => !string.IsNullOrWhiteSpace(x)));
            if (!string.IsNullOrWhiteSpace(CurrentClass.RemovedSessionDatesFormatted))
            {
                dateAndTime = dateAndTime + "\n \nDays not meeting: " + CurrentClass.RemovedSessionDatesFormatted;
            }

            List<string> addressLines = new List<string>();
            if (!string.IsNullOrWhiteSpace(CurrentClass.Address1))
            {
                addressLines.Add(CurrentClass.Address1);
            }
            if (!string.IsNullOrWhiteSpace(CurrentClass.Address2))
            {
                addressLines.Add(CurrentClass.Address2);
            }
            // City, state and zip are always added as the last location line, even when blank.
            addressLines.Add(CurrentClass.CityStateZip);
            string location = string.Join("\n", addressLines);
            string instructor = string.IsNullOrWhiteSpace(CurrentClass.InstructorName) ? "" : CurrentClass.InstructorName;
            string whatToBring = string.IsNullOrWhiteSpace(CurrentClass.ItemsNeeded) ? "" : CurrentClass.ItemsNeeded;

            // Row height is the tallest column. Example: three short date lines, two address lines
            // plus the city line, one instructor line and no items give max(3, 3, 1, 0) = 3.
            int maxLines = new int[]
            {
                GetLinesNeeded(dateAndTime.Split('\n'), wrapWidth),
                GetLinesNeeded(location.Split('\n'), wrapWidth),
                GetLinesNeeded(instructor.Split('\n'), wrapWidth),
                string.IsNullOrWhiteSpace(whatToBring) ? 0 : GetLinesNeeded(whatToBring.Split('\n'), wrapWidth)
            }.Max();

            // Keeps the row on one page: with maxLines 3 at 14.4 pt it needs 57.6 pt of room above
            // bottomPage.
            if (currdrop + linespc * (maxLines + 1) >= bottomPage)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
            }

            float startDrop = currdrop;
            float startTop = fTop;
            float startBtm = fBtm;

            // Each column starts from the same saved position; without the reset, each column
            // would begin where the previous one ended.
            ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(dateAndTime, document, pageSize, canvas, font, fontsize, wrapWidth, col1, col1End, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);
            ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(location, document, pageSize, canvas, font, fontsize, wrapWidth, col2, col2End, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);
            ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
            PrintColumn(instructor, document, pageSize, canvas, font, fontsize, wrapWidth, col3, col3End, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);
            ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
            if (!string.IsNullOrWhiteSpace(whatToBring))
            {
                PrintColumn(whatToBring, document, pageSize, canvas, font, fontsize, wrapWidth, col4, col4End, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage);
            }

            // Between classes of the same person, a grey rule from col1 to the right margin is
            // drawn maxLines + 1 lines below the row start. The last class gets none, because the
            // person separator follows.
            if (count < communityEdClassesCount)
            {
                ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
                for (int i = 0; i < maxLines + 1; i++)
                {
                    NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                }
                DrawLine(canvas, col1, fTop, rightPage, fBtm, true);
                ResetCursor(startDrop, startTop, startBtm, ref currdrop, ref fTop, ref fBtm);
            }

            // The cursor is set directly, without NextPDFLine's page-break check. Example:
            // maxLines 3 moves it 5 * 14.4 = 72 pt below the row start.
            currdrop = startDrop + linespc * (maxLines + 2);
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
        }

        /// <summary>
        /// Prints each newline-separated line, trimmed, with wrapping and a line advance after each
        /// printed piece.
        /// </summary>
        protected void PrintColumn(string text, Document document, iTextSharp.text.Rectangle pageSize, PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int wrapWidth, float startX, float endX, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            foreach (string line in text.Split('\n'))
            {
                PrintDataToPDF(line.Trim(), document, pageSize, canvas, font, fontsize, wrapWidth, startX, endX, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, bottomPage, topPage, true, "Default");
            }
        }

        protected void ResetCursor(float startDrop, float startTop, float startBtm, ref float currdrop, ref float fTop, ref float fBtm)
        {
            currdrop = startDrop;
            fTop = startTop;
            fBtm = startBtm;
        }

        /// <summary>
        /// Strokes a horizontal line at btm from lft to rgt. The stroke colour is set back to a
        /// fixed dark colour afterwards, whether or not grey was requested.
        /// </summary>
        protected void DrawLine(PdfContentByte canvas, float lft, float top, float rgt, float btm, bool isGrey)
        {
            if (isGrey)
            {
                canvas.SetColorStroke(new Color(Convert.ToInt32("0xFFC1C5C8", 16)));
            }
            canvas.MoveTo(lft, btm);
            canvas.LineTo(rgt, btm);
            canvas.Stroke();
            canvas.SetColorStroke(new Color(Convert.ToInt32("0xFF1B1B1F", 16)));
        }

        /// <summary>
        /// Counts the lines PrintDataToPDF would print for the same text and width, measured in
        /// characters. A line no longer than the width counts 1. A longer line is split on spaces,
        /// counting a line each time the running text overflows, plus extra lines for any single
        /// word longer than the width. Example, width 25: "Bring a water bottle and comfortable
        /// shoes" fills "Bring a water bottle and " (25 characters), overflows on "comfortable",
        /// and gives 2.
        /// </summary>
        protected static int GetLinesNeeded(string[] textArray, int colWidth)
        {
            int lines = 0;
            string current = "";
            string lineText = "";
            for (int i = 0; i < textArray.Length; i++)
            {
                string text = textArray[i];
                if (text.Length > colWidth)
                {
                    string[] words = text.Split(' ');
                    for (int j = 0; j < words.Length; j++)
                    {
                        current = current + words[j] + " ";
                        if (current.Length > colWidth)
                        {
                            if (lineText.Length > 0)
                            {
                                lines++;
                            }
                            lineText = current = words[j] + " ";
                            while (lineText.Length > colWidth)
                            {
                                lineText = lineText.Substring(colWidth - 1);
                                lines++;
                            }
                        }
                        else
                        {
                            lineText = lineText + words[j] + " ";
                        }
                    }
                }
                lines++;
            }
            return lines;
        }

        /// <summary>
        /// Draws text into a one-line box at the cursor, wrapping by character count. Words are
        /// packed while the running text stays within width; an overflow prints the packed text and
        /// starts a new line with the word. A word longer than width is cut into pieces of width -
        /// 1 characters plus a hyphen. With newline false the cursor does not move and the caller
        /// advances it; with true it advances after each printed piece.
        /// </summary>
        protected static void PrintDataToPDF(string theText, Document document, iTextSharp.text.Rectangle pageSize, PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int width, float start, float end, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage, bool newline = false, string position = "Default")
        {
            string lineText = "";
            string current = "";
            if (theText.Length > width)
            {
                string[] words = theText.Split(' ');
                for (int i = 0; i < words.Length; i++)
                {
                    current = current + words[i] + " ";
                    if (current.Length > width)
                    {
                        if (lineText.Length > 0)
                        {
                            AddToCanvas(canvas, lineText.Trim(), font, start, fTop, end, fBtm, leadingMult * fontsize, position);
                            if (newline)
                            {
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                        }
                        lineText = current = words[i] + " ";
                        while (lineText.Length > width)
                        {
                            string part = lineText.Substring(0, width - 1) + "-";
                            lineText = lineText.Substring(width - 1);
                            AddToCanvas(canvas, part.Trim(), font, start, fTop, end, fBtm, leadingMult * fontsize, position);
                            if (newline)
                            {
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                        }
                    }
                    else
                    {
                        lineText = lineText + words[i] + " ";
                    }
                }
            }
            else
            {
                lineText = theText;
            }

            AddToCanvas(canvas, lineText.Trim(), font, start, fTop, end, fBtm, leadingMult * fontsize, position);
            if (newline)
            {
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
            }
        }

        /// <summary>
        /// Moves down one line and rebuilds the text box. Example on Letter with currdrop 100 and
        /// font size 8: fTop = 792 - 111 - descent = 681 - descent and fBtm = 692 - descent, so
        /// fTop is the lower y and fBtm the upper one. Reaching bottom starts a new page.
        /// </summary>
        protected static void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, iTextSharp.text.Rectangle pageSize, Document document)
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
        /// Moves to a new page and places the cursor one line below top, e.g. 50 + 14.4 = 64.4.
        /// </summary>
        protected static void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, iTextSharp.text.Rectangle pageSize, Document document)
        {
            currdrop = top;
            document.NewPage();
            currdrop = currdrop + linespc;
            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop(currdrop) - descent;
        }

        /// <summary>
        /// Draws a phrase into the box spanning lft to rgt horizontally and top to btm vertically.
        /// ColumnText only writes what fits the box height: font size + 3 = 11 pt against a leading
        /// of 9.6 pt leaves room for one line. That is why long text is split into lines
        /// beforehand.
        /// </summary>
        protected static void AddToCanvas(PdfContentByte canvas, string theText, iTextSharp.text.Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        {
            ColumnText column = new ColumnText(canvas);
            column.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
            column.Go();
        }

        /// <summary>
        /// Maps "Right" and "Center" to iText alignments; any other text, such as "Default", falls
        /// back to left.
        /// </summary>
        protected static int GetElementAlignment(string fontAlignment)
        {
            int alignment;
            switch (fontAlignment)
            {
                case "Right":
                    alignment = Element.ALIGN_RIGHT;
                    break;
                case "Center":
                    alignment = Element.ALIGN_CENTER;
                    break;
                default:
                    alignment = Element.ALIGN_LEFT;
                    break;
            }
            return alignment;
        }

        /// <summary>
        /// Opens the cancel dialog: loads the cancellable classes into the popup, refreshes its
        /// UpdatePanel, then asks the client to show it.
        /// </summary>
        protected void ibtn_cancel_classes_Click(object sender, EventArgs e)
        {
            LoadClassesToCancel();
            up_community_ed_refund_popup.Update();
            string script = "OpenCommunityedrefund();";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenCommunityedrefund", script, true);
        }

        /// <summary>
        /// Writes the policy text for one selected class in step 2. A zero cancellation fee, or one
        /// that fails to parse, gives the full-refund text. Otherwise both amounts are shown; for
        /// example, Fee 45 and CancellationFee 10 give a $45.00 enrollment refund and a $10.00
        /// cancellation fee.
        /// </summary>
        protected void rpt_cancelation_policy_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView rowView = (DataRowView)e.Item.DataItem;
                Label lblClassTitle = (Label)e.Item.FindControl("lbl_class_title");
                Label lblRefundDetails = (Label)e.Item.FindControl("lbl_refund_details");

                string className = rowView["CommunityEducationName"]?.ToString() ?? "";
                decimal cancellationFee;
                decimal.TryParse(rowView["CancellationFee"]?.ToString(), out cancellationFee);

                lblClassTitle.Text = className;
                if (cancellationFee == decimal.Zero)
                {
                    lblRefundDetails.Text = "You’ll receive a full refund, and no cancellation fee will be charged.";
                    return;
                }

                decimal fee;
                decimal.TryParse(rowView["Fee"]?.ToString(), out fee);
                lblRefundDetails.Text = string.Format("You’ll receive a refund of the ${0:0.00} enrollment fee, but you’ll be charged a ${1:0.00} cancellation fee for this session.", fee, cancellationFee);
            }
        }

        /// <summary>
        /// Fills step 1 of the dialog with the account's enrollments that can still be canceled:
        /// the class allows cancellation, the session starts after today, and the line is not
        /// canceled yet. Rows are sorted by class name, start date and attendee. PaymentStatus is
        /// cast to a signed number so its text compares with PaymentStatusRefunded. With no rows,
        /// the no-classes view shows the community education contact email instead.
        /// </summary>
        protected void LoadClassesToCancel()
        {
            DataTable classes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT 
                    odce.AutoSequenceID,
                    ce.CommunityEducationID,
                    odce.SessionID,
                    ce.CommunityEducationName,
                    odce.FamRefNum,
                    odce.StoreFamilyMemberID,
                    CONCAT('GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=', ce.CommunityEducationID) AS ItemPhoto,
                    ce.ItemsNeeded,
                    CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
                    s.SessionNumber,
                    s.StartDate,
                    s.EndDate,
                    ce.Fee,
                    cel.Address1,
                    cel.Address2,
                    cel.City,
                    cel.State,
                    cel.Zip,
                    CONCAT_WS(', ',
                        CASE WHEN s.IsSunday = 1 THEN 'Sun' END,
                        CASE WHEN s.IsMonday = 1 THEN 'Mon' END,
                        CASE WHEN s.IsTuesday = 1 THEN 'Tue' END,
                        CASE WHEN s.IsWednesday = 1 THEN 'Wed' END,
                        CASE WHEN s.IsThursday = 1 THEN 'Thu' END,
                        CASE WHEN s.IsFriday = 1 THEN 'Fri' END,
                        CASE WHEN s.IsSaturday = 1 THEN 'Sat' END) AS DaysOfWeek,
                    CAST(o.PaymentStatus AS SIGNED) AS PaymentStatus, 
                    0 AS IsWaitlisted,
                    IsGradeRange, 
                    ce.MinGrade,
                    ce.MaxGrade,
                    ce.MinAge,
                    ce.MaxAge,
                    ed.RemovedSessionDatesFormatted,
                    cei.Email,
                    CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
                    ce.IsAllowCancellation,
                    ce.CancellationDeadline,
                    ce.HasCancellationFee,
                    ce.Fee,
                    COALESCE(ce.CancellationFee, 0) AS CancellationFee, 
                    CAST(CASE WHEN odce.StoreFamilyMemberID = 0 THEN
                                CONCAT(c.FirstName, ' ', c.LastName)
                            ELSE
                                CONCAT(ch.FirstName, ' ', ch.LastName)
                            END
                            AS CHAR CHARACTER SET UTF8MB4
                        ) AS Attendee,
                    o.OrderID
                FROM generalstore_order_details_community_education odce
                LEFT JOIN generalstore_orders o ON o.OrderID = odce.OrderID 
                JOIN generalstore_community_education_sessions s ON odce.SessionID = s.SessionID
                JOIN generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID
                JOIN generalstore_community_education_instructors cei ON ce.InstructorID = cei.InstructorID
                JOIN generalstore_community_education_locations cel ON ce.LocationID = cel.LocationID
                LEFT JOIN Contacts c ON odce.FamRefNum = c.FamRefNum 
                LEFT JOIN generalstore_users_children ch ON odce.StoreFamilyMemberID = ch.AutoSequenceID
                LEFT JOIN (
                        SELECT 
                            SessionID,
                            GROUP_CONCAT(
                                DATE_FORMAT(SessionDate, '%e %b')
                                ORDER BY SessionDate
                                SEPARATOR ', '
                            ) AS RemovedSessionDatesFormatted
                        FROM generalstore_community_education_session_dates
                        GROUP BY SessionID
                    ) ed ON ed.SessionID = s.SessionID
                WHERE odce.FamRefNum = '" + SqlText(logged_in_UserID) + @"' 
                    AND ce.IsAllowCancellation = 1
                    AND s.StartDate > CURDATE()
                    AND odce.isCanceled = 0
                ORDER BY 
                    ce.CommunityEducationName, 
                    s.StartDate,
                    CASE
                        WHEN odce.StoreFamilyMemberID = 0 THEN CONCAT(c.FirstName, ' ', c.LastName)
                        ELSE CONCAT(ch.FirstName, ' ', ch.LastName)
                    END;");

            if (classes.Rows.Count == 0)
            {
                // Reads EmailCommunityEd from the first settings row, so the settings table must
                // return at least one row. The address becomes both the label text and a mailto
                // click target.
                string communityEdEmail = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString())).Rows[0]["EmailCommunityEd"].ToString();
                lbl_cancel_classes_no_data_2.Text = communityEdEmail;
                lbl_cancel_classes_no_data_2.Attributes["onclick"] = "location.href='mailto:" + communityEdEmail + "'";
                up_community_ed_refund_popup.Update();
                div_comunityEd_cancel_no_classes.Style["display"] = "block";
                div_comunityEd_cancel_step1.Style["display"] = "none";
                div_comunityEd_cancel_step2.Style["display"] = "none";
                return;
            }

            rpt_community_edCancelItems.DataSource = classes;
            rpt_community_edCancelItems.DataBind();
            div_comunityEd_cancel_no_classes.Style["display"] = "none";
            div_comunityEd_cancel_step1.Style["display"] = "block";
            div_comunityEd_cancel_step2.Style["display"] = "none";
            up_community_ed_refund_popup.Update();
        }

        /// <summary>
        /// Moves from step 1 to step 2: reads the checked line IDs, loads those lines (still
        /// limited to the signed-in account) into the cancellation policy repeater, then switches
        /// the dialog to step 2.
        /// </summary>
        protected void btn_cancel_classes_step_1(object sender, EventArgs e)
        {
            string selectedIds = getSelectedClassesToCancel();
            DataTable classes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT 
                    odce.AutoSequenceID,
                    ce.CommunityEducationID,
                    odce.SessionID,
                    ce.CommunityEducationName,
                    s.StartDate,
                    s.EndDate,
                    ce.Fee,
                    ce.CancellationDeadline,
                    ce.HasCancellationFee,
                    ce.CancellationPolicy,
                    ce.CancellationFee,
                    COALESCE(ce.CancellationFee, 0) AS CancellationFee
                FROM generalstore_order_details_community_education odce
                JOIN generalstore_orders o ON o.OrderID = odce.OrderID 
                JOIN generalstore_community_education_sessions s ON odce.SessionID = s.SessionID
                JOIN generalstore_community_education ce ON s.CommunityEducationID = ce.CommunityEducationID
                WHERE odce.FamRefNum = '" + SqlText(logged_in_UserID) + @"'
                    AND odce.AutoSequenceID IN(" + selectedIds + ");");

            rpt_cancelation_policy.DataSource = classes;
            rpt_cancelation_policy.DataBind();
            div_comunityEd_cancel_step1.Style["display"] = "none";
            div_comunityEd_cancel_step2.Style["display"] = "block";
            up_community_ed_refund_popup.Update();
        }

        /// <summary>
        /// Fills one cancellable line in step 1. The hidden fields post back with the form, so
        /// getSelectedClassesToCancel can read the line ID on the next postback. A PaymentStatus
        /// equal to PaymentStatusRefunded shows the refund-pending note and disables the checkbox.
        /// </summary>
        protected void rpt_community_edCancelItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // A new model holding just this line's item is built on every call and stored in
            // session. After binding, the session therefore holds the last line's model, and step
            // 2 replaces its Items.
            IxlaRex.GeneralStore.Email.CancelCommunityEdEmailModel model = new IxlaRex.GeneralStore.Email.CancelCommunityEdEmailModel();
            DataRowView rowView = e.Item.DataItem as DataRowView;

            HiddenField hdnOrderID = (HiddenField)e.Item.FindControl("hdn_OrderID");
            HiddenField hdnCommunityEducationID = (HiddenField)e.Item.FindControl("hdn_CommunityEducationID");
            HiddenField hdnSessionID = (HiddenField)e.Item.FindControl("hdn_sessionID");
            HiddenField hdnAutoSequenceID = (HiddenField)e.Item.FindControl("hdn_autoSequenceID");
            CheckBox cbCancelClass = (CheckBox)e.Item.FindControl("cb_cancel_class");
            PlaceHolder phRefundPending = (PlaceHolder)e.Item.FindControl("ph_refund_pending");
            Label lblClassTitle = (Label)e.Item.FindControl("lbl_class_title");
            Label lblClassDates = (Label)e.Item.FindControl("lbl_class_dates");
            Label lblClassDays = (Label)e.Item.FindControl("lbl_class_days");
            Label lblClassTimes = (Label)e.Item.FindControl("lbl_class_times");
            Label lblClassParticipants = (Label)e.Item.FindControl("lbl_class_participants");

            hdnOrderID.Value = rowView["OrderID"].ToString();
            hdnCommunityEducationID.Value = rowView["CommunityEducationID"].ToString();
            hdnSessionID.Value = rowView["SessionID"].ToString();
            hdnAutoSequenceID.Value = rowView["AutoSequenceID"].ToString();

            model.OrderNumber = hdnOrderID.Value;
            model.CommunityEducationID = hdnCommunityEducationID.Value;
            model.SessionID = hdnSessionID.Value;

            lblClassTitle.Text = rowView["CommunityEducationName"].ToString();
            // The dialog title is overwritten for each line, so it names the last bound class.
            lbl_community_ed_main_title.Text = "Cancel " + lblClassTitle.Text + " enrollment?";
            lblClassDays.Text = rowView["DaysOfWeek"].ToString();

            bool isRefundPending = rowView["PaymentStatus"].ToString() == PaymentStatusRefunded.ToString();
            if (phRefundPending != null && isRefundPending)
            {
                phRefundPending.Visible = true;
                cbCancelClass.Enabled = false;
            }
            else
            {
                phRefundPending.Visible = false;
                cbCancelClass.Enabled = true;
            }

            // Dates show as "MMM dd" and times as lower-case "h:mm tt", and either end that fails
            // to parse shows "TBD". Equal start and end dates collapse to one date, and equal
            // times to one time.
            string startDateText = "TBD";
            string startTimeText = "TBD";
            string endDateText = "TBD";
            string endTimeText = "TBD";
            DateTime startDate;
            if (DateTime.TryParse(rowView["StartDate"].ToString(), out startDate))
            {
                startDateText = startDate.ToString("MMM dd");
                startTimeText = startDate.ToString("h:mm tt").ToLower();
            }
            DateTime endDate;
            if (DateTime.TryParse(rowView["EndDate"].ToString(), out endDate))
            {
                endDateText = endDate.ToString("MMM dd");
                endTimeText = endDate.ToString("h:mm tt").ToLower();
            }

            if (startDateText == endDateText)
            {
                lblClassDates.Text = startDateText;
            }
            else
            {
                lblClassDates.Text = startDateText + " - " + endDateText;
            }

            if (startTimeText == endTimeText)
            {
                lblClassTimes.Text = startTimeText ?? "";
            }
            else
            {
                lblClassTimes.Text = startTimeText + " - " + endTimeText;
            }

            lblClassParticipants.Text = rowView["Attendee"].ToString();

            IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem emailItem = new IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem();
            emailItem.ThumbnailUrl = IxlaRex.GeneralStore.Email.GetAbsoluteUrl(rowView["ItemPhoto"].ToString());
            emailItem.Name = lblClassTitle.Text;
            emailItem.Dates = lblClassDates.Text;
            emailItem.Days = lblClassDays.Text;
            emailItem.Time = lblClassTimes.Text;
            emailItem.Participants = lblClassParticipants.Text;
            emailItem.Cost = Convert.ToDouble(rowView["Fee"]);
            emailItem.HasCancellationFee = Convert.ToBoolean(rowView["HasCancellationFee"]);
            emailItem.CancellationFee = Convert.ToDouble(rowView["CancellationFee"]);
            emailItem.CancellationDeadline = Convert.ToInt16(rowView["CancellationDeadline"]);
            emailItem.StartDate = rowView["StartDate"].ToString();
            model.Items.Add(emailItem);

            if (model.Items.Count > 0)
            {
                communityEdCancelItems = model;
            }

            div_comunityEd_cancel_step1.Attributes.Add("style", "display:block; height: 100%;");
            div_comunityEd_cancel_final.Attributes.Add("style", "display:none");
            up_community_ed_refund_popup.Update();
            string script = "OpenCommunityedrefund();";
            // Every line registers the same script key, and ScriptManager keeps one registration
            // per type and key, so the popup opener runs once.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenCommunityedrefund", script, true);
        }

        /// <summary>
        /// Builds the comma-separated ID list for the SQL IN clauses. Only checked rows whose
        /// hidden ID parses as a long are included, so the list holds digits and commas only; rows
        /// 12 and 15 checked give "12,15".
        /// </summary>
        private string getSelectedClassesToCancel()
        {
            string selectedIds = "";
            foreach (RepeaterItem item in rpt_community_edCancelItems.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    CheckBox cbCancelClass = (CheckBox)item.FindControl("cb_cancel_class");
                    if (cbCancelClass != null && cbCancelClass.Checked)
                    {
                        HiddenField hdnAutoSequenceID = (HiddenField)item.FindControl("hdn_autoSequenceID");
                        long autoSequenceID;
                        if (hdnAutoSequenceID != null && long.TryParse(hdnAutoSequenceID.Value, out autoSequenceID))
                        {
                            selectedIds = selectedIds + autoSequenceID.ToString() + ",";
                        }
                    }
                }
            }
            return selectedIds.TrimEnd(',');
        }

        /// <summary>
        /// Final step. Reloads the selected, not yet canceled lines of this account and works out
        /// each line's fee and refund. Each order is then refunded through RefundTransaction; only
        /// when that returns "OK" are the order and its lines marked refunded and the confirmation
        /// and email items collected. Orders that are missing or whose refund fails are skipped
        /// entirely. Afterwards one email goes out per class session item, and the final view shows
        /// the lines and the total.
        /// </summary>
        protected void btn_cancel_classes_step_2(object sender, EventArgs e)
        {
            MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string selectedIds = getSelectedClassesToCancel();
            string sql = @" SELECT 
                    odce.AutoSequenceID,
                    odce.OrderID,
                    ce.CommunityEducationID,
                    odce.SessionID,
                    ce.CommunityEducationName,
                    CONCAT(DATE_FORMAT(s.StartDate, '%m/%d/%Y'), ' - ', DATE_FORMAT(s.EndDate, '%m/%d/%Y')) AS SessionDate, 
                    s.StartDate,
                    s.EndDate,
                    CONCAT_WS(', ',
                        CASE WHEN s.IsSunday = 1 THEN 'Sun' END, 
                        CASE WHEN s.IsMonday = 1 THEN 'Mon' END, 
                        CASE WHEN s.IsTuesday = 1 THEN 'Tue' END, 
                        CASE WHEN s.IsWednesday = 1 THEN 'Wed' END, 
                        CASE WHEN s.IsThursday = 1 THEN 'Thu' END, 
                        CASE WHEN s.IsFriday = 1 THEN 'Fri' END, 
                        CASE WHEN s.IsSaturday = 1 THEN 'Sat' END
                    ) AS DaysOfWeek,
                    CONCAT(
                        'GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=',
                        ce.CommunityEducationID,
                        '&width={0}',
                        '&height={1}',
                        '&t={2}'
                    ) AS ItemPhoto, 
                    ce.Fee,
                    odce.Cost,
                    ce.HasCancellationFee,
                    ce.CancellationFee,
                    ce.FeeDeadline,
                    ce.FeeDeadlineDays,
                    CAST(
                        CASE 
                            WHEN odce.StoreFamilyMemberID = 0 THEN
                                CONCAT(c.FirstName, ' ', c.LastName)
                            ELSE
                                CONCAT(ch.FirstName, ' ', ch.LastName)
                        END
                        AS CHAR CHARACTER SET UTF8MB4
                    ) AS Attendee,
                    o.UserEmail,
                    c.FirstName AS UserFirstName
                FROM {3} odce

                JOIN {4} o
                    ON o.OrderID = odce.OrderID 

                JOIN {5} s
                    ON odce.SessionID = s.SessionID

                JOIN {6} ce
                    ON s.CommunityEducationID = ce.CommunityEducationID

                LEFT JOIN {7} c
                    ON odce.FamRefNum = c.FamRefNum 

                LEFT JOIN {8} ch
                    ON odce.StoreFamilyMemberID = ch.AutoSequenceID

                WHERE odce.FamRefNum = '{10}'
                    AND odce.isCanceled = 0
                    AND odce.AutoSequenceID IN({9});";

            // Same Format scheme as LoadCommunityCancellationInfo: {0}-{2} fill the image URL,
            // {3}-{8} the table names, {9} the numeric ID list and {10} the escaped account ID.
            object[] args = new object[11];
            args[0] = ProductImageSizes.Full.Width;
            args[1] = ProductImageSizes.Full.Height;
            args[2] = DateTime.Now.Ticks;
            args[3] = "generalstore_order_details_community_education";
            args[4] = "generalstore_orders";
            args[5] = "generalstore_community_education_sessions";
            args[6] = "generalstore_community_education";
            args[7] = "Contacts";
            args[8] = "generalstore_users_children";
            args[9] = selectedIds;
            args[10] = SqlText(logged_in_UserID);

            DataTable classes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Format(sql, args));

            // The computed amounts are stored as new columns on the result table so the grouping
            // below can sum them.
            if (!classes.Columns.Contains("AppliedCancellationFee"))
            {
                classes.Columns.Add("AppliedCancellationFee", typeof(double));
            }
            if (!classes.Columns.Contains("RefundAmount"))
            {
                classes.Columns.Add("RefundAmount", typeof(double));
            }

            foreach (DataRow row in classes.Rows)
            {
                double cost = row["Cost"] != DBNull.Value ? Convert.ToDouble(row["Cost"]) : 0d;
                double cancellationFee = row["CancellationFee"] != DBNull.Value ? Convert.ToDouble(row["CancellationFee"]) : 0d;
                bool hasCancellationFee = row["HasCancellationFee"] != DBNull.Value && Convert.ToBoolean(row["HasCancellationFee"]);
                int feeDeadline = row["FeeDeadline"] != DBNull.Value ? Convert.ToInt32(row["FeeDeadline"]) : 0;
                int feeDeadlineDays = row["FeeDeadlineDays"] != DBNull.Value ? Convert.ToInt32(row["FeeDeadlineDays"]) : 0;
                double appliedFee = 0d;

                // Fee rules: with no fee flag there is no fee; FeeDeadline 0 applies the fee at
                // any time; otherwise the fee applies from FeeDeadlineDays before the start date.
                // Example: a start 10 days ahead with FeeDeadlineDays 7 puts the fee start 3 days
                // from today, so canceling today refunds the full cost. After that point, a Cost
                // of 45 with a 10 fee refunds 35. An unparseable StartDate means no fee.
                if (hasCancellationFee)
                {
                    bool applyFee = false;
                    DateTime startDate;
                    if (feeDeadline == 0)
                    {
                        applyFee = true;
                    }
                    else if (DateTime.TryParse(row["StartDate"].ToString(), out startDate))
                    {
                        DateTime feeStartDate = startDate.AddDays(-feeDeadlineDays);
                        if (DateTime.Today >= feeStartDate.Date)
                        {
                            applyFee = true;
                        }
                    }
                    if (applyFee)
                    {
                        appliedFee = cancellationFee;
                    }
                }

                row["AppliedCancellationFee"] = appliedFee;
                row["RefundAmount"] = cost - appliedFee;
            }

            List<IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem> emailItems = new List<IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem>();
            List<IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem> cancelledItems = new List<IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem>();

            // One group per OrderID, so each order gets a single refund call for the sum of its
            // lines; refunds of 35 and 45 on one order send 80.
            foreach (IGrouping<string, DataRow> orderGroup in classes.AsEnumerable().GroupBy(r => r["OrderID"].ToString()))
            {
                string orderID = orderGroup.Key;
                double refundTotal = orderGroup.Sum(r => r["RefundAmount"] != DBNull.Value ? Convert.ToDouble(r["RefundAmount"]) : 0d);
                string classNames = string.Join(", ", orderGroup.Select(r => r["CommunityEducationName"].ToString()));

                // A missing order row skips the group, with no updates and no email items for it.
                DataTable order = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT OrderID, TransactionID, UserID FROM generalstore_orders WHERE OrderID = " + orderID + ";");
                if (order.Rows.Count == 0)
                {
                    continue;
                }

                // Only a statusCode of "OK" lets the order proceed. Any other result leaves its
                // lines uncanceled and out of the confirmation and the emails.
                if (OnlinePayments.ZENRETIXPayments.RefundTransaction(order.Rows[0]["TransactionID"].ToString(), refundTotal.ToString(), 3, order.Rows[0]["UserID"].ToString(), "0", classNames, new MySqlConnection(TelmeLio.DataAccess.ConnectionString())).statusCode != "OK")
                {
                    continue;
                }

                // The order's PaymentStatus is set to refunded even when only some of its lines
                // were selected.
                string updateSql = "";
                updateSql = updateSql + " UPDATE generalstore_orders SET PaymentStatus = " + PaymentStatusRefunded.ToString() + " WHERE OrderID = " + orderID + ";";

                foreach (DataRow row in orderGroup)
                {
                    // The refund is written with two decimals in the invariant culture, so the SQL
                    // always gets a period as the decimal separator; 35 becomes "35.00".
                    updateSql = updateSql + " UPDATE generalstore_order_details_community_education SET Status = " + PaymentStatusRefunded.ToString() +
                        ", isCanceled = 1, RefundAmount = " + Convert.ToDouble(row["RefundAmount"]).ToString("F2", CultureInfo.InvariantCulture) +
                        " WHERE AutoSequenceID = " + row["AutoSequenceID"]?.ToString() + ";";

                    string startDateText = "TBD";
                    string endDateText = "TBD";
                    string startTimeText = "TBD";
                    string endTimeText = "TBD";
                    DateTime startDate;
                    if (DateTime.TryParse(row["StartDate"].ToString(), out startDate))
                    {
                        startDateText = startDate.ToString("MMM dd");
                        startTimeText = startDate.ToString("h:mm tt").ToLower();
                    }
                    DateTime endDate;
                    if (DateTime.TryParse(row["EndDate"].ToString(), out endDate))
                    {
                        // Unlike the step 1 list, the end date here includes the year.
                        endDateText = endDate.ToString("MMM dd yyyy");
                        endTimeText = endDate.ToString("h:mm tt").ToLower();
                    }

                    // One confirmation item per line keeps that line's own cost and applied fee
                    // for rpt_community_edCancelFinal_ItemDataBound.
                    IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem cancelledItem = new IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem();
                    cancelledItem.CommunityEducationID = row["CommunityEducationID"].ToString();
                    cancelledItem.Name = row["CommunityEducationName"].ToString();
                    cancelledItem.StartDate = row["StartDate"].ToString();
                    cancelledItem.Dates = startDateText + " - " + endDateText;
                    cancelledItem.Days = row["DaysOfWeek"].ToString();
                    cancelledItem.Time = startTimeText + " - " + endTimeText;
                    cancelledItem.Cost = Convert.ToDouble(row["Cost"]);
                    cancelledItem.CancellationFee = Convert.ToDouble(row["AppliedCancellationFee"]);
                    cancelledItem.Participants = row["Attendee"].ToString();
                    cancelledItems.Add(cancelledItem);
                }

                // Lines of the same class session within an order are merged into one email item.
                // Costs and fees are summed, and attendee names are de-duplicated, sorted and
                // joined with line breaks. Example: two children in one session at 45 each with a
                // 10 fee give Cost 90 and CancellationFee 20.
                foreach (var sessionGroup in orderGroup.GroupBy(r => new { CommunityEducationID = r["CommunityEducationID"].ToString(), SessionID = r["SessionID"].ToString() }))
                {
                    DataRow first = sessionGroup.First();
                    string startDateText = "TBD";
                    string endDateText = "TBD";
                    string startTimeText = "TBD";
                    string endTimeText = "TBD";
                    DateTime startDate;
                    if (DateTime.TryParse(first["StartDate"].ToString(), out startDate))
                    {
                        startDateText = startDate.ToString("MMM dd");
                        startTimeText = startDate.ToString("h:mm tt").ToLower();
                    }
                    DateTime endDate;
                    if (DateTime.TryParse(first["EndDate"].ToString(), out endDate))
                    {
                        endDateText = endDate.ToString("MMM dd yyyy");
                        endTimeText = endDate.ToString("h:mm tt").ToLower();
                    }

                    IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem emailItem = new IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem();
                    emailItem.CommunityEducationID = first["CommunityEducationID"].ToString();
                    emailItem.Name = first["CommunityEducationName"].ToString();
                    emailItem.StartDate = first["StartDate"].ToString();
                    emailItem.Dates = startDateText + " - " + endDateText;
                    emailItem.Days = first["DaysOfWeek"].ToString();
                    emailItem.Time = startTimeText + " - " + endTimeText;
                    emailItem.OrderID = first["OrderID"].ToString();
                    emailItem.UserEmail = first["UserEmail"].ToString();
                    emailItem.UserFirstName = first["UserFirstName"].ToString();
                    emailItem.Cost = sessionGroup.Sum(r => Convert.ToDouble(r["Cost"]));
                    emailItem.CancellationFee = sessionGroup.Sum(r => Convert.ToDouble(r["AppliedCancellationFee"]));
                    emailItem.Participants = string.Join("<br/>", sessionGroup
                        .Select(r => r["Attendee"].ToString())
                        .Where(x => !string.IsNullOrWhiteSpace(x))
                        .Distinct()
                        .OrderBy(x => x));
                    emailItems.Add(emailItem);
                }

                // All UPDATE statements for the order go in one RunNonQueryTransaction call, made
                // only after the refund succeeded.
                TelmeLio.DataAccess.RunNonQueryTransaction(updateSql);
            }

            // communityEdCancelItems must already exist from the step 1 binding, because only its
            // Items are replaced here.
            communityEdCancelItems.Items = emailItems;

            string subject = null;
            string body = null;
            // Sends one email per merged session item. subject and body are passed by ref to
            // GetCommuntiyEdReturnEmail before the placeholders are filled. Every inserted value
            // is HTML-encoded except ProductList, which is already HTML. TotalPrice is cost minus
            // fee, so 90 - 20 gives $70.00.
            foreach (IxlaRex.GeneralStore.Email.CancelCommunityEdEmailItem item in communityEdCancelItems.Items)
            {
                string productHtml = IxlaRex.GeneralStore.Email.GetProductTemplateHtml();
                string costText = item.Cost.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                string description = item.Dates + "\n" + item.Days + "\n" + item.Time + "\n" + costText + "\nAttendee: " + item.Participants;
                string imageUrl = item.ThumbnailUrl + "&width=" + ProductImageSizes.Thumb.Width.ToString() + "&height=" + ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString();

                productHtml = productHtml
                    .Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(imageUrl)))
                    .Replace("{{ProductName}}", System.Net.WebUtility.HtmlEncode(item.Name))
                    .Replace("{{ProductDescription}}", System.Net.WebUtility.HtmlEncode(description));

                IxlaRex.GeneralStore.Email.GetCommuntiyEdReturnEmail(ref subject, ref body, connection);
                body = body
                    .Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(item.UserFirstName))
                    .Replace("{{ClassName}}", System.Net.WebUtility.HtmlEncode(item.Name))
                    .Replace("{{ProductList}}", productHtml)
                    .Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(item.OrderID))
                    .Replace("{{ClassFee}}", System.Net.WebUtility.HtmlEncode(costText))
                    .Replace("{{CancellationFee}}", System.Net.WebUtility.HtmlEncode(item.CancellationFee.ToString("C", CultureInfo.GetCultureInfo("en-US"))))
                    .Replace("{{TotalPrice}}", System.Net.WebUtility.HtmlEncode((item.Cost - item.CancellationFee).ToString("C", CultureInfo.GetCultureInfo("en-US"))));

                IxlaRex.GeneralStore.Email.SendEmail(subject, body, item.UserEmail, "");
            }

            // The total covers only orders whose refund succeeded, since failed orders added no
            // items.
            communityEdCancelItems.RefundTotal = emailItems.Sum(x => x.Cost - x.CancellationFee);
            lbl_cancel_Total_amount.Text = communityEdCancelItems.RefundTotal.ToString("C", CultureInfo.GetCultureInfo("en-US"));
            lbl_communityED_final_body.Text = "Your enrollment has been canceled.";

            rpt_community_edCancelFinal.DataSource = cancelledItems;
            rpt_community_edCancelFinal.DataBind();

            div_comunityEd_cancel_step1.Attributes.Add("style", "display:none");
            div_comunityEd_cancel_step2.Attributes.Add("style", "display:none");
            div_comunityEd_cancel_final.Attributes.Add("style", "display:block");
            up_community_ed_refund_popup.Update();
        }

        /// <summary>
        /// Holds the four identifiers of one enrollment line as strings.
        /// </summary>
        private class CancelledClassItem
        {
            public string OrderID { get; set; }

            public string CommunityEducationID { get; set; }

            public string SessionID { get; set; }

            public string AutoSequenceID { get; set; }
        }
    }
}
