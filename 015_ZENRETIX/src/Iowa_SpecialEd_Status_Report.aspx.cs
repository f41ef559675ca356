/*
 * Lists the special-education students (enrollment rows with an IEP level other than '99') who are
 * enrolled on one chosen date, and shows them in a grid or exports them as CSV. Query and
 * btn_export_Click use the same steps. They run two MySQL queries: one row per student, and every
 * enrollment row for those students. They build a day-by-day calendar that starts on July 1 of the
 * session's school year. For each student they replay the enrollments onto that calendar, then
 * keep or drop the student by the calendar slot for the chosen date. Page_Load runs Query on the
 * first request. The search button and a change to the date box run it again. Export rebuilds the
 * table itself and hands it to a shared exporter through Session.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Configuration;

// to use MySQL
using MySql.Data;
using MySql.Data.Types;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Authentication;

using TelmeLio;
using System.Net.Mail;

public partial class Iowa_SpecialEd_Status_Report : System.Web.UI.Page
{
    // -- constants
    private const int k_xml_permitted = 1;
    private const int k_alpha_dash_apostrophe = 2;
    private const int k_alphanumeric = 3;
    private const int k_numeric = 4;
    private const int k_alphanumeric_period_hyphen_forwardSlash = 5;
    private const int k_alphanumeric_period_underscore = 6;

    /// <summary>
    /// Built when the page object is created on each request, as M/d/yyyy without zero padding. The
    /// report methods re-parse and pad it, so this form is only the starting text in the date box.
    /// </summary>
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    /// <summary>
    /// The date box and the hidden fields are filled only on the first request. Later postbacks
    /// keep the user's edits and rebuild the grid through the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full postback rather than a partial update of the panel, so
        // the response can carry the CSV file.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);

        Lic_Specs lic_specs = Lic_Specs.CurrentBuildingSpecs();

        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(1);
            this.cb_sort_by_grade.Enabled = false;
            this.cb_sort_by_grade.Checked = false;

            // The onblur script gets the client-side id of the box, so the browser can check the
            // date before a postback. DateTime.Parse in Query still throws on text it cannot read.
            this.txt_date.Text = this.todays_date;
            string tempStr = this.txt_date.ClientID.ToString();
            this.txt_date.Attributes.Add("onblur", "return ValidateDate('" + tempStr + "');");

            // Both hidden fields come from the session's school year. For a school year of 2023,
            // Fall holds 2023 and Spring holds 2024.
            short SchoolYearTemp = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            this.hdn_SchoolYearAsOfFall.Value = SchoolYearTemp.ToString();
            short SpringYearTemp = Convert.ToInt16(SchoolYearTemp + 1);
            this.hdn_SchoolYearAsOfSpring.Value = SpringYearTemp.ToString();

            this.hdn_DefaultDate.Value = this.todays_date;
            Query();
        }
    }


    #region buttons clicked
    /// <summary>
    /// Runs the report again with the current date and sort choice.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        Query();
    }

    /// <summary>
    /// Keeps the hidden default date in step with the box before the report runs again.
    /// </summary>
    protected void txt_date_OnTextChanged(object sender, EventArgs e)
    {
        this.hdn_DefaultDate.Value = this.txt_date.Text;
        Query();
    }

    /// <summary>
    /// Repeats the calendar replay from Query with more columns (split names, state ID, IEP level
    /// description), then renames and trims the columns for the CSV header. It cannot reuse the
    /// bound grid, because the grid was built with a different column set.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_enrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tablename_static_ieplevels_ia = "static_ieplevels_ia";
        string tablename_sysInfo_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // LastSchoolDayNumber gives the length of the calendar in days counted from July 1. An
        // empty admin table makes Rows[0] throw before any report work starts.
        DataTable dt_adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + tablename_sysInfo_adminInfo + ";");
        int lastSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["LastSchoolDayNumber"]);

        short schoolStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string fullDateString = this.txt_date.Text;
        DateTime temp_date = DateTime.Parse(fullDateString);

        // Pads month and day to two digits (MM/dd/yyyy) so the text matches the DayName keys built
        // below and the MySQL '%m/%d/%Y' output.
        string temp_date_month_day_year_string = temp_date.Month.ToString().PadLeft(2, '0') + "/" + temp_date.Day.ToString().PadLeft(2, '0') + "/" + temp_date.Year.ToString();
        fullDateString = temp_date_month_day_year_string;

        bool sortByGrade = this.cb_sort_by_grade.Checked;

        // --
        string TempStr_classPeriodOrder = "";
        // Strips apostrophes from last names before sorting, so a name with an apostrophe sorts as
        // if it had none.
        if (sortByGrade == true)
            TempStr_classPeriodOrder = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        else
            TempStr_classPeriodOrder = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";

        // -- 
        string districtOrbuilding_TempStr = "";
        // A building login limits both queries to its own building number. A district login leaves
        // the filter empty and sees all buildings.
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            districtOrbuilding_TempStr = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Returns one row per student (GROUP BY StuRefNum). The entry, exit and IEP columns are
        // one-space placeholders that the calendar pass fills in. Only enrollments whose IepLevel
        // joins to the static level table and is not '99' count.
        string students_activeAsOfFallQuery = "SELECT s.StudentID " +
            ", s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", s.Grade " +
            ", s.GeneralStateID As StateID " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            ", s.DbBuildingNumber " +
            ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", Date_Format(eh.EntryDate, '%Y/%m/%d') AS EntryDateSort " +
            ", ' ' AS EntryDate " +
            ", ' ' AS ExitDate " +
            ", ' ' AS IepLevel " +
            ", ' ' AS IepLevelDescription " +
            "FROM " + tablename_students + " s " +

            " JOIN " + tablename_enrollmentHistoryV3 + " eh " +
            " ON s.StuRefNum = eh.StuRefNum " +

            " JOIN " + tablename_static_ieplevels_ia + " iep_level " +
            " ON iep_level.LevelCode = eh.IepLevel " +

            "WHERE eh.IepLevel != '99' " +
            districtOrbuilding_TempStr +

            "GROUP BY s.StuRefNum " +
            TempStr_classPeriodOrder;

        // Returns every qualifying enrollment row. UniqueRecordId (StuRefNum-SequenceID) is the
        // key the calendar stores, so the winning enrollment can be found again later. A NULL exit
        // date comes back as DBNull, which ToString turns into "".
        string students_activeAsOfFallQuery_2and3year = "SELECT s.StudentID " +
            ", s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", eh.SequenceID " +
            ", CONCAT(s.StuRefNum,'-',eh.SequenceID) AS UniqueRecordId " +
            ", Date_Format(eh.EntryDate, '%Y/%m/%d') AS EntryDateSort " +
            ", Date_Format(eh.EntryDate, '%m/%d/%Y') AS EntryDate " +
            ", Date_Format(eh.ExitDate, '%m/%d/%Y') AS ExitDate " +
            ", eh.IepLevel " +
            ", iep_level.LevelDesc AS IepLevelDescription " +
            "FROM " + tablename_students + " s " +

            " JOIN " + tablename_enrollmentHistoryV3 + " eh " +
            " ON s.StuRefNum = eh.StuRefNum " +

            " JOIN " + tablename_static_ieplevels_ia + " iep_level " +
            " ON iep_level.LevelCode = eh.IepLevel " +

            "WHERE eh.IepLevel != '99' " +
            districtOrbuilding_TempStr +

            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, EntryDate ASC;";

        DataTable students_activeAsOfFall_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(students_activeAsOfFallQuery);

        DataTable students_activeAsOfFall_2and3year_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(students_activeAsOfFallQuery_2and3year);

        // Builds the working calendar: one row per day, with a 1-based DayNumber, an MM/dd/yyyy
        // DayName for lookups, and Status. Status is "N" for not enrolled, or else the
        // UniqueRecordId that covers that day.
        DataTable dt_dates = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "DayNumber";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DayName";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "DayDate";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Status";
        dt_dates.Columns.Add(dc);

        // The calendar always starts on July 1 of the school year. Row index i is July 1 plus i
        // days, so DayNumber 32 is August 1.
        string schoolStartDateStr = "07/01/" + schoolStartYear.ToString();
        DateTime schoolDate = new DateTime();
        schoolDate = DateTime.Parse(schoolStartDateStr);

        string day_month_day_year_shortString = "";
        for (int i = 0; i < lastSchoolDayNumber; i++)
        {
            DataRow dr = dt_dates.NewRow();

            day_month_day_year_shortString = schoolDate.Month.ToString().PadLeft(2, '0') + "/" + schoolDate.Day.ToString().PadLeft(2, '0') + "/" + schoolDate.Year.ToString();

            dr["DayNumber"] = i + 1;
            dr["DayName"] = day_month_day_year_shortString;
            dr["DayDate"] = schoolDate;
            dr["Status"] = "N";

            dt_dates.Rows.Add(dr);

            schoolDate = schoolDate.AddDays(1);
        }

        // Processes each student separately. The calendar is reset to "N" at the end of each pass,
        // so one student's enrollments never leak into the next.
        for (int el_index = 0; el_index < students_activeAsOfFall_dt.Rows.Count; el_index++)
        {
            string stuRefNum_str = students_activeAsOfFall_dt.Rows[el_index]["StuRefNum"].ToString();

            // The enrollments are replayed in order of entry date (yyyy/mm/dd text sorts in date
            // order). A later enrollment overwrites the days it covers.
            DataRow[] rows = students_activeAsOfFall_2and3year_dt.Select("StuRefNum = " + stuRefNum_str, "EntryDateSort ASC");
            if (rows.Length > 0)
            {
                foreach (DataRow dr in rows)
                {
                    string enterDate = dr["EntryDate"].ToString();

                    // Enrollments without an entry date are skipped and leave the calendar
                    // unchanged.
                    if (enterDate != "")
                    {
                        string exitDate = dr["ExitDate"].ToString();
                        string uniqueRecord = dr["UniqueRecordId"].ToString();
                        // If the entry date is not a calendar day (for example before July 1),
                        // start falls back to day 1. If an exit date is missing or outside the
                        // calendar, end falls back to the last school day.
                        int startDate_0based = 1;
                        DataRow[] drows = dt_dates.Select("DayName = '" + enterDate + "'");
                        if (drows.Length > 0)
                            startDate_0based = Convert.ToInt16(drows[0]["DayNumber"]);
                        int endDate_0based = lastSchoolDayNumber;
                        if (exitDate != "")
                        {
                            DataRow[] drows1 = dt_dates.Select("DayName = '" + exitDate + "'");
                            if (drows1.Length > 0)
                                endDate_0based = Convert.ToInt16(drows1[0]["DayNumber"]);
                        }


                        // Marks the days from entry through exit, both included. With an entry on
                        // DayNumber 46 and an exit on DayNumber 63, indexes 45 through 62 get this
                        // record's id.
                        for (int j = startDate_0based - 1; j <= endDate_0based - 1; j++)
                        {
                            dt_dates.Rows[j]["Status"] = uniqueRecord.ToString();
                        }
                        // Clears every day after this enrollment's exit. A later enrollment with
                        // an earlier exit therefore also erases the days that earlier records had
                        // marked past that exit.
                        for (int k = endDate_0based; k < dt_dates.Rows.Count; k++)
                        {
                            dt_dates.Rows[k]["Status"] = "N";
                        }
                    }
                }
                dt_dates.AcceptChanges();

                // Reads the slot for the chosen date. If the date lies outside the calendar,
                // nothing matches and the student stays in the report with the one-space
                // placeholders.
                DataRow[] outForTheDay = dt_dates.Select("DayName = '" + fullDateString + "'");
                if (outForTheDay.Length > 0)
                {
                    string status_val = outForTheDay[0]["Status"].ToString();
                    // "N" means no enrollment covers the chosen day, so the student is marked for
                    // removal.
                    if (status_val == "N")
                    {
                        students_activeAsOfFall_dt.Rows[el_index].Delete();
                    }
                    else
                    {
                        string recordId = status_val;
                        // Copies the dates and IEP level of the enrollment in force on the chosen
                        // day into the student's summary row.
                        DataRow[] drows1 = students_activeAsOfFall_2and3year_dt.Select("UniqueRecordId = '" + recordId + "'");
                        if (drows1.Length > 0)
                        {
                            students_activeAsOfFall_dt.Rows[el_index]["EntryDate"] = drows1[0]["EntryDate"];
                            students_activeAsOfFall_dt.Rows[el_index]["ExitDate"] = drows1[0]["ExitDate"];
                            students_activeAsOfFall_dt.Rows[el_index]["IepLevel"] = drows1[0]["IepLevel"];
                            students_activeAsOfFall_dt.Rows[el_index]["IepLevelDescription"] = drows1[0]["IepLevelDescription"];
                        }
                    }
                }
            }
            else
            {
                // A student with no enrollment rows in the second result is dropped.
                students_activeAsOfFall_dt.Rows[el_index].Delete();
            }

            for (int j = 0; j < dt_dates.Rows.Count; j++)
            {
                dt_dates.Rows[j]["Status"] = "N";
            }
            dt_dates.AcceptChanges();
        }

        // Commits the deletions, so rows marked by Delete leave the table before export.
        students_activeAsOfFall_dt.AcceptChanges();

        string ezp = @"SpecialEdStatus_" + fullDateString + "_" + Lic_Specs.CurrentBuildingSpecs().lic_Name + ".csv";
        // Keeps only letters, digits, dots and underscores. The slashes in the date and any spaces
        // in the building name are removed, not replaced.
        ezp = MassageStringForPermittedCharactersOnly(ezp, k_alphanumeric_period_underscore);

        // These Session values are what PrireTia.Common.ExportFile_To_Text is called after. They
        // must be set before that call.
        Session["ExportFileName"] = ezp;
        Session["ExportFileDelimiter"] = ",";

        // Gives the CSV readable column headers. Grade is renamed to itself.
        students_activeAsOfFall_dt.Columns["LastName"].ColumnName = "Last Name";
        students_activeAsOfFall_dt.Columns["FirstName"].ColumnName = "First Name";
        students_activeAsOfFall_dt.Columns["MiddleName"].ColumnName = "Middle Name";
        students_activeAsOfFall_dt.Columns["StudentID"].ColumnName = "Student ID";
        students_activeAsOfFall_dt.Columns["StateID"].ColumnName = "State ID";
        students_activeAsOfFall_dt.Columns["Grade"].ColumnName = "Grade";
        students_activeAsOfFall_dt.Columns["DbBuildingNumber"].ColumnName = "Building";
        students_activeAsOfFall_dt.Columns["BirthDate"].ColumnName = "Birth Date";
        students_activeAsOfFall_dt.Columns["EntryDate"].ColumnName = "Entry Date";
        students_activeAsOfFall_dt.Columns["ExitDate"].ColumnName = "Exit Date";
        students_activeAsOfFall_dt.Columns["IepLevel"].ColumnName = "IEP Level";
        students_activeAsOfFall_dt.Columns["IepLevelDescription"].ColumnName = "IEP Level Description";

        // Removes the helper columns that were only used for lookups and sorting, so they do not
        // appear in the file.
        students_activeAsOfFall_dt.Columns.Remove("StuRefNum");
        students_activeAsOfFall_dt.Columns.Remove("FullNameLF");
        students_activeAsOfFall_dt.Columns.Remove("KindergartenGroup");
        students_activeAsOfFall_dt.Columns.Remove("EntryDateSort");

        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = students_activeAsOfFall_dt;
        PrireTia.Common.ExportFile_To_Text();
    }
    #endregion



    #region secondary functions
    /// <summary>
    /// Filters a string against one of six character sets chosen by the k_ constants. Every mode
    /// trims the string first. Four modes swap each character outside the set for a space and keep
    /// the length. k_numeric and k_alphanumeric_period_underscore drop such characters. An unknown
    /// code returns the trimmed string unchanged, because the second switch does nothing for it.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
    {
        string alpha_dash_apostrophe = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";

        string alphanumeric = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";

        string alphanumeric_space = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";

        string numeric = "0123456789";

        string alphanumeric_period_hyphen_forwardSlash = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.-/ ";

        string Alphanumeric_with_underscore_and_dot = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789._";

        // ---
        string TempStr_permittedString = "";
        // Each constant picks a set by content, not by its variable name. k_xml_permitted gets
        // letters, digits, space and most punctuation. k_alpha_dash_apostrophe gets letters,
        // apostrophe, hyphen and space. k_alphanumeric gets letters, digits and space.
        switch (whichString)
        {
            case k_xml_permitted:
                TempStr_permittedString = alpha_dash_apostrophe;
                break;
            case k_alpha_dash_apostrophe:
                TempStr_permittedString = alphanumeric;
                break;
            case k_alphanumeric:
                TempStr_permittedString = alphanumeric_space;
                break;
            case k_numeric:
                TempStr_permittedString = numeric;
                break;
            case k_alphanumeric_period_hyphen_forwardSlash:
                TempStr_permittedString = alphanumeric_period_hyphen_forwardSlash;
                break;
            case k_alphanumeric_period_underscore:
                TempStr_permittedString = Alphanumeric_with_underscore_and_dot;
                break;
            default:
                TempStr_permittedString = alpha_dash_apostrophe;
                break;
        }

        // -- trim original string
        TempStr_str = TempStr_str.Trim();

        // -- turn string into character array
        char[] TempCharArr = TempStr_str.ToCharArray();
        string tempStr = "";

        for (int i = 0; i < TempCharArr.Length; i++)
        {
            bool TempBool_thisCharPermitted = TempStr_permittedString.Contains(TempCharArr[i].ToString());

            // The mode decides whether a rejected character is masked in place in TempCharArr or
            // left out of tempStr.
            switch (whichString)
            {
                case k_xml_permitted:
                case k_alpha_dash_apostrophe:
                case k_alphanumeric:
                case k_alphanumeric_period_hyphen_forwardSlash:
                    if (!TempBool_thisCharPermitted)
                    {
                        TempCharArr[i] = ' ';
                    }
                    break;

                case k_numeric:
                case k_alphanumeric_period_underscore:
                    if (TempBool_thisCharPermitted)
                    {
                        tempStr += TempCharArr[i].ToString();  // so as to remove the white space
                    }
                    break;

                default:
                    break;
            }
        }

        // --
        if (whichString == k_numeric || whichString == k_alphanumeric_period_underscore)
        {
            // For the two dropping modes, the filtered tempStr replaces the array, so the final
            // join below returns only the kept characters.
            TempCharArr = tempStr.ToCharArray();
        }

        // --
        string TempStr_return = "";
        for (int i = 0; i < TempCharArr.Length; i++)
        {
            TempStr_return = TempStr_return + TempCharArr[i].ToString();
        }

        return TempStr_return;
    }

    /// <summary>
    /// Rebuilds and rebinds the on-screen report for the date in txt_date. The calendar replay
    /// matches btn_export_Click. Here the description column is LevelDesc, and the summary row
    /// carries no split name or state ID. The output enables or disables printing, exporting and
    /// grade sorting.
    /// </summary>
    protected void Query()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_enrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tablename_static_ieplevels_ia = "static_ieplevels_ia";
        string tablename_sysInfo_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        DataTable dt_adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + tablename_sysInfo_adminInfo + ";");
        int lastSchoolDayNumber = Convert.ToInt32(dt_adminInfo.Rows[0]["LastSchoolDayNumber"]);

        // ---
        string fullDateString = this.txt_date.Text;
        // Unreadable text in the date box throws here, so the grid is not rebuilt.
        DateTime temp_date = DateTime.Parse(fullDateString);
        string temp_date_month_day_year_string = temp_date.Month.ToString().PadLeft(2, '0') + "/" + temp_date.Day.ToString().PadLeft(2, '0') + "/" + temp_date.Year.ToString();
        fullDateString = temp_date_month_day_year_string;

        bool sortByGrade = this.cb_sort_by_grade.Checked;

        // --
        string TempStr_classPeriodOrder = "";
        if (sortByGrade == true)
            TempStr_classPeriodOrder = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";
        else
            TempStr_classPeriodOrder = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName; ";

        // -- 
        short schoolStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // -- 
        string districtOrbuilding_TempStr = "";
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            districtOrbuilding_TempStr = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Same one-row-per-student summary as the export, with fewer columns. The name LevelDesc
        // must match the column copied in below.
        string students_activeAsOfFallQuery = "SELECT s.StudentID " +
            ", s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", Grade " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            ", s.DbBuildingNumber " +
            ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", Date_Format(eh.EntryDate, '%Y/%m/%d') AS EntryDateSort " +
            ", ' ' AS EntryDate " +
            ", ' ' AS ExitDate " +
            ", ' ' AS IepLevel " +
            ", ' ' AS LevelDesc " +
            "FROM " + tablename_students + " s " +

            " JOIN " + tablename_enrollmentHistoryV3 + " eh " +
            " ON s.StuRefNum = eh.StuRefNum " +

            " JOIN " + tablename_static_ieplevels_ia + " iep_level " +
            " ON iep_level.LevelCode = eh.IepLevel " +

            "WHERE eh.IepLevel != '99' " +
            districtOrbuilding_TempStr +

            "GROUP BY s.StuRefNum " +
            TempStr_classPeriodOrder;

        // Same enrollment list as the export. LevelDesc is kept under its table name to match the
        // summary column.
        string students_activeAsOfFallQuery_2and3year = "SELECT s.StudentID " +
            ", s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            ", eh.SequenceID " +
            ", CONCAT(s.StuRefNum,'-',eh.SequenceID) AS UniqueRecordId " +
            ", Date_Format(eh.EntryDate, '%Y/%m/%d') AS EntryDateSort " +
            ", Date_Format(eh.EntryDate, '%m/%d/%Y') AS EntryDate " +
            ", Date_Format(eh.ExitDate, '%m/%d/%Y') AS ExitDate " +
            ", eh.IepLevel " +
            ", iep_level.LevelDesc " +
            "FROM " + tablename_students + " s " +

            " JOIN " + tablename_enrollmentHistoryV3 + " eh " +
            " ON s.StuRefNum = eh.StuRefNum " +

            " JOIN " + tablename_static_ieplevels_ia + " iep_level " +
            " ON iep_level.LevelCode = eh.IepLevel " +

            "WHERE eh.IepLevel != '99' " +
            districtOrbuilding_TempStr +

            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, EntryDate ASC;";

        DataTable students_activeAsOfFall_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(students_activeAsOfFallQuery);

        DataTable students_activeAsOfFall_2and3year_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(students_activeAsOfFallQuery_2and3year);

        // Same calendar as in the export: DayNumber 1 is July 1, and there are LastSchoolDayNumber
        // rows.
        DataTable dt_dates = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int16");
        dc.ColumnName = "DayNumber";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DayName";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "DayDate";
        dt_dates.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Status";
        dt_dates.Columns.Add(dc);

        string schoolStartDateStr = "07/01/" + schoolStartYear.ToString();
        DateTime schoolDate = new DateTime();
        schoolDate = DateTime.Parse(schoolStartDateStr);

        string day_month_day_year_shortString = "";
        for (int i = 0; i < lastSchoolDayNumber; i++)
        {
            DataRow dr = dt_dates.NewRow();

            day_month_day_year_shortString = schoolDate.Month.ToString().PadLeft(2, '0') + "/" + schoolDate.Day.ToString().PadLeft(2, '0') + "/" + schoolDate.Year.ToString();

            dr["DayNumber"] = i + 1;
            dr["DayName"] = day_month_day_year_shortString;
            dr["DayDate"] = schoolDate;
            dr["Status"] = "N";

            dt_dates.Rows.Add(dr);

            schoolDate = schoolDate.AddDays(1);
        }

        // The same per-student replay as the export: mark the covered days, read the chosen day's
        // slot, then reset to "N".
        for (int el_index = 0; el_index < students_activeAsOfFall_dt.Rows.Count; el_index++)
        {
            string stuRefNum_str = students_activeAsOfFall_dt.Rows[el_index]["StuRefNum"].ToString();

            DataRow[] rows = students_activeAsOfFall_2and3year_dt.Select("StuRefNum = " + stuRefNum_str, "EntryDateSort ASC");
            if (rows.Length > 0)
            {
                foreach (DataRow dr in rows)
                {
                    string enterDate = dr["EntryDate"].ToString();

                    if (enterDate != "")
                    {
                        string exitDate = dr["ExitDate"].ToString();
                        string uniqueRecord = dr["UniqueRecordId"].ToString();
                        int startDate_0based = 1;
                        DataRow[] drows = dt_dates.Select("DayName = '" + enterDate + "'");
                        if (drows.Length > 0)
                            startDate_0based = Convert.ToInt16(drows[0]["DayNumber"]);
                        int endDate_0based = lastSchoolDayNumber;
                        if (exitDate != "")
                        {
                            DataRow[] drows1 = dt_dates.Select("DayName = '" + exitDate + "'");
                            if (drows1.Length > 0)
                                endDate_0based = Convert.ToInt16(drows1[0]["DayNumber"]);
                        }


                        // Marks the days from entry through exit inclusively. The following loop
                        // clears everything after this exit.
                        for (int j = startDate_0based - 1; j <= endDate_0based - 1; j++)
                        {
                            dt_dates.Rows[j]["Status"] = uniqueRecord.ToString();
                        }
                        for (int k = endDate_0based; k < dt_dates.Rows.Count; k++)
                        {
                            dt_dates.Rows[k]["Status"] = "N";
                        }
                    }
                }
                dt_dates.AcceptChanges();

                // A chosen date outside the calendar finds no slot, so the student is kept with
                // blank placeholder fields.
                DataRow[] outForTheDay = dt_dates.Select("DayName = '" + fullDateString + "'");
                if (outForTheDay.Length > 0)
                {
                    string status_val = outForTheDay[0]["Status"].ToString();
                    if (status_val == "N")
                    {
                        // No enrollment covers the chosen day, so the student is marked for
                        // removal and committed by AcceptChanges below.
                        students_activeAsOfFall_dt.Rows[el_index].Delete();
                    }
                    else
                    {
                        // The slot holds StuRefNum-SequenceID, which finds the single enrollment
                        // whose data is shown for the student.
                        string recordId = status_val;
                        DataRow[] drows1 = students_activeAsOfFall_2and3year_dt.Select("UniqueRecordId = '" + recordId + "'");
                        if (drows1.Length > 0)
                        {
                            students_activeAsOfFall_dt.Rows[el_index]["EntryDate"] = drows1[0]["EntryDate"];
                            students_activeAsOfFall_dt.Rows[el_index]["ExitDate"] = drows1[0]["ExitDate"];
                            students_activeAsOfFall_dt.Rows[el_index]["IepLevel"] = drows1[0]["IepLevel"];
                            students_activeAsOfFall_dt.Rows[el_index]["LevelDesc"] = drows1[0]["LevelDesc"];
                        }
                    }
                }
            }
            else
            {
                students_activeAsOfFall_dt.Rows[el_index].Delete();
            }

            // Resets the calendar before the next student.
            for (int j = 0; j < dt_dates.Rows.Count; j++)
            {
                dt_dates.Rows[j]["Status"] = "N";
            }
            dt_dates.AcceptChanges();
        }

        students_activeAsOfFall_dt.AcceptChanges();

        // Printing and exporting are allowed only when at least one student remains after the
        // deletions.
        if (students_activeAsOfFall_dt.Rows.Count > 0)
        {
            this.btn_print.Enabled = true;
            this.btn_export.Enabled = true;
        }
        else
        {
            this.btn_print.Enabled = false;
            this.btn_export.Enabled = false;
        }

        // The heading shows the padded MM/dd/yyyy date.
        this.lbl_day_from_a.Text = "Special Ed Students (based on Enrollment History IEP Levels) As Of Day # " + fullDateString;
        this.lbl_district_or_building.Text = " for " + Lic_Specs.CurrentBuildingSpecs().lic_Name;

        // Binds the filtered table, so the grid shows only students enrolled on the chosen day.
        this.gv_special_ed.DataSource = students_activeAsOfFall_dt;
        this.gv_special_ed.DataBind();

        // --
        if (students_activeAsOfFall_dt.Rows.Count > 1)
        {
            // Grade sorting is offered only when more than one row is shown. Otherwise the box is
            // disabled and cleared, so the next query sorts by name.
            this.cb_sort_by_grade.Enabled = true;
            if (this.cb_sort_by_grade.Checked)
                this.cb_sort_by_grade.Checked = true;
            else
                this.cb_sort_by_grade.Checked = false;
        }
        else
        {
            this.cb_sort_by_grade.Enabled = false;
            this.cb_sort_by_grade.Checked = false;
        }

        // --
        this.update_panel_main.Update();
    }


    #endregion
}
