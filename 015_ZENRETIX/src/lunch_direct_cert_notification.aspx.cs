/*
 * Builds a page for printing direct-certification notification letters for one family contact and
 * for editing each building's notice message. Page_Load fills the building list and contact
 * picker, picks a contact, and then loads that contact's address and students. It also sets the
 * state-specific options and the saved preferences. The selected family number is kept in
 * ViewState through gFamRefNum, and LoadContactInfo and LoadContactStudents both read it through
 * FamRefNumForQuery. The contact picker, the building list and the save button update that state
 * and redraw the main update panel. The OK button hands printing to a separate print class.
 */
#region - Using Includes - 

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using MySql.Data;
using MySql.Data.MySqlClient;

using TelmeLio;
using PrireTia;

using Telerik.Web.UI;

using BririVio;
using DalmeVia;

#endregion - Using Includes - 

public partial class lunch_direct_cert_notification : System.Web.UI.Page
{
#region - Properties -

    /// <summary>
    /// Selected family reference number, kept in ViewState so it survives postbacks; reading it
    /// before any value is set gives an empty string.
    /// </summary>
    public String gFamRefNum
    {
        get
        {
            String str = (String)ViewState["FamRefNum"];
            return ((str == null) ? String.Empty : str);
        }
        set
        {
            ViewState["FamRefNum"] = value;
        }
    }
#endregion - Properties -

#region - Page - 

	/// <summary>
	/// Handles the Load event of the Page control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="EventArgs"/> instance containing the event Data.</param>
	protected void Page_Load(object sender, EventArgs e)
    {
        // Registered as a postback control so a click on OK does a full postback instead of a
        // partial update-panel refresh.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_ok);

        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;

            Boolean bAllowView = CurrentUserSettings.GetCurrentUserPriv((Int16)Student_Enums.Priv.Lunch);

            Int16 numOfZENRETIX_Buildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Fills the building list with items whose text is "number - name" and whose value is
            // the building number; LoadLunchNotificationMessage later reads that value.
            for (Int32 i = 0; i < numOfZENRETIX_Buildings; i++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // LoadContacts sets gFamRefNum to the first contact alphabetically, or to empty when
            // no contact qualifies, and the picker is then set to match.
            LoadContacts();

            wc_contacts.SelectedValue = gFamRefNum;

            // Builds the date as month/day/year without zero padding, and both date boxes start
            // with it.
            string sToday = (DateTime.Now.Date).Month.ToString() + "/" + (DateTime.Now.Date).Day.ToString() + "/" + (DateTime.Now.Date).Year.ToString();

            txt_from_date.Text = sToday;
            txt_to_date.Text = sToday;

            // Runs after the building list is filled because it selects the first building, and
            // LoadLunchNotificationMessage below reads that selection.
            ResetSearch();

            // When this page is the target of a cross-page post from the free/reduced status page,
            // the family and effective date stored in session replace the defaults.
            if (Page.PreviousPage != null)
            {
                if (Page.PreviousPage.ToString() == "ASP.determine_free_reduced_status_aspx")
                {
                    if (Session["Eligibility_FamRef"] != null)
                    {
                        wc_contacts.SelectedValue = Session["Eligibility_FamRef"].ToString();
                        gFamRefNum = wc_contacts.SelectedValue;
                        LoadContactStudents();

                        if (Session["Eligibility_Eff_Date"] != null)
                        {
                            txt_from_date.Text = Session["Eligibility_Eff_Date"].ToString();
                            txt_to_date.Text = Session["Eligibility_Eff_Date"].ToString();
                        }
                    }
                }

            }
            else
            {
                // Only on a direct arrival are the date and eligibility-official inputs enabled
                // here.
                LoadContactStudents();

                txt_from_date.Enabled = true;
                txt_to_date.Enabled = true;
                img_btn1.Enabled = true;

                txt_eligibility_official.Enabled = true;
                txt_phone2.Enabled = true;
                txt_eligibility_official_email.Enabled = true;

            }

            LoadContactInfo();
            LoadLunchNotificationMessage();

            // The state is taken from the first building. IA and MN hide the user message, MN
            // removes form height option "2", and the official's email is shown only for MN.
            var sLicState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            ph_user_message.Visible = (((sLicState != "IA") && (sLicState != "MN")) ? true : false);
            if (sLicState == "MN") { rbl_form_height.Items.Remove(rbl_form_height.Items.FindByValue("2")); }

            // These preference keys are the same ones btn_ok_Click saves, so the last values
            // entered come back on the next visit.
            txt_eligibility_official.Text = Common.LoadPreference("EligNotLtr_EligibilityOfficial", "");
            txt_phone2.Text = Common.LoadPreference("EligNotLtr_EligPhone", "");
            txt_eligibility_official_email.Text = Common.LoadPreference("EligNotLtr_EligEmail", "");

            if (sLicState != "MN")
            {
                lbl_eligibility_offical_email.Visible = false;
                txt_eligibility_official_email.Visible = false;
            }


            loadSSOCheckbox();

            update_panel_main.Update();

            btn_ok.Enabled = Certification.IsFreeReducedEnabledForState();

        }
    }

    /// <summary>
    /// Returns gFamRefNum only if it parses as a long, and otherwise "0". For example, "123" gives
    /// "123", while "" or "12a" gives "0". This keeps the SQL built below numeric.
    /// </summary>
    protected string FamRefNumForQuery()
    {
        long famRefNum;
        return long.TryParse(gFamRefNum, out famRefNum) ? famRefNum.ToString() : "0";
    }

    /// <summary>
    /// Lists contacts that have at least one linked member student, excluding grade 98, with link
    /// record type 1 or 7 and both names non-blank. It only chooses the initial gFamRefNum and does
    /// not bind the picker.
    /// </summary>
    protected void LoadContacts()
    {
        string tbl_contacts = "Contacts";
        string tbl_stucontactref = "StuContactRef";
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                                "FROM " + tbl_contacts + " c " +
                                "JOIN " + tbl_stucontactref + " scr ON c.FamRefNum = scr.FamRefNum " +
                                "JOIN " + tbl_students +    " s ON s.StuRefNum = scr.StuRefNum " +
                                "WHERE c.LastName <> '' " +
                                "AND c.FirstName <> '' " +
                                "AND s.LastName <> '' " +
                                "AND s.FirstName <> '' " +
                                "AND s.Grade <> 98 AND s.IsMember = 1 AND scr.RecordType IN (1,7) " +
                                "ORDER BY c.LastName, c.FirstName;");

        string initialContact = "";
        if (dt.Rows.Count > 0)
        {
            initialContact = dt.Rows[0]["FamRefNum"].ToString();
        }

        gFamRefNum = initialContact;
    }
    /// <summary>
    /// Shows the selected family's name, address and city/state/zip from the first row found. The
    /// second address line is visible only when it is non-empty.
    /// </summary>
    protected void LoadContactInfo()
    {
        string tbl_contacts = "Contacts";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable
                                        ("SELECT CONCAT(IFNULL(FirstName,''), ' ', IFNULL(LastName,'')) AS ContactName , " +
                                        "Address , " +
                                        "Address2 , " +
                                        "CONCAT(IFNULL(City, ''), ', ', IFNULL(State, ''), '  ', IFNULL(Zip, '')) AS CSZ " +
                                        "FROM " + tbl_contacts + " " +
                                        "WHERE FamRefNum = " + FamRefNumForQuery() + ";");

        lbl_contact_data.Text = dt.Rows[0]["ContactName"].ToString();
        lbl_address_data.Text = dt.Rows[0]["Address"].ToString();
        lbl_address2_data.Text = dt.Rows[0]["Address2"].ToString();
        lbl_CSZ_data.Text = dt.Rows[0]["CSZ"].ToString();

        if (dt.Rows[0]["Address2"].ToString() != "")
        {
            ph_address2.Visible = true;
        }
        else
        {
            ph_address2.Visible = false;
        }

        // Clears the picker's typed text after the contact is loaded.
        wc_contacts.Text = "";
    }
    /// <summary>
    /// Binds the family's member students, excluding grade 98, with link type 1 or 7. They are
    /// ordered by grade descending and then by last name with apostrophes removed. Every student is
    /// preselected so the letter covers the whole family unless someone deselects students.
    /// </summary>
    protected DataTable LoadContactStudents()
    {
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_studlunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tbl_stucontactref = "StuContactRef";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT DISTINCT s.StuRefNum , s.Grade , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                            "FROM " + tbl_students +    " s " +
                            "JOIN " + tbl_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum " +
                            "LEFT JOIN " + tbl_studlunch + " sl ON s.StuRefNum = sl.StuRefNum " +
                            "WHERE s.LastName <> '' " +
                                "AND s.FirstName <> '' " +
                                "AND scr.FamRefNum = " + FamRefNumForQuery() +
                                " AND s.Grade <> 98 AND s.IsMember = 1  AND scr.RecordType IN (1,7) " +
                            "ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = dt;
        lbox_students.DataBind();

        if (dt.Rows.Count > 0) 
        { 
            foreach (ListItem item in lbox_students.Items) 
            { 
                item.Selected = true; 
            } 
        }


        return dt;
    }

#endregion - Page Events -

#region - Events -
    /// <summary>
    /// Fills the picker on demand with up to 150 contacts matching the cleaned typed text.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable dt = TalveLia.Contact.LoadContacts("LIMIT 150", GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataSource = dt;
        wc_contacts.DataBind();
    }
    /// <summary>
    /// An empty selection leaves the current family and its data unchanged. Only the typed text is
    /// cleared and focus is restored.
    /// </summary>
    protected void wc_contacts_ValueChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_contacts.SelectedValue != "")
        {
            gFamRefNum = wc_contacts.SelectedValue;
            LoadContactInfo();
            LoadContactStudents();

            txt_from_date.Enabled = true;
            txt_to_date.Enabled = true;
            img_btn1.Enabled = true;

            txt_eligibility_official.Enabled = true;
            txt_phone2.Enabled = true;
            txt_eligibility_official_email.Enabled = true;

        }

        wc_contacts.Text = "";
        wc_contacts.Focus();
        update_panel_main.Update();
    }
    /// <summary>
    /// "A" shows the all-students options and "R" shows the random-family options. Any other value
    /// hides both.
    /// </summary>
    protected void ddl_selection_criteria_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string category = ddl_selection_criteria.SelectedValue;

        ph_all_students.Visible = (category == "A") ? true : false;
        ph_random_family.Visible = (category == "R") ? true : false;

        update_panel_main.Update();

    }
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadLunchNotificationMessage();

        update_panel_main.Update();
    }

#region - Load Messages

    /// <summary>
    /// Reads the direct-certification notice text from the first row of the year and building table
    /// for the selected building.
    /// </summary>
    protected void LoadLunchNotificationMessage()
    {
        string tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg", Convert.ToInt16(ddl_building.SelectedValue));


        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT DirectCertNoticeMessage " +

                            "FROM " + tbl_name + ";");

        txt_lunch_notice_message.Text = dt.Rows[0]["DirectCertNoticeMessage"].ToString();
    }


#endregion Load Messages

    /// <summary>
    /// Restores the default sort, the default form height and the first building.
    /// </summary>
    protected void ResetSearch()
    {
        rbl_sort.SelectedValue = "N";
        rbl_form_height.SelectedValue = "1";
        ddl_building.SelectedIndex = 0;
    }
    /// <summary>
    /// Saves the official's name, phone and email under the keys Page_Load loads, then passes the
    /// master page's main content placeholder to the print class.
    /// </summary>
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        Common.SavePreference("EligNotLtr_EligEmail", txt_eligibility_official_email.Text);

        lunch_direct_cert_notofication_print class_lunch_direct_cert_notification_print = new lunch_direct_cert_notofication_print();
        class_lunch_direct_cert_notification_print.Do_lunch_direct_cert_notification_print((ContentPlaceHolder)(Page.Master.FindControl("ContentPlaceHolder_main")));
    }
    protected void btn_save_message_Click(object sender, EventArgs e)
    {
        string message_text = txt_lunch_notice_message.Text;

        // Backslashes are doubled and single quotes are doubled because the text is inlined into a
        // quoted MySQL literal. For example, O'Brien\ becomes O''Brien\\.
        message_text = message_text.Replace("\\", "\\\\");

        if (message_text.Contains("'"))
        {
            message_text = message_text.Replace("'", "''");
        }


        string tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg", Convert.ToInt16(ddl_building.SelectedValue));



        // The UPDATE has no WHERE clause, so it sets the message on every row of the selected
        // building's table.
        DataAccess.RunNonQueryTransaction(
                            "UPDATE " + tbl_name + " SET DirectCertNoticeMessage = '" + message_text + "';");


        update_panel_main.Update();
    }

    /// <summary>
    /// The checkbox state is a preference keyed by the control's ID and defaults to checked. It
    /// stays visible and enabled only when the session school year is 2021.
    /// </summary>
    protected void loadSSOCheckbox()
    {
        Int16 currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        cb_summer_seamless_option.Checked = Common.LoadPreference(cb_summer_seamless_option.ID.ToString(), true);

        if (currentSchoolYear != 2021)
        {
            cb_summer_seamless_option.Enabled = false;
            cb_summer_seamless_option.Visible = false;
        }
    }
    /// <summary>
    /// Warns the user when the option is turned off, then stores the new state under the same ID
    /// key that loadSSOCheckbox reads.
    /// </summary>
    protected void cb_SSO_CheckedChanged(object sender, EventArgs e)
    {
        var cb = (CheckBox)sender;

        if (cb.Checked == false)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AlertMessage", "<script language='javascript'>alert('You have turned off the Seamless Summer Option notification letter.  '); </script>", false);
        }

        Common.SavePreference(cb.ID.ToString(), cb.Checked);
    }

#endregion - Events -
}
