/*
 * Builds a comma-separated export of ESA student registration data for the session school year,
 * and checks the same students for data errors before export. Page_Load picks the panel to show
 * from the district login and, on first load, fills the capture date and the placeholders for beta
 * and pre-2025 years. Check_Errors queries the students, copies each one's latest
 * enrollment-history row on or before the capture date into the student row, and hands the result
 * to ValidateStudents, which binds one error line per failed rule to a repeater. btn_export_Click
 * runs a similar query, adds days enrolled and present from the attendance helpers, writes the
 * rows to a temporary CSV file and streams it to the browser as a download. Both paths read the
 * session "schoolSpecsYear" value and txt_capture_date, and both add extra columns and drop the
 * ESA-funded filter for years from 2025 on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using GalmeNia;
using Telerik.Web.UI;
using BririVio;
using RalraTo;

public partial class Iowa_Export_ESA_Student_Eligibility_File : System.Web.UI.Page
{

    /// <summary>
    /// Target width of an exported destination location: values longer than 2 and shorter than 8
    /// characters are right-padded with '0', and longer values are cut to 8. For example "12345"
    /// becomes "12345000", "123456789" becomes "12345678", and values of 2 or fewer characters, or
    /// exactly 8, are left as they are.
    /// </summary>
    public const int DEST_LOC_LEN = 8;
    /// <summary>
    /// Set when the page object is built for the request, in the server's current culture format.
    /// </summary>
    private string todays_date = DateTime.Now.ToString();

    /// <summary>
    /// Shows the in-district or not-in-district panel, then applies the privilege check and
    /// first-load setup on the path that does not return early.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export click must run as a full postback rather than an async partial postback,
        // because it replaces the response with a file download.
        ScriptManager sm = System.Web.UI.ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_export);

        // The panels are mutually exclusive: a user not logged into a district sees
        // pnl_notindistrict, and a district login sees pnl_indistrict.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
        }
        else
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;
            // For a district login Page_Load stops here, so the privilege redirect and the
            // first-load setup below run only when the user is not logged into a district.
            return;
        }

        // Users without the STUDENT_COUNTS privilege are sent to the not-authorised page;
        // Response.Redirect with only a URL also ends the current response.
        if (!CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserPrivs.STUDENT_COUNTS))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!this.Page.IsPostBack)
        {
            // Raises the async postback timeout to 900 seconds (15 minutes), so long server work
            // started from the page is not cut off at the default timeout.
            sm.AsyncPostBackTimeout = 900;

            String capture_dateClientID = txt_capture_date.ClientID.ToString();
            // On blur the browser calls the page's IsDate script function with this textbox's
            // client ID, so the date can be checked on the client before a postback.
            txt_capture_date.Attributes.Add("onblur", "return IsDate('" + capture_dateClientID + "');");
                            
            // A missing session year converts to 0, which gives the default text "10/1/0".
            short yr = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The default capture date is October 1 of the session school year; the user can edit
            // it before checking errors or exporting.
            txt_capture_date.Text = "10/1/" + yr.ToString();

            // This placeholder is shown only for school years before 2025, matching the query
            // branch that still filters on Is_ESA_Funded = 1.
            ph_inclusion_prior_to_2526.Visible = yr < 2025;

            // Exactly one of ph_normal and ph_beta is shown. The same beta test switches the
            // student filter in Check_Errors and btn_export_Click from the state-reporting flag to
            // the ESA tag.
            ph_normal.Visible = !BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-10728");
            ph_beta.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-10728");
        }
    }

    /// <summary>
    /// Runs the error check and switches the view to the summary panel.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Loads the students of the current building, fills the enrollment placeholder columns from
    /// enrollment history up to the capture date, and validates them. It builds its SQL from the
    /// same fragments as btn_export_Click, so a column or filter change usually has to be made in
    /// both places.
    /// </summary>
    protected void Check_Errors()
    {
        // Variable declarations
        short schoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit start and end years joined together, e.g. 2025 gives "2526" and 2099 gives
        // "9900", because 2100 % 100 is 0.
        string years = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));

        // Students, EnrollmentHistoryV3 and SysInfo_Tags are resolved by SqlTableDefinitions
        // without an explicit year, while the lunch table is resolved from the computed years
        // string.
        string strStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string strCROTablename = "StuContactRefOther";
        string strEnrollmentHistoryTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string strLunchTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", years);
        string strProgramHistoryTablename = "ProgramHistory";
        string strTestScoresTablename = "TestScores";
        string strSysInfoTagsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        string capture_date = txt_capture_date.Text;
        // These defaults produce the pre-2025 layout: a Gender column, no extra 2025 columns, and
        // the Is_ESA_Funded = 1 filter.
        string strGenderCode = ", s.Gender AS Gender ";
        string strESAFundedCode = "";
        string strBilit2ndLangCode = "";
        string strBilit3rdLangCode = "";
        string strCivicsTestCode = "";
        string strSpecialEdCode = "";
        string strImmigrantCode = "";
        string strEnglishLearnerCode = "";
        string strLanguageCode = "";
        string strSTEMCode = "";
        string strReasonNoAssmReadingCode = "";
        string strReasonNoAssmMathCode = "";
        string strReasonNoAssmScienceCode = "";
        // Each fragment starts with " AND " so it can be appended directly after the WHERE
        // clause's first condition.
        string strESAFundedCondition = " AND s.Is_ESA_Funded = 1 ";
        string strIncludeIsStateCondition = " AND s.IsIncludeInStateReporting = 1 ";
        string strTagsTable = "";

        // Beta participants select students flagged as not included in state reporting whose tag
        // is 'ESA'. The tag table is LEFT JOINed, but the WHERE test on tag.Tag drops students
        // with no matching tag because their Tag is NULL.
        if (BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-10728"))
        {
            strIncludeIsStateCondition = " AND s.IsIncludeInStateReporting = 0 AND tag.Tag = 'ESA' ";
            strTagsTable = " LEFT JOIN " + strSysInfoTagsTablename + " tag on tag.TagNumber = s.TagNumber ";
        }

        // From 2025 on, sex comes from BirthSex under the column name Sex, the extra columns are
        // added, and the ESA-funded filter is removed; ESA status becomes an ESAStudent column
        // instead.
        if (schoolYear >= 2025)
        {
            strGenderCode = ", scro.BirthSex AS Sex ";
            // Is_ESA_Funded maps 1 to '1' and 0 to '0'; NULL or any other value gives a single
            // space.
            strESAFundedCode = ", (CASE WHEN s.Is_ESA_Funded = 1 THEN '1' WHEN s.Is_ESA_Funded = 0 THEN '0' ELSE ' ' END) AS ESAStudent ";
            // A seal language stored as 'ns' is replaced by a space; any other value, including
            // NULL, passes through.
            strBilit2ndLangCode = ", (CASE WHEN scro.BiliteracySeal2ndLanguage = 'ns' THEN ' ' ELSE scro.BiliteracySeal2ndLanguage END) AS BilitSeal2ndLanguage ";
            strBilit3rdLangCode = ", (CASE WHEN scro.BiliteracySeal3rdLanguage = 'ns' THEN ' ' ELSE scro.BiliteracySeal3rdLanguage END) AS BilitSeal3rdLanguage ";
            // 999 stands for no civics score: either no row from the civics subquery, or a student
            // below grade 9, for whom the subquery itself returns 999.
            strCivicsTestCode = ", IFNULL(t.Score, 999) AS CivicsTest ";
            // A blank placeholder, later replaced from the enrollment row's IepLevel when the
            // student has enrollment history on or before the capture date.
            strSpecialEdCode = ", ' ' AS SpecialEducationStatus "; //2838
            strImmigrantCode = ", (CASE WHEN scro.IsImmigrant = 1 THEN '1' WHEN scro.IsImmigrant = 0 THEN '0' ELSE ' ' END) AS Immigrant ";
            // LepPart 4, 5, 6, 8 or 99 gives 'N', and 1, 2 or 7 gives 'Y'; anything else,
            // including NULL, gives a space. ValidateStudents trims that space to "" and reports
            // it as a missing EL status.
            strEnglishLearnerCode = ", (CASE WHEN s.LepPart IN (4,5,6,8,99) THEN 'N' WHEN s.LepPart IN (1,2,7) THEN 'Y' ELSE ' ' END) AS EnglishLearner ";
            strLanguageCode = ", s.LanguageISO AS NativeLanguage ";
            // Students with no STEM program-history row get 0.
            strSTEMCode = ", IFNULL(ph.StemProgram, 0) AS STEMPar ";
            //OVR-1120
            strReasonNoAssmReadingCode = ", s.ReasonNoAssessment_Reading ";
            strReasonNoAssmMathCode = ", s.ReasonNoAssessment_Math ";
            strReasonNoAssmScienceCode = ", s.ReasonNoAssessment_Science ";
            strESAFundedCondition = "";
        }

        // LegalLastName and LegalFirstName are first taken from the ordinary name fields; the
        // legal-name fields come back as the _alt columns and replace them later only when both
        // are filled.
        string query = "" +
        "Select " +
        "s.StuRefNum " +
        ", s.BuildingNumber AS Building " +
        ", s.LastName AS LegalLastName " +
        ", s.FirstName AS LegalFirstName " +
        ", s.LegalLastName AS LegalLastName_alt " +
        ", s.LegalFirstName AS LegalFirstName_alt " +
        ", s.GeneralStateID AS StudentStateId " +
        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
        strGenderCode +
        ", (CASE WHEN scro.EthnicityWhite		= 2 THEN '1' ELSE '0' END) AS Race_White " +
        ", (CASE WHEN scro.EthnicityBlack		= 2 THEN '1' ELSE '0' END) AS Race_Black " +
        ", (CASE WHEN scro.EthnicityAsian		= 2 THEN '1' ELSE '0' END) AS Race_Asian " +
        ", (CASE WHEN scro.EthnicityIndian		= 2 THEN '1' ELSE '0' END) AS Race_AmericanIndian " +
        ", (CASE WHEN scro.EthnicityPacificIslander	= 2 THEN '1' ELSE '0' END) AS Race_NativeHawaiian " +
        ", scro.EthnicityHispanic AS Ethnicity_Hispanic " +
        ", LPAD(CAST(s.Grade AS CHAR),2,'0') AS GradeLevel " +
        strESAFundedCode +
        ""; 

        // Empty string literals create text columns that the per-student loop fills from
        // enrollment history; students with no qualifying enrollment row keep "".
        query += ", '' AS EntryDate ";
        query += ", '' AS EntryCode ";
        query += ", '' AS ResidentDistrict ";
        query += ", '' AS ResidentCounty ";
        query += ", '' AS DaysEnrolled ";
        query += ", '' AS DaysPresent ";
        // The diploma category is passed through as stored, with no mapping.
        query += ", s.IA_DiplomaCategory AS Diploma ";

        query += strBilit2ndLangCode;
        query += strBilit3rdLangCode;
        query += strCivicsTestCode;

        query += ", '' AS ExitDate ";
        query += ", '' AS ExitCode ";
        query += ", '' AS DestinationCode ";
        query += ", '' AS DestinationLocation ";

        // LunchStatus 'F' sets only FreeLunch and 'R' sets only ReducedLunch; any other status, or
        // no lunch row, gives '0' in both.
        query += ", (CASE WHEN sl.LunchStatus = 'F' THEN '1' ELSE '0' END) AS FreeLunch ";
        query += ", (CASE WHEN sl.LunchStatus = 'R' THEN '1' ELSE '0' END) AS ReducedLunch ";
        query += strSpecialEdCode;
        query += strImmigrantCode;
        query += strEnglishLearnerCode;
        query += strLanguageCode;
        query += strSTEMCode;
        query += strReasonNoAssmReadingCode;
        query += strReasonNoAssmMathCode;
        query += strReasonNoAssmScienceCode;

        query += " ";
        // The STEM subquery returns 4 for a student with STEM rows for both program 2 and program
        // 3, and otherwise the highest program number; for example, rows 1 and 3 give 3. The
        // civics subquery returns 999 for grades below 9; otherwise it returns the rounded highest
        // score for test 70700001, or the raw Score when that rounding gives 0. Grade 98 is
        // excluded, and only the current building's students are kept.
        query += "From " + strStudentsTablename + " s " +
                 " LEFT JOIN " + strCROTablename + " scro " +
                 " On s.StuRefNum = scro.StuRefNum " +
                 " LEFT JOIN " + strLunchTablename + " sl " +
                 "ON sl.StuRefNum = s.StuRefNum " + 
                 " LEFT JOIN ( SELECT StuRefNum, " +
                 " CASE WHEN (SELECT StemProgram FROM " + strProgramHistoryTablename + " WHERE StuRefNum = ph.StuRefNum AND StemProgram = 2) " +
                 " && (SELECT StemProgram FROM " + strProgramHistoryTablename + " WHERE StuRefNum = ph.StuRefNum AND StemProgram = 3) THEN 4 " +
                 " ELSE MAX(StemProgram) END AS StemProgram " +
                 " FROM " + strProgramHistoryTablename + " ph WHERE ProgramCode = 'STEM' GROUP BY StuRefNum " +
                 " ) ph ON s.StuRefNum = ph.StuRefNum " +
                 " LEFT JOIN (SELECT s.StuRefNum, " +
                 " CASE WHEN s.Grade < 9 THEN 999 ELSE IFNULL(t.Score, 999) END AS Score " +
                 " FROM 2526_students s LEFT JOIN (SELECT StuRefNum, " +
                 " CASE WHEN ROUND(CAST(MAX(Score) AS DECIMAL)) <> 0 THEN ROUND(CAST(MAX(Score) AS DECIMAL)) ELSE Score END AS Score " +
                 " FROM " + strTestScoresTablename + " WHERE TestID = 70700001 GROUP BY StuRefNum) t ON s.StuRefNum = t.StuRefNum) t " +
                 " ON s.StuRefNum = t.StuRefNum " +
                 strTagsTable +
                 " WHERE s.Grade!=98 " + // Out-of-district student
                 strIncludeIsStateCondition +
                 strESAFundedCondition +
                 " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                 " ORDER BY s.LastName, s.FirstName ;";
                 
        // One row per matching student, in last-name, first-name order.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query); //registered students

        // Enrollment-history rows that started on or before the capture date. Within each student
        // the highest SequenceID is sorted first, and the merge loop below reads only the first
        // row found for a student.
        query = "" +
            "SELECT " +
                "s.LastName " +
                ", s.FirstName " +
                ", s.Grade " +
                ", e.StuRefNum " +
                ", e.SequenceID " +
                ", e.ResidentDistrict " +
                ", e.ResidentCounty " +
                ", e.EntryCode " +
                ", Date_Format(e.EntryDate, '%m/%d/%Y') AS EntryDate " +
                ", e.ExitCode " +
                ", Date_Format(e.ExitDate, '%m/%d/%Y') AS ExitDate " +
                ", e.DestinationLocation " +
                ", e.DestinationCode " +
                ", e.IepLevel " +
            "FROM " +
                strEnrollmentHistoryTablename + " e " +

            " LEFT JOIN " +
                strStudentsTablename + " s ON s.StuRefNum = e.StuRefNum " +
            
            " WHERE EntryDate " + 
                " <= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(capture_date) ?? "") + "' " +
            " ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;";

        // All qualifying enrollment rows for every student, not only this building's, are searched
        // by StuRefNum in the loop.
        DataTable dt_temp2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        //Update with enrollment history demo data
        for (int i = dt_temp.Rows.Count - 1; i >= 0; i--)
        {
            // The loop runs from the last row to the first.
            string grade = dt_temp.Rows[i]["GradeLevel"].ToString();

            string stuRefNum = dt_temp.Rows[i]["StuRefNum"].ToString();

            string legalFirstName = dt_temp.Rows[i]["LegalFirstName_alt"].ToString();
            string legalLastName = dt_temp.Rows[i]["LegalLastName_alt"].ToString();

            // Legal names replace the ordinary names only when both legal first and last names are
            // present; a student with only one of them keeps both ordinary names.
            if (legalFirstName != "" && legalLastName != "")
            {
                dt_temp.Rows[i]["LegalFirstName"] = legalFirstName;
                dt_temp.Rows[i]["LegalLastName"] = legalLastName;
            }

            // A "00" grade becomes the school's grade-zero designation: "KG", another GradeID, or
            // "" when no designation is joined.
            if (grade == "00")
            {
                grade = GetGradeZeroTranslation(stuRefNum);
                dt_temp.Rows[i]["GradeLevel"] = grade;
            }

            DataRow[] r1;
            // StuRefNum comes from the database and is inserted unquoted as a numeric DataTable
            // filter.
            string filter = "StuRefNum" + " = " + stuRefNum;
            r1 = dt_temp2.Select(filter);

            // Without a qualifying enrollment row, the enrollment columns stay blank and
            // SpecialEducationStatus keeps the value the query gave it.
            if (r1.Length > 0)
            {
                dt_temp.Rows[i]["ResidentDistrict"] = Convert.ToString(r1[0]["ResidentDistrict"]);
                dt_temp.Rows[i]["ResidentCounty"] = Convert.ToString(r1[0]["ResidentCounty"]);

                string specialEdStatusCode = "";
                string iepLevelValue = Convert.ToString(r1[0]["IepLevel"]);

                // IEP levels 0 to 3 mean an IEP ("Y"), 99 means none ("N"), and any other value,
                // including empty, gives "", which ValidateStudents reports.
                switch (iepLevelValue)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                        //has IEP
                        specialEdStatusCode = "Y";
                        break;
                    case "99":
                        //doesn't have
                        specialEdStatusCode = "N";
                        break;
                    default:
                        specialEdStatusCode = "";
                        break;
                }

                dt_temp.Rows[i]["SpecialEducationStatus"] = specialEdStatusCode;

                dt_temp.Rows[i]["EntryDate"] = r1[0]["EntryDate"].ToString();

                string entry_code = r1[0]["EntryCode"].ToString();
                string entry_code_to_use = " ";
                // A positive entry code is left-padded to two digits, e.g. "1" becomes "01", which
                // ValidateStudents rejects for nonpublic schools; 0 is written as a single space.
                if (System.Convert.ToInt16(entry_code) > 0) //Not Null
                {
                    entry_code_to_use = entry_code.PadLeft(2, '0');
                }
                dt_temp.Rows[i]["EntryCode"] = entry_code_to_use;

                dt_temp.Rows[i]["ExitDate"] = r1[0]["ExitDate"].ToString();
                string exit_code = r1[0]["ExitCode"].ToString();
                string exit_code_to_use = " ";
                if (System.Convert.ToInt16(entry_code) > 0) //Not Null
                {
                    exit_code_to_use = exit_code.PadLeft(2, '0');
                }
                dt_temp.Rows[i]["ExitCode"] = exit_code_to_use;

                // The destination code is left-padded to two characters, e.g. "5" becomes "05".
                dt_temp.Rows[i]["DestinationCode"] = Convert.ToString(r1[0]["DestinationCode"]).PadLeft(2, '0');

                string destination = Convert.ToString(r1[0]["DestinationLocation"]);
                // The destination location is normalised to DEST_LOC_LEN as described on the
                // constant; values of 2 characters or fewer are kept as they are.
                if (destination.Length > 2 && destination.Length < DEST_LOC_LEN)
                    destination = destination.PadRight(DEST_LOC_LEN, '0');
                else if (destination.Length > DEST_LOC_LEN)
                    destination = destination.Substring(0, DEST_LOC_LEN);
                dt_temp.Rows[i]["DestinationLocation"] = destination;

            }
        }

        //validate students
        ValidateStudents(dt_temp);

        // Hides the entry controls and shows the summary with the error list.
        ph_controls.Visible = false;
        ph_summary.Visible = true;
    }

    /// <summary>
    /// Returns from the summary to the entry controls without reloading data.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_controls.Visible = true;
        ph_summary.Visible = false;
    }

    /// <summary>
    /// Builds the registration CSV. It queries the students, keeps the latest enrollment row per
    /// student on or before the capture date, fills the enrollment and attendance columns, drops
    /// the helper columns, writes the CSV to a temporary file and sends it as an attachment. Unlike
    /// Check_Errors, it does not run ValidateStudents.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // A single connection object is handed to every thread-safe query helper in this method.
        MySqlConnection conn_mysql = new MySqlConnection(DataAccess.ConnectionString());

        //Set up district and building numbers
        string dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        short yr_obj = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string years = string.Format("{0:00}{1:00}", (yr_obj % 100), ((yr_obj + 1) % 100));

        // District numbers shorter than 4 characters are zero-padded for the file name, e.g. "57"
        // becomes "0057".
        if (dist_num.Length < 4)
        {
            dist_num = dist_num.PadLeft(4, '0');
        }

        //File #5 - Student Registration File
        string todays_date_val = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        // The same capture date bounds both the enrollment history and the attendance day range.
        string capture_date = txt_capture_date.Text;

        // The file name is the fixed prefix, the padded district number and today's month, day and
        // four-digit year, with no separators in the date.
        string export_filename3 = "ESA_Student_Registration_" + dist_num + "_" + todays_date_val  + ".csv";
        // GetTempFileName creates an empty file, and FileMode.Create opens it for writing from the
        // start; it is deleted after being streamed.
        string tmp_file_path3 = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter sw3 = new System.IO.StreamWriter(new System.IO.FileStream(tmp_file_path3, System.IO.FileMode.Create));

        // Most tables are resolved from the explicit years string built from the session year;
        // SysInfo_Tags still uses the non-thread-safe resolver.
        string strStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", years);
        string strCROTablename = "StuContactRefOther";
        string strEnrollmentHistoryTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", years);
        string strLunchTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", years);
        string strEnroll = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", years);
        string strStaticBldgTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", years);
        string strProgramHistoryTablename = "ProgramHistory";
        string strTestScoresTablename = "TestScores";
        string strSysInfoTagsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        string strGenderCode = ", s.Gender AS Gender ";
        string strESAFundedCode = "";
        string strBilit2ndLangCode = "";
        string strBilit3rdLangCode = "";
        string strCivicsTestCode = "";
        string strSpecialEdCode = "";
        string strImmigrantCode = "";
        string strEnglishLearnerCode = "";
        string strLanguageCode = "";
        string strSTEMCode = "";
        string strAssmReadingCode = "";
        string strAssmMathCode = "";
        string strAssmScienceCode = "";
        string strESAFundedCondition = " AND s.Is_ESA_Funded = 1 ";
        string strIncludeIsStateCondition = " AND s.IsIncludeInStateReporting = 1 ";
        string strTagsTable = "";

        // Same beta filter as in Check_Errors: state-reporting flag 0 plus the 'ESA' tag.
        if (BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-10728"))
        {
            strIncludeIsStateCondition = " AND s.IsIncludeInStateReporting = 0 AND tag.Tag = 'ESA' ";
            strTagsTable = " LEFT JOIN " + strSysInfoTagsTablename + " tag on tag.TagNumber = s.TagNumber ";
        }

        // Same 2025 switch as in Check_Errors; the fragments produce the CSV columns, so their
        // order here fixes the CSV column order.
        if (yr_obj >= 2025)
        {
            strGenderCode = ", scro.BirthSex AS Sex ";
            strESAFundedCode = ", (CASE WHEN s.Is_ESA_Funded = 1 THEN '1' WHEN s.Is_ESA_Funded = 0 THEN '0' ELSE ' ' END) AS ESAStudent ";
            strBilit2ndLangCode = ", (CASE WHEN scro.BiliteracySeal2ndLanguage = 'ns' THEN ' ' ELSE scro.BiliteracySeal2ndLanguage END) AS BilitSeal2ndLanguage ";
            strBilit3rdLangCode = ", (CASE WHEN scro.BiliteracySeal3rdLanguage = 'ns' THEN ' ' ELSE scro.BiliteracySeal3rdLanguage END) AS BilitSeal3rdLanguage ";
            strCivicsTestCode = ", IFNULL(t.Score, 999) AS CivicsTest";
            strSpecialEdCode = ", ' ' AS SpecialEducationStatus "; //2838
            strImmigrantCode = ", (CASE WHEN scro.IsImmigrant = 1 THEN '1' WHEN scro.IsImmigrant = 0 THEN '0' ELSE ' ' END) AS Immigrant ";
            strEnglishLearnerCode = ", (CASE WHEN s.LepPart IN (4,5,6,8,99) THEN 'N' WHEN s.LepPart IN (1,2,7) THEN 'Y' ELSE ' ' END) AS EnglishLearner ";
            strLanguageCode = ", s.LanguageISO AS NativeLanguage ";
            strSTEMCode = ", IFNULL(ph.StemProgram, 0) AS STEMPar ";
            //OVR-1120
            strAssmReadingCode = ", s.ReasonNoAssessment_Reading ";
            strAssmMathCode = ", s.ReasonNoAssessment_Math ";
            strAssmScienceCode = ", s.ReasonNoAssessment_Science ";
            strESAFundedCondition = "";
        }
        

        // A district login gets no building filter and exports every building's students; a
        // building login is limited to its own building.
        string specific_student_condition_clause = "";

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            specific_student_condition_clause = " AND s.DbBuildingNumber = " + bldg_num + " ";
        }

        // The column order of this select is the CSV column order, apart from StuRefNum,
        // BuildingNumber and the two _alt name columns, which are removed before writing. Here
        // Ethnicity_Hispanic is '1' when the stored value is 2 and '0' otherwise.
        string query3 = "" +
        "Select DISTINCT " +
        "s.StuRefNum " +
        ", s.BuildingNumber " +
        ", s.GeneralStateID AS StateStudentId " +
        ", s.FirstName AS LegalFirstName" +
        ", s.LastName AS LegalLastName" +
        ", s.LegalFirstName AS LegalFirstName_alt" +
        ", s.LegalLastName AS LegalLastName_alt" +
        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
        strGenderCode +
        ", (CASE WHEN scro.EthnicityWhite		= 2 THEN '1' ELSE '0' END) AS Race_White " +
        ", (CASE WHEN scro.EthnicityBlack		= 2 THEN '1' ELSE '0' END) AS Race_Black " +
        ", (CASE WHEN scro.EthnicityAsian		= 2 THEN '1' ELSE '0' END) AS Race_Asian " +
        ", (CASE WHEN scro.EthnicityIndian		= 2 THEN '1' ELSE '0' END) AS Race_AmericanIndian " +
        ", (CASE WHEN scro.EthnicityPacificIslander	= 2 THEN '1' ELSE '0' END) AS Race_NativeHawaiian " +
        ", (CASE WHEN scro.EthnicityHispanic		= 2 THEN '1' ELSE '0' END) AS Ethnicity_Hispanic " +
        ", LPAD(CAST(s.Grade AS CHAR),2,'0') AS GradeLevel " +
        strESAFundedCode +
        "";

        query3 += ", '' AS EntryDate ";
        query3 += ", '' AS EntryCode ";
        query3 += ", '' AS ResidentDistrict ";
        query3 += ", '' AS ResidentCounty ";
        query3 += ", '' AS DaysEnrolled ";
        query3 += ", '' AS DaysPresent ";
        // The blank enrollment and attendance columns are filled per student after the later
        // queries run.
        query3 += ", s.IA_DiplomaCategory AS Diploma ";

        query3 += strBilit2ndLangCode;
        query3 += strBilit3rdLangCode;
        query3 += strCivicsTestCode;

        query3 += ", '' AS ExitDate ";
        query3 += ", '' AS ExitCode ";
        query3 += ", '' AS DestinationCode ";
        query3 += ", '' AS DestinationLocation ";

        query3 += ", (CASE WHEN sl.LunchStatus = 'F' THEN '1' ELSE '0' END) AS FreeLunch ";
        query3 += ", (CASE WHEN sl.LunchStatus = 'R' THEN '1' ELSE '0' END) AS ReducedLunch ";
        query3 += strSpecialEdCode;
        query3 += strImmigrantCode;
        query3 += strEnglishLearnerCode;
        query3 += strLanguageCode;
        query3 += strSTEMCode;
        query3 += strAssmReadingCode;
        query3 += strAssmMathCode;
        query3 += strAssmScienceCode;

        query3 += " ";
        query3 += "From " + strStudentsTablename + " s " +
                " LEFT JOIN " + strCROTablename + " scro " +
                "ON s.StuRefNum = scro.StuRefNum " +
                " LEFT JOIN " + strLunchTablename + " sl " +
                "ON sl.StuRefNum = s.StuRefNum " +
                " LEFT JOIN ( SELECT StuRefNum, " +
                " CASE WHEN (SELECT StemProgram FROM " + strProgramHistoryTablename + " WHERE StuRefNum = ph.StuRefNum AND StemProgram = 2) " +
                " && (SELECT StemProgram FROM " + strProgramHistoryTablename + " WHERE StuRefNum = ph.StuRefNum AND StemProgram = 3) THEN 4 " +
                " ELSE MAX(StemProgram) END AS StemProgram " +
                " FROM " + strProgramHistoryTablename + " ph WHERE ProgramCode = 'STEM' GROUP BY StuRefNum " +
                " ) ph ON s.StuRefNum = ph.StuRefNum " +
                " LEFT JOIN (SELECT s.StuRefNum, " +
                " CASE WHEN s.Grade < 9 THEN 999 ELSE IFNULL(t.Score, 999) END AS Score " +
                " FROM 2526_students s LEFT JOIN (SELECT StuRefNum, " +
                " CASE WHEN ROUND(CAST(MAX(Score) AS DECIMAL)) <> 0 THEN ROUND(CAST(MAX(Score) AS DECIMAL)) ELSE Score END AS Score " +
                " FROM " + strTestScoresTablename + " WHERE TestID = 70700001 GROUP BY StuRefNum) t ON s.StuRefNum = t.StuRefNum) t " +
                " ON s.StuRefNum = t.StuRefNum " +
                strTagsTable +
                " WHERE s.Grade!=98 " + // Exclude out-of-district students
                strIncludeIsStateCondition +
                strESAFundedCondition +
                specific_student_condition_clause +
                " ORDER BY s.LastName, s.FirstName ;";

        // Queried with DISTINCT, one row per student.
        DataTable dt_temp3 = DataAccess_thread_safe.RunSqlQuerywithDataTable(query3, conn_mysql); //registered and unregistered students

        //List all enrollment history data
        string queryEHD = "" +
        "SELECT " +
        "s.LastName " +
        ", s.FirstName " +
        ", s.Grade " +
        ", e.StuRefNum " +
        ", e.SequenceID " +
        ", e.ResidentDistrict " +
        ", e.ResidentCounty " +
        ", e.EntryCode " +
        ", Date_Format(e.EntryDate, '%m/%d/%Y') AS EntryDate " +
        ", e.ExitCode " +
        ", Date_Format(e.ExitDate, '%m/%d/%Y') AS ExitDate " +
        ", e.DestinationLocation " +
        ", e.DestinationCode " +
        ", e.IepLevel " +
        "FROM " +
        strEnroll + " e " +        
        " LEFT JOIN " +
        strStudentsTablename + " s ON s.StuRefNum = e.StuRefNum " +
        
        " WHERE EntryDate " + 
        " <= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(capture_date) ?? "") + "' " +
        " ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;";

        // Same enrollment filter and ordering as in Check_Errors, read here through the
        // thread-safe helper.
        DataTable dt_EnrollmentHistory = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryEHD, conn_mysql);
       
        //List all buildings at this school
        string queryB = "" +
        "SELECT sb.BuildingNumber " +
         ", sb.DbBuildingNumber " +
         ", sb.BuildingName " +
         ", sb.SchoolId " +
         ", sb.IsPrivateSchool " +
         ", sb.ITP_District " +
        "FROM " +
        strStaticBldgTablename + " sb " +
        "ORDER BY sb.BuildingNumber;";
        
        // Every building in the year's static building table, ordered by building number.
        DataTable dt_Building = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryB, conn_mysql);

        // Remove duplicates
        string prev_stuRefNum_i = "";
        // Keeps only the first row of each run of equal StuRefNum values. Because the query sorts
        // each student's rows by SequenceID descending, that row is the latest enrollment: rows
        // A/3, A/1, B/2 keep A/3 and B/2.
        DataTable dt_temp2 = dt_EnrollmentHistory.Clone();

        for (int i = 0; i < dt_EnrollmentHistory.Rows.Count; i++)
        {
            string stuRefNum_i = Convert.ToString(dt_EnrollmentHistory.Rows[i]["StuRefNum"]);

            if (stuRefNum_i != prev_stuRefNum_i)
            {
                dt_temp2.ImportRow(dt_EnrollmentHistory.Rows[i]);
                prev_stuRefNum_i = stuRefNum_i;
            }
        }
       
        // From here on each student has at most one enrollment row, so dRow[0] below is that row.
        dt_EnrollmentHistory = dt_temp2;       

        // Compute Days Absent
        bool b_no_errors; 
        b_no_errors = true;
        // The attendance view for the computed years.
        string AttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", years);
        int year = Convert.ToInt16(bldg_num);

        // getDayNumber looks dates up in the school-day calendar loaded here. When the capture
        // date is not a listed day, end_day is -1, the BETWEEN 1 AND -1 range matches no
        // attendance rows, and the attendance helpers receive -1 as the end day.
        DataTable days = PrireTia.Common.LoadDays();
        int end_day = getDayNumber(capture_date, days); //end day is the capture day

        // ****************************
        // Create a collection of the Attendance relevant to this school year
        // ****************************
        string query1 = "" +
        "SELECT s.StuRefNum " +
        ", s.FirstName " +
        ", s.LastName " +
        ", s.Grade " +
        ", s.KindergartenGroup " +
        ", a.DayNumber " +
        ", IFNULL(a.AmCode, 0) AS AMcode " +
        ", IFNULL(a.PmCode, 0) AS PMcode " +
        ", a.DropCode " +
        " FROM " + strStudentsTablename + " s " +
        " LEFT JOIN " + AttendanceView + " a ON a.StuRefNum=s.StuRefNum " +
        " AND a.DayNumber BETWEEN 1 AND " + end_day.ToString() +
        " WHERE s.Grade<>98 " +
        " AND s.IsIncludeInStateReporting=1 " +
        " ORDER BY s.StuRefNum, a.DayNumber;";

        // ***********************
        // Student attendance ASTMT/S
        // ***********************

        DataTable dt_tabulation = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays_EASIER(query1, year, years, conn_mysql);

        // ***********************
        // Demographic Data for Attendance
        // ***********************
        string qEASIER = "" +
        "SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
        ", s.StudentID, s.FirstName, s.LastName, s.Grade, 0.0 AS TdyE, 0.0 AS TdyU, 0.0 AS TdyT, 0.0 AS AbsE, 0.0 AS AbsU, 0.0 AS AbsT, 0.0 AS PresT, 0.0 AS NonmT, s.County " +
        ", s.ResidentStatus, s.Transported, s.Homeroom, s.StuRefNum " +
        "FROM " + strStudentsTablename + " s " +
        "" +
        "WHERE s.Grade<>98 AND s.IsIncludeInStateReporting=1;";

        // Demographic rows start every attendance counter at 0.0; EASIER_CalcAttendance uses them
        // with the per-student attendance rows.
        DataTable dt_demographic = DataAccess_thread_safe.RunSqlQuerywithDataTable(qEASIER, conn_mysql);

        // ***********************
        // ASTMT calculation done, import the data into the temp table
        // ***********************

        if (b_no_errors)
        {
            //Update with enrollment history demo data
            DataRow[] dRow;

            // Walks the students from the last row to the first and fills their blank columns in
            // place.
            for (int i = dt_temp3.Rows.Count - 1; i >= 0; i--)
            {
                string grade = dt_temp3.Rows[i]["GradeLevel"].ToString();

                string stuRefNum = dt_temp3.Rows[i]["StuRefNum"].ToString();

                string legalFirstName = dt_temp3.Rows[i]["LegalFirstName_alt"].ToString();
                string legalLastName = dt_temp3.Rows[i]["LegalLastName_alt"].ToString();

                // Same legal-name rule as in Check_Errors: the replacement happens only when both
                // legal names are present.
                if (legalFirstName != "" && legalLastName != "")
                {
                    dt_temp3.Rows[i]["LegalFirstName"] = legalFirstName;
                    dt_temp3.Rows[i]["LegalLastName"] = legalLastName;
                }

                // Grade-zero students get the same translation as in Check_Errors.
                if (grade == "00")
                {
                    grade = GetGradeZeroTranslation(stuRefNum);
                    dt_temp3.Rows[i]["GradeLevel"] = grade;
                }

                string qry = "StuRefNum" + " = " + stuRefNum;
                dRow = dt_EnrollmentHistory.Select(qry);

                if (dRow.Length > 0)
                {
                    // The resident district is padded to 4 digits and the county to 2, e.g. "57"
                    // becomes "0057" and "7" becomes "07".
                    dt_temp3.Rows[i]["ResidentDistrict"] = Convert.ToString(dRow[0]["ResidentDistrict"]).PadLeft(4, '0');
                    dt_temp3.Rows[i]["ResidentCounty"] = Convert.ToString(dRow[0]["ResidentCounty"]).PadLeft(2, '0');

                    string specialEdStatusCode = "";
                    string iepLevelValue = Convert.ToString(dRow[0]["IepLevel"]);

                    // Same IEP mapping as in Check_Errors: 0 to 3 give "Y", 99 gives "N", and
                    // anything else gives "".
                    switch (iepLevelValue)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                            //has IEP
                            specialEdStatusCode = "Y";
                            break;
                        case "99":
                            //doesn't have
                            specialEdStatusCode = "N";
                            break;
                        default:
                            specialEdStatusCode = "";
                            break;
                    }

                    dt_temp3.Rows[i]["SpecialEducationStatus"] = specialEdStatusCode;

                    string entry_date = dRow[0]["EntryDate"].ToString();
                    dt_temp3.Rows[i]["EntryDate"] = entry_date;
                    // The enrollment entry date sets the first day counted for this student; a
                    // date missing from the calendar gives -1.
                    int start_day = getDayNumber(entry_date, days);

                    string entry_code = dRow[0]["EntryCode"].ToString();
                    string entry_code_to_use = " ";
                    // A positive entry code is padded to two digits; 0 becomes a single space.
                    if (System.Convert.ToInt16(entry_code) > 0) //Not Null
                    {
                        entry_code_to_use = entry_code.PadLeft(2, '0');
                    }
                    dt_temp3.Rows[i]["EntryCode"] = entry_code_to_use;

                    string exit_date = dRow[0]["ExitDate"].ToString();
                    dt_temp3.Rows[i]["ExitDate"] = exit_date;
                    string exit_code = dRow[0]["ExitCode"].ToString();
                    // Here the exit code is written without padding, and an exit code of "0" is
                    // exported as an empty field.
                    string exit_code_to_use = "";
                    if (System.Convert.ToInt16(entry_code) > 0 && exit_code != "0") //Not Null
                    {
                        exit_code_to_use = exit_code;
                    }
                    dt_temp3.Rows[i]["ExitCode"] = exit_code_to_use;

                    // The destination code is written as stored, without the two-digit padding
                    // used in Check_Errors.
                    dt_temp3.Rows[i]["DestinationCode"] = Convert.ToString(dRow[0]["DestinationCode"]);

                    string destination = "";
                    // A destination location of "0" or empty is exported as empty; other values
                    // are normalised to DEST_LOC_LEN.
                    if (dRow[0]["DestinationLocation"].ToString() != "0" && dRow[0]["DestinationLocation"].ToString() != "")
                    {
                        destination = Convert.ToString(dRow[0]["DestinationLocation"]);
                        if (destination.Length > 2 && destination.Length < DEST_LOC_LEN)
                            destination = destination.PadRight(DEST_LOC_LEN, '0');
                        else if (destination.Length > DEST_LOC_LEN)
                            destination = destination.Substring(0, DEST_LOC_LEN);
                    }
                    dt_temp3.Rows[i]["DestinationLocation"] = destination;

                    //Calculate days enrolled
                    DataTable days_present = new DataTable();
                    // Copies only this student's tabulated attendance rows, sorted by DayNumber,
                    // into a table with the same columns.
                    days_present = dt_tabulation.Clone();

                    DataRow[] arrRow2;
                    arrRow2 = dt_tabulation.Select(filterExpression: qry, sort: "DayNumber");

                    for (int j = 0; j < arrRow2.Length; j++)
                    {
                        days_present.ImportRow(arrRow2[j]);
                    }

                    //EASIER calculations
                    DataTable dt_EASIER_Att = days_present;

                    //Calculate demographic data
                    DataTable dt_EASIER_Dem = dt_demographic.Clone();

                    DataRow[] arrRow;
                    arrRow = dt_demographic.Select(qry);

                    for (int j = 0; j < arrRow.Length; j++)
                    {
                        dt_EASIER_Dem.ImportRow(arrRow[j]);
                    }

                    //Attendance Calculations of absent and present days
                    double present = 0.0;
                    string daysAttended = "0.00";
                    // DaysEnrolled is absent plus present between start_day and end_day, and
                    // DaysPresent is present alone, both with two decimals; absent 3.5 and present
                    // 40 give "43.50" and "40.00". With no result row both stay "0.00".
                    DataTable dt_EASIER_Results = RalraTo.Attendance_thread_safe.EASIER_CalcAttendance(dt_EASIER_Att, dt_EASIER_Dem, start_day, end_day);
                    if (dt_EASIER_Results.Rows.Count > 0)
                    {
                        double absent = Convert.ToDouble(dt_EASIER_Results.Rows[0]["AbsT"]);
                        present = Convert.ToDouble(dt_EASIER_Results.Rows[0]["PresT"]);

                        daysAttended = (absent + present).ToString("F2");
                    }

                    dt_temp3.Rows[i]["DaysEnrolled"] = daysAttended;
                    dt_temp3.Rows[i]["DaysPresent"] = present.ToString("F2");
                }

            }


            // Remove unwanted columns
            dt_temp3.Columns.Remove("StuRefNum");
            // These helper columns are removed only after the loop, because the loop reads
            // StuRefNum and the _alt names.
            dt_temp3.Columns.Remove("BuildingNumber");
            dt_temp3.Columns.Remove("LegalFirstName_alt");
            dt_temp3.Columns.Remove("LegalLastName_alt");

            // Commits the in-place edits and column removals before the table is written out.
            dt_temp3.AcceptChanges();

            // Every remaining column and row is written to the temporary file, separated by
            // commas.
            ExportUtilities_thread_safe.SpillDataTableToWriter(dt_temp3, sw3, ",");

            // Closing the writer flushes the CSV content to the file before it is read back into
            // the response.
            sw3.Close();

            System.IO.FileInfo temp_file_info3 = new System.IO.FileInfo(tmp_file_path3);

            // Clears the buffered page output so that the response body holds only the file.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + export_filename3);
            Response.ContentType = "application/octet-stream";
            // The file is sent and flushed before the temporary copy is deleted, and Response.End
            // then stops the rest of the page from rendering.
            Response.WriteFile(temp_file_info3.FullName);
            Response.Flush();
            temp_file_info3.Delete();
            Response.End();
        }

    }

    // Utility Methods

    protected string GetGradeZeroTranslation(string stuRefNum)
    {
        // Returns "00" when the student query finds no row. Otherwise the student's kindergarten
        // group selects a school-data line, whose grade code is looked up in the Iowa placement
        // table. A GradeID of "00" becomes "KG", and a missing GradeID becomes "", which
        // ValidateStudents reports as a missing translation.
        string grade = "00";

        string tbl1 = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tbl3 = "Static_GradeLevelPlacementCodes_IA";

        DataTable dtGradeZeroDesignation = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " DISTINCT s.BuildingNumber" +
            ", s.Grade" +
            ", glp.GradeID AS GradeZeroDesignation" +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
            " FROM " + tbl1 + " s" +
            " LEFT JOIN " + tbl2 + " sd ON s.KindergartenGroup = sd.LineNumber" +
            " LEFT JOIN " + tbl3 + " glp ON glp.GradeCode = sd.SchoolGradeData01" +
            " WHERE s.StuRefNum = " + stuRefNum + ";");

        // Only the first returned row is used.
        if (dtGradeZeroDesignation.Rows.Count > 0)
        {
            grade = dtGradeZeroDesignation.Rows[0]["GradeZeroDesignation"].ToString();
            if (grade == "00")
            {
                grade = "KG";
            }
        }
        return grade;
    }

    /// <summary>
    /// Applies a fixed set of rules to every student row and collects one error line per failed
    /// rule, naming the student by last and first name. The rows need the 2025 column set, because
    /// the Sex, SpecialEducationStatus, EnglishLearner and CivicsTest columns are read. The errors
    /// are bound to rpt_errors only when some exist.
    /// </summary>
    protected void ValidateStudents(DataTable dt_temp)
    {        
        // The preference lookup is passed the session year plus one.
        int yr_obj = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        string parentPrefName = "";
        string genSex_location = "";
        MySqlConnection conn_mysql = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The preference decides whether the missing-sex message points to the Sensitive tab.
        genSex_location = Common_thread_safe.LoadKeyValueFromPreference(yr_obj, -1, "IA_SexGender_SexLocation", "SensitiveTab", conn_mysql, ref parentPrefName);

        //Create an empty-ERROR column table to store UI errors
        DataTable dt_Error_Checking_Reference = new DataTable(); //Create a temporary table
        // A one-column string table whose rows become the items of the error repeater.
        DataColumn dc_error = new DataColumn();
        dc_error.DataType = System.Type.GetType("System.String");
        dc_error.ColumnName = "ERROR";
        dt_Error_Checking_Reference.Columns.Add(dc_error); //Create column #1 - To keep track of errors in ERROR column

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // Declare variables
            Int64 studentID = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);

            // The state ID is trimmed, so a value that is only spaces counts as missing.
            string studentStateID = Convert.ToString(dt_temp.Rows[i]["StudentStateId"]).Trim();

            string studentLegalLastName = Convert.ToString(dt_temp.Rows[i]["LegalLastName"]);
            string studentLegalFirstName = Convert.ToString(dt_temp.Rows[i]["LegalFirstName"]);

            string studentResidentDistrict = Convert.ToString(dt_temp.Rows[i]["ResidentDistrict"]);

            string studentResidentCounty = Convert.ToString(dt_temp.Rows[i]["ResidentCounty"]);

            string student_Ethnicity_Hispanic = Convert.ToString(dt_temp.Rows[i]["Ethnicity_Hispanic"]);
            string student_Race_AmericanIndian = Convert.ToString(dt_temp.Rows[i]["Race_AmericanIndian"]);
            string student_Race_Asian = Convert.ToString(dt_temp.Rows[i]["Race_Asian"]);
            string student_Race_Black = Convert.ToString(dt_temp.Rows[i]["Race_Black"]);
            string student_Race_NativeHawaiian = Convert.ToString(dt_temp.Rows[i]["Race_NativeHawaiian"]);
            string student_Race_White = Convert.ToString(dt_temp.Rows[i]["Race_White"]);
            // Grade, sex, special-education status, EL status and entry code are trimmed, so the
            // single-space placeholders from the queries are treated as empty.
            string student_Grade = Convert.ToString(dt_temp.Rows[i]["GradeLevel"]).Trim();
            string student_Sex = Convert.ToString(dt_temp.Rows[i]["Sex"]).Trim();
            string student_specialEdStatus = Convert.ToString(dt_temp.Rows[i]["SpecialEducationStatus"]).Trim();
            string student_englishLearner = Convert.ToString(dt_temp.Rows[i]["EnglishLearner"]).Trim();
            string student_EntryCode = Convert.ToString(dt_temp.Rows[i]["EntryCode"]).Trim();
            string student_CivicsTest = Convert.ToString(dt_temp.Rows[i]["CivicsTest"]);

            //Check for errors
            long gradeValue;
            // A grade that does not parse as a number, such as "KG", counts as 0, so the civics
            // check below is skipped.
            if (!long.TryParse(student_Grade, out gradeValue)) gradeValue = 0;

            //1664
            if (student_EntryCode == "01")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Entry Code is invalid for nonpublic schools. Please edit on View Student Data in the Enrollment tab."; 
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            //2826
            if (student_englishLearner == "")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  please verify student's EL Status on View Student Data in the LIEP tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }


            //2838
            if (student_specialEdStatus == "")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  please verify student's IEP Level on View Student Data in the Enrollment tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            if (student_Sex == "")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Sex is not specified.  Please specify on View Student Data" + (genSex_location == ("SensitiveTab") ? " in the Sensitive tab.": ".");
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            // An empty grade comes from a grade-zero group without a placement translation.
            if (student_Grade == "")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Grade Level translation is missing.  Please specify the Grade Level for grade zero groups you use on Edit > Edit School Data."; 
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            //3654 No blanks allowed
            if (studentStateID == "")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  State ID is missing. Please edit on View Student Data in the General tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }
            else if (studentStateID.Length != 10)
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Invalid State ID. Please edit on View Student Data in the General tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            // "" or "0" counts as no resident district; the same rule applies to the county below.
            if (studentResidentDistrict == "" || studentResidentDistrict == "0")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Resident District not specified. Please edit on View Student Data in the Enrollment tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            if (studentResidentCounty == "" || studentResidentCounty == "0")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Resident County not specified. Please edit on View Student Data in the Enrollment tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            // In this data the raw Hispanic value "0" means not specified.
            if (student_Ethnicity_Hispanic == "0")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Hispanic ethnicity not specified. Please edit on View Student Data in the Race/Ethnicity tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            // At least one race column must be "1", otherwise the student is reported.
            if (student_Race_AmericanIndian != "1" && student_Race_Asian != "1" && student_Race_Black != "1" && student_Race_NativeHawaiian != "1"
                && student_Race_White != "1")
            {
                System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                    ":  Race not specified. Please edit on View Student Data in the Race/Ethnicity tab.";
                dt_Error_Checking_Reference.Rows.Add(dr_error1);
            }

            // Only grades above 8 are checked. The score must parse as a number within 0 to 100,
            // or be exactly 999, and be at most 3 characters long, so "85" and "999" pass while
            // "85.5", "-1" and "abc" fail.
            if (gradeValue > 8)
            {
                double val = -1;
                if (double.TryParse(student_CivicsTest, out double temp)) 
                    val = temp;

                if (val < 0 || (val > 100 && val != 999) || student_CivicsTest.Length > 3)
                {
                    System.Data.DataRow dr_error1 = dt_Error_Checking_Reference.NewRow();
                    dr_error1["ERROR"] = studentLegalLastName + ", " + studentLegalFirstName +
                        ":  Civics Test score not a valid whole-number percentage between 0 and 100.";
                    dt_Error_Checking_Reference.Rows.Add(dr_error1);
                }
            }           
        }

        // With no student rows the error label and repeater keep their current visibility and
        // binding.
        if (dt_temp.Rows.Count > 0)
        {
            string summary_message = dt_temp.Rows.Count.ToString() + " students selected.";
            if (dt_Error_Checking_Reference.Rows.Count == 0)
            {
                summary_message += " No Errors were found in the student selection.";
            }

            // The error label and repeater are shown only when at least one error was collected.
            lbl_errors.Visible = dt_Error_Checking_Reference.Rows.Count > 0;
            rpt_errors.Visible = dt_Error_Checking_Reference.Rows.Count > 0;

            if (dt_Error_Checking_Reference.Rows.Count > 0)
            {
                rpt_errors.DataSource = dt_Error_Checking_Reference;
                rpt_errors.DataBind();
            }
        }
    }

    /// <summary>
    /// Turns a date into its school-day number by normalising both the input and each calendar
    /// DayDate to month/day/year without leading zeros, e.g. "03/05" becomes "3/5", and scanning
    /// the rows for an equal string. It returns -1 when no day matches.
    /// </summary>
    protected int getDayNumber(string in_date_string, DataTable dt_days)
    {
        int return_val = -1;
        // An input that cannot be parsed throws here, because this conversion is outside the try
        // block.
        DateTime dt_in = Convert.ToDateTime(in_date_string);
        in_date_string = dt_in.Month.ToString() + "/" + dt_in.Day.ToString() + "/" + dt_in.Year.ToString();

        string capture_date = "1/1/01";
        DateTime dday = Convert.ToDateTime(capture_date);

        try
        {
            // The first matching calendar row wins and ends the scan.
            foreach (DataRow row1 in dt_days.Rows)
            {
                dday = Convert.ToDateTime(row1["DayDate"]);
                capture_date = dday.Month.ToString() + "/" + dday.Day.ToString() + "/" + dday.Year.ToString();

                if (in_date_string == capture_date)
                {
                    return_val = Convert.ToInt32(row1["DayNumber"]);
                    break;
                }
            }
        }
        catch { }

        return return_val;
    }
}
