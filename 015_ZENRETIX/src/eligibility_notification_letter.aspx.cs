/*
 * Lets staff pick a family contact, select that family's enrolled students, record a free, reduced
 * or paying meal status for them, and download a PDF notification letter built with iTextSharp.
 * The selected family reference lives in ViewState through gFamRefNum, and every loader reads it,
 * so it must be set before contact details or students are loaded. A first visit, or a cross-page
 * post from the determination page, fills the form, and later postbacks drive the dropdown, list
 * and button handlers. Printing reads the form, saves the letter options as user preferences
 * (restored on the next first load), writes the letter to a temporary file and streams that file
 * back as an attachment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using MySql.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using SelroTro;
using Telerik.Web.UI;
using AjaxControlToolkit;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class eligibility_notification_letter : System.Web.UI.Page
{
    /// <summary>
    /// Family reference shared by every loader on this page, kept in ViewState so it survives
    /// postbacks. It reads as an empty string when nothing was stored. LoadContactInfo and
    /// LoadContactStudents pass it to Convert.ToInt64, which throws on an empty or non-numeric
    /// value, so a real reference must be stored before either one runs.
    /// </summary>
    public string gFamRefNum
    {
        get
        {
            // The cast yields null when the key is absent. That null is turned into an empty
            // string below.
            string cFamRefNum = (string)ViewState["FamRefNum"];

            if (cFamRefNum != null)
                return cFamRefNum;

            return string.Empty;
        }
        set
        {
            ViewState["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// All setup runs only on the first request. Later postbacks keep control state through
    /// ViewState and are handled by the event methods further down.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //  http://stackoverflow.com/questions/17863222/jquery-ui-progressbar-in-masterpage-with-webform
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_view);

        // The steps below run in a fixed order. Privileges are checked first, then a default
        // family is picked, then the students and contact details are loaded for it, and last the
        // saved preferences are applied.
        if (!Page.IsPostBack)
        {
            // Both privilege checks must pass. Failing either one redirects to NotAuth.aspx.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            if (!CurrentUserSettings.GetCurrentUserPriv(12))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // LoadContacts stores the first matching family in gFamRefNum. The combo is then set
            // to that value so the form starts on a real family. The branches below may replace it
            // with the one passed from the determination page.
            LoadContacts();
            wc_contacts.SelectedValue = gFamRefNum;

            //  Load the reason codes.
            DataTable reasons = LoadReasons();
            // The reason dropdown is bound from the static reasons table. Its default selection of
            // INCOME needs a row with that ReasonCode, because ListControl throws when
            // SelectedValue names an item it does not hold.
            ddl_reason.DataTextField = "ReasonShortDescription";
            ddl_reason.DataValueField = "ReasonCode";
            ddl_reason.DataSource = reasons;
            ddl_reason.DataBind();
            ddl_reason.SelectedValue = "INCOME";

            // Today's date is built as month/day/year with no zero padding. For example, the
            // seventh day of the third month gives 3/7/ followed by the four-digit year. The print
            // code builds its own date line the same way.
            string efftMonth = DateTime.Now.Date.Month.ToString();
            string efftDay = DateTime.Now.Date.Day.ToString();
            string efftYear = DateTime.Now.Date.Year.ToString();
            string efftDate;

            efftDate = efftMonth + "/" + efftDay + "/" + efftYear;
            txt_effective_date.Text = efftDate;

            // Both action buttons start disabled, and only the branches below turn them back on.
            // If the page was cross-posted from somewhere else, or without the session values,
            // they stay off.
            btn_view.Enabled = false;
            btn_change_status.Enabled = false;

            //  This part checks to see if we came from determine_free_reduced_status.aspx.
            if (Page.PreviousPage != null)
            {
                // Only a cross-page post from the determination page, with a family reference in
                // Session, takes this path. The family, status and effective date chosen there
                // replace the defaults here.
                if (Page.PreviousPage.ToString() == "ASP.determine_free_reduced_status_aspx" && (Session["Eligibility_FamRef"] != null))
                {
                    wc_contacts.SelectedValue = Session["Eligibility_FamRef"].ToString();
                    // gFamRefNum must be updated before LoadContactStudents, because that query
                    // filters on it.
                    gFamRefNum = wc_contacts.SelectedValue;
                    LoadContactStudents();

                    if (Session["Eligibility_status"] != null)
                    {
                        ddl_status.SelectedValue = Session["Eligibility_Status"].ToString();
                    }

                    if (Session["Eligibility_Eff_Date"] != null)
                    {
                        txt_effective_date.Text = Session["Eligibility_Eff_Date"].ToString();
                    }

                    // This branch enables only the two buttons. The other inputs keep whatever
                    // enabled state the markup gives them.
                    btn_view.Enabled = true;
                    btn_change_status.Enabled = true;
                }
            }
            else
            {
                // On direct navigation, the students of the default family from LoadContacts are
                // loaded and every input is enabled.
                LoadContactStudents();

                lbox_students.Enabled = true;
                ddl_status.Enabled = true;
                ddl_reason.Enabled = true;
                txt_effective_date.Enabled = true;
                img_btn1.Enabled = true;
                cb_breakfast.Enabled = true;
                cb_lunch.Enabled = true;
                txt_hearing_official.Enabled = true;
                txt_phone1.Enabled = true;
                txt_address.Enabled = true;
                txt_csz.Enabled = true;
                txt_eligibility_official.Enabled = true;
                txt_phone2.Enabled = true;
                btn_view.Enabled = true;
                btn_change_status.Enabled = true;
            }

            //  Set the state of the controls:
            switch (ddl_status.SelectedValue)
            {
                // This control-state table is the same as the one in
                // ddl_status_OnSelectedIndexChanged, so change both together. Only O enables the
                // free-text reason box; the other statuses gray it out and clear it. D and O both
                // label the button 'Paying' because btn_change_status_Click maps both of them to
                // lunch status P.
                case "F":
                    cb_breakfast.Enabled = true;
                    cb_lunch.Enabled = true;
                    txt_denied_other.Enabled = false;
                    txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                    txt_denied_other.Text = "";
                    btn_change_status.Text = "Make Dependents 'Free'";
                    break;

                case "R":
                    cb_breakfast.Enabled = true;
                    cb_lunch.Enabled = true;
                    txt_denied_other.Enabled = false;
                    txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                    txt_denied_other.Text = "";
                    btn_change_status.Text = "Make Dependents 'Reduced'";
                    break;

                case "D":
                    cb_breakfast.Enabled = true;
                    cb_lunch.Enabled = true;
                    txt_denied_other.Enabled = false;
                    txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                    txt_denied_other.Text = "";
                    btn_change_status.Text = "Make Dependents 'Paying'";
                    break;

                // Unlike the other cases, O leaves any text already in the reason box in place.
                case "O":
                    cb_breakfast.Enabled = true;
                    cb_lunch.Enabled = true;
                    txt_denied_other.Enabled = true;
                    txt_denied_other.BackColor = System.Drawing.Color.Transparent;
                    btn_change_status.Text = "Make Dependents 'Paying'";
                    break;
            }

            // This fills the mailing-address labels from gFamRefNum and clears the combo's typed
            // text. The labels are later read back by btn_view_Click for the letter.
            LoadContactInfo();

            //  Load printing preferences
            cb_breakfast.Checked = Common.LoadPreference("EligNotLtr_ShowBreakfast", true);
            // Every key loaded here has a matching SavePreference call in btn_view_Click, so the
            // letter options entered at print time come back on the next visit. Renaming a key on
            // one side breaks that round trip.
            cb_lunch.Checked = Common.LoadPreference("EligNotLtr_ShowLunch", true);
            txt_hearing_official.Text = Common.LoadPreference("EligNotLtr_Official", "");
            txt_phone1.Text = Common.LoadPreference("EligNotLtr_Phone", "");
            txt_address.Text = Common.LoadPreference("EligNotLtr_Addr", "");
            txt_csz.Text = Common.LoadPreference("EligNotLtr_CSZ", "");
            txt_eligibility_official.Text = Common.LoadPreference("EligNotLtr_EligibilityOfficial", "");
            txt_phone2.Text = Common.LoadPreference("EligNotLtr_EligPhone", "");
            cb_adjust_for_window.Checked = Common.LoadPreference("EligNotLtr_AdjustForWindowedEnv", true);

            wc_contacts.Focus();
            // loadSSOCheckbox hides the SSO option unless the session school year is the one the
            // SSO letter text is written for.
            loadSSOCheckbox();
            // The main update panel is refreshed so the partial-page response carries all the
            // control changes above.
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Returns every reason code with its short description for the dropdown. The long text printed
    /// in the letter comes from the same table through GetReasonDescription.
    /// </summary>
    protected DataTable LoadReasons()
    {
        string tableName_reasons = "static_lunch_eligibility_notification_reasons";

        string sqlQuery = "SELECT ReasonCode, ReasonShortDescription " +
            "FROM " + tableName_reasons + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        return dt;
    }

    /// <summary>
    /// Picks one default family, the first by contact last and first name that has a named, member
    /// student outside grade 98 linked by record type 1 or 7. It leaves gFamRefNum empty when no
    /// family qualifies.
    /// </summary>
    protected void LoadContacts()
    {
        //  StuContactRef RecordType = 1,7
        string tableName_contacts = "Contacts";
        string tableName_stuContactRef = "StuContactRef";
        // The Students name is per school year and comes from SqlTableDefinitions, while Contacts
        // and StuContactRef are used under fixed names.
        string tableName_students = SqlTableDefinitions.GetAYearTablename("Students");

        //  Get family ref number
        string sqlQuery_contact = "SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) " +
            "AS ContactName " +
            "FROM " + tableName_contacts + " c " +
            "JOIN " + tableName_stuContactRef + " scr ON c.FamRefNum = scr.FamRefNum " +
            "JOIN " + tableName_students + " s ON s.StuRefNum = scr.StuRefNum " +
            "WHERE c.LastName <> '' AND c.FirstName <> '' AND s.LastName <> '' " +
            "AND s.FirstName <> '' AND s.Grade <> 98 AND s.IsMember = 1 " +
            "AND scr.RecordType IN (1,7) " +
            "ORDER BY c.LastName, c.FirstName;";

        // Only the first row is used, and the rest of the ordered result is discarded.
        DataTable dt_contact = DataAccess.RunSqlQuerywithDataTable(sqlQuery_contact);

        string famRefNum = "";
        if (dt_contact.Rows.Count > 0)
            famRefNum = dt_contact.Rows[0]["FamRefNum"].ToString();

        //  Store values
        gFamRefNum = famRefNum;
    }

    /// <summary>
    /// Fills the on-screen mailing block for the family in gFamRefNum. It expects at least one
    /// Contacts row for that family, because it reads Rows[0] without checking the count.
    /// </summary>
    protected void LoadContactInfo()
    {
        //  Parents and guardians are required and relational to Students, but since we
        //  assume they're the contact in most schools we'll use the Contacts table here
        //  for ease of printing mailing addresses later (without JOINs).
        string tableName_contacts = "Contacts";

        // Null name and address parts become empty strings, and CSZ is joined as City, State, two
        // spaces, Zip. For example, city X, state Y and zip Z give "X, Y  Z".
        string sqlQuery_contact = "SELECT CONCAT(IFNULL(FirstName,''), ' ', IFNULL(LastName,'')) " +
            "AS ContactName , Address , Address2 , CONCAT(IFNULL(City, ''), " +
            "', ', IFNULL(State, ''), '  ', IFNULL(Zip, '')) AS CSZ " +
            "FROM " + tableName_contacts + " " +
            "WHERE FamRefNum = " + Convert.ToInt64(gFamRefNum) + ";";

        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(sqlQuery_contact);

        //  Load values.
        lbl_contact_data.Text = dt_contacts.Rows[0]["ContactName"].ToString();
        lbl_address_data.Text = dt_contacts.Rows[0]["Address"].ToString();
        lbl_address2_data.Text = dt_contacts.Rows[0]["Address2"].ToString();
        lbl_CSZ_data.Text = dt_contacts.Rows[0]["CSZ"].ToString();

        // The second address line is shown only when it has text, so the screen has no blank line
        // for families without one.
        if (dt_contacts.Rows[0]["Address2"].ToString() != "")
        {
            ph_address2.Visible = true;
        }
        else
        {
            ph_address2.Visible = false;
        }

        // Clearing the combo's typed text leaves the box ready for the next search while the
        // selected value stays as it is.
        wc_contacts.Text = "";
    }

    /// <summary>
    /// Binds the students of the family in gFamRefNum to the list box, with StuRefNum as each
    /// item's value. The print and status-change handlers later read that value.
    /// </summary>
    protected void LoadContactStudents()
    {
        //  StuContactRef RecordType = 1,7
        string tableName_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_studentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tableName_stuContactRef = "StuContactRef";

        //  Get students.
        string sqlQuery_students = "SELECT DISTINCT s.StuRefNum , " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' - ', IFNULL(sl.LunchStatus, 'P')) " +
            "AS StudentName " +
            "FROM " + tableName_students + " s " +
            "JOIN " + tableName_stuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
            "LEFT JOIN " + tableName_studentLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
            "WHERE s.LastName <> '' AND s.FirstName <> '' AND scr.FamRefNum = " + Convert.ToInt64(gFamRefNum) + " " +
            "AND s.Grade <> 98 " +
            "AND s.IsMember = 1 " +
            "AND scr.RecordType IN (1,7) " +
            "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // The query uses the same filters as LoadContacts. Each label reads "Last, First - S",
        // where S is the stored lunch status, or P when the student has no StudentLunch row. The
        // list is sorted by grade from highest to lowest, then by last name with apostrophes
        // removed, then first and middle name.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(sqlQuery_students);

        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = dt_students;
        lbox_students.DataBind();

        //  Select all the kids by default.
        if (dt_students.Rows.Count > 0)
        {
            // Every student starts selected, so a status change or letter covers the whole family
            // unless the user deselects someone.
            foreach (System.Web.UI.WebControls.ListItem li in lbox_students.Items)
            {
                li.Selected = true;
            }
        }
    }

    /// <summary>
    /// Telerik's load-on-demand handler for the contact search box. The typed text goes through
    /// StringCleaner and is passed with a LIMIT 150 clause to the shared contact loader, and the
    /// combo is rebound to the FamRefNum and ContactName columns that loader returns.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable dt = TalveLia.Contact.LoadContacts("LIMIT 150", GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        this.wc_contacts.DataValueField = "FamRefNum";
        this.wc_contacts.DataTextField = "ContactName";
        this.wc_contacts.DataSource = dt;
        this.wc_contacts.DataBind();
    }

    /// <summary>
    /// Runs when a contact is chosen. gFamRefNum is set first because both loaders filter on it.
    /// The contact details and students are then reloaded and every input is enabled. An empty
    /// selection skips all of this and only clears and refocuses the box.
    /// </summary>
    protected void wc_contacts_ValueChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_contacts.SelectedValue != "")
        {
            gFamRefNum = wc_contacts.SelectedValue;
            LoadContactInfo();
            LoadContactStudents();

            lbox_students.Enabled = true;
            ddl_status.Enabled = true;
            ddl_reason.Enabled = true;
            txt_effective_date.Enabled = true;
            img_btn1.Enabled = true;
            cb_breakfast.Enabled = true;
            cb_lunch.Enabled = true;
            txt_hearing_official.Enabled = true;
            txt_phone1.Enabled = true;
            txt_address.Enabled = true;
            txt_csz.Enabled = true;
            txt_eligibility_official.Enabled = true;
            txt_phone2.Enabled = true;
            btn_view.Enabled = true;
            btn_change_status.Enabled = true;
        }

        wc_contacts.Text = "";
        wc_contacts.Focus();
        update_panel_main.Update();
    }

    /// <summary>
    /// Both buttons are enabled as soon as one student is selected, and the loop stops there. With
    /// no students selected, both stay disabled, so nothing can be printed or changed for an empty
    /// selection.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        //  Disable buttons
        btn_change_status.Enabled = false;
        btn_view.Enabled = false;

        //  Check if students are selected.
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            if (lbox_students.Items[i].Selected)
            {
                btn_change_status.Enabled = true;
                btn_view.Enabled = true;
                break;
            }
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Applies the per-status control layout whenever the status changes. The cases match the block
    /// in Page_Load.
    /// </summary>
    protected void ddl_status_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        switch (ddl_status.SelectedValue)
        {
            case "F":
                cb_breakfast.Enabled = true;
                cb_lunch.Enabled = true;
                txt_denied_other.Enabled = false;
                txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                txt_denied_other.Text = "";
                btn_change_status.Text = "Make Dependents 'Free'";
                break;

            case "R":
                cb_breakfast.Enabled = true;
                cb_lunch.Enabled = true;
                txt_denied_other.Enabled = false;
                txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                txt_denied_other.Text = "";
                btn_change_status.Text = "Make Dependents 'Reduced'";
                break;

            case "D":
                cb_breakfast.Enabled = true;
                cb_lunch.Enabled = true;
                txt_denied_other.Enabled = false;
                txt_denied_other.BackColor = System.Drawing.Color.LightGray;
                txt_denied_other.Text = "";
                btn_change_status.Text = "Make Dependents 'Paying'";
                break;

            case "O":
                cb_breakfast.Enabled = true;
                cb_lunch.Enabled = true;
                txt_denied_other.Enabled = true;
                txt_denied_other.BackColor = System.Drawing.Color.Transparent;
                btn_change_status.Text = "Make Dependents 'Paying'";
                break;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Writes a new lunch status for every selected student. Each write carries the effective date
    /// converted for MySQL and the logged-in user's name, taken from the currUserObject session
    /// entry, which must be present.
    /// </summary>
    protected void btn_change_status_Click(object sender, EventArgs e)
    {
        //  The ddl is F(ree), R(educed), D(enied), O(ther).  We need to change
        //  this to the lunch status values (F, R, or P).
        string status = ddl_status.SelectedValue;
        string lunchstatus = "P";
        string effectivedate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_effective_date.Text);
        string updatedby = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Dropdown-to-status mapping: F stays F and R stays R, while D, O and any other value all
        // become P. For example, choosing O sets the selected students to P.
        switch (status)
        {
            case "F":
                lunchstatus = "F";
                break;
            case "R":
                lunchstatus = "R";
                break;
            case "D":
                lunchstatus = "P";
                break;
            case "O":
                lunchstatus = "P";
                break;
            default:
                lunchstatus = "P";
                break;
        }

        // Only selected students are written. Students who are not selected keep their current
        // status.
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            if (lbox_students.Items[i].Selected)
            {
                Lunch.StudentLunchStatusChange(Convert.ToInt64(lbox_students.Items[i].Value), lunchstatus, effectivedate, updatedby);
            }
        }

        LoadContactStudents();                          //  Reload dependents so they update the status.
    }

    /// <summary>
    /// Looks up the long reason text for the letter. The code is escaped with MySqlHelper, and null
    /// is treated as an empty string. An unknown code returns an empty string, so the letter then
    /// prints "Your application was approved because: ."
    /// </summary>
    protected string GetReasonDescription(string reason_code)
    {
        string reason_desc = "";
        string tableName_reasons = "static_lunch_eligibility_notification_reasons";

        string sqlQuery_reason = "SELECT ReasonDescription FROM " + tableName_reasons + " WHERE ReasonCode='" + MySqlHelper.EscapeString(reason_code ?? "") + "';";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery_reason);

        if (dt.Rows.Count > 0)
            reason_desc = dt.Rows[0]["ReasonDescription"].ToString();

        return reason_desc;
    }

    /// <summary>
    /// Builds the notification letter PDF and sends it as a download. Content is added to the
    /// document flow from top to bottom, and then the non-discrimination statements are drawn at
    /// fixed positions near the page bottom.
    /// </summary>
    protected void btn_view_Click(object sender, EventArgs e)
    {
        //  The controls are looked up through the main content placeholder.
        ContentPlaceHolder cph =
            (ContentPlaceHolder)(this.Page.Master.FindControl("contentplaceholder_main"));

        // The school year from Session decides whether the SSO wording and the year-specific
        // notice are used. Convert.ToInt32 turns a missing entry into 0, which matches neither.
        int schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // The connection and the current SQL year are only passed on to the federal statement
        // routine. The currentSQLYear session entry must exist, since ToString is called on it
        // directly.
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The return address comes from the current building, but the state comes from building
        // index 0. That same state, in district_state, chooses the MN, IA and WI wording further
        // down.
        string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string buildingStreetAddr = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string buildingCityState = (Lic_Specs.CurrentBuildingSpecs().lic_City + ", "
            + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  "
            + Lic_Specs.CurrentBuildingSpecs().lic_Zip);
        string district_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        string today = DateTime.Now.Date.Month + "/" +
            DateTime.Now.Date.Day + "/" +
            DateTime.Now.Date.Year;

        // The local variables declared below share names with the page's control fields and hide
        // them inside this method. Later references such as cb_lunch and cb_breakfast, which have
        // no local copy, still use the fields.
        string contactName = ((Label)cph.FindControl("lbl_contact_data")).Text;
        string contactAddress = ((Label)cph.FindControl("lbl_address_data")).Text;
        string contactAddress2 = ((Label)cph.FindControl("lbl_address2_data")).Text;
        string contactCity = ((Label)cph.FindControl("lbl_CSZ_data")).Text;
        string effectiveDate = ((TextBox)cph.FindControl("txt_effective_date")).Text;
        string status = ((DropDownList)cph.FindControl("ddl_status")).SelectedValue;
        DropDownList ddl_reason = ((DropDownList)cph.FindControl("ddl_reason"));
        // The reason dropdown holds the short description, so the longer wording printed in the
        // letter is looked up separately.
        string eligibilityReasonDesc = GetReasonDescription(ddl_reason.SelectedValue);
        string statusOtherReason = ((TextBox)cph.FindControl("txt_denied_other")).Text;
        TextBox txt_hearing_official = ((TextBox)cph.FindControl("txt_hearing_official"));
        string hearingTitle = txt_hearing_official.Text;
        TextBox txt_phone1 = ((TextBox)cph.FindControl("txt_phone1"));
        string hearingPhone = txt_phone1.Text;
        TextBox txt_address = ((TextBox)cph.FindControl("txt_address"));
        string hearingAddress = txt_address.Text;
        TextBox txt_csz = ((TextBox)cph.FindControl("txt_csz"));
        string hearingCSZ = txt_csz.Text;
        TextBox txt_eligibility_official = ((TextBox)cph.FindControl("txt_eligibility_official"));
        string eligibilityOfficial = txt_eligibility_official.Text;
        TextBox txt_phone2 = ((TextBox)cph.FindControl("txt_phone2"));
        string eligibilityPhone = txt_phone2.Text;
        CheckBox cb_showBreakfast = ((CheckBox)cph.FindControl("cb_breakfast"));
        CheckBox cb_showLunch = ((CheckBox)cph.FindControl("cb_lunch"));
        CheckBox cb_showSSO = ((CheckBox)cph.FindControl("cb_summer_seamless_option"));
        CheckBox cb_adjustForWindow = ((CheckBox)cph.FindControl("cb_adjust_for_window"));

        // The options are saved before the PDF is built. Because the response ends when the file
        // is sent, these calls must run before that point for the next visit to restore them.
        Common.SavePreference("EligNotLtr_ShowBreakfast", cb_showBreakfast.Checked);
        Common.SavePreference("EligNotLtr_ShowLunch", cb_showLunch.Checked);
        Common.SavePreference("EligNotLtr_Official", txt_hearing_official.Text);
        Common.SavePreference("EligNotLtr_Phone", txt_phone1.Text);
        Common.SavePreference("EligNotLtr_Addr", txt_address.Text);
        Common.SavePreference("EligNotLtr_CSZ", txt_csz.Text);
        Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        Common.SavePreference("EligNotLtr_AdjustForWindowedEnv", cb_adjustForWindow.Checked);

        string applicationName = "PARENT/GUARDIAN NOTIFICATION LETTER FOR FREE OR REDUCED PRICE MEALS";

        string letter_P1 = "Dear Parent/Guardian:";
        string letter_P2MN = "Students enrolled in Ralsavio schools that participate in " +
            "the National School Lunch Program and the School Breakfast Program are eligible to " +
            "receive one breakfast and one lunch at no cost on each in-person academic school day " +
            "regardless of the application results listed below.";
        string letter_P2SSO = "Your school is offering the Seamless Summer Option and offering meals " +
            "at no cost in school year 2021-2022. For the purpose of other programs, such as P - EBT, your application " +
            "has been reviewed and the status is identified below.";
        // The effective date goes into the letter exactly as typed, unlike the MySQL-formatted
        // copy used when statuses are changed.
        string letter_P2FSSO = "Your children have been APPROVED for FREE meals, effective " + effectiveDate + ".";
        string letter_P2RSSO = "Your children have been APPROVED for REDUCED PRICE meals, effective " + effectiveDate + ".";
        string letter_P2DSSO = "Your total household income does not fall within the income guidelines. ";
        string letter_P2DSSO1 = "Your children will still receive school meals at no charge to you for the " +
            "entirety of the school year through school participation in the SSO. ";
        string letter_P2DSSO2 = "However, your children are not eligible for the additional income based benefits " +
            "our school may offer. ";
        // Both this text and letter_P2O embed the free-text reason, which the form only lets the
        // user edit when the status is O.
        string letter_P2OSSO = statusOtherReason + ".";

        string letter_P2F = "Your application for free or reduced price meals is APPROVED for FREE meals, effective " + effectiveDate + ".";
        string letter_P2F1 = "Your application was approved because: " + eligibilityReasonDesc + ".";
        string letter_P2R = "Your application for free or reduced price meals is APPROVED for REDUCED PRICE meals, effective " + effectiveDate + ".";
        string letter_P2D = "Your application for free or reduced price meals is DENIED because your income is higher than the qualifying income guidelines. ";
        string letter_P2O = "Your application for free or reduced price meals is DENIED for the following reasons:  " + statusOtherReason + ". ";
        string letter_P3 = "You may reapply for benefits at any time during the school year.  " +
            "If you are not eligible now but have a decrease in household income, " +
            "become unemployed, or have an increase in family size, fill out an application at that time.";
        string letter_WI_SEBT = "Summer EBT: If your child(ren) qualify for free or reduced price meals this " +
            "school year, they are also eligible to receive Summer EBT benefits for this upcoming summer. " +
            "Summer EBT provides funds for each eligible child to help with costs of food during the summer months. " +
            "To learn more about this program, to update your contact information, or to opt out of receiving " +
            "these benefits visit Summer EBT Benefit Management. " +
            "https://dpi.wi.gov/school-nutrition/programs/SummerEBT ";
        string letter_P3a = "You may contact us if you do not agree with the decision about your meal application.  " +
            "You may request a fair hearing by calling or writing:";
        // Iowa districts get a version of the appeal sentence that adds a ten-calendar-day limit.
        if (district_state == "IA")
            letter_P3a = "You may contact us if you do not agree with the decision about your meal application.  " +
                "You may request a fair hearing within 10 calendar days by calling or writing:";
        string letter_IA3 = "You may be eligible for Food Assistance.  The Supplemental Nutrition Assistance Program (SNAP), is a program to help buy food for good health.  If you want information or you want to apply, call 1-877-347-5678.  Go to https://dhsservices.iowa.gov/apspssp/ssp.portal to apply online.  If you have questions or if one or more of your children are not listed above, CONTACT YOUR CHILDREN'S SCHOOL.";
        // These three lines are used only by the MN notice block near the end, and only for one
        // specific school year.
        string letter_P4 = "New for the 2014-2015 School Year:";
        string letter_P4a = "- Students who qualify for reduced-price school meals will receive free lunches and breakfasts.";
        string letter_P4b = "- All kindergarten students qualify for free breakfasts.";
        string letter_P5 = "Sincerely,";

        string attachmentFilename = "EligibilityLetter.pdf";

        // The PDF is written to a temporary file rather than to memory. document.Open must be
        // called before the first Add. The file is read back for the response only after
        // document.Close has finished writing it through this stream.
        Document document = new Document(PageSize.LETTER);
        string tmpFile = Path.GetTempFileName();
        FileStream fs = new FileStream(tmpFile, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();

        //  Main font sizes.
        Font FONT_Header1 = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
        // Text paragraphs set their leading as 1.2 times their font size. Spacer paragraphs get a
        // fixed leading of 1.2 × 9 = 10.8, so one spacer adds about one line of body text.
        float normalFontSize = 9.0f;
        float normalLineSpacing = 1.2f * normalFontSize;
        float baseLineSpacing = 1.2f;
        Font FONT_Tiny = FontFactory.GetFont("Times-Roman", normalFontSize, Font.NORMAL);
        Font FONT_Tiny_Bold = FontFactory.GetFont("Times-Roman", normalFontSize, Font.BOLD);

        Paragraph paragraph = new Paragraph(applicationName, FONT_Header1);
        paragraph.Alignment = Element.ALIGN_CENTER;
        paragraph.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph);

        // A paragraph holding only a newline, with fixed leading, is how the letter adds vertical
        // gaps between sections throughout.
        document.Add(new Paragraph(normalLineSpacing, "\n"));

        //  Cover
        Paragraph paragraph_RN = new Paragraph(buildingName, FONT_Tiny);
        paragraph_RN.Alignment = Element.ALIGN_CENTER;
        paragraph_RN.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_RN);

        Paragraph paragraph_RA = new Paragraph(buildingStreetAddr, FONT_Tiny);
        paragraph_RA.Alignment = Element.ALIGN_CENTER;
        paragraph_RA.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_RA);

        Paragraph paragraph_RC = new Paragraph(buildingCityState, FONT_Tiny);
        paragraph_RC.Alignment = Element.ALIGN_CENTER;
        paragraph_RC.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_RC);

        // The date line has no MultipliedLeading, so it uses the library's default leading.
        Paragraph paragraph_EFFT = new Paragraph(today, FONT_Tiny);
        paragraph_EFFT.Alignment = Element.ALIGN_RIGHT;
        document.Add(paragraph_EFFT);

        Paragraph paragraph_C1 = new Paragraph(contactName, FONT_Tiny);
        paragraph_C1.Alignment = Element.ALIGN_LEFT;
        paragraph_C1.MultipliedLeading = baseLineSpacing;
        //  When adjusting for a windowed envelope, the name of the Contact is placed so that
        //  it shows up inside the window at the correct line.
        if (cb_adjustForWindow.Checked)
        {
            // The name's spacing is the writer's current vertical position minus 605, so the name
            // starts at the same height on the page whatever the header used. For example, a
            // position of 690 gives 85 units of spacing.
            paragraph_C1.SpacingBefore = writer.GetVerticalPosition(false) - 605;
            // The same 30-unit indent goes on all four address lines so they line up inside the
            // envelope window. The last line adds 20 units below it.
            paragraph_C1.IndentationLeft = 30;
        }
        document.Add(paragraph_C1);

        Paragraph paragraph_C2 = new Paragraph(contactAddress, FONT_Tiny);
        paragraph_C2.Alignment = Element.ALIGN_LEFT;
        paragraph_C2.MultipliedLeading = baseLineSpacing;
        if (cb_adjustForWindow.Checked)
            paragraph_C2.IndentationLeft = 30;
        document.Add(paragraph_C2);

        // The second address line is added even when it is empty, so the city line sits in the
        // same place either way.
        Paragraph paragraph_C3 = new Paragraph(contactAddress2, FONT_Tiny);
        paragraph_C3.Alignment = Element.ALIGN_LEFT;
        paragraph_C3.MultipliedLeading = baseLineSpacing;
        if (cb_adjustForWindow.Checked)
            paragraph_C3.IndentationLeft = 30;
        document.Add(paragraph_C3);

        Paragraph paragraph_C4 = new Paragraph(contactCity, FONT_Tiny);
        paragraph_C4.Alignment = Element.ALIGN_LEFT;
        paragraph_C4.MultipliedLeading = baseLineSpacing;
        if (cb_adjustForWindow.Checked)
        {
            paragraph_C4.IndentationLeft = 30;
            paragraph_C4.SpacingAfter = 20;
        }
        document.Add(paragraph_C4);

        document.Add(new Paragraph(normalLineSpacing, "\n"));

        Paragraph paragraph_P1 = new Paragraph(letter_P1, FONT_Tiny);
        paragraph_P1.Alignment = Element.ALIGN_LEFT;
        paragraph_P1.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_P1);
        // Ralsavio letters always carry the no-cost meal paragraph, for every status and school
        // year.
        if (district_state == "MN")
        {
            Paragraph paragraph_P2 = new Paragraph(letter_P2MN, FONT_Tiny);
            paragraph_P2.Alignment = Element.ALIGN_LEFT;
            paragraph_P2.MultipliedLeading = baseLineSpacing;
            document.Add(paragraph_P2);
            document.Add(new Paragraph("\n"));
        }
        document.Add(new Paragraph(normalLineSpacing, "\n"));

        // The SSO wording is used only when the SSO box is checked and the session year matches
        // the SSO year. In that case the student table comes from addStudentTable with zero costs.
        // Otherwise the status switch below runs and prices come from the pricing tables.
        if ((cb_showSSO.Checked) && (schoolYear == 2021))
        {
            Paragraph paragraph_SSO1 = new Paragraph(letter_P2SSO, FONT_Tiny);
            paragraph_SSO1.Alignment = Element.ALIGN_LEFT;
            paragraph_SSO1.MultipliedLeading = baseLineSpacing;
            document.Add(paragraph_SSO1);

            document.Add(new Paragraph("\n"));
            // F and R each print their own approval line followed by the same reason sentence,
            // built from the long reason description.
            if (status.Equals("F"))
            {
                Paragraph paragraph_SSO2F = new Paragraph(letter_P2FSSO, FONT_Tiny);
                paragraph_SSO2F.Alignment = Element.ALIGN_LEFT;
                paragraph_SSO2F.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_SSO2F);

                Paragraph paragraph_R1F = new Paragraph(letter_P2F1, FONT_Tiny);
                paragraph_R1F.Alignment = Element.ALIGN_LEFT;
                paragraph_R1F.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_R1F);

                document.Add(new Paragraph("\n"));
            }
            else if (status.Equals("R"))
            {
                Paragraph paragraph_SSO2R = new Paragraph(letter_P2RSSO, FONT_Tiny);
                paragraph_SSO2R.Alignment = Element.ALIGN_LEFT;
                paragraph_SSO2R.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_SSO2R);

                Paragraph paragraph_R1R = new Paragraph(letter_P2F1, FONT_Tiny);
                paragraph_R1R.Alignment = Element.ALIGN_LEFT;
                paragraph_R1R.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_R1R);

                document.Add(new Paragraph("\n"));
            }
            else
            {
                //  If this would usually return DENIED, put it out for others to see as meals are NOT at no cost.
                Paragraph paragraph_SSO2D1 = new Paragraph(letter_P2DSSO, FONT_Tiny);
                // The denial text is one paragraph with two child paragraphs added to it, and the
                // middle sentence uses the bold font. Alignment and leading are set on the parent
                // after the children are added.
                Paragraph paragraph_SSO2D2a = new Paragraph(letter_P2DSSO1, FONT_Tiny_Bold);
                Paragraph paragraph_SSO2D2b = new Paragraph(letter_P2DSSO2, FONT_Tiny);
                paragraph_SSO2D1.Add(paragraph_SSO2D2a);
                paragraph_SSO2D1.Add(paragraph_SSO2D2b);
                paragraph_SSO2D1.Alignment = Element.ALIGN_LEFT;
                paragraph_SSO2D1.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_SSO2D1);

                document.Add(new Paragraph("\n"));

                // D prints only the denial paragraph. O also prints the free-text reason as its
                // own paragraph.
                if (status.Equals("O"))
                {
                    //  If they were placed in the O(ther) status, this is because the SSO doesn't apply
                    //  to them.
                    Paragraph paragraph_SSO2O = new Paragraph(letter_P2OSSO, FONT_Tiny);
                    paragraph_SSO2O.Alignment = Element.ALIGN_LEFT;
                    paragraph_SSO2O.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_SSO2O);

                    document.Add(new Paragraph("\n"));
                }
            }

            //  Now, do the students.
            addStudentTable(document);
        }
        else
        {
            // Without SSO, F gets approval plus reason, R gets approval, the reapply paragraph and
            // the reason, and D and O get their denial plus the reapply paragraph. Any other value
            // adds nothing here.
            switch (status)
            {
                case "F":
                    Paragraph paragraph_R1F = new Paragraph(letter_P2F, FONT_Tiny);
                    paragraph_R1F.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1F.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1F);

                    document.Add(new Paragraph(normalLineSpacing, "\n"));

                    Paragraph paragraph_R1F1 = new Paragraph(letter_P2F1, FONT_Tiny);
                    paragraph_R1F1.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1F1.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1F1);
                    break;
                case "R":
                    Paragraph paragraph_R1R = new Paragraph(letter_P2R, FONT_Tiny);
                    paragraph_R1R.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1R.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1R);

                    Paragraph paragraph_R1SR = new Paragraph(letter_P3, FONT_Tiny);
                    paragraph_R1SR.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1SR.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1SR);

                    document.Add(new Paragraph(normalLineSpacing, "\n"));

                    Paragraph paragraph_R1F1R = new Paragraph(letter_P2F1, FONT_Tiny);
                    paragraph_R1F1R.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1F1R.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1F1R);
                    break;
                case "D":
                    Paragraph paragraph_R1D = new Paragraph(letter_P2D, FONT_Tiny);
                    paragraph_R1D.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1D.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1D);

                    Paragraph paragraph_RD = new Paragraph(letter_P3, FONT_Tiny);
                    paragraph_RD.Alignment = Element.ALIGN_LEFT;
                    paragraph_RD.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_RD);
                    break;
                case "O":
                    Paragraph paragraph_R1O = new Paragraph(letter_P2O, FONT_Tiny);
                    paragraph_R1O.Alignment = Element.ALIGN_LEFT;
                    paragraph_R1O.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_R1O);

                    Paragraph paragraph_RO = new Paragraph(letter_P3, FONT_Tiny);
                    paragraph_RO.Alignment = Element.ALIGN_LEFT;
                    paragraph_RO.MultipliedLeading = baseLineSpacing;
                    document.Add(paragraph_RO);
                    break;
            }

            // The cost table is built only when at least one meal column is wanted. With both
            // boxes unchecked, no table is added.
            if (cb_lunch.Checked || cb_breakfast.Checked)
            {
                // tableName_studentLunch holds the per-year Students table and
                // tableName_mealDetails holds StudentLunch. The queries below use them in those
                // roles.
                string tableName_studentLunch = SqlTableDefinitions.GetAYearTablename("Students");
                string tableName_mealDetails = SqlTableDefinitions.GetAYearTablename("StudentLunch");
                string tableName_priceOverrides = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
                string tableName_mealPrices = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                string tableName_kginfo = "static_kindergartengroups";
                // These amounts are in dollars. They are declared once for the whole loop and
                // reassigned only when a matching price row is found.
                double lunch_amt = 0.0;
                double breakfast_amt = 0.0;

                // Every row has exactly three cells: Dependent, then lunch and breakfast, or one
                // meal plus an empty cell. For example, lunch only gives "Dependent | Lunch |
                // (blank)". Missing cells would shift the rest of the table.
                PdfPTable table = new PdfPTable(3);

                PdfPCell cell = new PdfPCell(new Phrase("The cost for meals is as follows:", FONT_Tiny));
                cell.Colspan = 3;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Dependent", FONT_Tiny));
                cell.Colspan = 1;
                cell.Border = 0;
                table.AddCell(cell);

                // The header's column order, Lunch before Breakfast, must match the order of the
                // amount cells added for each student below.
                if (cb_lunch.Checked && cb_breakfast.Checked)
                {
                    cell = new PdfPCell(new Phrase("Lunch", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Breakfast", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);
                }

                if (!cb_lunch.Checked && cb_breakfast.Checked)
                {
                    cell = new PdfPCell(new Phrase("Breakfast", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);
                }

                if (cb_lunch.Checked && !cb_breakfast.Checked)
                {
                    cell = new PdfPCell(new Phrase("Lunch", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell.Colspan = 1;
                    cell.Border = 0;
                    table.AddCell(cell);
                }

                //  Go through the students in the list, and add their meal costs.
                ListBox lbox_students = (ListBox)cph.FindControl("lbox_students");
                // Every student in the list is checked, whether or not it is selected. The status
                // test below decides who appears in the table.
                for (int i = 0; i < lbox_students.Items.Count; i++)
                {
                    string iStuRef = lbox_students.Items[i].Value;
                    // For grade 0, the grade value and group description come from
                    // static_kindergartengroups, so price ranges can tell kindergarten groups
                    // apart. The inner join needs a matching group row for each student, and a
                    // missing StudentLunch row reads as status P.
                    DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "CONCAT(s.Lastname, ', ', s.FirstName) " +
                    "AS StudentName , s.Grade , CASE WHEN s.Grade=0 " +
                    "THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
                    "(CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) " +
                    "AS KindergartenGroupGradeValue , CAST((CASE WHEN s.Grade = 0 " +
                    "THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) " +
                    "AS CHAR) AS KindergartenGroupTypeDescription , " +
                    "IFNULL(sl.LunchStatus, 'P') " +
                    "AS LunchStatus " +
                    "FROM " + tableName_studentLunch + " s " +      //  s=Student inclusive of kindergarten special status
                    "LEFT JOIN " + tableName_mealDetails + " sl ON s.StuRefNum = sl.StuRefNum " +     //  might not exist, but at least make the link
                    "JOIN " + tableName_kginfo + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.StuRefNum = " + Convert.ToInt64(iStuRef) + ";");

                    //  Get the details of the selected kid.
                    string sStudentName = dt_student.Rows[0]["StudentName"].ToString();
                    // Rows[0] is read directly, so the query must return a row for every StuRefNum
                    // in the list.
                    string sStuGrade = dt_student.Rows[0]["Grade"].ToString();
                    string sStuKGGradeValue = dt_student.Rows[0]["KindergartenGroupGradeValue"].ToString();
                    string sStuKGGroupName = dt_student.Rows[0]["KindergartenGroupTypeDescription"].ToString();
                    string sStuDBLunchStatus = dt_student.Rows[0]["LunchStatus"].ToString();

                    //  Check to see if dependent needs to be removed from letter if the Report is for Free/Reduced.
                    if (sStuDBLunchStatus == status || (((status == "D") || (status == "O")) && (sStuDBLunchStatus == "P")))
                    {
                        // A student is listed when their stored status equals the letter's status,
                        // or when the letter is D or O and the student is P. For example, on an R
                        // letter a student stored as F is skipped, and on a D letter a student
                        // stored as P is listed.
                        cell = new PdfPCell(new Phrase(sStudentName, FONT_Tiny));
                        cell.Colspan = 1;
                        cell.Border = 0;
                        table.AddCell(cell);

                        //  Get the costs for the kid's lunch status, and menu type, and add to document.
                        DataTable dt_mealcost = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                            "MealTimeID, " +
                            "MealID, " +
                            "StuCost " +
                            "FROM " + tableName_priceOverrides + " p " +
                            "JOIN " + tableName_mealPrices + " d ON p.PricingGroupID = d.PriceGroupID " +
                            "   AND p.FromGrade <= " + sStuKGGradeValue + " AND p.ToGrade >= " + sStuKGGradeValue + ";");

                        // The price rows come from the pricing group whose FromGrade to ToGrade
                        // range contains the student's grade value. MealTimeID 0 is used for
                        // breakfast and 1 for lunch. MealID is 2 for F, 1 for R, and 0 for D and
                        // O. StuCost is divided by 100, so 275 becomes 2.75. If several rows
                        // match, the last one is used.
                        if (status == "F")
                        {
                            string _sqlBreakfast = "MealTimeID = 0 AND MealID = 2";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlBreakfast))
                            {
                                breakfast_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }

                            string _sqlLunch = "MealTimeID = 1 AND MealID = 2";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlLunch))
                            {
                                lunch_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }
                        }
                        else if (status == "R")
                        {
                            string _sqlBreakfast = "MealTimeID = 0 AND MealID = 1";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlBreakfast))
                            {
                                breakfast_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }

                            string _sqlLunch = "MealTimeID = 1 AND MealID = 1";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlLunch))
                            {
                                lunch_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }
                        }
                        else if (status == "D")
                        {
                            string _sqlBreakfast = "MealTimeID = 0 AND MealID = 0";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlBreakfast))
                            {
                                breakfast_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }

                            string _sqlLunch = "MealTimeID = 1 AND MealID = 0";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlLunch))
                            {
                                lunch_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }
                        }
                        else if (status == "O")
                        {
                            string _sqlBreakfast = "MealTimeID = 0 AND MealID = 0";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlBreakfast))
                            {
                                breakfast_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }

                            string _sqlLunch = "MealTimeID = 1 AND MealID = 0";
                            foreach (DataRow dr in dt_mealcost.Select(_sqlLunch))
                            {
                                lunch_amt = Convert.ToDouble(dr["StuCost"]) / 100;
                            }
                        }

                        // The amounts get two decimals after a dollar sign and space, so 2.75
                        // prints as "$ 2.75".
                        string _lunch = "$ " + string.Format("{0:f2}", lunch_amt);
                        string _breakfast = "$ " + string.Format("{0:f2}", breakfast_amt);

                        // The amount cells follow the same three branches as the header, which
                        // keeps each row at three cells.
                        if (cb_lunch.Checked && cb_breakfast.Checked)
                        {
                            cell = new PdfPCell(new Phrase(_lunch, FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);

                            cell = new PdfPCell(new Phrase(_breakfast, FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);
                        }

                        if (!cb_lunch.Checked && cb_breakfast.Checked)
                        {
                            cell = new PdfPCell(new Phrase(_breakfast, FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);

                            cell = new PdfPCell(new Phrase("", FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);
                        }

                        if (cb_lunch.Checked && !cb_breakfast.Checked)
                        {
                            cell = new PdfPCell(new Phrase(_lunch, FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);

                            cell = new PdfPCell(new Phrase("", FONT_Tiny));
                            cell.Colspan = 1;
                            cell.Border = 0;
                            table.AddCell(cell);
                        }
                    }
                }

                // The table is added once after the loop. It still has its header rows when no
                // student passes the filter.
                document.Add(table);
                document.Add(new Paragraph(normalLineSpacing, "\n"));
            }
        }


        //  Extra notice for Ralsavio in the 2014-2015 school year.
        if (district_state == "MN")
        {
            // This notice prints only for Ralsavio in the 2014 school year.
            if (schoolYear == 2014)
            {
                // Both bullet lines are indented 15 units under the heading line.
                Paragraph paragraph_P4 = new Paragraph(letter_P4, FONT_Tiny);
                paragraph_P4.Alignment = Element.ALIGN_LEFT;
                document.Add(paragraph_P4);

                Paragraph paragraph_P4a = new Paragraph(letter_P4a, FONT_Tiny);
                paragraph_P4a.Alignment = Element.ALIGN_LEFT;
                paragraph_P4a.IndentationLeft = 15;
                document.Add(paragraph_P4a);

                Paragraph paragraph_P4b = new Paragraph(letter_P4b, FONT_Tiny);
                paragraph_P4b.Alignment = Element.ALIGN_LEFT;
                paragraph_P4b.IndentationLeft = 15;
                document.Add(paragraph_P4b);

                document.Add(new Paragraph(normalLineSpacing, "\n"));
            }
        }

        // Only Iowa districts get the food-assistance paragraph, placed just before the
        // fair-hearing section.
        if (district_state == "IA")
        {
            //  For Iowa, adding SNAP link.
            Paragraph paragraph_IA3 = new Paragraph(letter_IA3, FONT_Tiny);
            paragraph_IA3.Alignment = Element.ALIGN_LEFT;
            paragraph_IA3.MultipliedLeading = baseLineSpacing;
            document.Add(paragraph_IA3);
            document.Add(new Paragraph(normalLineSpacing, "\n"));
        }

        if (district_state == "WI")
        {
            //  For Wisconsin, adding SEBT fine print where applicable
            if (status == "F" || status == "R")
            {
                document.Add(new Paragraph(normalLineSpacing, "\n"));

                Paragraph paragraph_SEBT = new Paragraph(letter_WI_SEBT, FONT_Tiny);
                paragraph_SEBT.Alignment = Element.ALIGN_LEFT;
                paragraph_SEBT.MultipliedLeading = baseLineSpacing;
                document.Add(paragraph_SEBT);
                document.Add(new Paragraph("\n"));

                document.Add(new Paragraph(normalLineSpacing, "\n"));
            }
        }

        // The appeal sentence, either the default or the Iowa version, is followed by four
        // indented lines: hearing official, address, city line and phone. That order differs from
        // the order of the inputs on the form.
        Paragraph paragraph_T3 = new Paragraph(letter_P3a, FONT_Tiny);
        paragraph_T3.Alignment = Element.ALIGN_LEFT;
        paragraph_T3.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_T3);

        Paragraph paragraph_T3H1 = new Paragraph(hearingTitle, FONT_Tiny);
        paragraph_T3H1.Alignment = Element.ALIGN_LEFT;
        paragraph_T3H1.MultipliedLeading = baseLineSpacing;
        paragraph_T3H1.IndentationLeft = 15;
        document.Add(paragraph_T3H1);

        Paragraph paragraph_T3H2 = new Paragraph(hearingAddress, FONT_Tiny);
        paragraph_T3H2.Alignment = Element.ALIGN_LEFT;
        paragraph_T3H2.MultipliedLeading = baseLineSpacing;
        paragraph_T3H2.IndentationLeft = 15;
        document.Add(paragraph_T3H2);

        Paragraph paragraph_T3H3 = new Paragraph(hearingCSZ, FONT_Tiny);
        paragraph_T3H3.Alignment = Element.ALIGN_LEFT;
        paragraph_T3H3.MultipliedLeading = baseLineSpacing;
        paragraph_T3H3.IndentationLeft = 15;
        document.Add(paragraph_T3H3);

        Paragraph paragraph_T3H4 = new Paragraph(hearingPhone, FONT_Tiny);
        paragraph_T3H4.Alignment = Element.ALIGN_LEFT;
        paragraph_T3H4.MultipliedLeading = baseLineSpacing;
        paragraph_T3H4.IndentationLeft = 15;
        document.Add(paragraph_T3H4);

        document.Add(new Paragraph(normalLineSpacing, "\n"));

        // The closing lines use the eligibility official's name and phone, not the hearing
        // contact.
        Paragraph paragraph_T4 = new Paragraph(letter_P5, FONT_Tiny);
        paragraph_T4.Alignment = Element.ALIGN_LEFT;
        paragraph_T4.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_T4);

        Paragraph paragraph_T4H1 = new Paragraph(eligibilityOfficial, FONT_Tiny);
        paragraph_T4H1.Alignment = Element.ALIGN_LEFT;
        paragraph_T4H1.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_T4H1);

        Paragraph paragraph_T4H2 = new Paragraph(eligibilityPhone, FONT_Tiny);
        paragraph_T4H2.Alignment = Element.ALIGN_LEFT;
        paragraph_T4H2.MultipliedLeading = baseLineSpacing;
        document.Add(paragraph_T4H2);

        // The statements below are drawn straight onto the page through DirectContent at absolute
        // coordinates, outside the paragraph flow. pos is the running height from the page bottom,
        // starting at 16.
        Rectangle r1 = document.PageSize;

        PdfContentByte cb = writer.DirectContent;

        float pos = 16f;

        if (district_state == "IA")
        {
            if (cb_adjustForWindow.Checked)
                document.NewPage();

            //  Called before the federal non-discrimination statement.
            float posIAND = Lunch.IowaNonDiscriminationStatement_PDF(cb, r1, pos);
            cb.SaveState();
            cb.SetLineWidth(0.5f);
            cb.MoveTo(r1.GetLeft(30), pos + posIAND + 2);
            cb.LineTo(r1.GetRight(30), pos + posIAND + 2);
            cb.Stroke();
            cb.RestoreState();

            pos = pos + posIAND + 2 + 2;
        }

        // The first call's return value is treated as the statement's height in the overlap check.
        // The call is then repeated with false as its last argument once the target page is
        // settled.
        float posND = Lunch.FederalNonDiscriminationStatement_PDF(cb, r1, pos, conn, currentYear, true);
        // The writer's vertical position is where the flowing text ended. If it lies below the top
        // of the statement area at pos + posND + 5, a new page is started. For example, pos 16 and
        // posND 150 give 171, so a text end at 140 forces a new page.
        float vPos = (float)writer.GetVerticalPosition(false);

        //  If the statement would overlap the text already written, move it to a new page.
        float posND_fix = pos + posND + 5;
        if (vPos < posND_fix)
        {
            //  Reset the document to a new position.
            document.NewPage();
            // The content layer and page size are fetched again after NewPage so drawing goes to
            // the new page.
            cb = writer.DirectContent;
            r1 = document.PageSize;
        }
        Lunch.FederalNonDiscriminationStatement_PDF(cb, r1, pos, conn, currentYear, false);


        //  Draw Lines.
        cb.SaveState();
        cb.SetLineWidth(0.5f);
        cb.MoveTo(r1.GetLeft(30), pos + posND + 2);
        cb.LineTo(r1.GetRight(30), pos + posND + 2);
        cb.Stroke();
        cb.RestoreState();

        cb.SaveState();
        cb.SetLineWidth(0.5f);
        // A short horizontal line runs from the right page edge to 25 units in from it, 248 units
        // above the bottom.
        cb.MoveTo(r1.GetRight(0), r1.GetBottom(248));
        cb.LineTo(r1.GetRight(25), r1.GetBottom(248));
        cb.Stroke();
        cb.RestoreState();

        //  Close document.
        document.Close();

        // The temporary file is sent as an attachment named EligibilityLetter.pdf. It is flushed
        // before it is deleted, and Response.End then stops the rest of the page from running.
        FileInfo file = new FileInfo(tmpFile);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + attachmentFilename);
        Response.ContentType = "application/pdf";
        Response.WriteFile(file.FullName);
        Response.Flush();
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Opens the status determination page, which can cross-post back to this page with the family,
    /// status and date it chose.
    /// </summary>
    protected void btn_NewDetermination_Click(object sender, EventArgs e)
    {
        HttpContext.Current.Response.Redirect("~/determine_free_reduced_status.aspx");
    }

    /// <summary>
    /// Outside the SSO school year, the SSO checkbox is disabled and hidden. Convert.ToInt16 turns
    /// a missing session entry into 0, which also hides it. In the SSO year, the checkbox takes its
    /// preference stored under the control's own ID.
    /// </summary>
    protected void loadSSOCheckbox()
    {
        //  Load the SSO checkboxes.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) != 2021)
        {
            cb_summer_seamless_option.Enabled = false;
            cb_summer_seamless_option.Visible = false;
            return;
        }

        cb_summer_seamless_option.Checked = PrireTia.Common.LoadPreference(cb_summer_seamless_option.ID.ToString(), true);
    }

    /// <summary>
    /// Saves the SSO checkbox under its control ID, the same key loadSSOCheckbox reads, so the
    /// choice persists between visits. Unchecking it also shows a browser alert.
    /// </summary>
    protected void cb_SSO_CheckedChanged(object sender, EventArgs e)
    {
        //  Ensure changes to SSO checkboxes are persistent.
        CheckBox c = (CheckBox)sender;
        if (c.Checked == false)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AlertMessage",
                    "<script language='javascript'>" +
                    "alert('" + "You have turned off the Seamless Summer Option notification letter.  " + "'); " +
                    "</script>", false);
        }

        PrireTia.Common.SavePreference(c.ID.ToString(), c.Checked);
    }

    /// <summary>
    /// Builds the student table for the SSO letter. It uses the same inclusion rule and column
    /// layout as btn_view_Click, but every cost prints as "$ 0.00" with no price lookup. It returns
    /// the same document it was given.
    /// </summary>
    protected Document addStudentTable(Document document)
    {
        ContentPlaceHolder ph = (ContentPlaceHolder)(this.Page.Master.FindControl("contentplaceholder_main"));

        string status = ((DropDownList)ph.FindControl("ddl_status")).SelectedValue;

        float normalFontSize = 9.0f;
        float normalLineSpacing = 1.2f * normalFontSize;
        Font FONT_Tiny = FontFactory.GetFont("Times-Roman", normalFontSize, Font.NORMAL);
        Font FONT_Tiny_Bold = FontFactory.GetFont("Times-Roman", normalFontSize, Font.BOLD);

        string tableName_studentLunch = SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_mealDetails = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tableName_priceOverrides = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
        string tableName_mealPrices = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
        string tableName_kginfo = "static_kindergartengroups";

        PdfPTable table = new PdfPTable(3);

        // The introductory row is added only when a meal column is shown, but the Dependent header
        // row is always added.
        if (cb_lunch.Checked || cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("The cost for meals is as follows:", FONT_Tiny));
            cell.Colspan = 3;
            cell.Border = 0;
            table.AddCell(cell);
        }

        PdfPCell cell1 = new PdfPCell(new Phrase("Dependent", FONT_Tiny));
        cell1.Colspan = 1;
        cell1.Border = 0;
        table.AddCell(cell1);

        if (cb_lunch.Checked && cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("Lunch", FONT_Tiny));
            cell.Colspan = 1;
            cell.Border = 0;
            table.AddCell(cell);

            PdfPCell cell2 = new PdfPCell(new Phrase("Breakfast", FONT_Tiny));
            cell2.Colspan = 1;
            cell2.Border = 0;
            table.AddCell(cell2);
        }

        if (!cb_lunch.Checked && cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("Breakfast", FONT_Tiny));
            cell.Colspan = 1;
            cell.Border = 0;
            table.AddCell(cell);

            PdfPCell cell2 = new PdfPCell(new Phrase("", FONT_Tiny));
            cell2.Colspan = 1;
            cell2.Border = 0;
            table.AddCell(cell2);
        }

        if (cb_lunch.Checked && !cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("Lunch", FONT_Tiny));
            cell.Colspan = 1;
            cell.Border = 0;
            table.AddCell(cell);

            PdfPCell cell2 = new PdfPCell(new Phrase("", FONT_Tiny));
            cell2.Colspan = 1;
            cell2.Border = 0;
            table.AddCell(cell2);
        }

        // With neither meal checked, the header and each student row still get two empty cells,
        // keeping the table at three columns.
        if (!cb_lunch.Checked && !cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("", FONT_Tiny));
            cell.Colspan = 1;
            cell.Border = 0;
            table.AddCell(cell);

            PdfPCell cell2 = new PdfPCell(new Phrase("", FONT_Tiny));
            cell2.Colspan = 1;
            cell2.Border = 0;
            table.AddCell(cell2);
        }

        //  Go through the students in the list, and add them to the table.
        ListBox lbox_students = (ListBox)ph.FindControl("lbox_students");
        // As in btn_view_Click, every listed student is checked, and the stored-status test
        // decides who is included.
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            string iStuRef = lbox_students.Items[i].Value;
            DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "CONCAT(s.Lastname, ', ', s.FirstName) " +
            "AS StudentName , s.Grade , CASE WHEN s.Grade=0 " +
            "THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
            "(CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) " +
            "AS KindergartenGroupGradeValue , CAST((CASE WHEN s.Grade = 0 " +
            "THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) " +
            "AS CHAR) AS KindergartenGroupTypeDescription , " +
            "IFNULL(sl.LunchStatus, 'P') " +
            "AS LunchStatus " +
            "FROM " + tableName_studentLunch + " s " +      //  s=Student inclusive of kindergarten special status
            "LEFT JOIN " + tableName_mealDetails + " sl ON s.StuRefNum = sl.StuRefNum " +     //  might not exist, but at least make the link
            "JOIN " + tableName_kginfo + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
            "WHERE s.StuRefNum = " + Convert.ToInt64(iStuRef) + ";");

            //  Get the details of the selected kid.
            string sStudentName = dt_student.Rows[0]["StudentName"].ToString();
            string sStuGrade = dt_student.Rows[0]["Grade"].ToString();
            string sStuKGGradeValue = dt_student.Rows[0]["KindergartenGroupGradeValue"].ToString();
            string sStuKGGroupName = dt_student.Rows[0]["KindergartenGroupTypeDescription"].ToString();
            string sStuDBLunchStatus = dt_student.Rows[0]["LunchStatus"].ToString();

            //  Check to see if dependent needs to be removed from letter if the Report is for Free/Reduced.
            if (sStuDBLunchStatus == status || (((status == "D") || (status == "O")) && (sStuDBLunchStatus == "P")))
            {
                cell1 = new PdfPCell(new Phrase(sStudentName, FONT_Tiny));
                cell1.Colspan = 1;
                cell1.Border = 0;
                table.AddCell(cell1);

                // Both amounts are fixed at zero for every student shown.
                string lunch_amt = "$ 0.00";
                string breakfast_amt = "$ 0.00";

                if (cb_lunch.Checked && cb_breakfast.Checked)
                {
                    PdfPCell cell_l = new PdfPCell(new Phrase(lunch_amt, FONT_Tiny));
                    cell_l.Colspan = 1;
                    cell_l.Border = 0;
                    table.AddCell(cell_l);

                    PdfPCell cell_b = new PdfPCell(new Phrase(breakfast_amt, FONT_Tiny));
                    cell_b.Colspan = 1;
                    cell_b.Border = 0;
                    table.AddCell(cell_b);
                }

                if (!cb_lunch.Checked && cb_breakfast.Checked)
                {
                    PdfPCell cell_b = new PdfPCell(new Phrase(breakfast_amt, FONT_Tiny));
                    cell_b.Colspan = 1;
                    cell_b.Border = 0;
                    table.AddCell(cell_b);

                    PdfPCell cell_b_b = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell_b_b.Colspan = 1;
                    cell_b_b.Border = 0;
                    table.AddCell(cell_b_b);
                }

                if (cb_lunch.Checked && !cb_breakfast.Checked)
                {
                    PdfPCell cell_l = new PdfPCell(new Phrase(lunch_amt, FONT_Tiny));
                    cell_l.Colspan = 1;
                    cell_l.Border = 0;
                    table.AddCell(cell_l);

                    PdfPCell cell_l_b = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell_l_b.Colspan = 1;
                    cell_l_b.Border = 0;
                    table.AddCell(cell_l_b);
                }

                if (!cb_lunch.Checked && !cb_breakfast.Checked)
                {
                    PdfPCell cell_b = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell_b.Colspan = 1;
                    cell_b.Border = 0;
                    table.AddCell(cell_b);

                    PdfPCell cell_b_b = new PdfPCell(new Phrase("", FONT_Tiny));
                    cell_b_b.Colspan = 1;
                    cell_b_b.Border = 0;
                    table.AddCell(cell_b_b);
                }
            }
        }

        // The table is followed by a spacer so the next section of the letter starts one line
        // below it.
        document.Add(table);
        document.Add(new Paragraph(normalLineSpacing, "\n"));

        return document;
    }
}
