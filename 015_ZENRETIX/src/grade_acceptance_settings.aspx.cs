/*
 * Backs a two-tab ASP.NET page: a settings tab that reads the first row of the grade acceptance
 * settings table and writes the form back with one UPDATE, and a log tab that reports which
 * teachers have or have not imported grades, midterm grades and benchmark results. On a
 * non-postback load, LoadGradeAcceptanceSettings fills the form, ManageTermCheckboxes then enables
 * only the term boxes whose terms have started, and CheckEnableSaveButton decides whether saving
 * is allowed. The log tab is driven by ddl_grades_imported, which LoadImportedGradesTypes fills
 * from the acceptance log tables. Its selected text is turned into SQL fragments by
 * GetAcceptanceGradesDescription, GetTermCodeList and GetGradingSchemeList. Each report pairs a
 * teacher DataTable with a child DataTable through a DataRelation named TeacherNumber, and
 * ItemDataBound handlers bind nested repeaters from it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;

/// <summary>
/// Page class whose protected control fields, listed at the end, match the markup's control IDs.
/// Every handler reaches the database through DataAccess with SQL assembled as strings from table
/// names resolved by SqlTableDefinitions.
/// </summary>
public class grade_acceptance_settings : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on requests that are not postbacks. Later requests rely on the controls'
    /// retained state and on the handlers below to keep the form consistent.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region <validate is in district>
            // When LoggedIntoDistrict returns true, the in-district panel is shown and the method
            // returns at once. The privilege check and all form loading below therefore run only
            // when it returns false.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            #endregion </validate is in district>

            Lic_Specs obj_lic_specs = Lic_Specs.CurrentBuildingSpecs(); // load the object containing the values from our license settings

            // Response.Redirect with a single argument ends the current response, so a user
            // without privilege 3 never reaches the form loading below.
            if (!CurrentUserSettings.GetCurrentUserPriv(3)) // not authorized
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //check types of grades log checkboxes
            cb_grades_log.Checked = true;
            // These log-tab defaults, and those set in the branches below, are overwritten a few
            // lines later. LoadGradeAcceptanceSettings copies the stored IsGrades, IsGradesMidterm
            // and IsGradesSB flags into the same log checkboxes, so only the visibility of ph_sb
            // and ph_sb_log lasts.
            cb_grades_midterm_log.Checked = false;
            // The standards-and-benchmarks placeholders on both tabs appear only when the
            // building's license has that feature. In both branches the checkboxes start
            // unchecked.
            if (obj_lic_specs.lic_StdsAndBenchmarks)
            {
                ph_sb.Visible = true;
                cb_grades_sb.Checked = false;
                ph_sb_log.Visible = true;
                cb_grades_sb_log.Checked = false;
            }
            else
            {
                ph_sb.Visible = false;
                cb_grades_sb.Checked = false;
                ph_sb_log.Visible = false;
                cb_grades_sb_log.Checked = false;
            }

            // Order matters here. ManageTermCheckboxes reads cb_grades_midterm and may uncheck
            // term boxes, so it must run after LoadGradeAcceptanceSettings has set those boxes
            // from the database. In the reverse order the stored values would overwrite the
            // unchecking.
            LoadGradeAcceptanceSettings(); //form
            ManageTermCheckboxes(); //form
            // Acceptance type 3 is the only type that stores from/to dates, so the date range is
            // shown only for it.
            if (rbl_grade_acceptance.SelectedValue == "3")
            {
                ph_date_range.Visible = true; //form
            }
            else
            {
                ph_date_range.Visible = false; //form
            }
            // Runs after ManageTermCheckboxes because it looks at the Checked values that method
            // may have just cleared.
            CheckEnableSaveButton(); //form
            // Depends on the log checkboxes that LoadGradeAcceptanceSettings has just set, since
            // they decide which log tables feed the dropdown.
            LoadImportedGradesTypes(); //log tab
            // GoToLog=1 in the query string opens tab index 1, the log tab, instead of the
            // settings tab.
            if (Request.QueryString["GoToLog"] == "1") //if coming from teacher log page go to log tab
            {
                tb_main.ActiveTabIndex = 1;
            }

            //make sure banners are not visible
            ph_grades_output.Visible = false;
            // The report placeholders stay hidden until btn_search_Click fills and shows them.
            ph_grades_midterm_output.Visible = false;
            ph_sb_output.Visible = false;

            up_main.Update();
            update_panel_log.Update();
        }
    }

    /// <summary>
    /// Both the checkbox panel and the save button start disabled. Types 2 and 3 enable the panel,
    /// and they allow saving only when at least one content box and at least one of the eighteen
    /// term boxes is checked. Type 1 allows saving with nothing checked, and any other value leaves
    /// both disabled. Example: type 2 with cb_grades and cb_qtr1 checked enables saving, while type
    /// 2 with only cb_grades checked does not.
    /// </summary>
    protected void CheckEnableSaveButton()
    {
        pnl_checkboxes.Enabled = false;
        btn_save.Enabled = false;
        // Convert.ToInt32 throws FormatException on an empty SelectedValue, so the radio list must
        // have one of its items selected when this runs.
        int AcceptanceType = Convert.ToInt32(rbl_grade_acceptance.SelectedValue);
        if (AcceptanceType == 2 || AcceptanceType == 3)
        {
            pnl_checkboxes.Enabled = true;
        }
        if (AcceptanceType == 2 || AcceptanceType == 3)
        {
            if (cb_grades.Checked || cb_grades_midterm.Checked || cb_grades_sb.Checked)
            {
                // This tests Checked only, so a term box that is checked but disabled still counts
                // here. btn_save_OnClick stores such a box as false.
                if (cb_sem1.Checked || cb_sem2.Checked || cb_qtr1.Checked || cb_qtr2.Checked || cb_qtr3.Checked || cb_qtr4.Checked || cb_tri1.Checked || cb_tri2.Checked || cb_tri3.Checked || cb_hex1.Checked || cb_hex2.Checked || cb_hex3.Checked || cb_hex4.Checked || cb_hex5.Checked || cb_hex6.Checked || cb_year_sem.Checked || cb_year_tri.Checked || cb_summer.Checked)
                {
                    btn_save.Enabled = true;
                }
            }
        }
        else if (AcceptanceType == 1)
        {
            btn_save.Enabled = true;
        }
        // Pushes the new panel and button state to the browser through up_buttons.
        up_buttons.Update();
    }

    /// <summary>
    /// CheckedChanged handler. Term availability is recomputed first because it can uncheck term
    /// boxes, for example when the midterm box is cleared, and the save button must be judged on
    /// the result.
    /// </summary>
    protected void checkboxes_CheckedChanged(object sender, EventArgs e)
    {
        ManageTermCheckboxes();
        CheckEnableSaveButton();
    }

    /// <summary>
    /// Saves the form with one UPDATE, then reloads the settings and the log dropdown from the
    /// database. Every flag starts false and type 1 sets none of them, so saving type 1 clears all
    /// content and term flags and stores NULL for both dates.
    /// </summary>
    protected void btn_save_OnClick(object sender, EventArgs e)
    {
        // Session["currUserObject"] must hold a CurrentUserSettings, or the cast or member access
        // fails. The name is escaped because it is placed inside a quoted SQL literal in the
        // UPDATE.
        string username = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");

        string AcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");

        #region Set Values
        int AcceptanceType = Convert.ToInt32(rbl_grade_acceptance.SelectedValue);
        bool IsGrades = false;
        bool IsGradesMidterm = false;
        bool IsGradesSB = false;
        bool IsSemester1 = false;
        bool IsSemester2 = false;
        bool IsQuarter1 = false;
        bool IsQuarter2 = false;
        bool IsQuarter3 = false;
        bool IsQuarter4 = false;
        bool IsTrimester1 = false;
        bool IsTrimester2 = false;
        bool IsTrimester3 = false;
        bool IsHex1 = false;
        bool IsHex2 = false;
        bool IsHex3 = false;
        bool IsHex4 = false;
        bool IsHex5 = false;
        bool IsHex6 = false;
        bool IsYearSem = false;
        bool IsYearTri = false;
        bool IsSummer = false;
        // These hold SQL text rather than values: either the literal NULL or a quoted, escaped
        // date. They can therefore be spliced into the UPDATE without adding quotes.
        string FromDate = "NULL";
        string ToDate = "NULL";

        if (AcceptanceType == 2 || AcceptanceType == 3)
        {
            // The three content flags come from Checked alone. Every term flag below also requires
            // Enabled, so a term box left checked after ManageTermCheckboxes disabled it is saved
            // as false.
            if (cb_grades.Checked)
            {
                IsGrades = true;
            }
            if (cb_grades_midterm.Checked)
            {
                IsGradesMidterm = true;
            }
            if (cb_grades_sb.Checked)
            {
                IsGradesSB = true;
            }
            if (cb_year_sem.Checked && cb_year_sem.Enabled)
            {
                IsYearSem = true;
            }
            if (cb_sem1.Checked && cb_sem1.Enabled)
            {
                IsSemester1 = true;
            }
            if (cb_sem2.Checked && cb_sem2.Enabled)
            {
                IsSemester2 = true;
            }
            if (cb_qtr1.Checked && cb_qtr1.Enabled)
            {
                IsQuarter1 = true;
            }
            if (cb_qtr2.Checked && cb_qtr2.Enabled)
            {
                IsQuarter2 = true;
            }
            if (cb_qtr3.Checked && cb_qtr3.Enabled)
            {
                IsQuarter3 = true;
            }
            if (cb_qtr4.Checked && cb_qtr4.Enabled)
            {
                IsQuarter4 = true;
            }
            if (cb_tri1.Checked && cb_tri1.Enabled)
            {
                IsTrimester1 = true;
            }
            if (cb_tri2.Checked && cb_tri2.Enabled)
            {
                IsTrimester2 = true;
            }
            if (cb_tri3.Checked && cb_tri3.Enabled)
            {
                IsTrimester3 = true;
            }
            if (cb_hex1.Checked && cb_hex1.Enabled)
            {
                IsHex1 = true;
            }
            if (cb_hex2.Checked && cb_hex2.Enabled)
            {
                IsHex2 = true;
            }
            if (cb_hex3.Checked && cb_hex3.Enabled)
            {
                IsHex3 = true;
            }
            if (cb_hex4.Checked && cb_hex4.Enabled)
            {
                IsHex4 = true;
            }
            if (cb_hex5.Checked && cb_hex5.Enabled)
            {
                IsHex5 = true;
            }
            if (cb_hex6.Checked && cb_hex6.Enabled)
            {
                IsHex6 = true;
            }
            if (cb_year_tri.Checked && cb_year_tri.Enabled)
            {
                IsYearTri = true;
            }
            if (cb_summer.Checked && cb_summer.Enabled)
            {
                IsSummer = true;
            }
            // Only type 3 records dates; for type 2 both stay NULL. An empty textbox gives NULL.
            // Otherwise the text is converted by ReformatDateForMySQL, a null result is replaced
            // with empty text, and the escaped result is wrapped in single quotes.
            if (AcceptanceType == 3) //specific dates only
            {
                FromDate = txt_days_from.Text;
                if (FromDate == "") { FromDate = "NULL"; } else { FromDate = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(FromDate) ?? "") + "'"; }

                ToDate = txt_days_to.Text;
                if (ToDate == "") { ToDate = "NULL"; } else { ToDate = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(ToDate) ?? "") + "'"; }

            }
        }
        #endregion Set Values

        //update acceptance settings
        DataAccess.RunNonQueryTransaction("UPDATE " + AcceptanceTablename
        + " SET AcceptanceType = " + AcceptanceType.ToString() + ", FromDate = " + FromDate + ", ToDate = " + ToDate + ", IsGrades = " + IsGrades.ToString() + ", IsGradesMidterm = " + IsGradesMidterm.ToString() + ", IsGradesSB = " + IsGradesSB.ToString() + ", IsSemester1 = " + IsSemester1.ToString() + ", IsSemester2 = " + IsSemester2.ToString() + ", IsQuarter1 = " + IsQuarter1.ToString() + ", IsQuarter2 = " + IsQuarter2.ToString() + ", IsQuarter3 = " + IsQuarter3.ToString() + ", IsQuarter4 = " + IsQuarter4.ToString() + ", IsTrimester1 = " + IsTrimester1.ToString() + ", IsTrimester2 = " + IsTrimester2.ToString() + ", IsTrimester3 = " + IsTrimester3.ToString() + ", IsHex1 = " + IsHex1.ToString() + ", IsHex2 = " + IsHex2.ToString() + ", IsHex3 = " + IsHex3.ToString() + ", IsHex4 = " + IsHex4.ToString() + ", IsHex5 = " + IsHex5.ToString() + ", IsHex6 = " + IsHex6.ToString() + ", IsYearSemester = " + IsYearSem.ToString() + ", IsYearTrimester = " + IsYearTri.ToString() + ", IsSummer = " + IsSummer.ToString() + ", UpdateUsername = '" + username + "' , UpdateDate = NOW()");

        // The UPDATE above has no WHERE clause, so every row of the settings table receives these
        // values, while LoadGradeAcceptanceSettings reads back only the first row. Booleans are
        // written as True/False, which MySQL reads as TRUE/FALSE, and UpdateDate comes from the
        // server's NOW(). Reloading before ManageTermCheckboxes keeps the same order as Page_Load.
        LoadGradeAcceptanceSettings();
        ManageTermCheckboxes();
        // The log dropdown is rebuilt because LoadGradeAcceptanceSettings has just reset the log
        // checkboxes to the saved content flags, which may change which log tables are queried.
        LoadImportedGradesTypes();

        //make sure banners are not visible
        ph_grades_output.Visible = false;
        // Hides output from any earlier search, since the dropdown has been rebuilt and results
        // appear again only after a new search.
        ph_grades_midterm_output.Visible = false;
        ph_sb_output.Visible = false;

        up_main.Update();
        update_panel_log.Update();
    }

    /// <summary>
    /// Fills the settings form and the term date labels from the database. The settings table must
    /// hold at least one row, or Rows[0] throws. Dates are read as mm/dd/yyyy text through
    /// DATE_FORMAT, and a NULL date becomes an empty textbox because DBNull converts to empty text.
    /// </summary>
    protected void LoadGradeAcceptanceSettings()
    {
        string AcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");
        DataTable dt_acceptance = DataAccess.RunSqlQuerywithDataTable("SELECT AcceptanceType , DATE_FORMAT(FromDate, '%m/%d/%Y') AS FromDate , DATE_FORMAT(ToDate, '%m/%d/%Y') AS ToDate , IsGrades , IsGradesMidterm , IsGradesSB , IsYearSemester , IsSemester1 , IsSemester2 , IsQuarter1 , IsQuarter2 , IsQuarter3 , IsQuarter4 , IsTrimester1 , IsTrimester2 , IsTrimester3 , IsHex1 , IsHex2 , IsHex3 , IsHex4 , IsHex5 , IsHex6 , IsYearTrimester , IsSummer , UpdateUsername , DATE_FORMAT(UpdateDate, '%c/%e/%Y') AS UpdateDate FROM " + AcceptanceTablename + ";");

        // Assigning a SelectedValue that matches no radio item throws, so the stored
        // AcceptanceType must be one of the list's values. The flag columns read below must not be
        // NULL, since Convert.ToBoolean cannot convert DBNull.
        rbl_grade_acceptance.SelectedValue = dt_acceptance.Rows[0]["AcceptanceType"].ToString();
        txt_days_from.Text = dt_acceptance.Rows[0]["FromDate"].ToString();
        txt_days_to.Text = dt_acceptance.Rows[0]["ToDate"].ToString();

        // Each stored content flag goes to both the settings checkbox and its log-tab counterpart,
        // so the log tab starts out showing the content kinds currently accepted.
        cb_grades.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGrades"]);
        cb_grades_log.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGrades"]);
        cb_grades_midterm.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGradesMidterm"]);
        cb_grades_midterm_log.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGradesMidterm"]);
        cb_grades_sb.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGradesSB"]);
        cb_grades_sb_log.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsGradesSB"]);

        cb_year_sem.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsYearSemester"]);
        cb_year_tri.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsYearTrimester"]);

        cb_sem1.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsSemester1"]);
        cb_sem2.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsSemester2"]);
        cb_qtr1.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsQuarter1"]);
        cb_qtr2.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsQuarter2"]);
        cb_qtr3.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsQuarter3"]);
        cb_qtr4.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsQuarter4"]);
        cb_tri1.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsTrimester1"]);
        cb_tri2.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsTrimester2"]);
        cb_tri3.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsTrimester3"]);
        cb_hex1.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex1"]);
        cb_hex2.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex2"]);
        cb_hex3.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex3"]);
        cb_hex4.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex4"]);
        cb_hex5.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex5"]);
        cb_hex6.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsHex6"]);
        cb_summer.Checked = Convert.ToBoolean(dt_acceptance.Rows[0]["IsSummer"]);

        string TermDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        // Term dates are read unformatted here, so the labels show each value's default ToString
        // text rather than the mm/dd/yyyy form used elsewhere on the page.
        DataTable dt_term = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode , StartDate , EndDate FROM " + TermDatesTablename + ";");

        // Each Select keeps only rows whose start and end dates are both set. A term missing
        // either date leaves its label as it was. The codes are the ones ManageTermCheckboxes
        // switches on: 1 year, 2–3 semesters, 4–7 quarters, 8–10 trimesters, 11–16 hexes and 35
        // summer.
        DataRow[] sem1_dr = dt_term.Select("TermCode = 2 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] sem2_dr = dt_term.Select("TermCode = 3 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        DataRow[] qtr1_dr = dt_term.Select("TermCode = 4 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] qtr2_dr = dt_term.Select("TermCode = 5 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] qtr3_dr = dt_term.Select("TermCode = 6 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] qtr4_dr = dt_term.Select("TermCode = 7 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        DataRow[] tri1_dr = dt_term.Select("TermCode = 8 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] tri2_dr = dt_term.Select("TermCode = 9 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] tri3_dr = dt_term.Select("TermCode = 10 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        DataRow[] hex1_dr = dt_term.Select("TermCode = 11 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] hex2_dr = dt_term.Select("TermCode = 12 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] hex3_dr = dt_term.Select("TermCode = 13 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] hex4_dr = dt_term.Select("TermCode = 14 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] hex5_dr = dt_term.Select("TermCode = 15 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");
        DataRow[] hex6_dr = dt_term.Select("TermCode = 16 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        // Both year labels read term code 1, so the year-semester and year-trimester labels show
        // the same range.
        DataRow[] y_sem_dr = dt_term.Select("TermCode = 1 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        DataRow[] y_tri_dr = dt_term.Select("TermCode = 1 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        DataRow[] sum_qtr_dr = dt_term.Select("TermCode = 35 AND StartDate IS NOT NULL AND EndDate IS NOT NULL");

        // If several rows share a term code, the first row returned supplies the displayed dates.
        if (sem1_dr.Length != 0)
        {
            lbl_sem1_term_dates.Text = "(" + sem1_dr[0]["StartDate"].ToString() + " - " + sem1_dr[0]["EndDate"].ToString() + ")";
        }
        if (sem2_dr.Length != 0)
        {
            lbl_sem2_term_dates.Text = "(" + sem2_dr[0]["StartDate"].ToString() + " - " + sem2_dr[0]["EndDate"].ToString() + ")";
        }
        if (qtr1_dr.Length != 0)
        {
            lbl_qtr1_term_dates.Text = "(" + qtr1_dr[0]["StartDate"].ToString() + " - " + qtr1_dr[0]["EndDate"].ToString() + ")";
        }
        if (qtr2_dr.Length != 0)
        {
            lbl_qtr2_term_dates.Text = "(" + qtr2_dr[0]["StartDate"].ToString() + " - " + qtr2_dr[0]["EndDate"].ToString() + ")";
        }
        if (qtr3_dr.Length != 0)
        {
            lbl_qtr3_term_dates.Text = "(" + qtr3_dr[0]["StartDate"].ToString() + " - " + qtr3_dr[0]["EndDate"].ToString() + ")";
        }
        if (qtr4_dr.Length != 0)
        {
            lbl_qtr4_term_dates.Text = "(" + qtr4_dr[0]["StartDate"].ToString() + " - " + qtr4_dr[0]["EndDate"].ToString() + ")";
        }
        if (tri1_dr.Length != 0)
        {
            lbl_tri1_term_dates.Text = "(" + tri1_dr[0]["StartDate"].ToString() + " - " + tri1_dr[0]["EndDate"].ToString() + ")";
        }
        if (tri2_dr.Length != 0)
        {
            lbl_tri2_term_dates.Text = "(" + tri2_dr[0]["StartDate"].ToString() + " - " + tri2_dr[0]["EndDate"].ToString() + ")";
        }
        if (tri3_dr.Length != 0)
        {
            lbl_tri3_term_dates.Text = "(" + tri3_dr[0]["StartDate"].ToString() + " - " + tri3_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex1_dr.Length != 0)
        {
            lbl_hex1_term_dates.Text = "(" + hex1_dr[0]["StartDate"].ToString() + " - " + hex1_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex2_dr.Length != 0)
        {
            lbl_hex2_term_dates.Text = "(" + hex2_dr[0]["StartDate"].ToString() + " - " + hex2_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex3_dr.Length != 0)
        {
            lbl_hex3_term_dates.Text = "(" + hex3_dr[0]["StartDate"].ToString() + " - " + hex3_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex4_dr.Length != 0)
        {
            lbl_hex4_term_dates.Text = "(" + hex4_dr[0]["StartDate"].ToString() + " - " + hex4_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex5_dr.Length != 0)
        {
            lbl_hex5_term_dates.Text = "(" + hex5_dr[0]["StartDate"].ToString() + " - " + hex5_dr[0]["EndDate"].ToString() + ")";
        }
        if (hex6_dr.Length != 0)
        {
            lbl_hex6_term_dates.Text = "(" + hex6_dr[0]["StartDate"].ToString() + " - " + hex6_dr[0]["EndDate"].ToString() + ")";
        }
        if (y_sem_dr.Length != 0)
        {
            lbl_year_sem_term_dates.Text = "(" + y_sem_dr[0]["StartDate"].ToString() + " - " + y_sem_dr[0]["EndDate"].ToString() + ")";
        }
        if (y_tri_dr.Length != 0)
        {
            lbl_year_tri_term_dates.Text = "(" + y_tri_dr[0]["StartDate"].ToString() + " - " + y_tri_dr[0]["EndDate"].ToString() + ")";
        }
        if (sum_qtr_dr.Length != 0)
        {
            lbl_summer_term_dates.Text = "(" + sum_qtr_dr[0]["StartDate"].ToString() + " - " + sum_qtr_dr[0]["EndDate"].ToString() + ")";
        }
    }

    /// <summary>
    /// Clears both date textboxes on every type change, so leaving type 3 and returning starts with
    /// empty dates. The date range is visible only for type 3.
    /// </summary>
    protected void ManageGradeAcceptance()
    {
        txt_days_from.Text = "";
        txt_days_to.Text = "";
        if (rbl_grade_acceptance.SelectedValue == "3")
        {
            ph_date_range.Visible = true;
        }
        else
        {
            ph_date_range.Visible = false;
        }
    }

    /// <summary>
    /// Handles a change of acceptance type. After the date fields are reset, the panel and save
    /// button are recomputed because types 2 and 3 need checkbox selections and type 1 does not.
    /// </summary>
    protected void rbl_grade_acceptance_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageGradeAcceptance();
        CheckEnableSaveButton();

        up_main.Update();
    }

    #region <log tab>

    /// <summary>
    /// Lists teachers who have rows in the incoming grades acceptance log, each with the course,
    /// period, description and import time logged for them. SQL_midterm_filter picks regular or
    /// midterm rows and must end with a space, because ORDER BY follows it directly when no
    /// description filter applies. IsMidTerm only chooses which repeater receives the data.
    /// </summary>
    protected void GradesImported(string SQL_midterm_filter, bool IsMidTerm)
    {
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string TeacherTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string IncomingGradesAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");

        // The description filter gets an AND prefix so it chains onto the midterm filter. Example:
        // i.IsGradesMidterm = 0 AND (i.AcceptanceGradesDescription LIKE '%Qtr1%') ORDER BY
        // TeacherName.
        string SQL_filter = GetAcceptanceGradesDescription();
        if (SQL_filter != "")
        {
            SQL_filter = "AND " + SQL_filter;
        }

        DataTable dt_teacher = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber , t.Teacher AS TeacherName FROM " + IncomingGradesAcceptanceTablename + " i JOIN " + CourseSectionsTablename + " cs ON i.CourseNumber = cs.CourseNum AND i.SectionID = cs.SectionID JOIN " + CoursesTablename + " c ON c.CourseNum = cs.CourseNum JOIN " + TeacherTablename + " t ON i.TeacherNumber = t.TeacherNumber WHERE " + SQL_midterm_filter + SQL_filter + "ORDER BY TeacherName;");

        // The course list does not join the teachers table, while the teacher list does. The
        // relation built below needs every course row's TeacherNumber to appear in the teacher
        // list.
        DataTable dt_course = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber , CONCAT(c.UserCourseID, ' - ', c.CourseName) AS CourseName , cs.Period , i.AcceptanceGradesDescription , DATE_FORMAT(i.UpdateDate, '%c/%e/%Y %T %p') AS ImportDateTime FROM " + IncomingGradesAcceptanceTablename + " i JOIN " + CourseSectionsTablename + " cs ON i.CourseNumber = cs.CourseNum AND i.SectionID = cs.SectionID JOIN " + CoursesTablename + " c ON c.CourseNum = cs.CourseNum WHERE " + SQL_midterm_filter + SQL_filter + "ORDER BY i.AcceptanceGradesDescription, CAST(UserCourseID AS SIGNED);");

        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(dt_teacher);
        dataSet.Tables[0].TableName = "teacher";
        dataSet.Tables.Add(dt_course);
        dataSet.Tables[1].TableName = "courses";
        // The relation is named TeacherNumber, the name the ItemDataBound handlers pass to
        // CreateChildView. It is created with constraints, so TeacherNumber must be unique in the
        // teacher table and every child row's TeacherNumber must exist there, or Relations.Add
        // throws.
        DataRelation dr = new DataRelation("TeacherNumber", dataSet.Tables[0].Columns["TeacherNumber"], dataSet.Tables[1].Columns["TeacherNumber"]);
        dataSet.Relations.Add(dr);

        if (IsMidTerm == true)
        {
            rpt_teachers_midterm.DataSource = dataSet.Tables[0].DefaultView;
            rpt_teachers_midterm.DataBind();
        }
        else
        {
            rpt_teachers.DataSource = dataSet.Tables[0].DefaultView;
            rpt_teachers.DataBind();
        }
    }

    /// <summary>
    /// Lists teachers who have gradebook grades in sections of the selected terms and grading
    /// schemes but no matching acceptance log row. The subquery collects teacher numbers logged
    /// under the midterm and description filters. The outer query keeps section teachers outside
    /// that set whose section TermCode is in GetTermCodeList and whose course GradingSchemeID is in
    /// GetGradingSchemeList.
    /// </summary>
    protected void GradesNotImported(string SQL_midterm_filter, bool IsMidTerm)
    {
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string TeacherTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string IncomingGradesAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");
        string GradebookGradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        string SQL_filter = GetAcceptanceGradesDescription();
        if (SQL_filter != "")
        {
            SQL_filter = "AND " + SQL_filter;
        }

        // Both lists come from the dropdown's text. When it contains none of their keywords, both
        // lists come back empty and are inserted into the IN clauses as they are.
        string TermCodeList = GetTermCodeList();
        string GradingSchemeList = GetGradingSchemeList();

        // A teacher with an empty or NULL name is shown as '#' followed by the section's teacher
        // number, for example #42.
        DataTable dt_teacher = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT t.TeacherNumber , (CASE WHEN t.Teacher = '' OR t.Teacher IS NULL THEN CONCAT('#', cs.Teacher) ELSE t.Teacher END) AS TeacherName FROM " + CourseSectionsTablename + " cs JOIN " + TeacherTablename + " t ON cs.Teacher = t.TeacherNumber JOIN " + CoursesTablename + " c ON cs.CourseNum = c.CourseNum JOIN " + GradebookGradesTablename + " g ON g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID WHERE t.TeacherNumber NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingGradesAcceptanceTablename + " i JOIN " + CourseSectionsTablename + " cs2 ON i.CourseNumber = cs2.CourseNum AND i.SectionID = cs2.SectionID JOIN " + CoursesTablename + " c2 ON c2.CourseNum = cs2.CourseNum JOIN " + GradebookGradesTablename + " g2 ON g2.CourseNumber = cs2.CourseNum AND g2.SectionID = cs2.SectionID WHERE " + SQL_midterm_filter + SQL_filter + ") AND cs.TermCode IN (" + TermCodeList + ") AND c.GradingSchemeID IN (" + GradingSchemeList + ") ORDER BY TeacherName;");

        // Not-imported course rows carry an empty description and no import time. They are keyed
        // on t.TeacherNumber so they link to the parent rows through the relation below, which has
        // the same shape as in GradesImported.
        DataTable dt_course = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT t.TeacherNumber , CONCAT(c.UserCourseID, ' - ', c.CourseName) AS CourseName , cs.Period , '' AS AcceptanceGradesDescription FROM " + CourseSectionsTablename + " cs JOIN  " + CoursesTablename + " c ON cs.CourseNum = c.CourseNum JOIN " + GradebookGradesTablename + " g ON g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID JOIN " + TeacherTablename + " t ON cs.Teacher = t.TeacherNumber WHERE " + "t.TeacherNumber NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingGradesAcceptanceTablename + " i JOIN " + CourseSectionsTablename + " cs2 ON i.CourseNumber = cs2.CourseNum AND i.SectionID = cs2.SectionID JOIN " + CoursesTablename + " c2 ON c2.CourseNum = cs2.CourseNum JOIN " + GradebookGradesTablename + " g2 ON g2.CourseNumber = cs2.CourseNum AND g2.SectionID = cs2.SectionID WHERE " + SQL_midterm_filter + SQL_filter + ") AND cs.TermCode IN (" + TermCodeList + ") AND c.GradingSchemeID IN (" + GradingSchemeList + ") " + "ORDER BY CAST(UserCourseID AS SIGNED);");

        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(dt_teacher);
        dataSet.Tables[0].TableName = "teacher";
        dataSet.Tables.Add(dt_course);
        dataSet.Tables[1].TableName = "courses";
        DataRelation dr = new DataRelation("TeacherNumber", dataSet.Tables[0].Columns["TeacherNumber"], dataSet.Tables[1].Columns["TeacherNumber"]);
        dataSet.Relations.Add(dr);

        if (IsMidTerm == true)
        {
            // IsMidTerm only chooses the target repeater; the midterm and regular reports are
            // built by the same queries.
            rpt_teachers_midterm_not.DataSource = dataSet.Tables[0].DefaultView;
            rpt_teachers_midterm_not.DataBind();
        }
        else
        {
            rpt_teachers_not.DataSource = dataSet.Tables[0].DefaultView;
            rpt_teachers_not.DataBind();
        }
    }

    /// <summary>
    /// Lists teachers with rows in the benchmark results acceptance log, together with the
    /// benchmark instances logged for them. Instance IDs starting with C are course instances:
    /// characters 2 to 5 are cast to a number and matched to the course number, so C0123 gives
    /// course 123. IDs starting with G are grade instances: characters 2 to 4 become the grade, so
    /// G005 is shown as Grade: 5.
    /// </summary>
    protected void BenchmarkResultsImported()
    {
        string IncomingBenchmarkResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SBBenchmarksTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // Here the description filter opens a WHERE clause, because these queries have no earlier
        // condition. The instance query then appends its own AND test on the ID prefix after it.
        string SQL_filter = GetAcceptanceGradesDescription();
        if (SQL_filter != "")
        {
            SQL_filter = "WHERE " + SQL_filter;
        }

        DataTable dt_teacher = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber , t.Teacher AS TeacherName FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SysInfoTeachersTablename + " t ON i.TeacherNumber = t.TeacherNumber " + SQL_filter + " ORDER BY TeacherName;");

        // Grade rows get UserCourseID 0 so both halves of the UNION have matching columns. Within
        // a description, 0 sorts before any positive course ID when cast to a signed number.
        DataTable dt_instance = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber , CONCAT(c.UserCourseID, ' - ', c.CourseName, ' - ', sb_b.Name) AS Instance , c.UserCourseID , i.AcceptanceGradesDescription , DATE_FORMAT(i.UpdateDate, '%c/%e/%Y %T %p') AS ImportDateTime FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarksTablename + " sb_b ON i.SubjectAreaID = sb_b.SubjectAreaID AND i.StandardID = sb_b.StandardID AND i.BenchmarkID = sb_b.ID JOIN " + CoursesTablename + " c ON c.CourseNum = CAST(SUBSTRING(i.BenchmarkInstanceID, 2, 4) AS UNSIGNED) " + SQL_filter + " AND i.BenchmarkInstanceID LIKE 'C%' UNION SELECT DISTINCT i.TeacherNumber , CONCAT('Grade: ', CAST(SUBSTRING(i.BenchmarkInstanceID, 2, 3) AS UNSIGNED), ' - ', sb_b.Name) AS Instance , 0 AS UserCourseID , i.AcceptanceGradesDescription , DATE_FORMAT(i.UpdateDate, '%c/%e/%Y %T %p') AS ImportDateTime FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarksTablename + " sb_b ON i.SubjectAreaID = sb_b.SubjectAreaID AND i.StandardID = sb_b.StandardID AND i.BenchmarkID = sb_b.ID " + SQL_filter + " AND i.BenchmarkInstanceID LIKE 'G%' ORDER BY AcceptanceGradesDescription, CAST(UserCourseID AS SIGNED);");

        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(dt_teacher);
        dataSet.Tables[0].TableName = "teacher";
        dataSet.Tables.Add(dt_instance);
        dataSet.Tables[1].TableName = "courses";
        DataRelation dr = new DataRelation("TeacherNumber", dataSet.Tables[0].Columns["TeacherNumber"], dataSet.Tables[1].Columns["TeacherNumber"]);
        dataSet.Relations.Add(dr);

        rpt_teachers_benchmarks.DataSource = dataSet.Tables[0].DefaultView;
        rpt_teachers_benchmarks.DataBind();
    }

    /// <summary>
    /// Lists teachers who could have benchmark results but have no matching logged result, gathered
    /// in a three-part UNION. The first part takes section teachers of courses that have students
    /// with gradebook grades and a course benchmark instance. The other two take each student's
    /// Homeroom and Homeroom2 teacher for grade instances matching the student's grade. Teacher 0
    /// and homerooms of 0 or less are left out.
    /// </summary>
    protected void BenchmarkResultsNotImported()
    {
        string IncomingBenchmarkResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string SBBenchmarkResultsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string TeacherTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string GradebookGradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string SBBenchmarksTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string SBBenchmarkInstancesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string SQL_filter = GetAcceptanceGradesDescription();
        if (SQL_filter != "")
        {
            SQL_filter = "WHERE " + SQL_filter;
        }

        string TermCodeList = GetTermCodeList();
        string GradingSchemeList = GetGradingSchemeList();

        // Each NOT IN subquery keeps logged acceptance rows that join a stored benchmark result on
        // all eight key columns, narrowed by the description filter. Only the course part applies
        // the term-code and grading-scheme lists; the homeroom parts do not.
        DataTable dt_teacher = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cs.Teacher AS TeacherNumber , (CASE WHEN t.Teacher = '' OR t.Teacher IS NULL THEN CONCAT('#', cs.Teacher) ELSE t.Teacher END) AS TeacherName FROM " + StudentsTablename + " s JOIN " + GradebookGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + CourseSectionsTablename + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID AND cs.Teacher <> 0 JOIN " + CoursesTablename + " c ON c.CourseNum = cs.CourseNum JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON SUBSTRING(sb_bi.ID, 2, 4) = c.CourseNum JOIN " + TeacherTablename + " t ON t.TeacherNumber = cs.Teacher " + "WHERE cs.Teacher NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") " + "AND cs.TermCode IN (" + TermCodeList + ") AND c.GradingSchemeID IN (" + GradingSchemeList + ") " + "" + "UNION SELECT DISTINCT s.Homeroom AS TeacherNumber , (CASE WHEN t.Teacher = '' OR t.Teacher IS NULL THEN CONCAT('#', s.Homeroom) ELSE t.Teacher END) AS TeacherName FROM " + StudentsTablename + " s JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON s.Grade = CAST(SUBSTRING(sb_bi.ID, 2, 3) AS UNSIGNED) AND s.Homeroom > 0 JOIN " + TeacherTablename + " t ON s.Homeroom = t.TeacherNumber WHERE s.Homeroom NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") " + "UNION SELECT DISTINCT s.Homeroom2 AS TeacherNumber , (CASE WHEN t.Teacher = '' OR t.Teacher IS NULL THEN CONCAT('#', s.Homeroom2) ELSE t.Teacher END) AS TeacherName FROM " + StudentsTablename + " s JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON s.Grade = CAST(SUBSTRING(sb_bi.ID, 2, 3) AS UNSIGNED) AND s.Homeroom2 > 0 JOIN " + TeacherTablename + " t ON s.Homeroom2 = t.TeacherNumber WHERE s.Homeroom2 NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") " + "ORDER BY TeacherName;");

        // InstanceType puts course instances before grade instances, because 'Course' sorts before
        // 'Grade'. Rows are then sorted by course ID; grade rows all carry 0.
        DataTable dt_instance = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cs.Teacher AS TeacherNumber , CONCAT(c.UserCourseID, ' - ', c.CourseName, ' - ', sb_b.Name) AS Instance , c.UserCourseID , '' AS AcceptanceGradesDescription , 'Course' AS InstanceType FROM " + StudentsTablename + " s JOIN " + GradebookGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + CourseSectionsTablename + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID AND cs.Teacher <> 0 JOIN " + CoursesTablename + " c ON c.CourseNum = cs.CourseNum JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON SUBSTRING(sb_bi.ID, 2, 4) = c.CourseNum JOIN " + SBBenchmarksTablename + " sb_b ON sb_bi.SubjectAreaID = sb_b.SubjectAreaID AND sb_bi.StandardID = sb_b.StandardID AND sb_bi.BenchmarkID = sb_b.ID " + "WHERE cs.Teacher NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") " + "AND cs.TermCode IN (" + TermCodeList + ") AND c.GradingSchemeID IN (" + GradingSchemeList + ") " + "UNION SELECT DISTINCT s.Homeroom AS TeacherNumber , CONCAT('Grade: ', s.Grade, ' - ', sb_b.Name) AS Instance , 0 AS UserCourseID , '' AS AcceptanceGradesDescription , 'Grade' AS InstanceType FROM " + StudentsTablename + " s JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON s.Grade = CAST(SUBSTRING(sb_bi.ID, 2, 3) AS UNSIGNED) JOIN " + SBBenchmarksTablename + " sb_b ON sb_bi.SubjectAreaID = sb_b.SubjectAreaID AND sb_bi.StandardID = sb_b.StandardID AND sb_bi.BenchmarkID = sb_b.ID WHERE s.Homeroom NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") AND s.Homeroom > 0 " + "UNION SELECT DISTINCT s.Homeroom2 AS TeacherNumber , CONCAT('Grade: ', s.Grade, ' - ', sb_b.Name) AS Instance , 0 AS UserCourseID , '' AS AcceptanceGradesDescription , 'Grade' AS InstanceType FROM " + StudentsTablename + " s JOIN " + SBBenchmarkInstancesTablename + " sb_bi ON s.Grade = CAST(SUBSTRING(sb_bi.ID, 2, 3) AS UNSIGNED) JOIN " + SBBenchmarksTablename + " sb_b ON sb_bi.SubjectAreaID = sb_b.SubjectAreaID AND sb_bi.StandardID = sb_b.StandardID AND sb_bi.BenchmarkID = sb_b.ID WHERE s.Homeroom2 NOT IN (SELECT DISTINCT i.TeacherNumber FROM " + IncomingBenchmarkResultsAcceptanceTablename + " i JOIN " + SBBenchmarkResultsTablename + " sb ON i.SubjectAreaID = sb.SubjectAreaID AND i.StandardID = sb.StandardID AND i.BenchmarkGroupID = sb.BenchmarkGroupID AND i.BenchmarkID = sb.BenchmarkID AND i.BenchmarkInstanceID = sb.BenchmarkInstanceID AND i.Date = sb.Date AND i.TeacherNumber = sb.TeacherNumber AND i.Term = sb.Term " + SQL_filter + ") AND s.Homeroom2 > 0 " + "ORDER BY InstanceType, CAST(UserCourseID AS SIGNED);");

        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(dt_teacher);
        dataSet.Tables[0].TableName = "teacher";
        dataSet.Tables.Add(dt_instance);
        dataSet.Tables[1].TableName = "courses";
        DataRelation dr = new DataRelation("TeacherNumber", dataSet.Tables[0].Columns["TeacherNumber"], dataSet.Tables[1].Columns["TeacherNumber"]);
        dataSet.Relations.Add(dr);

        rpt_teachers_benchmarks_not.DataSource = dataSet.Tables[0].DefaultView;
        rpt_teachers_benchmarks_not.DataBind();
    }

    /// <summary>
    /// Runs the imported and not-imported reports for each content kind checked on the log tab and
    /// shows that kind's output. All three outputs are hidden first, so kinds that are unchecked
    /// show nothing from an earlier search.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        ph_grades_output.Visible = false;
        ph_grades_midterm_output.Visible = false;
        ph_sb_output.Visible = false;
        if (cb_grades_log.Checked)
        {
            // The trailing space is required: the query builders append ORDER BY, or an AND
            // clause, directly after this text.
            string SQL_midterm_filter = "i.IsGradesMidterm = 0 ";

            GradesImported(SQL_midterm_filter, false);
            GradesNotImported(SQL_midterm_filter, false);

            ph_grades_output.Visible = true;
            lbl_imported.Text = "Teachers who imported grades.";
            lbl_imported_not.Text = "Teachers who have not imported grades.";
        }
        if (cb_grades_midterm_log.Checked)
        {
            // Same reports with midterm log rows (IsGradesMidterm = 1), bound to the midterm
            // repeaters.
            string SQL_midterm_filter = "i.IsGradesMidterm = 1 ";

            GradesImported(SQL_midterm_filter, true);
            GradesNotImported(SQL_midterm_filter, true);

            ph_grades_midterm_output.Visible = true;
            lbl_imported_midterm.Text = "Teachers who imported midterm grades.";
            lbl_imported_midterm_not.Text = "Teachers who have not imported midterm grades.";
        }
        if (cb_grades_log.Checked == false && cb_grades_midterm_log.Checked == false)
        {
            ph_grades_output.Visible = false;
            ph_grades_midterm_output.Visible = false;
        }
        // The benchmark reports read the benchmark results log and do not use any midterm filter.
        if (cb_grades_sb_log.Checked)
        {
            BenchmarkResultsImported();
            BenchmarkResultsNotImported();

            ph_sb_output.Visible = true;
        }

        update_panel_log.Update();
    }

    /// <summary>
    /// For each teacher row, binds the nested rpt_grades repeater to that teacher's child rows
    /// through the TeacherNumber relation. The repeater is taken from sender, so any teacher
    /// repeater whose templates contain rpt_grades and lbl_no_data can use this handler.
    /// </summary>
    protected void rpt_teachers_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_teachers = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater child = (Repeater)e.Item.FindControl("rpt_grades");
            child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TeacherNumber"); ;
            child.DataBind();
        }


        if (e.Item.ItemType == ListItemType.Footer)
        {
            // By the time the footer is bound, Items holds every data item, so a count below 1
            // means the query returned no teachers and the footer's empty-data label is shown.
            if (rpt_teachers.Items.Count < 1)
            {
                Label lb_none = ((Label)e.Item.FindControl("lbl_no_data"));
                lb_none.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same pattern as rpt_teachers_ItemDataBound, but for the not-imported repeaters, whose child
    /// repeater is rpt_grades_not.
    /// </summary>
    protected void rpt_teachers_not_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_teachers = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater child = (Repeater)e.Item.FindControl("rpt_grades_not");
            child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TeacherNumber");
            child.DataBind();
        }


        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (rpt_teachers.Items.Count < 1)
            {
                Label lb_none = ((Label)e.Item.FindControl("lbl_no_data"));
                lb_none.Visible = true;
            }
        }
    }

    /// <summary>
    /// Empties all three acceptance log tables (grades, standard results and benchmark results) in
    /// a single DataAccess call. The dropdown is then rebuilt, and if no rows remain it shows its
    /// empty-log entry with search, print and delete disabled.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        string IncomingGradesAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");
        string IncomingStandardResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
        string IncomingBenchmarkResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");

        //delete all records in tables used to log the grades imported by teachers
        DataAccess.RunNonQueryTransaction("DELETE FROM " + IncomingGradesAcceptanceTablename + ";" + "DELETE FROM " + IncomingStandardResultsAcceptanceTablename + ";" + "DELETE FROM " + IncomingBenchmarkResultsAcceptanceTablename + ";");

        LoadImportedGradesTypes();

        //make sure banners are not visible
        ph_grades_output.Visible = false;
        ph_grades_midterm_output.Visible = false;
        ph_sb_output.Visible = false;

        update_panel_log.Update();
    }

    /// <summary>
    /// Same parent/child binding for the imported benchmark report; the child repeater is
    /// rpt_grades_benchmarks.
    /// </summary>
    protected void rpt_teachers_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_teachers_benchmarks = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater child = (Repeater)e.Item.FindControl("rpt_grades_benchmarks");
            child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TeacherNumber");
            child.DataBind();
        }


        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (rpt_teachers_benchmarks.Items.Count < 1)
            {
                Label lb_none = ((Label)e.Item.FindControl("lbl_no_data"));
                lb_none.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same parent/child binding for the not-imported benchmark report; the child repeater is
    /// rpt_grades_benchmarks_not.
    /// </summary>
    protected void rpt_teachers_benchmarks_not_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_teachers_benchmarks_not = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater child = (Repeater)e.Item.FindControl("rpt_grades_benchmarks_not");
            child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TeacherNumber");
            child.DataBind();
        }


        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (rpt_teachers_benchmarks_not.Items.Count < 1)
            {
                Label lb_none = ((Label)e.Item.FindControl("lbl_no_data"));
                lb_none.Visible = true;
            }
        }
    }

    /// <summary>
    /// Fills the dropdown with the distinct descriptions from the log tables chosen by the log
    /// checkboxes, combined with UNION so duplicates collapse. Regular and midterm grades come from
    /// one table split on IsGradesMidterm. The standards-and-benchmarks box adds both the benchmark
    /// results table and the standard results table.
    /// </summary>
    protected void LoadImportedGradesTypes()
    {
        string IncomingGradesAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");
        string IncomingBenchmarkResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string IncomingStandardResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");

        bool GradesLog = cb_grades_log.Checked;
        bool GradesMidtermLog = cb_grades_midterm_log.Checked;
        bool StdSTDLog = cb_grades_sb_log.Checked;

        // With regular and midterm boxes checked, the text becomes SELECT … WHERE IsGradesMidterm
        // = 0 UNION SELECT … WHERE IsGradesMidterm = 1; and a semicolon is added only when
        // something was selected.
        string SQL = "";
        if (GradesLog)
        {
            SQL += "SELECT DISTINCT AcceptanceGradesDescription FROM " + IncomingGradesAcceptanceTablename + " WHERE IsGradesMidterm = 0";
        }
        if (GradesMidtermLog)
        {
            if (SQL != "")
            {
                SQL += " UNION ";
            }
            SQL += "SELECT DISTINCT AcceptanceGradesDescription FROM " + IncomingGradesAcceptanceTablename + " WHERE IsGradesMidterm = 1";
        }
        if (StdSTDLog)
        {
            if (SQL != "")
            {
                SQL += " UNION ";
            }
            SQL += "SELECT DISTINCT AcceptanceGradesDescription FROM " + IncomingBenchmarkResultsAcceptanceTablename + " UNION SELECT DISTINCT AcceptanceGradesDescription FROM " + IncomingStandardResultsAcceptanceTablename;
        }

        if (SQL != "")
        {
            SQL = SQL + ";";
        }

        // When no log box is checked, no query runs and this empty table leads to the empty-log
        // branch below.
        DataTable dt_acceptance_types = new DataTable();
        if (SQL != "")
        {
            dt_acceptance_types = DataAccess.RunSqlQuerywithDataTable(SQL);
        }

        ddl_grades_imported.DataValueField = "AcceptanceGradesDescription";
        ddl_grades_imported.DataTextField = "AcceptanceGradesDescription";
        ddl_grades_imported.DataSource = dt_acceptance_types;
        ddl_grades_imported.DataBind();

        // An empty result inserts a single placeholder item and disables search, print and delete.
        // Two or more descriptions get an 'All' item at the top, which the filter builders treat
        // as every listed description. A single description gets no 'All' item.
        if (dt_acceptance_types.Rows.Count == 0)
        {
            ddl_grades_imported.Items.Insert(0, "No Imported Grades/Log Table Empty");
            ddl_grades_imported.Enabled = false;
            btn_search.Enabled = false;
            btn_print.Enabled = false;
            btn_delete.Enabled = false;
        }
        else
        {
            ddl_grades_imported.Enabled = true;
            btn_search.Enabled = true;
            btn_print.Enabled = true;
            btn_delete.Enabled = true;
            if (dt_acceptance_types.Rows.Count > 1)
            {
                ddl_grades_imported.Items.Insert(0, "All");
            }
        }
    }

    #endregion </log tab>

    #region <manage terms>
    /// <summary>
    /// Disables every term checkbox, then enables those whose term has a start date on or before
    /// now. Year, semester 1, quarter 1 and trimester 1 (codes 1, 2, 4 and 8) are enabled whatever
    /// their start date. Only terms with a StartDate in Sysinfo_TermDates are visited, so a term
    /// missing from that table stays disabled. Some cases then disable and uncheck a box again when
    /// a related later term has not yet started, unless cb_grades_midterm is checked.
    /// </summary>
    protected void ManageTermCheckboxes()
    {
        string TermDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        //make sure checkboxes are disabled until we enable them
        cb_sem1.Enabled = false;
        cb_sem2.Enabled = false;
        cb_qtr1.Enabled = false;
        cb_qtr2.Enabled = false;
        cb_qtr3.Enabled = false;
        cb_qtr4.Enabled = false;
        cb_tri1.Enabled = false;
        cb_tri2.Enabled = false;
        cb_tri3.Enabled = false;
        cb_hex1.Enabled = false;
        cb_hex2.Enabled = false;
        cb_hex3.Enabled = false;
        cb_hex4.Enabled = false;
        cb_hex5.Enabled = false;
        cb_hex6.Enabled = false;
        cb_year_sem.Enabled = false;
        cb_year_tri.Enabled = false;
        cb_summer.Enabled = false;

        //get all term dates in descending order
        DataTable dt_term_dates = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode , DATE_FORMAT(StartDate, '%m/%d/%Y') AS TermStartDate FROM " + TermDatesTablename + " WHERE StartDate IS NOT NULL ORDER BY TermCode DESC;");

        //loop through each term
        for (int i = 0; i < dt_term_dates.Rows.Count; i++)
        {
            // Rows arrive in descending TermCode order, but each case changes only its own boxes
            // and looks up related terms with Select, so the order does not change the outcome.
            // The mm/dd/yyyy text is parsed by Convert.ToDateTime under the server's current
            // culture.
            int term_code = Convert.ToInt32(dt_term_dates.Rows[i]["TermCode"]);
            DateTime term_start_date = Convert.ToDateTime(dt_term_dates.Rows[i]["TermStartDate"]);

            //terms that have started are allowed, as are the year, first semester, first quarter and first trimester
            if ((DateTime.Now >= term_start_date) || term_code == 1 || term_code == 2 || term_code == 4 || term_code == 8)
            {
                switch (term_code)
                {
                    case 1: //Year
                        // The year boxes are enabled, then disabled and unchecked if any of codes
                        // 3, 7, 10 or 16 has a start date still in the future while
                        // cb_grades_midterm is unchecked. Example: with code 3 starting next month
                        // and the midterm box clear, both year boxes end up disabled and
                        // unchecked.
                        DataRow[] semester2_year_dr = dt_term_dates.Select("TermCode = 3");
                        DataRow[] quarter1_1st_sem_dr = dt_term_dates.Select("TermCode = 7");
                        DataRow[] triimester1_1st_sem_tri_dr = dt_term_dates.Select("TermCode = 10");
                        DataRow[] hex6_2nd_tri_dr = dt_term_dates.Select("TermCode = 16");
                        cb_year_sem.Enabled = true;
                        cb_year_tri.Enabled = true;
                        //make sure after midterm for one of the semesters occurs we disabled it
                        if (semester2_year_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(semester2_year_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_year_sem.Enabled = false;
                                    cb_year_sem.Checked = false;
                                    cb_year_tri.Enabled = false;
                                    cb_year_tri.Checked = false;
                                }
                            }
                        }
                        if (quarter1_1st_sem_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter1_1st_sem_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_year_sem.Enabled = false;
                                    cb_year_sem.Checked = false;
                                    cb_year_tri.Enabled = false;
                                    cb_year_tri.Checked = false;
                                }
                            }
                        }
                        if (triimester1_1st_sem_tri_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(triimester1_1st_sem_tri_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_year_sem.Enabled = false;
                                    cb_year_sem.Checked = false;
                                    cb_year_tri.Enabled = false;
                                    cb_year_tri.Checked = false;
                                }
                            }
                        }
                        if (hex6_2nd_tri_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(hex6_2nd_tri_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_year_sem.Enabled = false;
                                    cb_year_sem.Checked = false;
                                    cb_year_tri.Enabled = false;
                                    cb_year_tri.Checked = false;
                                }
                            }
                        }
                        break;
                    case 2: //Semester 1
                        // The semester 1 box is disabled and unchecked when code 5 or code 13
                        // starts in the future, unless the midterm box is checked.
                        DataRow[] quarter1_sem1_dr = dt_term_dates.Select("TermCode = 5");
                        DataRow[] hex4_sem1_dr = dt_term_dates.Select("TermCode = 13");
                        cb_sem1.Enabled = true;
                        //make sure after midterm for one of the semesters occurs we disabled it
                        if (quarter1_sem1_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter1_sem1_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_sem1.Enabled = false;
                                    cb_sem1.Checked = false;
                                }
                            }
                        }
                        if (hex4_sem1_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(hex4_sem1_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_sem1.Enabled = false;
                                    cb_sem1.Checked = false;
                                }
                            }
                        }
                        break;
                    case 3: //Semester 2
                        // The semester 2 box follows the same rule, using codes 7 and 13.
                        DataRow[] quarter3_sem2_dr = dt_term_dates.Select("TermCode = 7");
                        DataRow[] hex4_sem2_dr = dt_term_dates.Select("TermCode = 13");
                        cb_sem2.Enabled = true;
                        //make sure after midterm for one of the semesters occurs we disabled it
                        if (quarter3_sem2_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter3_sem2_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_sem2.Enabled = false;
                                    cb_sem2.Checked = false;
                                }
                            }
                        }
                        if (hex4_sem2_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(hex4_sem2_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_sem2.Enabled = false;
                                    cb_sem2.Checked = false;
                                }
                            }
                        }
                        break;
                    // Quarter, hex and summer boxes have no later-term check: a started term, or
                    // code 4 for quarter 1, is enough to enable them.
                    case 4: //Quarter 1
                        cb_qtr1.Enabled = true;
                        break;
                    case 5: //Quarter 2
                        cb_qtr2.Enabled = true;
                        break;
                    case 6: //Quarter 3
                        cb_qtr3.Enabled = true;
                        break;
                    case 7: //Quarter 4
                        cb_qtr4.Enabled = true;
                        break;
                    case 8: //Trimester 1
                        cb_tri1.Enabled = true;
                        // The trimester 1 box is disabled and unchecked while code 12 starts in
                        // the future, unless the midterm box is checked. Trimesters 2 and 3 use
                        // codes 14 and 16 the same way.
                        DataRow[] quarter1_1st_sem_tri_dr = dt_term_dates.Select("TermCode = 12");
                        if (quarter1_1st_sem_tri_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter1_1st_sem_tri_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_tri1.Enabled = false;
                                    cb_tri1.Checked = false;
                                }
                            }
                        }
                        break;
                    case 9: //Trimester 2
                        cb_tri2.Enabled = true;
                        DataRow[] quarter2_1st_sem_tri_dr = dt_term_dates.Select("TermCode = 14");
                        if (quarter2_1st_sem_tri_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter2_1st_sem_tri_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_tri2.Enabled = false;
                                    cb_tri2.Checked = false;
                                }
                            }
                        }
                        break;
                    case 10: //Trimester 3
                        cb_tri3.Enabled = true;
                        DataRow[] quarter3_1st_sem_tri_dr = dt_term_dates.Select("TermCode = 16");
                        if (quarter3_1st_sem_tri_dr.Length != 0)
                        {
                            if (Convert.ToDateTime(quarter3_1st_sem_tri_dr[0]["TermStartDate"]) > DateTime.Now)
                            {
                                if (cb_grades_midterm.Checked == false)
                                {
                                    cb_tri3.Enabled = false;
                                    cb_tri3.Checked = false;
                                }
                            }
                        }
                        break;
                    case 11: //Hex 1
                        cb_hex1.Enabled = true;
                        break;
                    case 12: //Hex 2
                        cb_hex2.Enabled = true;
                        break;
                    case 13: //Hex 3
                        cb_hex3.Enabled = true;
                        break;
                    case 14: //Hex 4
                        cb_hex4.Enabled = true;
                        break;
                    case 15: //Hex 5
                        cb_hex5.Enabled = true;
                        break;
                    case 16: //Hex 6
                        cb_hex6.Enabled = true;
                        break;
                    case 35: //Summer
                        cb_summer.Enabled = true;
                        break;
                }
            }
        }
    }
    #endregion </manage terms>

    #region <manage imported grades banner and terms from log tab>

    /// <summary>
    /// A change to the log tab's content boxes changes which log tables feed the dropdown, so the
    /// list is rebuilt and any earlier report output is hidden.
    /// </summary>
    protected void cb_grades_log_CheckedChanged(object sender, EventArgs e)
    {
        LoadImportedGradesTypes();
        //make sure banners are not visible
        ph_grades_output.Visible = false;
        ph_grades_midterm_output.Visible = false;
        ph_sb_output.Visible = false;
        update_panel_log.Update();
    }

    /// <summary>
    /// Turns the dropdown text into a parenthesized OR of LIKE tests on
    /// i.AcceptanceGradesDescription, one per comma-separated part. 'All' or empty text returns an
    /// empty string, which callers treat as no filter. Example: 'Qtr1,Sem1' gives
    /// (i.AcceptanceGradesDescription LIKE '%Qtr1%' OR i.AcceptanceGradesDescription LIKE
    /// '%Sem1%'). Parts are not trimmed, so 'Qtr1, Sem1' searches for ' Sem1' with its leading
    /// space. Callers add the AND or WHERE.
    /// </summary>
    protected string GetAcceptanceGradesDescription()
    {
        string SQL_filter = "";
        string SelectedAcceptanceType = ddl_grades_imported.SelectedItem.Text;
        if (SelectedAcceptanceType != "All" && SelectedAcceptanceType != "")
        {
            string[] Types = SelectedAcceptanceType.Split(',');
            for (int i = 0; i < Types.Length; i++)
            {
                string type = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Types[i].ToString());
                if (i == 0)
                {
                    SQL_filter += "(i.AcceptanceGradesDescription LIKE '%" + type + "%'";
                }
                else
                {
                    SQL_filter += " OR i.AcceptanceGradesDescription LIKE '%" + type + "%'";
                }
            }
            SQL_filter += ")";
        }

        return SQL_filter;
    }

    /// <summary>
    /// Maps keywords found anywhere in the dropdown text to CourseSections term codes for the
    /// not-imported reports. Matching is by substring, several keywords can add the same code, and
    /// the trailing comma is removed at the end. Example: 'Qtr2' adds 1,2,5, and returns 1,2,5,
    /// while 'Sem1, Tri1' returns 1,2,8,17.
    /// </summary>
    protected string GetTermCodeList()
    {
        string SelectedAcceptanceType = ddl_grades_imported.SelectedItem.Text;

        // For 'All', the texts of every other item are joined with ', ' so that each listed
        // description contributes its keywords.
        if (SelectedAcceptanceType == "All")
        {
            SelectedAcceptanceType = "";
            foreach (ListItem li in ddl_grades_imported.Items)
            {
                if (li.Text != "All")
                {
                    SelectedAcceptanceType += li.Text + ", ";
                }
            }
            if (SelectedAcceptanceType.Contains(","))
            {
                // Removes the final ', ' left after the last item, for example turning 'Qtr1,
                // Sem1, ' into 'Qtr1, Sem1'.
                SelectedAcceptanceType = SelectedAcceptanceType.Remove(SelectedAcceptanceType.Length - 2, 2);
            }
        }


        string list = "";
        if (SelectedAcceptanceType.Contains("Year"))
        {
            list += "1,17,";
        }
        if (SelectedAcceptanceType.Contains("Sem1"))
        {
            list += "1,2,";
        }
        if (SelectedAcceptanceType.Contains("Sem2"))
        {
            list += "1,3,";
        }
        if (SelectedAcceptanceType.Contains("Qtr1"))
        {
            list += "1,2,4,";
        }
        if (SelectedAcceptanceType.Contains("Qtr2"))
        {
            list += "1,2,5,";
        }
        if (SelectedAcceptanceType.Contains("Qtr3"))
        {
            list += "1,3,6,";
        }
        if (SelectedAcceptanceType.Contains("Qtr4"))
        {
            list += "1,3,7,";
        }
        if (SelectedAcceptanceType.Contains("Tri1"))
        {
            list += "8,17,";
        }
        if (SelectedAcceptanceType.Contains("Tri2"))
        {
            list += "9,17,";
        }
        if (SelectedAcceptanceType.Contains("Tri3"))
        {
            list += "10,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex1"))
        {
            list += "1,2,8,11,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex2"))
        {
            list += "1,2,8,12,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex3"))
        {
            list += "1,2,9,13,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex4"))
        {
            list += "1,3,9,14,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex5"))
        {
            list += "1,3,10,15,17,";
        }
        if (SelectedAcceptanceType.Contains("Hex6"))
        {
            list += "1,3,10,16,17,";
        }
        if (SelectedAcceptanceType.Contains("Summer"))
        {
            list += "35,";
        }
        // Drops the trailing comma. When no keyword matches, the list stays empty and is returned
        // that way.
        if (list.Contains(","))
        {
            list = list.Remove(list.Length - 1, 1);
        }

        return list;
    }

    /// <summary>
    /// Builds the list of course GradingSchemeID values from the same dropdown text, but by term
    /// family. Any semester keyword adds one block and any quarter keyword another, so 'Qtr1' and
    /// 'Qtr1, Qtr4' give the same list. Example: 'Year' alone returns 1,3,5,7,9,11,22,24,26,28.
    /// </summary>
    protected string GetGradingSchemeList()
    {
        string SelectedAcceptanceType = ddl_grades_imported.SelectedItem.Text;

        // 'All' is expanded exactly as in GetTermCodeList, so both lists always come from the same
        // set of descriptions.
        if (SelectedAcceptanceType == "All")
        {
            SelectedAcceptanceType = "";
            foreach (ListItem li in ddl_grades_imported.Items)
            {
                if (li.Text != "All")
                {
                    SelectedAcceptanceType += li.Text + ", ";
                }
            }
            if (SelectedAcceptanceType.Contains(","))
            {
                SelectedAcceptanceType = SelectedAcceptanceType.Remove(SelectedAcceptanceType.Length - 2, 2);
            }
        }


        string list = "";
        if (SelectedAcceptanceType.Contains("Year"))
        {
            list += "1,3,5,7,9,11,22,24,26,28,";
        }
        if (SelectedAcceptanceType.Contains("Sem1") || SelectedAcceptanceType.Contains("Sem2"))
        {
            list += "1,2,5,6,9,10,12,14,16,";
        }
        if (SelectedAcceptanceType.Contains("Qtr1") || SelectedAcceptanceType.Contains("Qtr2") || SelectedAcceptanceType.Contains("Qtr3") || SelectedAcceptanceType.Contains("Qtr4"))
        {
            list += "1,2,3,4,12,13,17,";
        }
        if (SelectedAcceptanceType.Contains("Tri1") || SelectedAcceptanceType.Contains("Tri2") || SelectedAcceptanceType.Contains("Tri3"))
        {
            list += "18,20,22,23,26,27,";
        }
        if (SelectedAcceptanceType.Contains("Hex1") || SelectedAcceptanceType.Contains("Hex2") || SelectedAcceptanceType.Contains("Hex3") || SelectedAcceptanceType.Contains("Hex4") || SelectedAcceptanceType.Contains("Hex5") || SelectedAcceptanceType.Contains("Hex6"))
        {
            list += "5,6,7,8,14,15,18,19,21,22,23,24,25,";
        }
        if (SelectedAcceptanceType.Contains("Summer"))
        {
            list += "29,";
        }
        if (list.Contains(","))
        {
            list = list.Remove(list.Length - 1, 1);
        }

        return list;
    }

    #endregion </manage Imported Grades banner>

    #region <manage designer section>

    /// <summary>
    /// Control fields matching the markup's IDs. The methods above change their visibility, enabled
    /// state and checked state.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;

    protected progress ucProgress;

    protected AjaxControlToolkit.TabContainer tb_main;
    protected AjaxControlToolkit.TabPanel tab_settings;
    protected Panel pnl_settings;
    /// <summary>
    /// Refreshed explicitly with Update() by Page_Load, btn_save_OnClick and the acceptance-type
    /// handler.
    /// </summary>
    protected UpdatePanel up_main;
    /// <summary>
    /// Handled values are 1, 2 and 3: 1 needs no selections, 2 needs content and term selections,
    /// and 3 also stores the from/to dates.
    /// </summary>
    protected RadioButtonList rbl_grade_acceptance;
    protected Label lbl_instructions;
    protected PlaceHolder ph_date_range;
    protected Label lbl_days_from;
    protected TextBox txt_days_from;
    protected ImageButton img_btn_days_from;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_days_from;
    protected Label lbl_days_to;
    protected TextBox txt_days_to;
    protected ImageButton img_btn_days_to;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_days_to;
    protected Panel pnl_checkboxes;
    /// <summary>
    /// Besides being saved, this box controls term availability. ManageTermCheckboxes applies its
    /// future-term unchecking only while this box is unchecked.
    /// </summary>
    protected CheckBox cb_grades_midterm;
    protected CheckBox cb_grades;
    protected PlaceHolder ph_sb;
    protected CheckBox cb_grades_sb;
    protected Label lbl_terms;
    protected CheckBox cb_sem1;
    protected CheckBox cb_sem2;
    protected Label lbl_sem1_term_dates;
    protected Label lbl_sem2_term_dates;
    protected CheckBox cb_qtr1;
    protected CheckBox cb_qtr2;
    protected CheckBox cb_qtr3;
    protected CheckBox cb_qtr4;
    protected Label lbl_qtr1_term_dates;
    protected Label lbl_qtr2_term_dates;
    protected Label lbl_qtr3_term_dates;
    protected Label lbl_qtr4_term_dates;
    protected CheckBox cb_tri1;
    protected CheckBox cb_tri2;
    protected CheckBox cb_tri3;
    protected Label lbl_tri1_term_dates;
    protected Label lbl_tri2_term_dates;
    protected Label lbl_tri3_term_dates;
    protected CheckBox cb_hex1;
    protected CheckBox cb_hex2;
    protected CheckBox cb_hex3;
    protected Label lbl_hex1_term_dates;
    protected Label lbl_hex2_term_dates;
    protected Label lbl_hex3_term_dates;
    protected CheckBox cb_hex4;
    protected CheckBox cb_hex5;
    protected CheckBox cb_hex6;
    protected Label lbl_hex4_term_dates;
    protected Label lbl_hex5_term_dates;
    protected Label lbl_hex6_term_dates;
    protected CheckBox cb_year_sem;
    protected Label lbl_year_sem_term_dates;
    protected CheckBox cb_year_tri;
    protected Label lbl_year_tri_term_dates;
    protected CheckBox cb_summer;
    protected Label lbl_summer_term_dates;
    /// <summary>
    /// Refreshed by CheckEnableSaveButton whenever the save button's state is recomputed.
    /// </summary>
    protected UpdatePanel up_buttons;
    protected Button btn_save;
    protected AjaxControlToolkit.TabPanel tab_log;
    /// <summary>
    /// Refreshed by the log-tab handlers after reports or the dropdown change.
    /// </summary>
    protected UpdatePanel update_panel_log;
    protected CheckBox cb_grades_midterm_log;
    protected CheckBox cb_grades_log;
    protected PlaceHolder ph_sb_log;
    protected CheckBox cb_grades_sb_log;
    protected Label lbl_grades_imported;
    /// <summary>
    /// Its selected text, not its value, is what GetAcceptanceGradesDescription, GetTermCodeList
    /// and GetGradingSchemeList read.
    /// </summary>
    protected DropDownList ddl_grades_imported;
    protected Button btn_search;
    protected Button btn_print;
    /// <summary>
    /// Enabled only while the dropdown holds at least one logged description, as set by
    /// LoadImportedGradesTypes.
    /// </summary>
    protected Button btn_delete;
    protected Panel pnl_main;
    protected PlaceHolder ph_grades_output;
    protected Label lbl_imported_not;
    protected Repeater rpt_teachers_not;
    protected Label lbl_imported;
    protected Repeater rpt_teachers;
    protected PlaceHolder ph_grades_midterm_output;
    protected Label lbl_imported_midterm_not;
    protected Repeater rpt_teachers_midterm_not;
    protected Label lbl_imported_midterm;
    protected Repeater rpt_teachers_midterm;
    protected PlaceHolder ph_sb_output;
    protected Label lbl_processed_benchmarks_results_not;
    protected Repeater rpt_teachers_benchmarks_not;
    protected Label lbl_processed_benchmarks_results;
    protected Repeater rpt_teachers_benchmarks;

    #endregion <manage designer section>
}
