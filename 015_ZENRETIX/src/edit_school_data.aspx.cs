/*
 * Edits one building's school data for the school year held in session: the grade-line mappings,
 * the end-of-year capture day, Wisconsin and Nebraska count dates, the grade scale, WISEdata
 * inclusion and Iowa e-transcript settings. Page_Load chooses which panels and grids show from the
 * licensed state and school year. On the first request it binds the lookup lists and then calls
 * LoadSchoolData, which reads the SysInfo_SchoolData table and builds the seven-row table that all
 * four grade grids bind to. Save and grid handlers build SQL text, run it through
 * DataAccess.RunNonQueryTransaction and then call LoadSchoolData again. LoadDays and LoadContacts
 * must run before LoadSchoolData, because it selects the stored values inside those lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TalveLia;
using ElsaVo;
using TelmeLio;
using BririVio;

public partial class edit_school_data : Page
{
    /// <summary>
    /// Replaced at the start of every Page_Load by Common.LoadDays(), so the empty table created
    /// here never reaches any handler.
    /// </summary>
    private DataTable dt_days = new DataTable();

    #region page settings
    /// <summary>
    /// Kept in ViewState so the value survives postbacks of this page. A getter call before any set
    /// returns string.Empty rather than null. CurrStudent reads it.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // Casting a missing ViewState entry to string gives null, which falls through to the
            // empty-string return below.
            var result = (string)ViewState["StuRefNum"];
            if (result != null)
            {
                return result;
            }

            return string.Empty;
        }

        set
        {
            ViewState["StuRefNum"] = value;
        }
    }
    #endregion

    #region Page Events
    /*************************************************************************
    ** Procedure: Page_Load
    **  Called When Web Page Is Opened. Sets the state specific display
    **  options and loads the school data
    ** Modified:
    **************************************************************************/
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the visibility rules below are recomputed
        // each time from the current state and session year.
        dt_days = Common.LoadDays();

        #region DisplayOptions
        // The state decides which grids, placeholders and queries apply. The comparisons use the
        // Lic_Specs constants, while LoadGradeScale and LoadWISEdataInclusion compare against the
        // literal "WI".
        string inState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Convert.ToInt16 turns a missing session value into 0. That counts as "before 2016" in
        // every test below, so an Iowa user with no year set sees the pre-2016 panels and grid.
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string wiRalvoBexProfile = Common.GetWisconsinRalvoBexProfile();

        // The Iowa e-transcript panel shows for years before 2016 or from 2019 on. For example,
        // 2017 hides it and 2019 shows it.
        UpdatePanel_IA_ETranscripts.Visible = (inState == Lic_Specs.STATE_IOWA)
                                              && ((currentSchoolYear < 2016) || (currentSchoolYear >= 2019));

        // The GPA fields have a stricter window than the panel around them: 2019 and 2020 show the
        // e-transcript panel but hide the minimum and maximum GPA part, which comes back from
        // 2021.
        ph_etranscript_minimum_and_excessive_gpa.Visible = inState == Lic_Specs.STATE_IOWA
                                                           && ((currentSchoolYear < 2016) || (currentSchoolYear >= 2021));

        if (currentSchoolYear >= 2021)
        {
            // From 2021 the same checkbox, saved as IsExcessiveGpa by e_Save, is labelled as a
            // weighted-GPA flag.
            cb_ExcessiveGPA.Text = "Weighted GPA";
        }

        ph_etranscript_optional_fields.Visible = (inState == Lic_Specs.STATE_IOWA) && (currentSchoolYear < 2016);

        // For Iowa exactly one of the two Iowa grids is visible, split at 2016. The older grid
        // also carries the kindergarten literacy assessment column.
        gv_grade_level_ia.Visible = (inState == Lic_Specs.STATE_IOWA) && (currentSchoolYear < 2016);
        gv_grade_level_ia_new.Visible = (inState == Lic_Specs.STATE_IOWA) && (currentSchoolYear >= 2016);
        gv_grade_level_ne.Visible = inState == Lic_Specs.STATE_NEBRASKA;
        gv_grade_level_wi.Visible = inState == Lic_Specs.STATE_WISCONSIN;

        ph_wisconsin.Visible = inState == Lic_Specs.STATE_WISCONSIN;
        // The Wisconsin profile string picks the layout: "Choice" shows WISEdata inclusion, and
        // "Public" shows the October 1 date and, from 2022, the membership dates.
        ph_wisedata_inclusion.Visible = (inState == Lic_Specs.STATE_WISCONSIN) && (wiRalvoBexProfile == "Choice");
        ph_october1_wi.Visible = (inState == Lic_Specs.STATE_WISCONSIN) && (wiRalvoBexProfile == "Public");
        ph_membership_wi.Visible = (inState == Lic_Specs.STATE_WISCONSIN) && (wiRalvoBexProfile == "Public") && (currentSchoolYear >= 2022);
        // The first-Friday-in-May membership block also needs the user to be in a named beta test,
        // on top of every condition of the membership block.
        ph_ffm_membership_wi.Visible = (inState == Lic_Specs.STATE_WISCONSIN) && (wiRalvoBexProfile == "Public") && (currentSchoolYear >= 2022) && BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-2470");
        ph_cwcs.Visible = (inState == Lic_Specs.STATE_WISCONSIN) && (currentSchoolYear < 2016);
        ph_nebraska.Visible = (inState == Lic_Specs.STATE_NEBRASKA) && (currentSchoolYear < 2018);
        #endregion

        // Lists and stored values are loaded only on the first request. On postbacks the controls
        // keep their contents through view state, and each handler reloads what it changes.
        if (!Page.IsPostBack)
        {
            // Both run before LoadSchoolData so that the stored grade scale index and inclusion
            // code can be selected in lists that are already bound. Outside Wisconsin both return
            // without binding.
            LoadGradeScale();
            LoadWISEdataInclusion();

            // A session logged in at district level gets only the district notice panel. No data
            // is loaded and no privilege check is made.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // Privilege 8 gates the whole editor. Without it the user is redirected to
                // NotAuth.aspx.
                if (CurrentUserSettings.GetCurrentUserPriv(8))
                {
                    // LoadDays must come before LoadSchoolData, because LoadEOY inside it selects
                    // the stored end-of-year day in lbox_days_eoy.
                    LoadDays();

                    // LoadContacts binds lbox_contacts first, so LoadSchoolData can select the
                    // stored TranscriptContactRef among its items.
                    LoadContacts();
                    LoadSchoolData();

                    // Runs after LoadSchoolData because it selects the value that LoadSchoolData
                    // put into hdn_TranscriptContactPositionTitle. Outside Iowa that hidden field
                    // is not filled here.
                    LoadContactPositionTitles();

                    // Shows the school year as a span. For a session year of 2023, the short plus
                    // 1 becomes an int and the text is "2023-2024".
                    txt_school_yr.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);

                    string new_str = "";
                    string dist_id = "";

                    if (inState != Lic_Specs.STATE_NEBRASKA)
                    {
                        // Outside Nebraska the district is shown as number and type joined by " /
                        // ".
                        txt_dist_type_id.Text = Lic_Specs.CurrentBuildingSpecs().lic_DistNum + " / " + Lic_Specs.CurrentBuildingSpecs().lic_DistType;
                    }
                    else
                    {
                        // Nebraska District IDs have 6 digits.
                        dist_id = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadRight(6);
                        // PadRight(6) pads with spaces so Substring(2, 4) cannot run past the end
                        // of a short number. "123456" becomes "12-3456", "1234" becomes "12-34"
                        // followed by two spaces, and a longer value is cut to its first six
                        // characters.
                        new_str = dist_id.Substring(0, 2) + "-" + dist_id.Substring(2, 4);
                        txt_dist_type_id.Text = new_str;
                    }

                    if (inState == Lic_Specs.STATE_IOWA
                        && currentSchoolYear >= 2021)
                    {
                        // The term-type list is bound only for Iowa from 2021, the years in which
                        // e_Save reads the rank term from it.
                        this.ddl_term_types.DataSource = Courses.LoadTermTypes();
                        this.ddl_term_types.DataValueField = "TermTypeID";
                        this.ddl_term_types.DataTextField = "TermTypeDescription";
                        this.ddl_term_types.DataBind();

                        // The items with values 1, 17 and 35 are taken out so they cannot be
                        // chosen as the transcript rank term type.
                        this.ddl_term_types.Items.Remove(this.ddl_term_types.Items.FindByValue("1"));
                        this.ddl_term_types.Items.Remove(this.ddl_term_types.Items.FindByValue("17"));
                        this.ddl_term_types.Items.Remove(this.ddl_term_types.Items.FindByValue("35"));

                        // hdn_TranscriptTermType was filled from the stored
                        // etranscript_rank_term_type by LoadSchoolData above, so the saved type is
                        // shown as selected.
                        this.ddl_term_types.SelectedValue = this.hdn_TranscriptTermType.Value.ToString();

                        // ResetPage selects the stored rank term in the matching radio list and
                        // shows only the list for the selected type.
                        this.ResetPage();
                    }

                    string currschool = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                    txt_school_name.Text = currschool;

                    // Binds the optional field list and marks the stored selections, whether or
                    // not the optional field placeholder is visible.
                    LoadOptionalField();

                    // lbl_error may already hold the missing DayNames warning from LoadSchoolData,
                    // so its visibility follows whether any text was set.
                    if (lbl_error.Text.Length > 0)
                    {
                        lbl_error.Visible = true;
                    }
                    else
                    {
                        lbl_error.Visible = false;
                    }
                }
                else
                {
                    Response.Redirect("~/NotAuth.aspx");
                }
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
        }
    }
    #endregion

    #region Buttons

    /*************************************************************************
    ** Procedure: btn_save_eoy_Click
    **  Save End Of year Data
    ** Modified:
    **************************************************************************/
    protected void btn_save_eoy_Click(object sender, EventArgs e)
    {
        // Cleared first because the checks below append their messages to this label with +=.
        lbl_error.Visible = false;
        lbl_error.Text = "";

        // The SysInfo_SchoolData table for the current year and building, which is the same table
        // LoadSchoolData reads.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        // The grade scale is saved as the list position, not the item value. LoadSchoolData
        // restores it through SelectedIndex, so the row order of Static_CwcsGradeScale decides
        // what each stored number means.
        string tmpGradeScale = ddl_grade_scale.SelectedIndex.ToString();
        // SelectedValue is an empty string when the list was never bound, which is the case
        // outside Wisconsin.
        string tmpWISEdataInclusion = ddl_wisedata_inclusion.SelectedValue;

        // Each branch appends complete UPDATE statements ending in ";" here, and they are all sent
        // together in one call at the end.
        string MySQLCmd = "";

        // wisconsin only
        if (txt_third_friday_wi.Visible)
        {
            // The grade scale is written only while the CWCS placeholder shows, which is Wisconsin
            // before 2016.
            if (ph_cwcs.Visible)
            {
                MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET GradeScale = " + tmpGradeScale + ";";
            }

            if (ph_wisedata_inclusion.Visible)
            {
                MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET WISEdataInclusion = '" + tmpWISEdataInclusion + "';";
            }

            // getDay returns a MySQL-formatted date only when the entry matches an item in the day
            // list, and otherwise "". The slashes are then turned into dashes before the date is
            // put into the statement.
            string st1 = txt_third_friday_wi.Text;
            st1 = getDay(st1).Replace('/', '-');
            if (st1.Length > 1)
            {
                MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET ThirdFridayDate = '" + st1 + "';";
            }
            else
            {
                // A date that does not match only adds a message. The statements built for the
                // other fields are still run below, so a partly valid form saves its valid parts.
                lbl_error.Text += "Specified date for the Third Friday in September is not a defined Day Name. ";
                lbl_error.Visible = true;
            }

            // An October 1 date that does not match is reported only when its placeholder is
            // visible, which is the Public profile. In other cases it is left out of the update
            // without a message.
            string st0 = txt_october1_wi.Text;
            st0 = getDay(st0).Replace('/', '-');
            if (st0.Length > 1)
            {
                MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET OctoberOneChildCountDate = '" + st0 + "';";
            }
            else if (ph_october1_wi.Visible)
            {
                lbl_error.Text += "Specified date for the October 1 Child Count Date is not a defined Day Name. ";
                lbl_error.Visible = true;
            }

            // Membership dates are read only for Public schools from 2022, matching the visibility
            // rule for ph_membership_wi in Page_Load.
            if (ph_membership_wi.Visible)
            {
                string st2 = txt_membership_third_friday_wi.Text;
                st2 = getDay(st2).Replace('/', '-');
                if (st2.Length > 1)
                {
                    MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET MembershipThirdFridayDate = '" + st2 + "';";
                }
                else if (ph_membership_wi.Visible)
                {
                    lbl_error.Text += "Specified date for the Membership Third Friday in September is not a defined Day Name. ";
                    lbl_error.Visible = true;
                }

                string st3 = txt_membership_secondfridayjan_wi.Text;
                st3 = getDay(st3).Replace('/', '-');
                if (st3.Length > 1)
                {
                    MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET MembershipSecondFridayJanDate = '" + st3 + "';";
                }
                else if (ph_membership_wi.Visible)
                {
                    lbl_error.Text += "Specified date for the Membership Second Friday in January Child Count Date is not a defined Day Name. ";
                    lbl_error.Visible = true;
                }

                // The May date is read only while its textbox is enabled. Its error message
                // appears only when the beta-gated placeholder is visible.
                if (txt_membership_firstfridaymay_wi.Enabled == true)
                {
                    string st4 = txt_membership_firstfridaymay_wi.Text;
                    st4 = getDay(st4).Replace('/', '-');

                    if (st4.Length > 1)
                    {
                        MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET MembershipFirstFridayMayDate = '" + st4 + "';";
                    }
                    else if (ph_ffm_membership_wi.Visible)
                    {
                        lbl_error.Text += "Specified date for the Membership First Friday in May Child Count Date is not a defined Day Name. ";
                        lbl_error.Visible = true;
                    }
                }
            }
        }
        else if (txt_capture_date_ne.Visible)
        {
            //NE only; using this population for capture date, not end-of-year day.
            string temp_date = txt_capture_date_ne.Text;
            // Nebraska keeps its capture date in the ThirdFridayDate column. The date is
            // reformatted for MySQL and escaped with MySqlHelper.EscapeString, and a null result
            // becomes "" before escaping.
            temp_date = Common_thread_safe.ReformatDateForMySQL(temp_date);
            temp_date = MySqlHelper.EscapeString(temp_date ?? "");
            MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET ThirdFridayDate = '" + temp_date + "', GradeScale = " + tmpGradeScale + ";";
        }
        else
        {
            //IA, KS, MN, MO
            MySQLCmd = MySQLCmd + "UPDATE " + tablename + " SET GradeScale = " + tmpGradeScale + ";";
        }

        // In the Wisconsin branch every field can fail or be skipped, which leaves the text empty.
        // In that case no call is made.
        if (MySQLCmd != "")
        {
            DataAccess.RunNonQueryTransaction(MySQLCmd);
        }

        // Reloads so the form shows what is now stored, including dates normalised by getDay.
        LoadSchoolData();
    }

    /*************************************************************************
    ** Procedure: LoadGradeScale
    **  Load Grade Scale into local drop down list
    ** Modified:
    **************************************************************************/
    protected void LoadGradeScale()
    {
        // Binds the CWCS grade scale list only for Wisconsin and selects the first entry.
        // LoadSchoolData later replaces that selection with the stored index.
        string currState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string gradescalestatictablename = "Static_CwcsGradeScale";

        if (currState == "WI")
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + gradescalestatictablename + " ;");

            ddl_grade_scale.DataValueField = "CodeNumber";
            ddl_grade_scale.DataTextField = "GradeScaleShortDescription";
            ddl_grade_scale.DataSource = dt;
            ddl_grade_scale.DataBind();
            ddl_grade_scale.SelectedIndex = 0;
        }
    }

    /*************************************************************************
     ** Procedure: LoadWISEdataInclusion
     **  Load WISEdata Inclusion codes into local drop down list
     ** Modified:
     **************************************************************************/
    protected void LoadWISEdataInclusion()
    {
        // Binds the WISEdata inclusion codes only for Wisconsin. The stored code is selected later
        // in LoadSchoolData through SelectedValue.
        string currState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string tableName = "static_wisedata_inclusion";

        if (currState == "WI")
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableName + " ;");

            ddl_wisedata_inclusion.DataValueField = "InclusionCode";
            ddl_wisedata_inclusion.DataTextField = "InclusionDescription";
            ddl_wisedata_inclusion.DataSource = dt;
            ddl_wisedata_inclusion.DataBind();
        }
    }

    /*************************************************************************
    ** Procedure: e_Save
    **  Save Data
    ** Modified:
    **************************************************************************/
    protected void e_Save(object sender, EventArgs e)
    {
        // Saves the Iowa e-transcript settings. It builds one comma-separated SET list, and that
        // list is run as a single UPDATE at the end.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        // Both GPA error labels are hidden first, so a message from an earlier attempt does not
        // stay on screen after the input is corrected.
        lbl_maxgpa_error.Visible = false;
        lbl_mingpa_error.Visible = false;

        string MySQLCmd = "";

        string tmpMaxGPA = txt_maxgpa.Text;
        
        if (tmpMaxGPA != "")
        {
            try
            {
                double i = Convert.ToDouble(tmpMaxGPA);
            }
            catch
            {
                lbl_maxgpa_error.Text = "MaxGPA is not valid number";
                lbl_maxgpa_error.Visible = true;
                this.UpdatePanel_IA_ETranscripts.Update();
                return;
            }

            // Length > 2 is how the code tells whether an assignment is already in the list and
            // needs a leading comma. The same test is used for each later field.
            if (MySQLCmd.Length > 2)
            {
                MySQLCmd = MySQLCmd + ", MaxGpa = " + tmpMaxGPA;
            }
            else
            {
                MySQLCmd = "MaxGpa = " + tmpMaxGPA;
            }
        }

        // The minimum is checked after the maximum, so when both are invalid only the maximum
        // message appears. An empty box leaves the stored MinGpa unchanged.
        string tmpMinGPA = txt_mingpa.Text;
        
        if (tmpMinGPA != "")
        {
            try
            {
                double i = Convert.ToDouble(tmpMinGPA);
            }
            catch
            {
                lbl_mingpa_error.Text = "MinGPA is not valid number";
                lbl_mingpa_error.Visible = true;
                this.UpdatePanel_IA_ETranscripts.Update();
                return;
            }

            if (MySQLCmd.Length > 2)
            {
                MySQLCmd = MySQLCmd + ", MinGpa = '" + tmpMinGPA + "'";
            }
            else
            {
                MySQLCmd = "MinGpa = '" + tmpMinGPA + "'";
            }
        }

        // The rank term comes from the radio list that matches the selected term type. With type 2
        // and semester option "3", the update sets etranscript_rank_term = 3 and
        // etranscript_rank_term_type = 2. Any type not in the switch keeps termid at 0.
        int termtypeid = Convert.ToInt32(this.ddl_term_types.SelectedItem.Value);
        int termid = 0;

        switch (termtypeid)
        {
            case 4: //Quarter
                termid = Convert.ToInt32(this.rbl_Quarters.SelectedItem.Value);
                break;
            case 2: //Semester
                termid = Convert.ToInt32(this.rbl_Semesters.SelectedItem.Value);
                break;
            case 8: //Trimester
                termid = Convert.ToInt32(this.rbl_Trimesters.SelectedItem.Value);
                break;
            case 11: //Week
                termid = Convert.ToInt32(this.rbl_Weeks.SelectedItem.Value);
                break;
        }

        // The rank term assignment below is always added, so from here on the SET list is never
        // empty.
        if (MySQLCmd.Length > 2)
        {
            MySQLCmd = MySQLCmd + ", ";
        }

        MySQLCmd = MySQLCmd + "etranscript_rank_term = " + termid.ToString();
        MySQLCmd = MySQLCmd + ", etranscript_rank_term_type = " + termtypeid.ToString();

        // The position title code goes into the statement in single quotes, exactly as selected in
        // the list.
        string s_position_title_code = this.ddl_contact_position_title.SelectedValue;
        MySQLCmd = MySQLCmd + ", transcript_contact_position_title = '" + s_position_title_code + "'";

        // The checkbox becomes 1 or 0 for IsExcessiveGpa. LoadSchoolData reads it back by
        // comparing the column text with "True".
        if (cb_ExcessiveGPA.Checked)
        {
            MySQLCmd += ", IsExcessiveGpa = 1 ";
        }
        else
        {
            MySQLCmd += ", IsExcessiveGpa = 0 ";
        }

        // With no contact selected the contact reference is left out, so the stored
        // TranscriptContactRef stays as it was.
        String contactid = lbox_contacts.SelectedItem != null ? lbox_contacts.SelectedItem.Value : "";

        if (contactid.Length > 0)
        {
            if (MySQLCmd.Length > 2)
            {
                MySQLCmd = MySQLCmd + ",  TranscriptContactRef = '" + contactid + "'";
            }
            else
            {
                MySQLCmd = " TranscriptContactRef = '" + contactid + "'";
            }
        }

        // The UPDATE has no WHERE clause, so every grade-line row in the table gets the same
        // settings. This is why LoadSchoolData can read them from row 0.
        DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET " + MySQLCmd + ";");

        // The alert is registered under the key "InsertScript". It is sent with the partial-page
        // response and runs in the browser once the save is done.
        string popupScript = "<script language='javascript'>alert('Your changes have been saved.'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", popupScript, false);
    }

    /*************************************************************************
    ** Procedure: CheckDate
    **  Create a valid Date
    **  Will
    **  Reformat Date into mm-dd-yyyy
    **  Verify date is totally acceptable
    ** Modified:
    **************************************************************************/
    protected string CheckDate(string temp_date)
    {
        // Turns an m/d/y entry into zero-padded form: "9/5/2023" becomes "09/05/2023", and the
        // year part is kept as typed. Input of two characters or fewer gives "".
        string rtn = "";

        if (temp_date.Length > 2)
        {
            try
            {
                // With no slash, IndexOf gives -1 and Substring throws. With one slash, as in
                // "9/5", the day length i2 - (i1 + 1) is -1 and Substring throws. Either way the
                // catch returns "".
                int i1 = temp_date.IndexOf('/');
                int i2 = temp_date.LastIndexOf('/');
                string str1 = temp_date.Substring(0, i1).PadLeft(2, '0');
                string str2 = temp_date.Substring(i1 + 1, (i2 - (i1 + 1))).PadLeft(2, '0');
                rtn = str1 + '/' + str2 + '/' + temp_date.Substring(i2 + 1);
            }
            catch
            {
                rtn = "";
            }
        }

        return rtn;
    }

    /*************************************************************************
    ** Procedure: getDay
    **  Verify a date is in a valid Day Name is in the System
    ** Modified:
    **************************************************************************/
    protected string getDay(string str_date)
    {
        // Normalises the entry with CheckDate, then accepts it only if it equals the date part of
        // a day-list item. It returns the MySQL-formatted date on a match and "" otherwise.
        str_date = CheckDate(str_date);
        string rtn = "";

        try
        {
            // if user enters a valid date, then we should verify it is in the dayname tables
            int lastIndex = lbox_days_eoy.Items.Count;
            for (int iLoop = 0; iLoop < lastIndex; iLoop++)
            {
                string temp_date = lbox_days_eoy.Items[iLoop].Text;
                // The date part is the text before the first '-', minus the one character just
                // before the dash. For a text like "09/05/2023 - Mon" that gives "09/05/2023".
                int indexOF = temp_date.IndexOf('-');
                // An item whose text has no '-' makes Substring throw. The empty catch then ends
                // the whole search, and "" is returned even if a later item would have matched.
                temp_date = temp_date.Substring(0, indexOF - 1).Trim();
                if (str_date == temp_date)
                {
                    // found we can stop looking
                    rtn = Common_thread_safe.ReformatDateForMySQL(str_date);
                    break;
                }
            }
        }
        catch
        {
        }

        return rtn;
    }
   
    /*************************************************************************
    ** Procedure: GetDateForDayNum
    **  Get the Actual formated Day based on the in_day_num
    ** Modified:
    **************************************************************************/
    protected string GetDateForDayNum(string in_day_num)
    {
        // Turns a day number into its calendar date from the year's DayNames table, formatted
        // mm-dd-yyyy. It returns "" unless exactly one row matches, so a missing or repeated day
        // number gives no date.
        string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DATE_FORMAT(DayDate, '%m-%d-%Y') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName " +
            "FROM " + tablename + " " +
            "WHERE DayNumber = " + in_day_num + ";");

        string retStr = "";

        if (dt1.Rows.Count == 1)
        {
            retStr = dt1.Rows[0]["DayDate"].ToString();
        }

        return retStr;
    }

    /*************************************************************************
    ** Procedure: LoadContacts
    **  Load list of Potential Contacts into contact boxes
    ** Modified:
    **************************************************************************/
    protected void LoadContacts()
    {
        // Binds the possible transcript contacts, with the family reference number as the item
        // value.
        DataTable dt = Contact.LoadContacts();

        this.lbox_contacts.DataTextField = "ContactName";
        this.lbox_contacts.DataValueField = "FamRefNum";

        // gets ready for data binding and then does it
        this.lbox_contacts.DataSource = dt;
        this.lbox_contacts.DataBind();

        // Selects the first contact by default. LoadSchoolData moves the selection to the stored
        // TranscriptContactRef when one of the items matches it.
        if (this.lbox_contacts.Items.Count > 0)
        {
            this.lbox_contacts.SelectedIndex = 0;
        }

        this.UpdatePanel_IA_ETranscripts.Update();
    }

    /*************************************************************************
    ** Procedure: LoadContactPositionTitles
    **  Load list of Potential Contact Position Titles
    ** Modified:
    **************************************************************************/
    protected void LoadContactPositionTitles()
    {
        // Binds the contact position titles by code. The stored code is then selected from
        // hdn_TranscriptContactPositionTitle, which LoadSchoolData fills for Iowa.
        DataTable dt = Contact.LoadContactPositionTitles();

        this.ddl_contact_position_title.DataTextField = "TitleDescription";
        this.ddl_contact_position_title.DataValueField = "TitleCode";

        // gets ready for data binding and then does it
        this.ddl_contact_position_title.DataSource = dt;
        this.ddl_contact_position_title.DataBind();

        this.ddl_contact_position_title.SelectedValue = this.hdn_TranscriptContactPositionTitle.Value.ToString();

        this.UpdatePanel_IA_ETranscripts.Update();
    }

    /*************************************************************************
    ** Procedure: LoadSchoolData
    **  Load School Data for the grade lines
    ** Modified:
    **************************************************************************/
    protected DataTable LoadSchoolData()
    {
        // Reads the school data rows for the current state with their lookup descriptions. It
        // copies the first seven rows into a display table bound to all four grade grids, and also
        // fills the page-level fields kept in those rows. It returns the display table so the
        // update handlers can rebind with it.
        string currState = Lic_Specs.CurrentBuildingSpecs().lic_State;

        string schooldatatablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string kgtablename = "static_kindergartengroups";
        string daynamestablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        string gradetablename = "";
        string yearlimitstr = "";
        string kgassessmenttablename = "static_KindergartenLiteracyAssessments_ia";
        string assessmenttablename = "Static_KindergartenLiteracySubtestIDs";
        string programassessementtable = "static_programschedulecodes_WI";

        // Each branch uses LEFT JOINs so that every school data row is kept when a code has no
        // lookup match. The missing descriptions come back as DBNull, and Convert.ToString turns
        // them into "".
        string MySQLCmd = "";
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (currState == Lic_Specs.STATE_WISCONSIN)
        {
            gradetablename = "Static_GradeLevelPlacementCodes_WI";
            // The year limit sits in the JOIN's ON clause, not in a WHERE. A grade code outside
            // the school year's range still shows its row, only with an empty grade description.
            yearlimitstr = " AND (sg.StartYearAsOfFall IS NULL OR sg.StartYearAsOfFall <= " + currentSchoolYear + ")  AND (sg.EndYearAsOfFall IS NULL OR sg.EndYearAsOfFall >= " + currentSchoolYear + ") ";

            MySQLCmd = "SELECT s.LineNumber " +
                ", s.GradeLevel" +
                ", s.SchoolGradeData01" +
                ", s.SchoolGradeData02" +
                ", s.YearCapture" +
                ", s.ThirdFridayDate" +
                ", s.OctoberOneChildCountDate" +
                ", s.WISEdataInclusion" +
                ", kg.KindergartenGroupTypeDescription" +
                ", sg.GradeID" +
                ", CONCAT(GradeID, ' - ',GradeDescription)  AS GradeDescription" +
                ", ka.CodeNumber" +
                ", CONCAT(ka.ProgramScheduleCodeShortDescription, ' - ',ka.ProgramScheduleCodeDescription)  AS AssessmentShortDescription" +
                ", s.IsExcessiveGpa " +
                ", s.MaxGpa " +
                ", s.MinGpa " +
                ", s.TranscriptContactRef " +
                ", s.GradeScale " +
                ", s.MembershipThirdFridayDate " +
                ", s.MembershipSecondFridayJanDate " +
                ", s.MembershipFirstFridayMayDate " +
                "FROM " + schooldatatablename + " s " +
                "LEFT JOIN " + gradetablename + " sg " +
                " ON sg.GradeCode = s.SchoolGradeData01 " + yearlimitstr +
                "LEFT JOIN " + kgtablename + " kg ON s.LineNumber = kg.KindergartenGroupType " +
                "LEFT JOIN " + programassessementtable + " ka ON ka.CodeNumber = s.SchoolGradeData02 " +
                "ORDER BY s.LineNumber;";

            // The end-of-year save button is offered for Wisconsin and Nebraska and hidden in the
            // Iowa branch.
            btn_save_eoy.Visible = true;
        }
        else if (currState == Lic_Specs.STATE_NEBRASKA)
        {
            gradetablename = "Static_GradeLevelPlacementCodes_NE";

            // The Nebraska query has no GPA, contact or WISEdata columns. This is why the reads of
            // MaxGpa, MinGpa and TranscriptContactRef below are skipped for Nebraska.
            MySQLCmd = "SELECT s.LineNumber, s.GradeLevel, s.SchoolGradeData01, s.YearCapture, kg.KindergartenGroupTypeDescription , s.ThirdFridayDate, sg.GradeID, " +
                "CONCAT(GradeID, ' - ',GradeDescription)  AS GradeDescription " +
                "FROM " + schooldatatablename + " s " +
                "LEFT JOIN " + gradetablename + " sg ON sg.GradeCode = s.SchoolGradeData01 " +
                "LEFT JOIN " + kgtablename + " kg ON s.LineNumber = kg.KindergartenGroupType " +
                "ORDER BY s.LineNumber;";

            btn_save_eoy.Visible = true;
        }
        else if (currState == Lic_Specs.STATE_RALSAVIO || currState == Lic_Specs.STATE_IOWA)
        {
            // in MN and IA
            gradetablename = "Static_GradeLevelPlacementCodes_IA";

            // In this branch the year limit applies to the literacy assessments, so an assessment
            // outside the current year's range leaves its description columns empty.
            yearlimitstr = " AND (ka.StartYearAsOfFall IS NULL OR ka.StartYearAsOfFall <= " + currentSchoolYear + ")  AND (ka.EndYearAsOfFall IS NULL OR ka.EndYearAsOfFall >= " + currentSchoolYear + ") ";

            MySQLCmd = "SELECT s.LineNumber " +
                ", s.GradeLevel" +
                ", s.SchoolGradeData01" +
                ", s.SchoolGradeData02" +
                ", s.YearCapture" +
                ", kg.KindergartenGroupTypeDescription" +
                ", sg.GradeID" +
                ", sg.GradeDescription" +
                ", ka.AssessmentStateCode" +
                ", ka.AssessmentShortDescription" +
                ", kt.AssessmentSubTest1" +
                ", kt.AssessmentSubTest2" +
                ", kt.AssessmentSubTest3" +
                ", s.IsExcessiveGpa " +
                ", s.MaxGpa " +
                ", s.MinGpa " +
                ", s.transcript_contact_position_title " +
                ", s.etranscript_rank_term " +
                ", s.etranscript_rank_term_type " +
                ", s.TranscriptContactRef " +
                "FROM " + schooldatatablename + " s " +
                "LEFT JOIN " + gradetablename + " sg ON sg.GradeCode = s.SchoolGradeData01 " +
                "LEFT JOIN " + kgtablename + " kg ON s.LineNumber = kg.KindergartenGroupType " +
                "LEFT JOIN " + kgassessmenttablename + " ka ON ka.AssessmentStateID = s.SchoolGradeData02 " + yearlimitstr +
                "LEFT JOIN " + assessmenttablename + " kt ON ka.AssessmentStateCode = kt.AssessmentStateCode " +
                "ORDER BY s.LineNumber;";

            btn_save_eoy.Visible = false;
        }
        else 
        {
            // Any other state stops the page here with an exception naming the state.
            throw new NotImplementedException("Edit School Data is not programmed for use in State: " + currState);
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(MySQLCmd);

        // The DayNames rows themselves are not used. Only the row count matters, and it decides
        // whether the warning further down is shown.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + daynamestablename + ";");
        string schoolcontact = "";
        // Selects the stored transcript contact in lbox_contacts and refreshes the name and phone
        // labels. When no item matches, the earlier selection, normally the first contact, stays.
        // The loop does not break, so with repeated values the last match wins.
        if (currState != Lic_Specs.STATE_NEBRASKA)
        {
            if (dt.Rows.Count > 0)
            {
                // found something
                schoolcontact = dt.Rows[0]["TranscriptContactRef"].ToString();
            }

            // set school contact
            for (int iLoop = 0; iLoop < this.lbox_contacts.Items.Count; iLoop++)
            {
                // if match is found, update displayed info
                if (this.lbox_contacts.Items[iLoop].Value == schoolcontact)
                {
                    this.lbox_contacts.SelectedIndex = iLoop;
                }
            }

            // load contact
            lbox_contacts_info();
        }

        // build new dt
        DataTable dtnew = new DataTable();
        DataColumn dc;

        // Only the schema of dtnew is used: Clone below copies its columns into dtCopy without
        // rows.
        dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE_LINE";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE_LEVEL";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PROGRAM_SCHEDULE";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "KG_LIT_ASSESS";
        dtnew.Columns.Add(dc);

        // IA data model for iowa
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MAX_GPA";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MIN_GPA";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        // EXCESSIVE_GPA is the only Boolean column. The rest hold strings so that DBNull values
        // can be shown as "".
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "EXCESSIVE_GPA";
        dtnew.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YEAR_CAPTURE";
        dtnew.Columns.Add(dc);

        DataTable dtCopy = dtnew.Clone();
        string str_MaxGPA = "";
        string str_MinGPA = "";

        if (currState != Lic_Specs.STATE_NEBRASKA)
        {
            // From here on the code reads dt.Rows[0] and, in the loop, rows 0 to 6. The table must
            // therefore hold at least seven rows or the index throws, and rows past the seventh
            // are never shown.
            str_MaxGPA = Convert.ToString(dt.Rows[0]["MaxGpa"]);
            str_MinGPA = Convert.ToString(dt.Rows[0]["MinGpa"]);
        }

        if (currState == Lic_Specs.STATE_WISCONSIN)
        {
            try
            {
                // The stored grade scale is a list position saved by btn_save_eoy_Click. A DBNull
                // value or an index outside the list throws and is swallowed, which leaves the
                // current selection.
                int iIdx = Convert.ToInt32(dt.Rows[0]["GradeScale"]);
                this.ddl_grade_scale.SelectedIndex = iIdx;
            }
            catch
            {
            }

            try
            {
                // The stored inclusion code is selected by value. A code that is not in the list
                // is swallowed by the catch in the same way.
                string sIdx = dt.Rows[0]["WISEdataInclusion"].ToString();
                ddl_wisedata_inclusion.SelectedValue = sIdx;
            }
            catch
            {
            }
        }

        // Only Iowa copies the rank term, term type and position title into hidden fields.
        // Page_Load, ResetPage and LoadContactPositionTitles read them from there.
        if (currState == Lic_Specs.STATE_IOWA)
        {
            hdn_TranscriptTerm.Value = dt.Rows[0]["etranscript_rank_term"].ToString();
            hdn_TranscriptTermType.Value = dt.Rows[0]["etranscript_rank_term_type"].ToString();
            hdn_TranscriptContactPositionTitle.Value = dt.Rows[0]["transcript_contact_position_title"].ToString();
        }

        // The flag is set again on every row, so the checkbox follows the last of the seven rows.
        // e_Save writes the same value to all rows.
        bool excessiveGpa = false;

        string copyYearCapture = "";
        // Seven is a fixed row count. The grids always show grade lines taken from the first seven
        // rows, in LineNumber order.
        for (int iLoop = 0; iLoop < 7; iLoop++)
        {
            dtCopy.Rows.Add(dtCopy.NewRow());
            dtCopy.Rows[iLoop]["GRADE_LINE"] = Convert.ToString(dt.Rows[iLoop]["LineNumber"]);
            // GRADE comes from the kindergarten group joined on LineNumber, and GRADE_LEVEL from
            // the grade placement lookup. The edit handlers later match dropdown item text against
            // these descriptions.
            dtCopy.Rows[iLoop]["GRADE"] = Convert.ToString(dt.Rows[iLoop]["KindergartenGroupTypeDescription"]);
            dtCopy.Rows[iLoop]["GRADE_LEVEL"] = Convert.ToString(dt.Rows[iLoop]["GradeDescription"]);

            if (currState == Lic_Specs.STATE_IOWA)
            {
                dtCopy.Rows[iLoop]["KG_LIT_ASSESS"] = Convert.ToString(dt.Rows[iLoop]["AssessmentShortDescription"]);
                dtCopy.Rows[iLoop]["MAX_GPA"] = Convert.ToString(dt.Rows[iLoop]["MaxGpa"]);
                dtCopy.Rows[iLoop]["MIN_GPA"] = Convert.ToString(dt.Rows[iLoop]["MinGpa"]);

                if (dt.Rows[iLoop]["IsExcessiveGpa"].ToString() == "True")
                {
                    dtCopy.Rows[iLoop]["EXCESSIVE_GPA"] = true;
                    excessiveGpa = true;
                }
                else
                {
                    dtCopy.Rows[iLoop]["EXCESSIVE_GPA"] = false;
                    excessiveGpa = false;
                }
            }
            else if (currState == Lic_Specs.STATE_WISCONSIN)
            {
                dtCopy.Rows[iLoop]["PROGRAM_SCHEDULE"] = Convert.ToString(dt.Rows[iLoop]["AssessmentShortDescription"]);
            }

            // YearCapture holds a day number. Each row costs one DayNames query, and the label is
            // overwritten each time, so it ends up describing the seventh row.
            string yearCapture = Convert.ToString(dt.Rows[iLoop]["YearCapture"]);
            string calcyearCapture = "";
            if (yearCapture != null && yearCapture != "")
            {
                calcyearCapture = GetDateForDayNum(yearCapture);
            }

            if ((calcyearCapture != "") && (calcyearCapture != null))
            {
                lbl_end_of_year_day_num.Text = "End of year day is set as:  " + calcyearCapture + ".";
            }
            else
            {
                lbl_end_of_year_day_num.Text = "End of year day is not specified.";
            }

            if (currState == Lic_Specs.STATE_WISCONSIN)
            {
                // Each read of a missing column throws. The catch hides that field's textbox and
                // label, and btn_save_eoy_Click then sees the hidden textbox. Rows are read one
                // after another, so the final text comes from the seventh row.
                try
                {
                    string tid4 = dt.Rows[iLoop]["ThirdFridayDate"].ToString();
                    txt_third_friday_wi.Text = tid4;
                }
                catch
                {
                    txt_third_friday_wi.Visible = false;
                    lbl_third_friday_wi.Visible = false;
                }

                try
                {
                    string tid5 = dt.Rows[iLoop]["OctoberOneChildCountDate"].ToString();
                    txt_october1_wi.Text = tid5;
                }
                catch
                {
                    txt_october1_wi.Visible = false;
                    lbl_october1_wi.Visible = false;
                }

                try
                {
                    string tid6 = dt.Rows[iLoop]["MembershipThirdFridayDate"].ToString();
                    txt_membership_third_friday_wi.Text = tid6;
                }
                catch
                {
                    txt_membership_third_friday_wi.Visible = false;
                    lbl_membership_third_friday_wi.Visible = false;
                }

                try
                {
                    string tid7 = dt.Rows[iLoop]["MembershipSecondFridayJanDate"].ToString();
                    txt_membership_secondfridayjan_wi.Text = tid7;
                }
                catch
                {
                    txt_membership_secondfridayjan_wi.Visible = false;
                    lbl_membership_secondfridayjan_wi.Visible = false;
                }

                try
                {
                    string tid8 = dt.Rows[iLoop]["MembershipFirstFridayMayDate"].ToString();
                    txt_membership_firstfridaymay_wi.Text = tid8;
                }
                catch
                {
                    txt_membership_firstfridaymay_wi.Visible = false;
                    lbl_membership_firstfridaymay_wi.Visible = false;
                }
            }
            else if (currState == Lic_Specs.STATE_NEBRASKA)
            {
                try
                {
                    // For Nebraska the capture date is kept in ThirdFridayDate. If that column
                    // cannot be read, the capture date textbox is hidden.
                    string temp1 = dt.Rows[iLoop]["ThirdFridayDate"].ToString();
                    txt_capture_date_ne.Text = temp1;
                }
                catch
                {
                    txt_capture_date_ne.Visible = false;
                    txt_capture_date_ne.Visible = false;
                }
            }

            // copyYearCapture ends as the seventh row's day number, and LoadEOY selects that day
            // in lbox_days_eoy. The row-update handlers write that selection back as YearCapture.
            dtCopy.Rows[iLoop]["YEAR_CAPTURE"] = yearCapture;
            copyYearCapture = yearCapture;

            // The same warning is written on every pass. Page_Load later shows the label on the
            // first request because its text is not empty.
            if (dt1.Rows.Count < 1)
            {
                lbl_error.Text = "Dayname table is not defined. No date will be shown";
                lbl_error.Visible = true;
            }
        }

        if (copyYearCapture.Length > 0)
        {
            LoadEOY(copyYearCapture);
        }

        // The page-level GPA fields and the checkbox are filled only when their columns were part
        // of the query, which excludes Nebraska.
        if (currState != Lic_Specs.STATE_NEBRASKA)
        {
            this.txt_maxgpa.Text = str_MaxGPA;
            this.txt_mingpa.Text = str_MinGPA;
            this.cb_ExcessiveGPA.Checked = excessiveGpa;
        }

        // The same table is bound to all four grids whether visible or not. Each edit handler can
        // then look up its row by EditIndex in its own grid.
        gv_grade_level_ia.DataSource = dtCopy;
        gv_grade_level_ia.DataBind();

        gv_grade_level_ia_new.DataSource = dtCopy;
        gv_grade_level_ia_new.DataBind();

        gv_grade_level_ne.DataSource = dtCopy;
        gv_grade_level_ne.DataBind();

        gv_grade_level_wi.DataSource = dtCopy;
        gv_grade_level_wi.DataBind();

        // The grid update panel is refreshed explicitly so partial postbacks show the rebound
        // rows.
        this.update_panel_grade_level_gridviews.Update();
        return dtCopy;
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the type stores it and resets the rank term to "1", so ResetPage selects the
        // first option of every list before showing the list for the new type.
        this.hdn_TranscriptTermType.Value = ddl_term_types.SelectedValue;
        this.hdn_TranscriptTerm.Value = "1";
        this.ResetPage();
    }

    protected void ResetPage()
    {
        // For "1", "17" or any unknown value, every list is set back to option "1". Any other case
        // sets only the list that holds that value; for example, "6" selects quarter 6 and leaves
        // the other lists as they were.
        switch (this.hdn_TranscriptTerm.Value.ToString())
        {
            case "1":
                this.rbl_Semesters.SelectedValue = "1";
                this.rbl_Quarters.SelectedValue = "1";
                this.rbl_Trimesters.SelectedValue = "1";
                this.rbl_Weeks.SelectedValue = "1";
                break;
            case "2":
                this.rbl_Semesters.SelectedValue = "2";
                break;
            case "3":
                this.rbl_Semesters.SelectedValue = "3";
                break;
            case "4":
                this.rbl_Quarters.SelectedValue = "4";
                break;
            case "5":
                this.rbl_Quarters.SelectedValue = "5";
                break;
            case "6":
                this.rbl_Quarters.SelectedValue = "6";
                break;
            case "7":
                this.rbl_Quarters.SelectedValue = "7";
                break;
            case "8":
                this.rbl_Trimesters.SelectedValue = "8";
                break;
            case "9":
                this.rbl_Trimesters.SelectedValue = "9";
                break;
            case "10":
                this.rbl_Trimesters.SelectedValue = "10";
                break;
            case "11":
                this.rbl_Weeks.SelectedValue = "11";
                break;
            case "12":
                this.rbl_Weeks.SelectedValue = "12";
                break;
            case "13":
                this.rbl_Weeks.SelectedValue = "13";
                break;
            case "14":
                this.rbl_Weeks.SelectedValue = "14";
                break;
            case "15":
                this.rbl_Weeks.SelectedValue = "15";
                break;
            case "16":
                this.rbl_Weeks.SelectedValue = "16";
                break;
            case "17":
                this.rbl_Semesters.SelectedValue = "1";
                this.rbl_Quarters.SelectedValue = "1";
                this.rbl_Trimesters.SelectedValue = "1";
                this.rbl_Weeks.SelectedValue = "1";
                break;
            default:
                this.rbl_Semesters.SelectedValue = "1";
                this.rbl_Quarters.SelectedValue = "1";
                this.rbl_Trimesters.SelectedValue = "1";
                this.rbl_Weeks.SelectedValue = "1";
                break;
        }

        // Shows only the radio list for the selected type. A type that is not in the switch leaves
        // the visibility from the last request as it was.
        int termtypeid = Convert.ToInt32(this.ddl_term_types.SelectedItem.Value);
        switch (termtypeid)
        {
            case 4: //Quarter
                this.rbl_Quarters.Visible = true;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_Summer.Visible = false;
                break;
            case 2: //Semester
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = true;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_Summer.Visible = false;
                break;
            case 8: //Trimester
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = true;
                this.rbl_Weeks.Visible = false;
                this.rbl_Summer.Visible = false;
                break;
            case 11: //Week
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = true;
                this.rbl_Summer.Visible = false;
                break;
            case 35: //Summer
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.rbl_Summer.Visible = true;
                break;
        }

        // ResetPage runs from Page_Load and from the type dropdown event, so the panel is
        // refreshed explicitly for the partial postback.
        this.UpdatePanel_IA_ETranscripts.Update();
    }

    /*************************************************************************
    ** Procedure: LoadEOY
    **  Load EOY value into Days list box and highlight instance
    ** Modified:
    **************************************************************************/
    protected void LoadEOY(string eoy_day)
    {
        // Selects the first day whose DayNumber value equals the stored day. When there is no
        // match, the index 0 set by LoadDays stays selected.
        for (int iLoop = 0; iLoop < this.lbox_days_eoy.Items.Count; iLoop++)
        {
            string tempDayCode = this.lbox_days_eoy.Items[iLoop].Value;
            if (eoy_day == tempDayCode)
            {
                this.lbox_days_eoy.SelectedIndex = iLoop;
                break;
            }
        }
    }

    /*************************************************************************
    ** Procedure: LoadDays
    **  Load Days into local list box
    ** Modified:
    **************************************************************************/
    protected void LoadDays()
    {
        // Binds DayNumber as the value and DayName as the text. getDay reads the date from this
        // text, and the row-update handlers write the selected value as YearCapture.
        DataTable dt = Common.LoadDays();

        this.lbox_days_eoy.DataValueField = "DayNumber";
        this.lbox_days_eoy.DataTextField = "DayName";

        // gets ready for data binding and then does it
        this.lbox_days_eoy.DataSource = dt;
        this.lbox_days_eoy.DataBind();
        this.lbox_days_eoy.SelectedIndex = 0;
    }

    /*************************************************************************
    ** Procedure: LoadOptionalField
    **  Load Optional Field
    ** Modified:
    **************************************************************************/
    protected void LoadOptionalField()
    {
        // Binds the Iowa optional field names and marks those whose IsSelected column reads "1".
        // This works because item i was bound from row i just before.
        string schooldatatablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData_OptionalFields_IA");
        string MySQLCmd = "SELECT * FROM " + schooldatatablename + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(MySQLCmd);

        this.lbox_optional_fields.DataTextField = "FieldName";
        this.lbox_optional_fields.DataValueField = "FieldName";

        // gets ready for data binding and then does it
        this.lbox_optional_fields.DataSource = dt;
        this.lbox_optional_fields.DataBind();

        for (int iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
        {
            if (dt.Rows[iLoop]["IsSelected"].ToString() == "1")
            {
                this.lbox_optional_fields.Items[iLoop].Selected = true;
            }
        }
    }

    //Cancelling edit in the WI grade level grid
    protected void gv_student_RowCancelingEdit_wi(object sender, GridViewCancelEditEventArgs e)
    {
        // EditIndex is set to the cancelled row only so its controls can be found and put back to
        // read-only text. It is then cleared and the grid rebuilt by LoadSchoolData.
        this.gv_grade_level_wi.EditIndex = e.RowIndex;
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         

        //Get row and return it back to none focus, and back to template text
        GridViewRow gvrow = this.gv_grade_level_wi.Rows[this.gv_grade_level_wi.EditIndex];
        TextBox quarterbox = (TextBox)(gvrow.FindControl("txt_grade_level_wi"));
        TextBox tb0 = (TextBox)(gvrow.FindControl("txt_program_schedule_wi"));
        DropDownList quarterbox1 = (DropDownList)(gvrow.FindControl("ddl_grade_level_wi"));
        DropDownList tb00 = (DropDownList)(gvrow.FindControl("ddl_program_schedule_wi"));

        quarterbox.ReadOnly = true;
        quarterbox.Visible = true;

        tb0.Visible = true;
        tb0.ReadOnly = true;

        quarterbox.BorderStyle = BorderStyle.None;
        tb0.BorderStyle = BorderStyle.None;

        quarterbox1.Visible = false;
        tb00.Visible = false;

        //Reset everything to start of process
        this.gv_grade_level_wi.EditIndex = -1;

        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        this.gv_grade_level_wi.EditIndex = -1;
        LoadSchoolData();
    }

       protected void gv_student_RowUpdating_wi(object sender, GridViewUpdateEventArgs e)
    {
        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        // The row is taken before LoadSchoolData rebinds the grid. The update is then built from
        // this row's controls, not from the rebound rows.
        GridViewRow gvrow = this.gv_grade_level_wi.Rows[e.RowIndex];
        this.gv_grade_level_wi.EditIndex = e.RowIndex;
        LoadSchoolData();
        this.gv_grade_level_wi.EditIndex = e.RowIndex;
        
        string SchoolGradeData01 = "";

        TextBox tbExGrdeLine = (TextBox)(gvrow.FindControl("txt_grade_line_wi"));
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level_wi"));
        DropDownList ddlProgSchedule = (DropDownList)(gvrow.FindControl("ddl_program_schedule_wi"));
        // Builds the SET list from the chosen codes. Grade 12, schedule 3 and day 180 give
        // "SchoolGradeData01 = 12 , SchoolGradeData02 = 3, YearCapture = 180".
        string return2 = ddlGradeLevel.SelectedItem.Value;
        if (return2 != "")
        {
            SchoolGradeData01 = "SchoolGradeData01 = " + return2 + " ";
        }

        string return3 = ddlProgSchedule.SelectedItem.Value;
        if (return3 != "")
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", SchoolGradeData02 = " + return3;
            }
            else
            {
                SchoolGradeData01 = "SchoolGradeData02 = " + return3;
            }
        }

        // The end-of-year day comes from the single page-level day list, not from the row, so the
        // day selected there is written to whichever row is being updated.
        string returnCode = "";
        returnCode = lbox_days_eoy.SelectedItem.Value;
        if (returnCode.Length > 0)
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", YearCapture = " + returnCode;
            }
            else
            {
                SchoolGradeData01 = "YearCapture = " + returnCode;
            }
        }
        else
        {
            lbl_error.Text = "Not a Valid End of Year date in DayNames table";
            lbl_error.Visible = true;
        }

        string tempLineNum = tbExGrdeLine.Text;

        int lineNumber;
        // The update runs only if no error was raised and the line number parses as an int, and
        // the WHERE limits it to that grade line. Otherwise the grid stays in edit mode on this
        // row.
        if (this.lbl_error.Visible == false && int.TryParse(tempLineNum, out lineNumber))
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " " +
                   "SET " + SchoolGradeData01 + " WHERE LineNumber =  " + lineNumber + "; ");

            this.gv_grade_level_wi.EditIndex = -1;
            this.gv_grade_level_wi.DataSource = LoadSchoolData();
            this.gv_grade_level_wi.DataBind();
        }

        this.update_panel_grade_level_gridviews.Update();
    }

       protected void gv_student_RowEditing_wi(object sender, GridViewEditEventArgs e)
    {
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename = "Static_GradeLevelPlacementCodes_WI";

        // Only grade codes in effect for the current school year are offered. The text uses the
        // same GradeID and description concatenation that LoadSchoolData shows, so the text match
        // below finds the stored grade.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCode, CONCAT(GradeID, ' - ',GradeDescription) AS GradeID  FROM " + tablename + 
            @" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + currentSchoolYear + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + currentSchoolYear + ");");

        //Get row and return it back to none focus, and back to template text

        int tempEditNum = e.NewEditIndex;
        // EditIndex must be set before LoadSchoolData rebinds, so the row at this index is created
        // with its edit template holding the dropdowns found below. It is set again after the
        // rebind.
        this.gv_grade_level_wi.EditIndex = tempEditNum;
        LoadSchoolData();
        this.gv_grade_level_wi.EditIndex = tempEditNum;


        GridViewRow gvrow = this.gv_grade_level_wi.Rows[tempEditNum];
        DropDownList ddlGradeLine = (DropDownList)(gvrow.FindControl("ddl_grade_level_wi"));
        ddlGradeLine.DataSource = dt;
        ddlGradeLine.DataValueField = "GradeCode";
        ddlGradeLine.DataTextField = "GradeID";
        // gets ready for data binding and then does it
        ddlGradeLine.DataBind();
        ddlGradeLine.Visible = true;

        TextBox tbGrade = (TextBox)(gvrow.FindControl("txt_grade_wi"));
        TextBox tbGradeLevel = (TextBox)(gvrow.FindControl("txt_grade_level_wi"));
        TextBox tbProgramSchedule = (TextBox)(gvrow.FindControl("txt_program_schedule_wi"));

        DropDownList ddlProgramSchedule = (DropDownList)(gvrow.FindControl("ddl_program_schedule_wi"));

        //set grade levels
        try
        {
            for (int iLoop = 0; iLoop < ddlGradeLine.Items.Count; iLoop++)
            {
                string temp = ddlGradeLine.Items[iLoop].Text;
                if (tbGradeLevel.Text == temp)
                {
                    // found we can stop looking, so lets exit loop back update text
                    ddlGradeLine.SelectedIndex = iLoop;
                    break;
                }
            }
        }
        catch
        {
        }
        string tablename1 = "static_programschedulecodes_WI";

       // Program schedule codes are not limited by year. Their text concatenation matches the
       // AssessmentShortDescription that LoadSchoolData builds, which lets the loop below select
       // the stored code.
       DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT CodeNumber, CONCAT(ProgramScheduleCodeShortDescription, ' - ',ProgramScheduleCodeDescription) AS ProgramScheduleCodeShortDescription FROM " + tablename1 + ";");
        
        ddlProgramSchedule.DataSource = dt1;
        ddlProgramSchedule.DataValueField = "CodeNumber";
        ddlProgramSchedule.DataTextField = "ProgramScheduleCodeShortDescription";

        // gets ready for data binding and then does it
        ddlProgramSchedule.DataBind();

        // Row i of dt1 is item i of the dropdown because the list was bound from dt1 just before,
        // so the row index can be used as SelectedIndex.
        for (int iLoop = 0; iLoop < dt1.Rows.Count; iLoop++)
        {
            string temp = dt1.Rows[iLoop]["ProgramScheduleCodeShortDescription"].ToString();
            if (temp == tbProgramSchedule.Text)
            {
                // found we can stop looking, so lets exit loop back update text
                ddlProgramSchedule.SelectedIndex = iLoop;
                break;
            }
        }

        tbGrade.ReadOnly = true;
        tbGradeLevel.ReadOnly = true;

        tbGradeLevel.Visible = false;

        tbProgramSchedule.ReadOnly = true;
        tbProgramSchedule.Visible = false;
        ddlProgramSchedule.Visible = true;
        this.update_panel_grade_level_gridviews.Update();
        this.gv_grade_level_wi.EditIndex = e.NewEditIndex;
    }
    #endregion

    #region GridView Level Edits
    protected void gv_grade_level_ia_RowEditing(object sender, GridViewEditEventArgs e)
    {
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename1 = "static_KindergartenLiteracyAssessments_ia";
        string tablename2 = "Static_GradeLevelPlacementCodes_IA";

        // Iowa grade codes are offered without a year limit, and the text is the plain
        // GradeDescription that the Iowa query puts in GRADE_LEVEL.
        DataTable dt21 = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCode, GradeDescription FROM " + tablename2 + ";");

        //Get row and return it back to none focus, and back to template text

        int tempEditNum = e.NewEditIndex;
        this.gv_grade_level_ia.EditIndex = tempEditNum;
        LoadSchoolData();
        this.gv_grade_level_ia.EditIndex = tempEditNum;


        GridViewRow gvrow = this.gv_grade_level_ia.Rows[tempEditNum];
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));
        ddlGradeLevel.DataSource = dt21;
        ddlGradeLevel.DataValueField = "GradeCode";
        ddlGradeLevel.DataTextField = "GradeDescription";
        ddlGradeLevel.DataBind();
        ddlGradeLevel.Visible = true;

        TextBox tbGrade = (TextBox)(gvrow.FindControl("txt_grade"));
        TextBox tbGradeLevel = (TextBox)(gvrow.FindControl("txt_grade_level"));
        TextBox tbKgLitAssess = (TextBox)(gvrow.FindControl("txt_kg_lit_assess"));
        DropDownList ddlKgLitAssess = (DropDownList)(gvrow.FindControl("ddl_kg_lit_assess"));

        //set grade levels
        try
        {
            for (int iLoop = 0; iLoop < ddlGradeLevel.Items.Count; iLoop++)
            {
                string temp = ddlGradeLevel.Items[iLoop].Text;
                if (tbGradeLevel.Text == temp)
                {
                    // found we can stop looking, so lets exit loop back update text
                    ddlGradeLevel.SelectedIndex = iLoop;
                    break;
                }
            }
        }
        catch
        {
        }

        // assessments limited to those valid in the current school year
        DataTable dt22 = DataAccess.RunSqlQuerywithDataTable("SELECT AssessmentCode, AssessmentStateID, AssessmentStateCode, AssessmentShortDescription, AssessmentFullDescription " +
                   @" FROM " + tablename1 + @" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + currentSchoolYear + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + currentSchoolYear + ");");
        ddlKgLitAssess.DataSource = dt22;
        ddlKgLitAssess.DataValueField = "AssessmentStateID";
        ddlKgLitAssess.DataTextField = "AssessmentShortDescription";
        // gets ready for data binding and then does it
        ddlKgLitAssess.DataBind();
        for (int iLoop = 0; iLoop < dt22.Rows.Count; iLoop++)
        {
            string temp = dt22.Rows[iLoop]["AssessmentShortDescription"].ToString();
            if (temp == tbKgLitAssess.Text)
            {
                // found we can stop looking, so lets exit loop back update text
                ddlKgLitAssess.SelectedIndex = iLoop;
                break;
            }
        }

        tbGrade.ReadOnly = true;
        tbGradeLevel.ReadOnly = true;
        
        tbGradeLevel.Visible = false;
        
        tbKgLitAssess.ReadOnly = true;
        tbKgLitAssess.Visible = false;
        // The assessment dropdown is shown only before 2016, matching the years in which this
        // older Iowa grid is visible.
        if (currentSchoolYear < 2016)
        {
            ddlKgLitAssess.Visible = true;
        }
        else
        {
            ddlKgLitAssess.Visible = false;
        }
        this.update_panel_grade_level_gridviews.Update();
        this.gv_grade_level_ia.EditIndex = e.NewEditIndex;
    }

    protected void gv_grade_level_ia_new_RowEditing(object sender, GridViewEditEventArgs e)
    {
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename2 = "Static_GradeLevelPlacementCodes_IA";

        // Same flow as the older Iowa grid, but only the grade level can be edited. No assessment
        // list is loaded.
        DataTable dt21 = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCode, GradeDescription FROM " + tablename2 + ";");

        int tempEditNum = e.NewEditIndex;
        this.gv_grade_level_ia_new.EditIndex = tempEditNum;
        LoadSchoolData();
        this.gv_grade_level_ia_new.EditIndex = tempEditNum;


        GridViewRow gvrow = this.gv_grade_level_ia_new.Rows[tempEditNum];
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));
        ddlGradeLevel.DataSource = dt21;
        ddlGradeLevel.DataValueField = "GradeCode";
        ddlGradeLevel.DataTextField = "GradeDescription";
        ddlGradeLevel.DataBind();
        ddlGradeLevel.Visible = true;

        TextBox tbGrade = (TextBox)(gvrow.FindControl("txt_grade"));
        TextBox tbGradeLevel = (TextBox)(gvrow.FindControl("txt_grade_level"));

        //set grade levels
        try
        {
            for (int iLoop = 0; iLoop < ddlGradeLevel.Items.Count; iLoop++)
            {
                string temp = ddlGradeLevel.Items[iLoop].Text;
                if (tbGradeLevel.Text == temp)
                {
                    // found we can stop looking, so lets exit loop back update text
                    ddlGradeLevel.SelectedIndex = iLoop;
                    break;
                }
            }
        }
        catch
        {
        }

        tbGrade.ReadOnly = true;
        tbGradeLevel.ReadOnly = true;

        tbGradeLevel.Visible = false;

        this.update_panel_grade_level_gridviews.Update();
        this.gv_grade_level_ia_new.EditIndex = e.NewEditIndex;
    }
    #endregion

    #region Optional Field
    
    protected void lbox_optional_fields_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any change in the optional field selection enables the save button.
        btn_save.Enabled = true;
    }
    #endregion

    #region Transcript contact

    /*************************************************************************
    ** Procedure: lbox_contacts_info
    **  Populate Transcript contact info
    ** Modified:
    **************************************************************************/
    protected void lbox_contacts_info()
    {
        // With no contact selected, the labels are reset to their captions with no value.
        if (this.lbox_contacts.SelectedItem == null)
        {
            this.lbl_name.Text = "Name : ";
            this.lbl_phone.Text = "Work Phone : ";
            return;
        }

        string schooldatatablename = "Contacts";
        string schoolinfoaddressestablename = "ContactsPhones";

        const string ADDRESS_TYPE_OFFICE_PHONE_NUMBER = "20";

        // The phone join is a LEFT JOIN limited to one phone type, so a contact without that phone
        // still gives a row and the number shows as empty. When several phones match, the first
        // row is used.
        string mySQLCmd = "SELECT c.Title , c.FirstName , c.LastName , cp.Number , cp.Description , cp.Type " +
            "FROM " + schooldatatablename + " c " +
            "LEFT JOIN " + schoolinfoaddressestablename + " cp ON cp.FamRefNum = c.FamRefNum " +
            "AND cp.Type = " + ADDRESS_TYPE_OFFICE_PHONE_NUMBER + " " +
            "WHERE c.FamRefNum = " + this.lbox_contacts.SelectedItem.Value + ";";

        DataTable currentPersonData = DataAccess.RunSqlQuerywithDataTable(mySQLCmd);
        if (currentPersonData.Rows.Count > 0)
        {
            string fname = currentPersonData.Rows[0]["FirstName"].ToString();
            string lname = currentPersonData.Rows[0]["LastName"].ToString();
            this.lbl_name.Text = "Name : " + fname + " " + lname;
            this.lbl_phone.Text = "Work Phone : " + currentPersonData.Rows[0]["Number"];
        }
        else
        {
            this.lbl_name.Text = "Name : ";
            this.lbl_phone.Text = "Work Phone : ";
        }
    }

    /*************************************************************************
    ** Procedure: lbox_contacts_SelectedIndexChanged
    **  Load Individual Transcript contact info into text
    ** Modified:
    **************************************************************************/
    protected void lbox_contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Refreshes the name and phone labels when the selection changes. The contact is stored
        // only by e_Save.
        lbox_contacts_info();
    }
    #endregion

    #region Cancel Edits
    /*************************************************************************
    ** Procedure: gv_grade_level_ia_RowCancelingEdit
    **  Cancel a edit in current grade level gridview
    ** Modified:
    **************************************************************************/
    protected void gv_grade_level_ia_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.gv_grade_level_ia.EditIndex = e.RowIndex;
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         

        //Get row and return it back to none focus, and back to template text
        GridViewRow gvrow = this.gv_grade_level_ia.Rows[this.gv_grade_level_ia.EditIndex];
        TextBox tb1 = (TextBox)(gvrow.FindControl("txt_grade_level"));
        TextBox tb2 = (TextBox)(gvrow.FindControl("txt_kg_lit_assess"));
        DropDownList tb11 = (DropDownList)(gvrow.FindControl("ddl_grade_level"));
        DropDownList tb22 = (DropDownList)(gvrow.FindControl("ddl_kg_lit_assess"));

        tb1.ReadOnly = true;
        tb1.Visible = true;
        // The assessment textbox is shown again only before 2016, the same rule that decides
        // whether its dropdown appears while editing.
        tb2.Visible = (currentSchoolYear < 2016);
        tb2.ReadOnly = true;
        

        tb1.BorderStyle = BorderStyle.None;
        tb2.BorderStyle = BorderStyle.None;

        tb11.Visible = false;
        tb22.Visible = false;

        //Reset everything to start of process
        this.gv_grade_level_ia.EditIndex = -1;

        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        this.gv_grade_level_ia.EditIndex = -1;
        LoadSchoolData();
    }

    protected void gv_grade_level_ia_new_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.gv_grade_level_ia_new.EditIndex = e.RowIndex;
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
         

        //Get row and return it back to none focus, and back to template text
        GridViewRow gvrow = this.gv_grade_level_ia_new.Rows[this.gv_grade_level_ia_new.EditIndex];
        // Restores only the grade level textbox, since this grid has no assessment column.
        TextBox tb1 = (TextBox)(gvrow.FindControl("txt_grade_level"));
        DropDownList tb11 = (DropDownList)(gvrow.FindControl("ddl_grade_level"));

        tb1.ReadOnly = true;
        tb1.Visible = true;
        tb1.BorderStyle = BorderStyle.None;
        tb11.Visible = false;
        
        //Reset everything to start of process
        this.gv_grade_level_ia_new.EditIndex = -1;

        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        this.gv_grade_level_ia_new.EditIndex = -1;
        LoadSchoolData();
    }


    #endregion

    #region Update Edits

    protected void gv_grade_level_ia_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        GridViewRow gvrow = this.gv_grade_level_ia.Rows[e.RowIndex];
        this.gv_grade_level_ia.EditIndex = e.RowIndex;
        LoadSchoolData();
        this.gv_grade_level_ia.EditIndex = e.RowIndex;
        
        string SchoolGradeData01 = "";

        TextBox tbExGrdeLine = (TextBox)(gvrow.FindControl("txt_grade_line"));
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));
        DropDownList ddlKgLitAssess = (DropDownList)(gvrow.FindControl("ddl_kg_lit_assess"));


        // Unlike the Wisconsin grid, SchoolGradeData02 here receives the selected
        // AssessmentStateID.
        string return2 = ddlGradeLevel.SelectedItem.Value;
        if (return2 != "")
        {
            SchoolGradeData01 = "SchoolGradeData01 = " + return2 + " ";
        }

        string return3 = ddlKgLitAssess.SelectedItem.Value;
        if (return3 != "")
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", SchoolGradeData02 = " + return3;
            }
            else
            {
                SchoolGradeData01 = "SchoolGradeData02 = " + return3;
            }
        }

        string returnCode = "";
        returnCode = lbox_days_eoy.SelectedItem.Value;
        if (returnCode.Length > 0)
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", YearCapture = " + returnCode;
            }
            else
            {
                SchoolGradeData01 = "YearCapture = " + returnCode;
            }
        }
        else
        {
            lbl_error.Text = "Not a Valid End of Year date in DayNames table";
            lbl_error.Visible = true;
        }

        string tempLineNum = tbExGrdeLine.Text;

        int lineNumber;
        if (this.lbl_error.Visible == false && int.TryParse(tempLineNum, out lineNumber))
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " " +
                   "SET " + SchoolGradeData01 + " WHERE LineNumber =  " + lineNumber + ";");

            this.gv_grade_level_ia.EditIndex = -1;
            this.gv_grade_level_ia.DataSource = LoadSchoolData();
            this.gv_grade_level_ia.DataBind();
        }

        this.update_panel_grade_level_gridviews.Update();
    }

    protected void gv_grade_level_ia_new_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        GridViewRow gvrow = this.gv_grade_level_ia_new.Rows[e.RowIndex];
        this.gv_grade_level_ia_new.EditIndex = e.RowIndex;
        LoadSchoolData();
        this.gv_grade_level_ia_new.EditIndex = e.RowIndex;

        string SchoolGradeData01 = "";

        TextBox tbExGrdeLine = (TextBox)(gvrow.FindControl("txt_grade_line"));
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));

        // This grid writes only the grade code and the end-of-year day, so the stored
        // SchoolGradeData02 stays as it was.
        string return2 = ddlGradeLevel.SelectedItem.Value;
        if (return2 != "")
        {
            SchoolGradeData01 = "SchoolGradeData01 = " + return2 + " ";
        }

        string returnCode = "";
        returnCode = lbox_days_eoy.SelectedItem.Value;
        if (returnCode.Length > 0)
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", YearCapture = " + returnCode;
            }
            else
            {
                SchoolGradeData01 = "YearCapture = " + returnCode;
            }
        }
        else
        {
            lbl_error.Text = "Not a Valid End of Year date in DayNames table";
            lbl_error.Visible = true;
        }

        string tempLineNum = tbExGrdeLine.Text;

        int lineNumber;
        if (this.lbl_error.Visible == false && int.TryParse(tempLineNum, out lineNumber))
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " " +
                   "SET " + SchoolGradeData01 + " WHERE LineNumber =  " + lineNumber + ";");

            this.gv_grade_level_ia_new.EditIndex = -1;
            this.gv_grade_level_ia_new.DataSource = LoadSchoolData();
            this.gv_grade_level_ia_new.DataBind();
        }

        this.update_panel_grade_level_gridviews.Update();
    }
    #endregion

    #region NE grid view
    protected void gv_grade_level_ne_RowEditing(object sender, GridViewEditEventArgs e)
    {
        string tablename2 = "Static_GradeLevelPlacementCodes_NE";

        // Nebraska grade codes are listed in description order. The text matched against the row
        // is the GradeID and description concatenation from the Nebraska query.
        DataTable dt21 = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCode, GradeDescription FROM " + tablename2 + " ORDER BY GradeDescription;");

        int tempEditNum = e.NewEditIndex;
        this.gv_grade_level_ne.EditIndex = tempEditNum;
        LoadSchoolData();
        this.gv_grade_level_ne.EditIndex = tempEditNum;


        GridViewRow gvrow = this.gv_grade_level_ne.Rows[tempEditNum];
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));
        ddlGradeLevel.DataSource = dt21;
        ddlGradeLevel.DataValueField = "GradeCode";
        ddlGradeLevel.DataTextField = "GradeDescription";
        ddlGradeLevel.DataBind();
        ddlGradeLevel.Visible = true;

        TextBox tbGrade = (TextBox)(gvrow.FindControl("txt_grade"));
        // In the Nebraska grid template the grade level textbox has its own ID,
        // tb_txt_grade_level, which the cancel handler uses as well.
        TextBox tbGradeLevel = (TextBox)(gvrow.FindControl("tb_txt_grade_level"));

        //set grade levels
        try
        {
            for (int iLoop = 0; iLoop < ddlGradeLevel.Items.Count; iLoop++)
            {
                string temp = ddlGradeLevel.Items[iLoop].Text;
                if (tbGradeLevel.Text == temp)
                {
                    // found we can stop looking, so lets exit loop back update text
                    ddlGradeLevel.SelectedIndex = iLoop;
                    break;
                }
            }
        }
        catch
        {
        }

        tbGrade.ReadOnly = true;
        tbGradeLevel.ReadOnly = true;

        tbGradeLevel.Visible = false;

        this.update_panel_grade_level_gridviews.Update();
        this.gv_grade_level_ne.EditIndex = e.NewEditIndex;
    }

    protected void gv_grade_level_ne_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Same reset as the other cancel handlers: the row's textbox becomes read-only text again,
        // its dropdown is hidden, and the grid is rebuilt with no row in edit mode.
        this.gv_grade_level_ne.EditIndex = e.RowIndex;       

        //Get row and return it back to none focus, and back to template text
        GridViewRow gvrow = this.gv_grade_level_ne.Rows[this.gv_grade_level_ne.EditIndex];
        TextBox tb1 = (TextBox)(gvrow.FindControl("tb_txt_grade_level"));
        DropDownList tb11 = (DropDownList)(gvrow.FindControl("ddl_grade_level"));

        tb1.ReadOnly = true;
        tb1.Visible = true;
        tb1.BorderStyle = BorderStyle.None;
        tb11.Visible = false;


        //Reset everything to start of process
        this.gv_grade_level_ne.EditIndex = -1;

        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        this.gv_grade_level_ne.EditIndex = -1;
        LoadSchoolData();
    }

    protected void gv_grade_level_ne_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        this.lbl_error.Visible = false;
        this.lbl_error.Text = "";

        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        GridViewRow gvrow = this.gv_grade_level_ne.Rows[e.RowIndex];
        this.gv_grade_level_ne.EditIndex = e.RowIndex;
        LoadSchoolData();
        this.gv_grade_level_ne.EditIndex = e.RowIndex;

        string SchoolGradeData01 = "";

        TextBox tbExGrdeLine = (TextBox)(gvrow.FindControl("txt_grade_line"));
        DropDownList ddlGradeLevel = (DropDownList)(gvrow.FindControl("ddl_grade_level"));

        // Builds the same SET list as the other grade grids, with only the grade code and the
        // page-level end-of-year day.
        string return2 = ddlGradeLevel.SelectedItem.Value;
        if (return2 != "")
        {
            SchoolGradeData01 = "SchoolGradeData01 = " + return2 + " ";
        }

        string returnCode = "";
        returnCode = lbox_days_eoy.SelectedItem.Value;
        if (returnCode.Length > 0)
        {
            if (SchoolGradeData01.Length > 2)
            {
                SchoolGradeData01 = SchoolGradeData01 + ", YearCapture = " + returnCode;
            }
            else
            {
                SchoolGradeData01 = "YearCapture = " + returnCode;
            }
        }
        else
        {
            lbl_error.Text = "Not a Valid End of Year date in DayNames table";
            lbl_error.Visible = true;
        }

        string tempLineNum = tbExGrdeLine.Text;

        int lineNumber;
        if (this.lbl_error.Visible == false && int.TryParse(tempLineNum, out lineNumber))
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + SchoolGradeData01 + " WHERE LineNumber = " + lineNumber + ";");

            this.gv_grade_level_ne.EditIndex = -1;
            this.gv_grade_level_ne.DataSource = LoadSchoolData();
            this.gv_grade_level_ne.DataBind();
        }

        this.update_panel_grade_level_gridviews.Update();
    }
    #endregion

    #region reused common routine
    protected string CurrDateTime()
    {
        // Date and time use the short formats of the current thread culture, so the text depends
        // on the server's culture settings.
        return DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
    }

    protected string CurrDate()
    {
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        // Uses a 24-hour format whatever the culture, for example "14:05".
        return DateTime.Now.ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        // Returns the value kept in view state by pStuRefNum, or "" if it was never set on this
        // page.
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        // The session must hold a CurrentUserSettings object under "currUserObject". If it is
        // missing, reading UserName throws a NullReferenceException.
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

  
    #endregion
}
