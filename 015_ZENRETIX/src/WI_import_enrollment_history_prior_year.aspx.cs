/*
 * Copies the Private Choice participant flag from the prior year's Wisconsin enrollment history
 * into the current year's enrollment history, and shows a summary of the changes. On the first
 * request, Page_Load checks the district profile, certification and user privilege. It then checks
 * that a first school day exists and reports how many records exist. It enables the import button
 * only when LoadDays, DataReadyForImport and SetLastCompletedLabel together show that the data and
 * date are in place and the import has not run yet. The import handler compares each
 * state-reporting student's highest-sequence current row with the prior year's highest-sequence
 * row and updates it where needed. It then records the run in a preference key, which
 * SetLastCompletedLabel reads back; the key name and year both change starting with 2024.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using GalmeNia;
using PrireTia;
using System.Data.OleDb;
using System.Drawing;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;

public class WI_import_enrollment_history_prior_year : System.Web.UI.Page
{
    /// <summary>
    /// Built without zero padding, so 4 July 2024 becomes "7/4/2024".
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected Panel pnl_notChoiceProfile;
    protected Label lbl_indistrict;
    protected Panel pnl_choiceProfile;
    protected Panel pnl_precertification;
    protected Label Label2;
    protected Panel pnl_normal;
    protected UpdatePanel update_panel_import;
    protected PlaceHolder ph_import;
    protected Label lbl_last_completed;
    protected Label lbl_initial_message;
    protected Label lbl_first_school_day_message;
    protected Label lbl_date_description;
    protected Label lbl_prerun_check;
    protected Label lbl_summary_no_records_changed;
    protected TextBox txt_effective_date;
    protected ListBox lbox_select_search;
    protected PlaceHolder ph_not_available;
    protected Label lbl_not_available;
    protected PlaceHolder ph_import_fromLastYearEnrollmentHistory;
    protected Button btn_import_fromLastYearEnrollmentHistory;
    protected PlaceHolder ph_summary;
    protected Button bn_summary_print;
    protected Button bn_summary_cancel;
    protected Panel pnl_summary;
    protected Label lbl_summary;
    protected Label lbl_student_data_change_summary;
    protected Label lbl_enrollment_history_change_summary;
    protected Label lbl_attendance_change_summary;
    protected Repeater rpt_summary;
    protected UpdatePanel update_panel_import_enrollment_history;
    protected GridView gv_details;
    protected progress ucProgress;
    protected UpdatePanel update_panel_QuickLinks;
    protected PlaceHolder pnl_details;
    protected LinkButton lb_details;

    /// <summary>
    /// All setup runs only on the first request; on postbacks the controls keep the state they were
    /// rendered with.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        int currentBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        if (!Page.IsPostBack)
        {
            short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            string profile = PrireTia.Common.GetWisconsinRalvoBexProfile();
            // Only the "Choice" profile goes on; any other profile shows the not-choice panel and
            // stops setup here.
            if (profile == "Choice")
            {
                pnl_choiceProfile.Visible = true;
                pnl_notChoiceProfile.Visible = false;
            }
            else
            {
                pnl_choiceProfile.Visible = false;
                pnl_notChoiceProfile.Visible = true;
                return;
            }

            // If the year is not certified, only the precertification panel is shown and the rest
            // of setup is skipped.
            bool isWisconsinCertified = DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);
            if (!isWisconsinCertified)
            {
                pnl_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }

            //additional security check: privs
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                //User does not have this privilege
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            //Calculate this year and prior year strings to be used in label text
            int thisYear = schoolSpecsYear + 1;
            int lastYear = schoolSpecsYear - 1;
            // This equals schoolSpecsYear, so with schoolSpecsYear 2023 the texts are "2023/2024"
            // for this year and "2022/2023" for last year.
            int fullCurrentYear = lastYear + 1;
            string thisYearText = schoolSpecsYear.ToString() + "/" + thisYear.ToString();
            string ifFirstDayNotSetMessage = "First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";


            string lastYearText = lastYear.ToString() + "/" + fullCurrentYear.ToString();
            string initialMessage = "This process updates/overwrites the " +
                        thisYearText +
                        " enrollment history for each student with the most recent Private Choice Student Flag from the end of the " + lastYearText + " school year."
                        + " Proceed?";


            //Enrollment history - check if there is any data
            string tblEnrollHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
            string tblStudent = SqlTableDefinitions.GetAYearTablename("Students");
            string sysInfoTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            // Reads the building 0 admin info for the current year and expects at least one row,
            // because Rows[0] is read without a check.
            string sqlValidationIncludedDays = $@"SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM {sysInfoTableName};";
            DataTable dtValidationIncludedDays = DataAccess.RunSqlQuerywithDataTable(sqlValidationIncludedDays);
            short firstSchoolDayNumber = Convert.ToInt16(dtValidationIncludedDays.Rows[0]["FirstSchoolDayNumber"]);
            var firstSchoolDay_isSet = true;
            // A first school day number of 0 is treated as not set. The page shows a message and a
            // browser alert, and the flag keeps the import button disabled.
            if (firstSchoolDayNumber == 0)
            {
                lbl_first_school_day_message.Text = ifFirstDayNotSetMessage;
                System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "concurrencyScript",
                    "<script language='javascript'>" +
                    "alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); " +
                    "</script>", false);
                firstSchoolDay_isSet = false;
            }

            lbl_prerun_check.Text = "";
            lbl_prerun_check.Visible = false;
            // dt1 counts every current-year enrollment history row, including several rows for one
            // student. dt2 keeps only rows whose student has IsIncludeInStateReporting = 1; rows
            // with no matching student drop out because the WHERE clause filters on the joined
            // column.
            DataTable dt1 = DataAccess.RunSqlQuerywithDataTable($@"SELECT StuRefNum FROM {tblEnrollHistory};");
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable($@"SELECT e.StuRefNum,s.IsIncludeInStateReporting  FROM {tblEnrollHistory} e "
                                                                + $@" LEFT JOIN {tblStudent} s  ON e.StuRefNum = s.StuRefNum "
                                                                + $@" WHERE IsIncludeInStateReporting = 1 ;");
            if (dt1.Rows.Count > 0)
            {
                lbl_initial_message.Text = dt1.Rows.Count.ToString() + " Enrollment History records exist for the year " + thisYearText + " with " + dt2.Rows.Count.ToString() + " of them checked for State Reporting. " + initialMessage;
                lbl_initial_message.Visible = true;
            }
            else
            {
                lbl_initial_message.Text = initialMessage;
                lbl_initial_message.Visible = true;
            }


            // True only when the first day entry in the hidden day list yields a date; LoadDays
            // also fills txt_effective_date.
            bool select_search_date_exists = LoadDays();

            // Years 2019 and earlier get only the not-available notice; the import section appears
            // only for later years.
            ph_not_available.Visible = schoolSpecsYear <= 2019;
            ph_import_fromLastYearEnrollmentHistory.Visible = schoolSpecsYear > 2019;
            // True when a run for this school year is already recorded, which keeps the button
            // disabled so the import normally runs once per year.
            bool lastrun_exists = SetLastCompletedLabel();
            if (schoolSpecsYear > 2019)
            {
                // DataReadyForImport is called up to three times here; each failing call writes
                // its reason into lbl_prerun_check, and that label is shown only when the data is
                // not ready.
                btn_import_fromLastYearEnrollmentHistory.Enabled = firstSchoolDay_isSet && !lastrun_exists && select_search_date_exists && DataReadyForImport(ref lbl_prerun_check);
                btn_import_fromLastYearEnrollmentHistory.ForeColor = Color.Black;
                lbl_date_description.Visible = !select_search_date_exists;
                lbl_prerun_check.Visible = !DataReadyForImport(ref lbl_prerun_check);
                // Gray text is applied only when no date was found or last year's tables are
                // missing; the other reasons for disabling leave the text black.
                if (!select_search_date_exists || !DataReadyForImport(ref lbl_prerun_check))
                {
                    btn_import_fromLastYearEnrollmentHistory.ForeColor = Color.Gray;
                }

            }

            SetLastCompletedLabel();
            BuildDetailsList();
            // The details grid is shown only when the state reporting value from the current
            // building specs is 5.
            pnl_details.Visible = (currentBuildingNumber == 5);
        }
    }

    /// <summary>
    /// Fills a one-column table with fixed help text for the details grid; the empty strings act as
    /// spacer rows.
    /// </summary>
    protected void BuildDetailsList()
    {
        DataTable dt = new DataTable();

        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Description";
        dt.Columns.Add(dc);


        dt.Rows.Add(new object[] { "Import Enrollment History from Prior Year does the following:" });
        dt.Rows.Add(new object[] { "" });
        dt.Rows.Add(new object[] { "Prerequisites:" });
        dt.Rows.Add(new object[] { "Must wait for the certified build each year, typically available in early or mid summer." });
        dt.Rows.Add(new object[] { "Only for students who are checked for State Reporting in the current year." });
        dt.Rows.Add(new object[] { "" });
        dt.Rows.Add(new object[] { "Actions:" });
        dt.Rows.Add(new object[] { "The following data will be brought forward from the prior year: Private Choice Students = Checked." });

        gv_details.DataSource = dt;
        gv_details.DataBind();
    }

    /// <summary>
    /// Binds the day list to a list box that stays hidden, selects the first entry and takes a date
    /// from it. Returns true only when that entry's text is long enough to hold one.
    /// </summary>
    protected bool LoadDays()
    {
        bool returnVal = false;
        DataTable dt_days = Common.LoadDays();

        lbox_select_search.DataValueField = "DayNumber";
        lbox_select_search.DataTextField = "DayName";
        lbox_select_search.Items.Clear();
        lbox_select_search.DataSource = dt_days;
        lbox_select_search.DataBind();
        lbox_select_search.SelectedIndex = 0;
        lbox_select_search.Visible = false;
        txt_effective_date.Visible = false;
        string item_text = "";
        try
        {
            // If no item is selected, SelectedItem is null and reading Text throws; the catch
            // returns false.
            item_text = lbox_select_search.SelectedItem.Text;
        }
        catch
        {
            return false;
        }

        // The first ten characters of the first day's text are treated as a date and reformatted
        // for MySQL. A text of one character or less instead shows the date description and
        // returns false.
        if (item_text.Length > 1)
        {
            int dash_pos = item_text.IndexOf("-");

            txt_effective_date.Text = Common_thread_safe.ReformatDateForMySQL(item_text.Substring(0, 10));
            returnVal = true;
        }
        else
        {
            lbl_date_description.Visible = true;
        }




        return returnVal;
    }


    /// <summary>
    /// Checks that last year's Students table and EnrollmentHistory_WI table both exist, checking
    /// Students first. On the first missing table it writes the reason into the given label and
    /// returns false.
    /// </summary>
    protected bool DataReadyForImport(ref Label errorMessage)
    {
        string tblSlyStudent = SqlTableDefinitions.GetALastYearTablename("Students");
        string tblSlyEnrollmentHistory = SqlTableDefinitions.GetALastYearTablename("EnrollmentHistory_WI");

        if (!SqlGenericFunctions.TableExists(tblSlyStudent))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Student data for last year.";
            return false;

        }
        if (!SqlGenericFunctions.TableExists(tblSlyEnrollmentHistory))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Enrollment History data for last year.";
            return false;
        }
        return true;
    }


    /// <summary>
    /// Runs the import. It reads state-reporting students and both years' enrollment history,
    /// updates the latest current row where needed, then shows the summary, records the run and
    /// writes a log line.
    /// </summary>
    protected void ImportEnrollmentHistory_FromLastYearEnrollmentHistory(object sender, EventArgs e)
    {
        string staffLogon = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int change_count = 0;
        int students_to_process_count = 0;

        string tblStudent = SqlTableDefinitions.GetAYearTablename("Students");
        string tblSlyStudent = SqlTableDefinitions.GetALastYearTablename("Students");
        string tblEnrollmentHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");

        int schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        int priorYear = schoolSpecsYear - 1;
        // From 2024 the run is stored under this value, schoolSpecsYear + 1, and
        // SetLastCompletedLabel reads it back under the same year.
        int thisYear = schoolSpecsYear + 1;


        //get students
        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable($@"SELECT StuRefNum, LastName, FirstName, BuildingNumber, DbBuildingNumber, IsIncludeInStateReporting, "
                                        + $@" CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF "
                                        + $@"  FROM {tblStudent} WHERE IsIncludeInStateReporting = 1 "
                                        + $@" ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");



        // Sorted by student, then SequenceID descending, so the first row that Select returns for
        // a student is that student's highest sequence. The join adds no columns to the result.
        DataTable dtStudents_EnrollmentHistory = DataAccess.RunSqlQuerywithDataTable($@"SELECT e.StuRefNum, e.SequenceID, e.IsPrivateSchoolChoiceParticipant, e.CreationDate, e.UpdateDate "
                                                                                        + $@" FROM {tblEnrollmentHistory} e "
                                                                                        + $@" LEFT JOIN {tblStudent} s "
                                                                                        + $@"  ON s.StuRefNum = e.StuRefNum "
                                                                                        + $@"  ORDER BY e.StuRefNum, e.SequenceID DESC;");






        string tblSlyEnrollmentHistory = SqlTableDefinitions.GetALastYearTablename("EnrollmentHistory_WI");
        // Same layout for last year, so rows2[0] is the prior year's highest-sequence row for a
        // student.
        DataTable dtSlyEnrollmentHistory =
            DataAccess.RunSqlQuerywithDataTable(
                $@"SELECT e.StuRefNum, e.SequenceID, e.IsPrivateSchoolChoiceParticipant "
                + $@" FROM {tblSlyEnrollmentHistory} e "
                + $@" LEFT JOIN {tblSlyStudent} s "
                + $@"  ON s.StuRefNum = e.StuRefNum "
                + $@"  ORDER BY e.StuRefNum, e.SequenceID DESC;");


        //set up datatable
        DataTable dtDiscrep = new DataTable();

        // Holds one row per changed record for the summary repeater: the student's name and the
        // changed column list.
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dtDiscrep.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dtDiscrep.Columns.Add(dc);

        string current_stuRefNum = "";
        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            students_to_process_count++;

            string fullname_lastfirst = dtStudents.Rows[i]["FullNameLF"].ToString();
            current_stuRefNum = dtStudents.Rows[i]["StuRefNum"].ToString();
            string BuildingNumber = dtStudents.Rows[i]["BuildingNumber"].ToString();
            string DbBuildingNumber = dtStudents.Rows[i]["DbBuildingNumber"].ToString();


            // Compares StuRefNum as a bare value, so DataTable.Select needs it to be numeric; for
            // example "StuRefNum = 42".
            string filter = "StuRefNum = " + current_stuRefNum;

            DataRow[] rows1 = dtStudents_EnrollmentHistory.Select(filter);

            if (rows1.Length > 0)
            {
                // The body reads only rows1[0] and rows2[0], the highest-sequence rows of both
                // years, on every pass.
                for (int m = 0; m < rows1.Length; m++)
                {
                    DataRow[] rows2 = dtSlyEnrollmentHistory.Select(filter);

                    // Students with no enrollment history last year are skipped and left
                    // unchanged.
                    if (rows2.Length > 0)
                    {
                        DataRow drPrv = rows1[0];
                        string prior_year_isPell = rows2[0]["IsPrivateSchoolChoiceParticipant"].ToString();

                        string search_isPrivateSchoolChoiceParticipant = drPrv["IsPrivateSchoolChoiceParticipant"].ToString();

                        int prv_lr_id = Convert.ToInt32(rows1[0]["SequenceID"]);

                        string execStatement = "";
                        bool doGoUpdate = false;

                        System.Text.StringBuilder sb_set_clause_display = new System.Text.StringBuilder();

                        // Updates only from 2023 on, and only when last year's flag text is
                        // exactly "True" and this year's differs. For example, prior "True" and
                        // current "False" or "" produces ", IsPrivateSchoolChoiceParticipant =
                        // True". A false or null prior flag never clears the current one.
                        if (schoolSpecsYear >= 2023 && prior_year_isPell == "True" && prior_year_isPell != search_isPrivateSchoolChoiceParticipant)
                        {
                            execStatement += "IsPrivateSchoolChoiceParticipant, ";
                            sb_set_clause_display.Append(", IsPrivateSchoolChoiceParticipant = " + prior_year_isPell);
                            doGoUpdate = true;
                        }


                        if (doGoUpdate)
                        {
                            change_count++;
                            // SET SequenceID=SequenceID changes nothing, but it lets the appended
                            // clause, which starts with a comma, form a valid list. The WHERE
                            // clause limits the update to the student's highest-sequence row, for
                            // example StuRefNum = 42 AND SequenceID = 3.
                            DataAccess.RunNonQueryTransaction($@"UPDATE {tblEnrollmentHistory} "
                                                                            + $@" SET  SequenceID=SequenceID" + sb_set_clause_display.ToString() +
                                                                            $@" WHERE StuRefNum = " + current_stuRefNum + $@" AND SequenceID = " + prv_lr_id.ToString() + @" ;");
                        }

                        // execStatement holds the column names, each followed by ", ", so a length
                        // over 2 means at least one column was listed. The text goes into CHANGED
                        // as it is, trailing comma included.
                        if (execStatement.Length > 2)
                        {
                            DataRow dr = dtDiscrep.NewRow();
                            dr["FULL_NAME"] = fullname_lastfirst;
                            dr["CHANGED"] = execStatement;
                            dtDiscrep.Rows.Add(dr);
                        }
                    }
                }


            }




        }

        // The total counts every state-reporting student, including those with no history in
        // either year; for example "updated for 12 of 300 students".
        string enrollmentHistory_summary = " Enrollment History records were updated for " + change_count.ToString() + " of " + students_to_process_count.ToString() + " students.";
        lbl_enrollment_history_change_summary.Text = enrollmentHistory_summary;

        rpt_summary.DataSource = dtDiscrep;
        rpt_summary.DataBind();

        // Swaps the import section for the summary section; the cancel handler swaps them back.
        ph_summary.Visible = true;
        ph_import.Visible = false;

        MySqlConnection lry_conn = new MySqlConnection(DataAccess.ConnectionString());

        string TodaysDate = String.Format("{0:d}", DateTime.Now);
        string currentDateTimeInMySQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
        // Before 2024 the key name ends with the year and is stored under schoolSpecsYear. From
        // 2024 a fixed key is stored under schoolSpecsYear + 1. The stored value is today's date
        // in the server culture's short date format. SetLastCompletedLabel must read the same key
        // and year.
        if (schoolSpecsYear < 2024)
        {
            Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "import_enrollment_history_from_prior_year" + schoolSpecsYear.ToString(), TodaysDate, staffLogon, currentDateTimeInMySQLFormat, lry_conn);
        }
        else
        {
            Common_thread_safe.SaveKeyValueToPreference(thisYear, -1, "import_enrollment_history_prior_year", TodaysDate, staffLogon, currentDateTimeInMySQLFormat, lry_conn);
        }
        lry_conn.Close();
        SetLastCompletedLabel();
        // Two-digit school year span; 2024 gives "24-25".
        string schoolYearText = String.Format("{0:00}-{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Enrollment History updated in " + schoolYearText + " for " + change_count.ToString() + " students.");
    }

    /// <summary>
    /// Returns to the import view with the button disabled, since a run has just been recorded, and
    /// shows who ran it.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        btn_import_fromLastYearEnrollmentHistory.Enabled = false;
        SetLastCompletedLabel();
    }




    /// <summary>
    /// Shows who last ran the import and when, and returns true if a run is recorded for this
    /// school year. When none is found it returns false and leaves the label as it was.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        int schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int thisYear = schoolSpecsYear + 1;

        MySqlConnection lrng_conn = new MySqlConnection(DataAccess.ConnectionString());
        // KEY-VALUE PAIR, NOT YR BLD 
        string tableName;
        // Before 2024 the Preferences table is queried directly with the year in the key name, for
        // example 'import_enrollment_history_from_prior_year2023'. The first matching row supplies
        // the date and the user.
        if (schoolSpecsYear < 2024)
        {
            tableName = "Preferences";
            DataTable dtStatus = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($@"SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value "
                                                                            + $@" FROM {tableName}  pref WHERE "
                                                                            + $@" pref.PreferenceKey = 'import_enrollment_history_from_prior_year{schoolSpecsYear.ToString()}'"
                                                                            + $@";", lrng_conn);
            lrng_conn.Close();
            if (dtStatus.Rows.Count > 0)
            {
                lbl_last_completed.Text = $@"Update Enrollment History from Prior Year has been run for this school year on " + dtStatus.Rows[0]["Value"].ToString() + " by the user " + dtStatus.Rows[0]["UpdateUsername"].ToString();
                lbl_last_completed.Visible = true;
                return true;
            }
        }
        else
        {
            string lastUserForKey = "";
            // From 2024 the helper looks up the fixed key under schoolSpecsYear + 1 and fills
            // lastUserForKey. A null or empty value means no run is recorded.
            string seekValue = Common_thread_safe.LoadKeyValueFromPreference(thisYear, -1, "import_enrollment_history_prior_year", "", lrng_conn, ref lastUserForKey);
            if (!string.IsNullOrEmpty(seekValue))
            {
                lbl_last_completed.Text = $@"Update Enrollment History from prior year has been run for this school year on " + seekValue + " by the user " + lastUserForKey;
                lbl_last_completed.Visible = true;
                return true;
            }
        }

        return false;
    }
}
