/*
 * Builds an XML e-transcript file for the students picked on the page and sends it to the browser
 * as a download. Do_export_IA_E_Transcripts first reads school-wide GPA settings, the
 * optional-field preferences and the registrar contact. It then loops over the rows from
 * GetStudents. For each student it stores StuRefNum, resident status and grade in instance fields,
 * and the helper queries for ranking, guardians, courses, GPA, tests, health history and
 * enrollment attendance read those fields, so they must be set before the helpers run. Everything
 * is written with one XmlTextWriter into a temp file, as one StudentRecordExchangeData element per
 * student. If any selected student's state id is too short, a browser alert is registered instead
 * of sending the file.
 */
using System;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Builds the IA e-transcript XML export for the selected students.
/// </summary>

public class export_IA_E_Transcripts
{
    /* global variables */
    private string staticCourseOriginationTable;
    /// <summary>
    /// Table names that have no initializer are assigned at the start of
    /// Do_export_IA_E_Transcripts, from the current year or building. Every helper that builds SQL
    /// from them must run after that point.
    /// </summary>
    private string staticTermsTable;
    private string transcript_courses_table;
    private string transGradesTable;
    private string transStudentsTable;
    private string transBaseTable;
    private string studentsTable;
    /// <summary>
    /// These contact tables have fixed names, unlike the year- or building-qualified names assigned
    /// later, so GetStudents and GetGuardians always query the same tables whatever year or
    /// building is active.
    /// </summary>
    private string studentContactTable = "Contacts";
    private string studentContactRefTable = "StuContactRef";
    private string studentContactRefOtherTable = "StuContactRefOther";
    private string studentContactPhonesTable = "ContactsPhones";
    private string studentLunchTable;
    private string enrollmentHistoryTable;
    /// <summary>
    /// A fixed language table. GetStudents LEFT JOINs it on the ISO code, so a student with no
    /// match still comes back, with an empty LanguageCodeISO.
    /// </summary>
    private string languagesTable = "static_languages_iso";
    /// <summary>
    /// The test score, health history and test preference tables are read only by GetTestScores and
    /// GetQualifyingHealthHistory_eTrans. Their names are fixed, not per year or building.
    /// </summary>
    private string table_testscores = "TestScores";
    private string table_health_history = "HealthHistory";
    private string table_static_test_categories = "static_test_categories";
    private string table_static_test_codes = "Static_TestCodes";
    private string table_test_score_preferences = "TestScorePreferences";
    /// <summary>
    /// The school calendar, loaded once when the object is created. getDayNumber scans its DayDate
    /// and DayNumber columns to turn a date into a school day number. A date that is not in the
    /// table gives -1.
    /// </summary>
    private System.Data.DataTable dt_days = PrireTia.Common.LoadDays();

    /// <summary>
    /// Per-student state, overwritten at the top of each pass of the student loop.
    /// GetStudentRanking, GetGuardians, GetCourses, GetGPA, GetTranscriptArrayObject, GetTestScores
    /// and the health history query put _stuRefNum straight into their SQL. GetGPA also reads
    /// _stuResidentStatus for two client rules.
    /// </summary>
    private string _stuRefNum;
    private short _stuResidentStatus;
    /// <summary>
    /// The grade is passed to GetGPA, where several client rules compare it with the grade level at
    /// which a course was taken.
    /// </summary>
    private short _stuGradeLevel;
    /// <summary>
    /// GetStudents sets this when any selected student's state id is shorter than ten characters.
    /// When it is true the finished file is not sent, and an alert script is registered instead.
    /// </summary>
    private bool StateIDAlert;

    /// <summary>
    /// Fixed widths used by LoadActiveStudentEnrollment. Accountable district numbers are padded
    /// and then cut to eight characters. Non-public school numbers and service provider numbers are
    /// left-padded to eight. Destination locations of length four or eight are right-padded to
    /// eight.
    /// </summary>
    public const int EHIST_ACCT_DIST_LEN = 8;
    public const int EHIST_NONPUBL_SCH_NUM_LEN = 8;
    public const int DEST_LOC_LEN = 8;

    /// <summary>
    /// Row positions in the optional-field preference table loaded as prefData.
    /// Convert.ToBoolean(prefData.Rows[k]["IsSelected"]) decides whether the element for field k is
    /// written, so that table's rows must come back in this order. Some checks use the bare numbers
    /// 0, 2, 3, 6, 7, 8 and 9 instead of these names. kofGiftedTalented also serves as the width
    /// ten used for state ids.
    /// </summary>
    public const int kofSuffix = 0;
    public const int kofFosterCare = 1;
    public const int kofLocalStudentID = 2;
    public const int kofSocialSecurityNumber = 3;
    public const int kofResidentDistrictCode = 4;
    public const int kofResidentDistrictName = 5;
    public const int kofEntryDateIntoDistrict = 6;
    public const int kofMostRecentExitDate = 7;
    public const int kofDaysEnrolled = 8;
    public const int kofDaysPresent = 9;
    public const int kofGiftedTalented = 10;
    public const int kofImmigrant = 11;
    public const int kofMigrant = 12;
    public const int kofHomeless = 13;
    public const int kofEarlyInterveningServices = 14;
    public const int kofAssessments = 15;
    public const int kofReasonNoAssessment = 16;
    public const int kofExcessiveGPA = 17;

    /// <summary>
    /// The page container holding the selection and filter controls. Helpers look controls up in it
    /// by id with FindControl and cast them without null checks, so those controls must be present
    /// on the page.
    /// </summary>
    public ContentPlaceHolder cph;

    /// <summary>
    /// Single entry point. It loads school settings, writes every selected student into the XML,
    /// and then either streams the file or shows an alert. Within each student pass, all data is
    /// gathered first and then written in one long run of writer calls. Every WriteStartElement
    /// there must be paired with a WriteEndElement in the same order, or the nesting of everything
    /// after it shifts.
    /// </summary>
    public void Do_export_IA_E_Transcripts(ContentPlaceHolder incph)
    {
        CurrentUserSettings.GetCurrentUserPriv(3);
        /* local variables */
        cph = incph;
        // Fixed names for course origination and term descriptions. Only the joins in GetCourses
        // use them.
        staticCourseOriginationTable = "static_CourseOrigination_IA";
        staticTermsTable = "Static_Terms";
        // Transcript tables are building-specific, while the student, lunch and enrollment tables
        // are year-specific. These assignments fill the instance fields that the helpers below
        // read.
        transcript_courses_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        transGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
        transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
        transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
        studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        // Locals used only inside this method. schoolNumbersTable and prefs_table are qualified by
        // both year and building, while the contact table names are fixed.
        string schoolNumbersTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string contact_table = "Contacts";
        string contact_phone_table = "ContactsPhones";
        string att_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string prefs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData_OptionalFields_IA");
        // Students come back already filtered and ordered by GetSQLFilter. This call also resets
        // and sets StateIDAlert, which decides at the end whether the file is sent.
        System.Data.DataTable students = this.GetStudents(cph);
        // The fixed download name sent in the content-disposition header. The file on disk is a
        // separate temp file.
        string filename = "TranscriptData.xml";
        // Only the first row of the school data table is read, so that table must hold at least
        // one row. An empty table makes Rows[0] throw before any XML is written.
        System.Data.DataTable gradeData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsExcessiveGpa , MaxGpa , MinGpa , TranscriptContactRef FROM "
            + schoolNumbersTable + ";");
        // prefData is read with SELECT * and indexed by row position through the kof constants, so
        // its row order decides which optional elements appear.
        System.Data.DataTable prefData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + prefs_table + ";");
        
        double fGpaMax = 0.0;
        double fGpaMin = 0.0;
        // MaxGpa later divides the weighted GPA to get the RAI-adjusted value. Max and min are
        // written with "#0.00", so 4.5 becomes "4.50" and 0 becomes "0.00".
        fGpaMax = System.Convert.ToDouble(gradeData.Rows[0]["MaxGpa"]);
        fGpaMin = System.Convert.ToDouble(gradeData.Rows[0]["MinGpa"]);
        string sGpaMax = fGpaMax.ToString("#0.00");
        string sGpaMin = fGpaMin.ToString("#0.00");
        // ToString on a boolean column gives "True" or "False", so this maps the flag to the
        // Yes/No text the file uses. A null value gives "No".
        string sGpaApply = (gradeData.Rows[0]["IsExcessiveGpa"].ToString() == "True") ? "Yes" : "No";
        // The stored reference is inserted into the registrar query as a FamRefNum. An empty value
        // produces a malformed WHERE clause.
        string sRegContRef = gradeData.Rows[0]["TranscriptContactRef"].ToString();

        // Registrar
        System.Data.DataTable regDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.Title , c.FirstName , c.LastName , cp.Number , cp.Description , cp.Type"
            + " FROM " + contact_table + " c"
            + " LEFT JOIN " + contact_phone_table + " cp ON cp.FamRefNum = c.FamRefNum"
            + " WHERE c.FamRefNum = " + sRegContRef + " AND cp.Type = '20';");

        // The registrar query filters on the phone Type in its WHERE clause. A contact with no
        // phone of type '20' therefore returns no row, and name, title and phone all stay blank.
        // When several phones match, only the first row is used.
        string sSchRegFirst = "";
        string sSchRegLast = "";
        string sSchRegDesc = "";
        string sSchRegPhone = "";

        // Blank registrar fields still produce empty Name, PositionTitle and Number elements in
        // every student's SchoolContact block.
        if (regDt.Rows.Count > 0)
        {
            sSchRegFirst = regDt.Rows[0]["FirstName"].ToString();
            sSchRegLast = regDt.Rows[0]["LastName"].ToString();
            sSchRegDesc = regDt.Rows[0]["Description"].ToString();
            sSchRegPhone = regDt.Rows[0]["Number"].ToString();
        }

        // Create XML File
        string tmpFile = System.IO.Path.GetTempFileName();
        // GetTempFileName has already created an empty file, and the writer overwrites it. With a
        // null encoding, XmlTextWriter writes UTF-8.
        XmlTextWriter writer = new XmlTextWriter(tmpFile, null);
        writer.Formatting = Formatting.Indented;
        writer.Indentation = 3;
        // The district name comes from building spec index 0, and the school name from the current
        // building. leaID is left-padded to four digits, so "12" becomes "0012".
        string districtName = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
        string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string leaID = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string schNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Only a three-character school number gets a leading zero: "345" becomes "0345". Other
        // lengths pass unchanged. With leaID "0012", the school LocalId later becomes "00120345".
        if (schNum.Length == 3)
        {
            schNum = "0" + schNum;
        }

        // Start Document
        writer.WriteStartDocument();

        // Root
        writer.WriteStartElement("StudentRecordExchangeDataList");
        // The namespace declarations are written as plain attributes on the root. The
        // "itc:"-prefixed element names written later are plain strings that rely on the itc
        // declaration made here.
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema");
        writer.WriteAttributeString("xsi:schemaLocation", "http://www.sifinfo.org/infrastructure/2.x http://transcriptcenter.com/schemas/ia/SIF_ExtendedElements.xsd");
        writer.WriteAttributeString("xmlns", "http://www.sifinfo.org/infrastructure/2.x");
        writer.WriteAttributeString("xmlns:itc", "http://ia.transcriptcenter.com");
        // One pass per selected student. Each pass re-runs the ranking, course, GPA, attendance
        // and enrollment queries for that student.
        foreach (DataRow r in students.Rows)
        {
            // Set these before any helper call, because GetStudentRanking and the other helpers
            // read these fields instead of taking parameters.
            _stuRefNum = r["StuRefNum"].ToString();
            _stuResidentStatus = System.Convert.ToInt16(r["ResidentStatus"]);
            _stuGradeLevel = System.Convert.ToInt16(r["GradeLevel"]);
            // Defaults that GetStudentRanking always overwrites. It returns "0" for both when the
            // student is missing from the rank list or is marked unranked.
            string classRank = "0";
            string classSizeFinal = "0";
            // Recomputes the class rank of the student's whole grade for every student, then picks
            // out this student's row.
            GetStudentRanking(this.cph, out classRank, out classSizeFinal);
            //Misc lunch
            string sFreeLunch = (r["LunchStatus"].ToString() == "F") ? "Yes" : "No";
            // LunchStatus "F" gives FreeLunch Yes, and "R" gives ReducedPriceLunch Yes. Any other
            // value, null included, gives No for both.
            string sReducedLunch = (r["LunchStatus"].ToString() == "R") ? "Yes" : "No";

            // Parent Guardian
            string pgFirstName = "";
            // Guardian names are fetched here but written later, in StudentContactsSummary. These
            // strings only carry each row's values while they are written.
            string pgLastName = "";
            string pgStructName = "";
            // Returns every RecordType 1 contact of the student, ordered by FamRefNum. An empty
            // table leaves StudentContactsSummary empty.
            System.Data.DataTable pgDt = this.GetGuardians();

            // Ethnicity
            string hispanic = "";
            // "2" maps to Yes and "1" maps to No. Any other value leaves the HispanicLatino
            // element empty. The race list below uses the same "2" rule.
            if (r["EthnicityHispanic"].ToString() == "2")
            {
                hispanic = "Yes";
            }
            if (r["EthnicityHispanic"].ToString() == "1")
            {
                hispanic = "No";
            }

            // Exit Code
            string stuExitCode = this.GetExitCode(r);

            // Graduation Status
            string stuGradStatus = this.GetGradStatus(r);

            // Test Scores
            DataTable dtScores = new DataTable();
            // Test scores are loaded only when the assessments preference is selected. Otherwise
            // the table stays empty, and the Assessment block later checks the same flag.
            if (Convert.ToBoolean(prefData.Rows[kofAssessments]["IsSelected"]))
            {
                dtScores = this.GetTestScores();
            }

            // Health History
            int num_healthhistoryrecords = 0;
            // The health status becomes Yes when at least one qualifying health record exists.
            this.GetQualifyingHealthHistory_eTrans(out num_healthhistoryrecords);
            string stuHealthStatus = "No";
            if (num_healthhistoryrecords > 0)
            {
                stuHealthStatus = "Yes";
            }

            // Activity Award
            string stuCpr = "";

            // Courses
            System.Data.DataTable dtCourses = this.GetCourses(this.cph);
            // Distinct years and terms are collected in the order they are first seen in
            // dtCourses. The course history loops pair each year with each term.
            System.Data.DataTable dtDistinctYears = this.GetDistinctTranscriptYears(dtCourses);
            System.Data.DataTable dtDistinctTerms = this.GetDistinctTerms(dtCourses);

            // GPA
            string gpa_weighted = "0.000";
            // Defaults for the GPA outputs. GetGPA replaces them with a "#0.00" weighted string, a
            // "#0.000" unweighted string, and whether the transcript base override was absent.
            string gpa_unweighted = "0.000";
            bool cumulative_summary = true;
            // GetGPA applies no grade-level filter, so the GPA covers every transcript row, even
            // when ddlGradeFilter hides some courses from CourseHistory.
            this.GetGPA(out gpa_weighted, out gpa_unweighted, out cumulative_summary, _stuGradeLevel);
            // The weighted string is parsed back to a number only to derive the RAI-adjusted GPA.
            double rai_gpa_unformatted = Convert.ToDouble(gpa_weighted);
            string stuRaiGpa = "0.00";
            // Scales the weighted GPA to a four-point range. With a weighted GPA of 3.60 and
            // MaxGpa 4.5, the result is 3.60 / 4.5 × 4 = 3.2, written "3.20". A MaxGpa of zero or
            // less leaves "0.00".
            if (fGpaMax > 0) 
            {
                stuRaiGpa = Math.Round((rai_gpa_unformatted / fGpaMax) * 4, 2, MidpointRounding.AwayFromZero).ToString("#0.00");
            }

            // Academic Performance
            string isCumulative = "Yes";
            // CumulativeSummary turns No when GetGPA found nonzero totals in the transcript base
            // override row.
            if (!cumulative_summary) {
                isCumulative = "No";
            }

            // Gather Attendance Details For DaysPresent
            string s = " s.StuRefNum IN (" + this._stuRefNum
                + ") ORDER BY REPLACE(s.LastName, '''', ''); ";
            // The capture day count comes from YR_CAPTURE in the first row of LoadSchoolData. With
            // no school data rows it stays "0", and every attendance day is joined.
            string yearCount = "0";
            // LoadSchoolData is re-queried for every student, although its result does not depend
            // on the student.
            System.Data.DataTable schoolData = this.LoadSchoolData();
            if (schoolData.Rows.Count > 0)
            {
                yearCount = schoolData.Rows[0]["YR_CAPTURE"].ToString();
            }
            string cmd = "";
            // When a capture count is set, the attendance join is limited to day numbers 1 through
            // that count, so 90 keeps days 1 to 90. Both query shapes put the ORDER BY fragment
            // from s last, so s must stay at the end.
            if (Convert.ToInt32(yearCount) > 0)
            {
                // The CASE expressions turn a missing attendance row into day 0 with AM and PM
                // codes 0. The backward scan in LoadActiveStudentEnrollment then reads those zeros
                // as codes below 5.
                cmd = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup"
                    + " , a.DayNumber AS dummydaynum"
                    + " , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber"
                    + " , (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , a.DropCode FROM " + studentsTable + " s LEFT JOIN " + att_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND " + yearCount
                    + " WHERE " + s;
            }
            else
            {
                cmd = "SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup"
                    + " , a.DayNumber AS dummydaynum"
                    + " , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber"
                    + " , (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , a.DropCode FROM "
                    + studentsTable + " s LEFT JOIN " + att_view + " a ON s.StuRefNum = a.StuRefNum"
                    + " WHERE " + s;
            }
            // The per-day query text goes to RalraTo.Attendance.CalcAttendanceSpecialDays_EASIER.
            // The returned table is the day detail that LoadActiveStudentEnrollment filters by
            // StuRefNum and sorts by DayNumber.
            System.Data.DataTable attDetail = RalraTo.Attendance.CalcAttendanceSpecialDays_EASIER(cmd);

            string cmd2 = "";
            if (Convert.ToInt32(yearCount) > 0)
            {
                // The totals buffer has zero placeholders for the tardy, absent, present and
                // non-member columns. DISTINCT collapses the attendance join to one row for the
                // student.
                cmd2 = "SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , s.Homeroom , s.StuRefNum FROM " + studentsTable + " s LEFT JOIN " + att_view + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN 1 AND "
                    + yearCount
                    + " WHERE " + s;
            }
            else
            {
                cmd2 = "SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.FirstName , s.LastName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , s.Homeroom , s.StuRefNum FROM "
                    + studentsTable + " s LEFT JOIN " + att_view + " a ON s.StuRefNum = a.StuRefNum"
                    + " WHERE " + s;
            }
            // The buffer that EASIER_CalcAttendance receives alongside the day detail.
            System.Data.DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd2);

            // The state id is passed on and left-padded to ten digits in each enrollment row. The
            // value written to StateProvinceId below comes straight from the student row.
            string genStateId = r["StateProvinceID"].ToString();

            // Initialize Buffers For Days Enrolled And Days Present
            // Obtain Days Enrolled And Days Present
            double daysEnrolled = 0.0;
            // Running totals across all of the student's enrollment records.
            double daysPresent = 0.0;
            string attendanceExitDate = "";
            string fosterCare = "";
            string stuResDist = "";

            // One row per enrollment history record. Days enrolled and present are summed across
            // all rows, while exit date, foster care and resident district keep the values of the
            // last row.
            System.Data.DataTable dt = this.LoadActiveStudentEnrollment(attDetail, dtStudent, genStateId, this._stuRefNum);
            foreach (DataRow nRow in dt.Rows)
            {
                daysEnrolled += Convert.ToDouble(nRow["DaysEnrolled"]);
                daysPresent += Convert.ToDouble(nRow["DaysPresent"]);
                attendanceExitDate = nRow["ExitDate"].ToString();
                fosterCare = nRow["FosterCare"].ToString();
                stuResDist = nRow["ResidentDistrict"].ToString();
            }
            // Default double formatting, so 176 becomes "176" and 172.5 becomes "172.5".
            string daysEn = daysEnrolled.ToString();
            string daysPres = daysPresent.ToString(); 
            
            // Document
            writer.WriteStartElement("StudentRecordExchangeData");

            // Student Demographic Record
            writer.WriteStartElement("StudentDemographicRecord");

            // Reporting Date
            string cmp_repdate = string.Format("{0:0000}-{1:00}-{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // Today's date as a four-digit year, two-digit month and two-digit day joined by
            // dashes. It is recomputed for the academic record.
            writer.WriteElementString("ReportingDate", cmp_repdate);

            // Student Personal Data
            writer.WriteStartElement("StudentPersonalData");
            // Local ID
            if (Convert.ToBoolean(prefData.Rows[2]["IsSelected"]))
            {
                // Row 2 is kofLocalStudentID. Row 3, checked next, is kofSocialSecurityNumber.
                writer.WriteElementString("LocalId", r["StudentId"].ToString());
            }
            // State PID
            writer.WriteElementString("StateProvinceId", r["StateProvinceId"].ToString());
            // Social Security
            if (Convert.ToBoolean(prefData.Rows[3]["IsSelected"]))
            {
                writer.WriteElementString("SSN", r["SocialSecurityNumber"].ToString());
            }
            // StudentName
            writer.WriteStartElement("Name");

            // The display names are the defaults. Suffix comes from SuffixName and LegalSuffix
            // from LegalSuffixName, as aliased in GetStudents.
            string tempLastName = r["LastName"].ToString();
            string tempFirstName = r["FirstName"].ToString();
            string tempMiddle = r["MiddleName"].ToString();
            string tempSuffix = r["Suffix"].ToString();
            string legalLast = r["LegalLastName"].ToString();
            string legalFirst = r["LegalFirstName"].ToString();
            string legalMiddle = r["LegalMiddleName"].ToString();
            string legalSuffix = r["LegalSuffix"].ToString();
            string intType = "04";

            // Legal names replace the display names only when both the legal last and first names
            // are non-blank. All four parts then come from the legal columns, and the Name Type
            // switches from "04" to "02".
            if (legalLast.Trim() != "" && legalFirst.Trim() != "")
            {
                tempLastName = legalLast;
                tempFirstName = legalFirst;
                tempMiddle = legalMiddle;
                tempSuffix = legalSuffix;
                intType = "02";
            }

            // The attribute is written right after the Name start tag, which XmlTextWriter
            // requires before any child element.
            writer.WriteAttributeString("Type", intType);
            string out_stuLastName = "";
            // Ampersands are replaced only in the last and first names. Middle name and suffix go
            // to the writer unchanged.
            this.ReplaceAmpersands(tempLastName, out out_stuLastName);
            writer.WriteElementString("LastName", out_stuLastName);
            string out_stuFirstName = "";
            this.ReplaceAmpersands(tempFirstName, out out_stuFirstName);
            writer.WriteElementString("FirstName", out_stuFirstName);
            // The middle name is omitted when empty. The suffix needs both preference row 0
            // (kofSuffix) and a non-empty value.
            if (tempMiddle != "")
            {
                writer.WriteElementString("MiddleName", tempMiddle);
            }
            if (Convert.ToBoolean(prefData.Rows[0]["IsSelected"]) && tempSuffix != "")
            {
                writer.WriteElementString("Suffix", tempSuffix);
            }
            // Student Demographics Data
            writer.WriteEndElement();
            // DemographicsData follows the closed Name element, inside StudentPersonalData.
            writer.WriteStartElement("DemographicsData");
            // RaceList
            writer.WriteStartElement("RaceList");
            // One Race element is written for each ethnicity column equal to "2", in this fixed
            // order. RaceList is written even when none match.
            if (r["EthnicityIndian"].ToString() == "2")
            {
                writer.WriteStartElement("Race");
                writer.WriteElementString("Code", "0998");
                writer.WriteEndElement();
            }
            if (r["EthnicityAsian"].ToString() == "2")
            {
                writer.WriteStartElement("Race");
                writer.WriteElementString("Code", "0999");
                writer.WriteEndElement();
            }
            if (r["EthnicityBlack"].ToString() == "2")
            {
                writer.WriteStartElement("Race");
                writer.WriteElementString("Code", "1000");
                writer.WriteEndElement();
            }
            if (r["EthnicityPacificIslander"].ToString() == "2")
            {
                writer.WriteStartElement("Race");
                writer.WriteElementString("Code", "1001");
                writer.WriteEndElement();
            }
            if (r["EthnicityWhite"].ToString() == "2")
            {
                writer.WriteStartElement("Race");
                writer.WriteElementString("Code", "1002");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Gender
            writer.WriteElementString("Gender", r["Gender"].ToString());
            // Birthdate
            writer.WriteElementString("BirthDate", r["Birthdate"].ToString());
            // Language
            writer.WriteStartElement("LanguageList");
            // A single language comes from the LEFT JOINed ISO table, so the Code element may be
            // empty.
            writer.WriteStartElement("Language");
            writer.WriteElementString("Code", r["LanguageCodeISO"].ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
            // End Demographic Data
            writer.WriteEndElement();
            // Address List
            writer.WriteStartElement("AddressList");
            // One address, taken from the mailing contact joined in GetStudents. Country is fixed.
            writer.WriteStartElement("Address");
            writer.WriteAttributeString("Type", "0123");
            writer.WriteStartElement("Street");
            writer.WriteElementString("Line1", r["Line1"].ToString());
            writer.WriteEndElement(); // Street
            writer.WriteElementString("City", r["City"].ToString());
            writer.WriteElementString("StateProvince", r["StateProvince"].ToString());
            // The PostalCode, City and state values are written as stored, without padding.
            writer.WriteElementString("Country", "US");
            writer.WriteElementString("PostalCode", r["PostalCode"].ToString());
            writer.WriteEndElement(); // Address
            writer.WriteEndElement(); // Address List
            // Phone Number List
            writer.WriteStartElement("PhoneNumberList");
            // The phone number comes from the contact phone row with ID 1. A student without one
            // gets an empty Number element.
            writer.WriteStartElement("PhoneNumber ");
            writer.WriteAttributeString("Type", "0096");
            // Number is written inside PhoneNumber, and the two end calls close PhoneNumber and
            // then the list.
            writer.WriteElementString("Number", r["Number"].ToString());
            writer.WriteEndElement(); // PhoneNumber
            writer.WriteEndElement(); // PhoneNumberList
            // IDEA
            if (Convert.ToBoolean(prefData.Rows[kofEarlyInterveningServices]["IsSelected"]))
            {
                // IDEA, Migrant, GiftedTalented and Immigrant are each written only when their
                // preference row is selected. Each converts the database value with
                // Convert.ToBoolean and maps it to Yes or No.
                writer.WriteElementString("IDEA", Convert.ToBoolean(r["EarlyInterveningServices"]) ? "Yes" : "No");
            }
            // Misc
            if (Convert.ToBoolean(prefData.Rows[kofMigrant]["IsSelected"]))
            {
                writer.WriteElementString("Migrant", Convert.ToBoolean(r["Migrant"]) ? "Yes" : "No");
            }
            if (Convert.ToBoolean(prefData.Rows[kofGiftedTalented]["IsSelected"]))
            {
                writer.WriteElementString("GiftedTalented", Convert.ToBoolean(r["GiftedTalented"]) ? "Yes" : "No");
            }
            // ELL and Section504 arrive as Yes/No text from the CASE expressions in GetStudents.
            writer.WriteElementString("ELL", r["ELL"].ToString());
            if (Convert.ToBoolean(prefData.Rows[kofHomeless]["IsSelected"]))
            {
                // Homeless is Yes only for a positive value other than 99. So 0 gives No, 3 gives
                // Yes and 99 gives No.
                writer.WriteElementString("Homeless", (Convert.ToInt32(r["Homeless"]) > 0 && Convert.ToInt32(r["Homeless"]) != 99) ? "Yes" : "No");
            }
            // Section504 is written whatever the preferences say, as are ELL and the Title 1 and
            // IEP extension elements.
            writer.WriteElementString("Section504", r["Has504"].ToString());
            if (Convert.ToBoolean(prefData.Rows[kofImmigrant]["IsSelected"]))
            {
                writer.WriteElementString("Immigrant", Convert.ToBoolean(r["Immigrant"]) ? "Yes" : "No");
            }
            // End Student Personal Data
            writer.WriteEndElement();
            // Summary
            writer.WriteStartElement("StudentContactsSummary");
            // persIndex builds element names ParentGuardian1, ParentGuardian2 and so on, in
            // FamRefNum order. The number of guardian elements is not capped.
            int persIndex = 1;
            foreach (DataRow dr in pgDt.Rows)
            {
                pgFirstName = dr["GFirstName"].ToString();
                pgLastName = dr["GLastName"].ToString();
                // The element name itself carries the index, so two guardians produce
                // ParentGuardian1 and ParentGuardian2 rather than repeated elements.
                pgStructName = "ParentGuardian" + persIndex.ToString();
                persIndex++;
                writer.WriteStartElement(pgStructName);
                writer.WriteStartElement("Name");
                writer.WriteAttributeString("Type", "04");
                string out_pgLastName = "";
                this.ReplaceAmpersands(pgLastName, out out_pgLastName);
                writer.WriteElementString("LastName", out_pgLastName);
                string out_pgFirstName = "";
                this.ReplaceAmpersands(pgFirstName, out out_pgFirstName);
                writer.WriteElementString("FirstName", out_pgFirstName);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            // End Contact
            writer.WriteEndElement();
            // Demographic Extensions
            writer.WriteStartElement("SIF_ExtendedElements");
            // Three nested starts: the extension container, the named extension and the itc
            // element. Three WriteEndElement calls close them before the demographic record ends.
            writer.WriteStartElement("SIF_ExtendedElement");
            writer.WriteAttributeString("Name", "StudentDemographicRecordExtensions");
            writer.WriteStartElement("itc:StudentDemographicRecordExtensions");
            // Empty when EthnicityHispanic is neither "1" nor "2".
            writer.WriteElementString("itc:HispanicLatino", hispanic);
            // Foster Care
            if (Convert.ToBoolean(prefData.Rows[kofFosterCare]["IsSelected"]))
            {
                // Foster care comes from the last enrollment row. Any positive number gives Yes.
                writer.WriteElementString("itc:FosterCareIndicator", Convert.ToInt32(fosterCare) > 0 ? "Yes" : "No");
            }
            // Free / Reduced Lunch
            writer.WriteElementString("itc:FreeLunch", sFreeLunch);
            // The lunch and health flags are always written. Resident district depends on its
            // preference.
            writer.WriteElementString("itc:ReducedPriceLunch", sReducedLunch);
            // Health Status
            writer.WriteStartElement("itc:HealthInformation");
            writer.WriteElementString("itc:Status", stuHealthStatus);
            writer.WriteEndElement();
            //Resident District
            if (Convert.ToBoolean(prefData.Rows[kofResidentDistrictCode]["IsSelected"]))
            {
                // The resident district from the last enrollment row, already left-padded to four
                // digits by LoadActiveStudentEnrollment.
                writer.WriteElementString("itc:ResidentDistrictCode", stuResDist);
            }
            // Title One
            writer.WriteElementString("itc:Title1TargetedAssistanceReading", r["T1_R"].ToString());
            // The Title 1 and IEP values are Yes/No text built by GetStudents from the student
            // flags.
            writer.WriteElementString("itc:Title1TargetedAssistanceMathematics", r["T1_M"].ToString());
            // IEP
            writer.WriteElementString("itc:IEPIndicator", r["IEP"].ToString());
            // End Extensions
            writer.WriteEndElement();
            // End Extended Elements
            writer.WriteEndElement();
            // Closes SIF_ExtendedElements. The next WriteEndElement closes
            // StudentDemographicRecord.
            writer.WriteEndElement();
            // End Demographic Record
            writer.WriteEndElement();

            // Start Academic Record
            writer.WriteStartElement("StudentAcademicRecord");

            // Reporting Date
            string cmp_repdate2 = string.Format("{0:0000}-{1:00}-{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // Same date format as the demographic record's ReportingDate.
            writer.WriteElementString("ReportingDate", cmp_repdate2);

            // School Enrollment
            writer.WriteStartElement("StudentSchoolEnrollmentData");

            // Grade Level
            writer.WriteStartElement("GradeLevel");
            // The grade is left-padded to two digits: 9 becomes "09" and 12 stays "12".
            writer.WriteElementString("Code", r["GradeLevel"].ToString().PadLeft(2, '0'));
            writer.WriteEndElement();

            // School Info
            writer.WriteStartElement("SchoolAttended");

            // LEA Info
            writer.WriteStartElement("LEAInfoData");
            // The LEA id and name are the same for every student, since they come from the
            // building specs read before the loop.
            writer.WriteElementString("StateProvinceId", leaID);
            writer.WriteElementString("LEAName", districtName);
            writer.WriteEndElement();

            // School Info Data
            writer.WriteStartElement("SchoolInfoData");
            // LocalId and StateProvinceId both hold the padded district number followed by the
            // school number.
            writer.WriteElementString("LocalId", leaID + schNum);
            writer.WriteElementString("StateProvinceId", leaID + schNum);
            writer.WriteElementString("SchoolName", schoolName);

            // School Contact List
            writer.WriteStartElement("SchoolContactList");

            // School Contact
            writer.WriteStartElement("SchoolContact");

            // Contact Info
            writer.WriteStartElement("ContactInfo");

            // Registrar Info
            writer.WriteStartElement("Name");
            // Registrar values read once before the loop are repeated in every student's record.
            writer.WriteAttributeString("Type", "04");
            writer.WriteElementString("LastName", sSchRegLast);
            writer.WriteElementString("FirstName", sSchRegFirst);
            writer.WriteEndElement();
            // The position title is the registrar phone row's Description, not a field of the
            // contact.
            writer.WriteElementString("PositionTitle", sSchRegDesc);

            // Contact Phone
            writer.WriteStartElement("PhoneNumberList");
            writer.WriteStartElement("PhoneNumber ");
            writer.WriteAttributeString("Type", "0096");
            writer.WriteElementString("Number", sSchRegPhone);
            writer.WriteEndElement(); // PhoneNumber
            writer.WriteEndElement(); // PhoneNumberList

            writer.WriteEndElement(); // ContactInfo
            writer.WriteEndElement(); // Contact
            writer.WriteEndElement(); // Contact List
            writer.WriteEndElement(); // InfoData
            writer.WriteEndElement(); // Attended
            // End Enrollment
            writer.WriteEndElement();
            // Row 6 is kofEntryDateIntoDistrict. The date is already formatted with dashes by
            // GetStudents.
            if (Convert.ToBoolean(prefData.Rows[6]["IsSelected"]))
            {
                writer.WriteElementString("DistrictEntryDate", r["DistrictEntryDate"].ToString());
            }

            // StudentCourseHistory
            if (dtCourses.Rows.Count > 0)
            {
                // CourseHistory is written only when the student has at least one course row after
                // the grade filter.
                writer.WriteStartElement("CourseHistory");
                string c_institution = "";
                string c_earned = "";
                string c_sceda = "";

                // Every distinct year is paired with every distinct term, and
                // GetTranscriptTermRecords skips pairs with no course. So a Term element appears
                // only for year-term combinations present in dtCourses. Each pair rescans all
                // course rows, so the work grows with years × terms × courses.
                foreach (DataRow yRow in dtDistinctYears.Rows)
                {
                    // Years
                    foreach (DataRow tRow in dtDistinctTerms.Rows)
                    {
                        // Without this check, an empty Term with an empty Courses element would be
                        // written for every year-term pair.
                        if (this.GetTranscriptTermRecords(dtCourses, yRow, tRow))
                        {
                            // Term
                            writer.WriteStartElement("Term");
                            // Term Info
                            writer.WriteStartElement("TermInfoData");
                            // The year string as stored on the transcript row.
                            writer.WriteElementString("SchoolYear", yRow["DistinctYear"].ToString());
                            // Term Span
                            writer.WriteStartElement("TermSpan");
                            // The translated code comes from GetDistinctTerms. Unknown term
                            // numbers give "9999".
                            writer.WriteElementString("Code", tRow["TranslatedTerm"].ToString());
                            writer.WriteEndElement();
                            // End Term Info
                            writer.WriteEndElement();

                            // Courses
                            writer.WriteStartElement("Courses");
                            // Courses are written in dtCourses row order. When two queries were
                            // merged in GetCourses, that order is secondary rows first, then
                            // primary rows.
                            foreach (DataRow cRow in dtCourses.Rows)
                            {
                                // Terms and years are compared as strings, matching how
                                // GetDistinctTerms and GetDistinctTranscriptYears stored them.
                                if ((cRow["TermNumber"].ToString() == tRow["DistinctTerms"].ToString()) &&
                                    (yRow["DistinctYear"].ToString() == cRow["Year"].ToString())
                                    )
                                {
                                    // Earned credit is the course weight only when the course,
                                    // grade and student GCR flags are all true. Otherwise it is
                                    // "0.000".
                                    this.GetCred(out c_earned, cRow);
                                    // An institution of "0" is written as empty.
                                    c_institution = cRow["InstitutionProviding"].ToString();
                                    //Can't have zeros for organizations in 2013
                                    if (c_institution == "0")
                                        c_institution = "";
                                    //Pad the organization number otherwise passes checker validation but fails import
                                    else if (c_institution.Length != 6 && c_institution.Length != 8)
                                    {
                                        // Codes whose length is not six or eight are left-padded
                                        // to four and then right-padded to eight. "123" becomes
                                        // "0123" and then "01230000". "12345" is unchanged by
                                        // PadLeft and becomes "12345000". An empty code becomes
                                        // "00000000".
                                        c_institution = c_institution.PadLeft(4, '0');
                                        c_institution = c_institution.PadRight(8, '0');
                                    }
                                    // Each Course holds the providing institution, the course
                                    // info, one marking period and the extension block, closed in
                                    // that order.
                                    writer.WriteStartElement("Course");
                                    // Course Org
                                    writer.WriteStartElement("SchoolAttended");

                                    // Course Org Info
                                    writer.WriteStartElement("SchoolInfoData");
                                    // LocalId and SchoolName both carry the institution code.
                                    writer.WriteElementString("LocalId", c_institution);
                                    writer.WriteElementString("SchoolName", c_institution);
                                    writer.WriteEndElement();

                                    // End Course Org
                                    writer.WriteEndElement();

                                    // Course Info
                                    writer.WriteStartElement("SchoolCourseInfoData");
                                    // CourseNum comes from the LEFT JOINed transcript course
                                    // table, so it can be empty when no course row matched.
                                    writer.WriteElementString("CourseCode", cRow["CourseNum"].ToString());
                                    // NationalCourseCode is omitted when NcesCode is empty or
                                    // null.
                                    if (cRow["NcesCode"].ToString().Length > 0)
                                    {
                                        writer.WriteElementString("NationalCourseCode", cRow["NcesCode"].ToString());
                                    }
                                    writer.WriteElementString("CourseTitle", cRow["CourseName"].ToString());
                                    writer.WriteEndElement();

                                    // Grade
                                    writer.WriteStartElement("MarkingPeriods");
                                    writer.WriteStartElement("MarkingPeriod");
                                    writer.WriteStartElement("GradeLevelWhenTaken");
                                    // The grade level when the course was taken, left-padded to
                                    // two digits like the current grade.
                                    writer.WriteElementString("Code", cRow["GradeLevel"].ToString().PadLeft(2, '0'));
                                    writer.WriteEndElement();
                                    // MarkData is omitted when no grade name joined.
                                    if (cRow["GradeName"].ToString() != "")
                                    {
                                        writer.WriteStartElement("MarkData");
                                        writer.WriteElementString("Letter", cRow["GradeName"].ToString());
                                        writer.WriteEndElement(); // MarkData End
                                    }
                                    // CourseWeight is the weight divided by the divisor, formatted
                                    // to three decimals by the SQL. Weight 1 with divisor 2 gives
                                    // "0.500".
                                    writer.WriteElementString("CourseCreditsAttempted", cRow["CourseWeight"].ToString());
                                    // Credits attempted is always the weight. Credits earned may
                                    // be "0.000" when a GCR flag is off.
                                    writer.WriteElementString("CourseCreditsEarned", c_earned);
                                    // End Marking Period
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();

                                    // Course Extensions
                                    writer.WriteStartElement("SIF_ExtendedElements");
                                    writer.WriteStartElement("SIF_ExtendedElement");
                                    writer.WriteAttributeString("Name", "CourseExtensions");
                                    writer.WriteStartElement("itc:CourseExtensions");
                                    // An empty SCED code becomes "0", and "0" suppresses the
                                    // element. So a stored "0" and a missing code produce the same
                                    // output.
                                    c_sceda = cRow["ScedCode"].ToString(); if (c_sceda.Length < 1) { c_sceda = "0"; }
                                    if (c_sceda != "0")
                                    {
                                        writer.WriteElementString("itc:SCEDCourseCode", c_sceda);
                                    }
                                    // The origination short text. It is empty when no origination
                                    // row matches the course site and year window.
                                    writer.WriteElementString("itc:CourseOrigination", cRow["CourseOrigination"].ToString());
                                    // End Course Extensions
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    // End Extended Elements and Course
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                            // End Courses
                            writer.WriteEndElement();
                            // End Term
                            writer.WriteEndElement();
                        }
                    }
                }
                // End Course History
                writer.WriteEndElement();
            }
            // Formal Performance
            writer.WriteStartElement("AcademicPerformanceSummary");
            // GPA
            writer.WriteElementString("CumulativeGPA", gpa_unweighted);
            // Total Students
            writer.WriteElementString("ClassTotalNumber", classSizeFinal);
            // Graduation Date
            if (r["GraduationDate"].ToString() != "")
            {
                // Written only when GraduationDate is non-empty. The same value drives the
                // graduation status.
                writer.WriteElementString("GraduationDate", r["GraduationDate"].ToString());
            }
            // Extensions for the performance summary. CumulativeGPA above gets the unweighted
            // value, while the weighted value and rank go here.
            writer.WriteStartElement("SIF_ExtendedElements");
            writer.WriteStartElement("SIF_ExtendedElement");
            writer.WriteAttributeString("Name", "AcademicPerformanceSummaryExtensions");
            writer.WriteStartElement("itc:AcademicPerformanceSummaryExtensions");
            // "No" when the transcript base override had nonzero totals.
            writer.WriteElementString("itc:CumulativeSummary", isCumulative);
            writer.WriteElementString("itc:MaximumGPA", sGpaMax);
            writer.WriteElementString("itc:MinimumGPA", sGpaMin);
            // ExcessiveGPA is written only when its preference is selected, using the school-wide
            // flag read before the loop.
            if (Convert.ToBoolean(prefData.Rows[kofExcessiveGPA]["IsSelected"]))
            {
                writer.WriteElementString("itc:ExcessiveGPA", sGpaApply);
            }
            // CumulativeWeightedGPA uses two decimals, while CumulativeGPA uses three.
            writer.WriteElementString("itc:CumulativeWeightedGPA", gpa_weighted);
            // "0" when the student is unranked or missing from the rank list.
            writer.WriteElementString("itc:WeightedClassRank", classRank);
            // Computed before the writes began, from the weighted GPA and MaxGpa.
            writer.WriteElementString("itc:RAIAdjustedGPA", stuRaiGpa);
            writer.WriteEndElement(); // AcademicPerformanceSummaryExtensions
            writer.WriteEndElement(); // SIF_ExtendedElement
            writer.WriteEndElement(); // SIF_ExtendedElements
            writer.WriteEndElement(); // AcademicPerformanceSummary

            // Assessments
            if ((Convert.ToBoolean(prefData.Rows[kofAssessments]["IsSelected"])) && (dtScores.Rows.Count > 0))
            {
                // Reused for each name and category after ampersand replacement.
                string temp_suits;
                writer.WriteStartElement("AssessmentPerformanceHistory");
                // Rows keep the test-then-date order of GetTestScores.
                foreach (DataRow kRow in dtScores.Rows)
                {
                    // Score rows with an empty score are skipped entirely.
                    if (kRow["Score"].ToString() != "")
                    {
                        // Name and category have each '&' replaced with "and". Date and score are
                        // written as returned.
                        this.ReplaceAmpersands(kRow["Name"].ToString(), out temp_suits);
                        writer.WriteStartElement("Assessment");
                        writer.WriteElementString("Name", temp_suits);
                        writer.WriteElementString("AdministrationDate", kRow["theDate"].ToString());
                        this.ReplaceAmpersands(kRow["Category"].ToString(), out temp_suits);
                        writer.WriteElementString("SubtestCategory", temp_suits);
                        writer.WriteElementString("TestScore", kRow["Score"].ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }

            // Activity Awards
            if (r["CPR"].ToString() == "1")
            {
                // "1" maps to "Y Yes" and "2" to "E Exempt". Any other value, null included, gives
                // "N No".
                stuCpr = "Y Yes";
            }
            else if (r["CPR"].ToString() == "2")
            {
                stuCpr = "E Exempt";
            }
            else
            {
                stuCpr = "N No";
            }
            // A single fixed ActivityAward is always written, whatever the CPR value.
            writer.WriteStartElement("ActivityAwardHistory");
            writer.WriteStartElement("ActivityAward");
            writer.WriteElementString("Name", "Cardiopulmonary Resuscitation Course Completion");
            // InvolvementAmount carries the code-plus-word text chosen above.
            writer.WriteElementString("InvolvementAmount", stuCpr);
            writer.WriteEndElement(); // ActivityAward
            writer.WriteEndElement(); // ActivityAwardHistory

            // Academic Record Extensions
            writer.WriteStartElement("SIF_ExtendedElements");
            // Extensions for the academic record. Three nested starts are closed by three
            // WriteEndElement calls.
            writer.WriteStartElement("SIF_ExtendedElement");
            writer.WriteAttributeString("Name", "StudentAcademicRecordExtensions");
            writer.WriteStartElement("itc:StudentAcademicRecordExtensions");
            // Row 7 is kofMostRecentExitDate. The exit date comes from the last enrollment row and
            // may be empty.
            if (Convert.ToBoolean(prefData.Rows[7]["IsSelected"]))
            {
                writer.WriteElementString("itc:DistrictExitDate", attendanceExitDate);
            }
            // ExitCode is written only when GetExitCode recognised the code.
            if (stuExitCode != "")
            {
                writer.WriteElementString("itc:ExitCode", stuExitCode);
            }
            // Rows 8 and 9 are kofDaysEnrolled and kofDaysPresent. Their totals are summed across
            // all enrollment records.
            if (Convert.ToBoolean(prefData.Rows[8]["IsSelected"]))
            {
                writer.WriteElementString("itc:DaysEnrolled", daysEn);
            }
            if (Convert.ToBoolean(prefData.Rows[9]["IsSelected"]))
            {
                writer.WriteElementString("itc:DaysPresent", daysPres);
            }
            // Always written, as Yes or No.
            writer.WriteElementString("itc:GraduationStatus", stuGradStatus);
            writer.WriteEndElement(); // StudentAcademicRecordExtensions
            writer.WriteEndElement(); // ExtendedElement
            writer.WriteEndElement(); // ExtendedElements

            // End Academic Record
            writer.WriteEndElement();

            // Close Student
            writer.WriteEndElement();
        } /*End students List*/
        // close root element
        writer.WriteEndElement();

        // End Document
        writer.Close();
      
        // Check for state id
        if (StateIDAlert)
        {
            // The XML was still written in full to the temp file, but it is not sent. The page
            // shows the alert on its next render.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "alertScript", "<script language='javascript'>alert('At least one selected student does not have a proper state id. '); </script>", false);
        }
        else
        {
            // Download branch, reached only when every selected student had a state id of at least
            // ten characters.
            System.IO.FileInfo fi = new System.IO.FileInfo(tmpFile);
            HttpContext.Current.Response.Clear();
            // The attachment disposition with a fixed name and an octet-stream type makes the
            // browser save the file rather than show it.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            // Writes the temp file's contents into the response.
            HttpContext.Current.Response.WriteFile(fi.FullName);
            HttpContext.Current.Response.Flush();
            // The temp file is removed after Flush has pushed the response. Response.End then
            // stops the rest of the page from running.
            fi.Delete();
            HttpContext.Current.Response.End();
        }
    }

    /// <summary>
    /// The inner joins to lunch, contact reference, other reference and enrollment history mean a
    /// student missing any of those rows is left out. The contact reference join keeps only
    /// references with RecordType 1, mailing inclusion and IsUsed set, so address and phone come
    /// from that family. Only the current building's students are selected, excluding grade 98.
    /// </summary>
    protected System.Data.DataTable GetStudents(ContentPlaceHolder cph)
    {
        // Find out what group of students are selected
        string strSQLFilter = "";
        string strOrderBy = "";
        System.Data.DataTable dt;

        // The filter begins with AND and is appended after the building and grade conditions. The
        // ORDER BY clause follows it.
        this.GetSQLFilter(cph, out strSQLFilter, out strOrderBy);

        // Get the students that match the criteria
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr.StuRefNum , scr.FamilyNumber , s.StudentID"
            + " , s.SocialSecurityNumber , s.GeneralStateID AS StateProvinceId"
            + " , s.LastName , s.FirstName , s.MiddleName , s.SuffixName AS Suffix"
            + " , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName AS LegalSuffix"
            + " , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus"
            + " , s.EarlyInterveningServices"
            + " , s.IsGifted AS GiftedTalented"
            + " , s.Homeless , (Case When s.LepPart = 1 Then 'Yes' Else 'No' End) AS ELL , (CASE WHEN s.IsHas504Plan = 1 THEN 'Yes' ELSE 'No' END) AS Has504"
            + " , (CASE WHEN s.IepValue = 1 THEN 'Yes' ELSE 'No' END) AS IEP"
            + " , Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate"
            + " , s.Gender , s.Grade AS GradeLevel"
            + " , (CASE WHEN s.IsTitle1Math = 1 THEN 'Yes' ELSE 'No' END) AS T1_M"
            + " , (CASE WHEN s.MN_TitleOneParticipation =1 THEN 'Yes' ELSE 'No' END)  AS T1_R"
            + " , s.IA_DiplomaCategory"
            + " ,  Date_Format(scro.EntryDateDistrict, '%Y-%m-%d') AS DistrictEntryDate"
            + " , scro.EthnicityHispanic , scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , scro.EthnicityPacificIslander , scro.EthnicityWhite"
            + " , scro.Migrant , scro.IsImmigrant AS Immigrant , Date_Format(scro.GraduationDate, '%Y-%m-%d') AS GraduationDate , scro.CprCourseCompletion AS CPR"
            + " , slan.LanguageCodeISO"
            + " , slun.LunchStatus"
            + " , c.Address AS Line1 , c.City , c.State AS StateProvince , c.Zip AS PostalCode"
            + " , cph.Number , eh.ExitCode AS EhExitCode"
            + " FROM " + studentsTable + " s"
            + " JOIN " + studentLunchTable + " slun ON s.StuRefNum = slun.StuRefNum"
            + " JOIN " + studentContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum"
            + "     AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1"
            + " JOIN " + studentContactRefOtherTable + " scro ON s.StuRefNum = scro.StuRefNum"
            + " JOIN " + enrollmentHistoryTable + " eh ON s.StuRefNum = eh.StuRefNum"
            + " LEFT JOIN " + languagesTable + " slan ON s.LanguageIso = slan.LanguageCodeISO"
            + " LEFT JOIN " + studentContactTable + " c ON scr.FamRefNum = c.FamRefNum"
            + " LEFT JOIN " + studentContactPhonesTable + " cph ON scr.FamRefNum = cph.FamRefNum"
            + "     AND cph.ID = 1 "
            + " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade<>98 "
            + strSQLFilter
            + strOrderBy);
        // StateIDAlert is reset on each call. The scan stops at the first short id, comparing its
        // length with kofGiftedTalented (10). So "123456789" sets the flag, while "1234567890"
        // does not.
        StateIDAlert = false;
        for (int c = 0; c < dt.Rows.Count; c++)
        {
            if (dt.Rows[c]["StateProvinceId"].ToString().Length < kofGiftedTalented)
            {
                StateIDAlert = true;
                break;
            }
        }
        return dt;
    }

    /// <summary>
    /// Reads the rbl_select radio value and returns a fragment starting with AND, plus an ORDER BY
    /// clause. Any value other than S, R, G or A leaves both empty, which selects every student in
    /// the building.
    /// </summary>
    protected void GetSQLFilter(ContentPlaceHolder cph, out string SQLFilter, out string OrderBy)
    {
        string SelectedStudents = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        SQLFilter = "";
        OrderBy = "";

        if (SelectedStudents == "S")
        {
            // "S" takes a student ID range from two text boxes. A blank or non-numeric bound
            // becomes NULL through ToSqlNumber, so the BETWEEN then matches no students.
            string strFrom = (((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "") ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
            string strTo = (((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "") ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();

            SQLFilter = "AND s.StudentID BETWEEN " + ToSqlNumber(strFrom) + " AND " + ToSqlNumber(strTo) + " "
                + "AND s.IsIncludeInStateReporting = 1 ";
            // Sorts by last name with apostrophes removed, then by first and middle name.
            OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        }
        else if (SelectedStudents == "R")
        {
            // "R" uses the explicit list in lbox_student_sub, in its display order.
            string strstu = "";
            string strstuall = "";
            ListBox oListBox1 = (ListBox)cph.FindControl("lbox_student_sub");
            if (oListBox1.Items.Count > 0)
            {
                for (int i = 0; i < oListBox1.Items.Count; i++)
                {
                    // Each list value passes through ToSqlNumber and is followed by a comma.
                    strstu = ToSqlNumber(oListBox1.Items[i].Value);
                    strstuall = strstuall + strstu + ",";
                }
            }
            // Drops the trailing comma, so "12,15," becomes "12,15".
            strstuall = strstuall.Remove(strstuall.Length - 1, 1);

            // "R" adds no IsIncludeInStateReporting condition, unlike the range modes.
            SQLFilter = "AND s.StudentID IN (" + strstuall + ") ";
            // FIND_IN_SET returns results in the order the IDs appear in the list box.
            OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + strstuall + "');";
        }
        else if (SelectedStudents == "G")
        {
            // "G" uses a grade range from two drop-downs.
            string strFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
            string strTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

            SQLFilter = "AND s.Grade BETWEEN " + ToSqlNumber(strFrom) + " AND " + ToSqlNumber(strTo) + " "
                + "AND s.IsIncludeInStateReporting = 1 ";
            OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else if (SelectedStudents == "A")
        {
            // "A" uses a homeroom range from two text boxes. It sorts by homeroom and then by
            // name.
            string strFrom = (((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "") ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
            string strTo = (((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "") ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();

            SQLFilter = "AND s.Homeroom BETWEEN " + ToSqlNumber(strFrom) + " AND " + ToSqlNumber(strTo) + " "
                + "AND s.IsIncludeInStateReporting = 1 ";
            OrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
    }

    // Keeps a filter value numeric so it can be placed in the query
    private static string ToSqlNumber(string value)
    {
        // Parses with the invariant culture and NumberStyles.Number, which allows surrounding
        // spaces, a sign, thousands separators and a decimal point. The parsed number is printed
        // back in invariant form: "1,250" becomes "1250" and " 7 " becomes "7". "abc" or ""
        // returns the literal NULL.
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Ranks every student marked IsRanked in the current student's grade, then returns this
    /// student's rank and class size as strings. The term type chosen on the page decides whether
    /// only prior totals are used or the current year's grades are folded in.
    /// </summary>
    protected void GetStudentRanking(ContentPlaceHolder cph, out string rankNumber, out string classSize)
    {
        // Each radio list is cast without a null check, and SelectedItem is read only in the
        // switch case that needs it.
        DropDownList ddlTType = (DropDownList)cph.FindControl("ddl_term_types");
        RadioButtonList rblQtr = (RadioButtonList)cph.FindControl("rbl_Quarters");
        RadioButtonList rblSem = (RadioButtonList)cph.FindControl("rbl_Semesters");
        RadioButtonList rblTri = (RadioButtonList)cph.FindControl("rbl_Trimesters");
        RadioButtonList rblHex = (RadioButtonList)cph.FindControl("rbl_Trimesters");

        // Now grab the student data
        System.Data.DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select Grade From " + studentsTable
            + " Where StuRefNum=" + this._stuRefNum + ";");

        int selectedGradelevel = 0;

        // The grade is taken only when exactly one student row matches. Otherwise it stays 0, and
        // grade 0 is ranked.
        if (dtStudents.Rows.Count == 1)
        {
            foreach (DataRow r in dtStudents.Rows)
            {
                selectedGradelevel = Convert.ToInt32(r["Grade"]);
            }
        }
        // The client number selects client-specific GPA rules. decimalplacelen sets the rounding
        // of the ranking GPA.
        long clientnum = Lic_Specs.GetClientNumAsLong();
        string buildingnumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        int decimalplacelen = Lic_Specs.RoundGPAToXPlacesClientSetting(clientnum);
        int currSchoolSpecsYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        // The session year is converted to an int and used by the client rules and GPA helpers. A
        // missing session value gives 0.
        int tempcurryear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // The term-type value picks which radio list supplies the term number. Any value other
        // than 4, 2, 8 or 11 leaves the term at 0, which takes the full-calculation path below.
        int segalgorithm = Convert.ToInt32(ddlTType.SelectedItem.Value);
        int termnumber = 0;
        bool useweights = false;

        switch (segalgorithm)
        {
            case 4:
                termnumber = Convert.ToInt32(rblQtr.SelectedItem.Value);
                break;
            case 2:
                termnumber = Convert.ToInt32(rblSem.SelectedItem.Value);
                break;
            case 8:
                termnumber = Convert.ToInt32(rblTri.SelectedItem.Value);
                break;
            case 11:
                termnumber = Convert.ToInt32(rblHex.SelectedItem.Value);
                break;
        }
        // These table names are resolved here rather than taken from the instance fields. The
        // courses and sections tables are qualified by year and building.
        string aStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string aScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string aScheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string aCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string aCourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string aGradingSchemeTable = "static_gradingschemes";

        // The column order matters, because each Rows.Add below passes its values positionally in
        // this order.
        System.Data.DataTable dtStuList = new System.Data.DataTable();

        //StudentGPADataTable
        dtStuList.Clear();
        dtStuList.Columns.Add("StuRefNum", typeof(long));
        dtStuList.Columns.Add("StudentName", typeof(string));
        dtStuList.Columns.Add("RankNumber", typeof(string));
        dtStuList.Columns.Add("ClassSize", typeof(string));
        dtStuList.Columns.Add("PrevCreditEarned", typeof(string));
        dtStuList.Columns.Add("TotalCreditEarned", typeof(string));
        dtStuList.Columns.Add("PrevCreditAttempted", typeof(string));
        dtStuList.Columns.Add("TotalCreditAttempted", typeof(string));
        dtStuList.Columns.Add("PrevGradePoints", typeof(string));
        dtStuList.Columns.Add("TotalGradePoints", typeof(string));
        dtStuList.Columns.Add("CumGPA", typeof(string));
        dtStuList.Columns.Add("CumGPA_ForOrdering", typeof(double));
        dtStuList.Columns.Add("RankGroup", typeof(int));
        dtStuList.Columns.Add("IsRanked", typeof(bool));

        // The number of ranked students in the selected grade.
        int numrankstudents = 0;

        // Work thru the students
        if (termnumber == 1)
        {
            // Term 1 ranks on the stored prior totals alone, with no current-year course grades.
            System.Data.DataTable dtFocusStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT"
                    + "(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade"
                    + " , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported"
                    + " , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus"
                    + " , sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted"
                    + " , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades FROM "
                    + aStudentsTable + " s JOIN " + aScheduleGradesOtherTable + " sgo ON s.StuRefNum = sgo.StuRefNum"
                    + " WHERE s.Grade = " + selectedGradelevel + " AND s.IsRanked = 1 AND s.DbBuildingNumber = " + buildingnumber + ";");

            numrankstudents = dtFocusStudents.Rows.Count;
            for (int x = 0; x < numrankstudents; x++)
            {
                //need studentname, rankgroup, (transported/isMobile, resident status)
                long l_stuRefNum = Convert.ToInt64(dtFocusStudents.Rows[x]["StuRefNum"]);
                string s_studentName = dtFocusStudents.Rows[x]["StudentName"].ToString();
                int i_studentGradeLevel = Convert.ToInt32(dtFocusStudents.Rows[x]["Grade"]);
                int i_transported = Convert.ToInt32(dtFocusStudents.Rows[x]["Transported"]);
                int i_resStatus = Convert.ToInt32(dtFocusStudents.Rows[x]["ResidentStatus"]);

                // Prior earned, attempted and grade point values are rounded to three decimals,
                // half away from zero, before use.
                double prevearn = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevCreditEarned"]);
                prevearn = Math.Round(prevearn, 3, MidpointRounding.AwayFromZero);
                double prevattempt = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevCreditAttempted"]);
                prevattempt = Math.Round(prevattempt, 3, MidpointRounding.AwayFromZero);
                double prevpoints = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevGradePoints"]);
                prevpoints = Math.Round(prevpoints, 3, MidpointRounding.AwayFromZero);
                // The count of previously raised grades. Only client 1668 uses it here, adding
                // 0.038 per grade.
                int numraisedbefore = Convert.ToInt32(dtFocusStudents.Rows[x]["PrevNumRaisedGrades"]);
                double totalGPA = 0;

                // GPA is points divided by attempted, so 36 points over 10 attempted gives 3.6.
                // Zero attempted leaves 0, and the student is marked unranked.
                if (prevattempt != 0)
                {
                    totalGPA = prevpoints / prevattempt;
                }

                // Client rules applied in order. 1674 uses raw points for classes whose computed
                // class year is at or before the cutoff in the code. 1006 caps the GPA at 4.0.
                // 1668 adds 0.038 per earlier raised grade, so 3 raises add 0.114.
                if ((clientnum == 1674) && ((tempcurryear + 13 - i_studentGradeLevel) <= 2010))
                {
                    totalGPA = prevpoints;
                }

                if ((clientnum == 1006) && (totalGPA > 4.0))
                {
                    totalGPA = 4.0;
                }

                if (clientnum == 1668)
                {
                    totalGPA += (double)(0.038 * numraisedbefore);
                }

                string totgpa_final = "";

                // The GPA is rounded and then formatted with "N" and the configured places, so 3.6
                // with 2 places gives "3.60". The ordering column parses that string back.
                totalGPA = Math.Round(totalGPA, decimalplacelen, MidpointRounding.AwayFromZero);
                totgpa_final = totalGPA.ToString("N" + decimalplacelen.ToString());

                string earnd = prevearn.ToString("N3");
                string attem = prevattempt.ToString("N3");
                string gradpnt = prevpoints.ToString("N3");

                // The rank group comes from grade, client, year, transport and resident status.
                // The ranking helper receives it in the RankGroup column.
                int rankgroup = DorneNia.Grades.GetStudentClassRankGroup(i_studentGradeLevel, clientnum, currSchoolSpecsYear,
                        i_transported, i_resStatus);

                bool isranked = true;

                // Only a zero attempted total makes a term-1 student unranked.
                if ((prevattempt == 0))
                {
                    isranked = false;
                }

                // In term 1 the prior values fill both the Prev and Total columns.
                dtStuList.Rows.Add(l_stuRefNum, s_studentName, "", "", earnd, earnd,
                    attem, attem, gradpnt, gradpnt, totgpa_final, Convert.ToDouble(totgpa_final),
                    rankgroup, isranked);

            }
        }
        else
        {
            // The same ranked-student query as in term 1, used here for prior totals and rank
            // group inputs.
            System.Data.DataTable dtFocusStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT"
                    + "(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade"
                    + " , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported"
                    + " , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus"
                    + " , sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted"
                    + " , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades FROM "
                    + aStudentsTable + " s JOIN " + aScheduleGradesOtherTable + " sgo ON s.StuRefNum = sgo.StuRefNum"
                    + " WHERE s.Grade = " + selectedGradelevel + " AND s.IsRanked = 1 AND s.DbBuildingNumber = " + buildingnumber + ";");

            // Every schedule grade for ranked students in the grade, ordered by student and
            // course. Sections with term code 0 or null, or period 255 or null, are excluded.
            System.Data.DataTable dtStudentsGPA = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum , c.CourseNum"
                    + " , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsTermExam"
                    + " , c.GradingScale, cs.TermCode , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr"
                    + " , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade"
                    + " , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade"
                    + " , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade"
                    + " , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride"
                    + " FROM " + aStudentsTable + " s JOIN " + aScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum"
                    + " JOIN " + aCourseSectionsTable + " cs"
                    + " ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections"
                    + " JOIN " + aCoursesTable + " c ON c.CourseNum = cs.CourseNum"
                    + " JOIN " + aGradingSchemeTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID"
                    + " WHERE s.DbBuildingNumber = " + buildingnumber
                    + " AND s.Grade = " + selectedGradelevel + " AND s.IsRanked = 1"
                    + " AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL AND cs.Period <> '255' AND cs.Period IS NOT NULL"
                    + " ORDER BY s.StuRefNum, c.CourseNum;");

            // Grade value lookup passed to the cumulative GPA and credit helpers.
            System.Data.DataTable gradetable = DorneNia.Grades.LoadSysInfoGradeValues(11);

            // For each ranked student, that student's grade rows are filtered out of the shared
            // table and combined with the prior totals.
            numrankstudents = dtFocusStudents.Rows.Count;
            for (int x = 0; x < numrankstudents; x++)
            {
                //need studentname, rankgroup, (transported/isMobile, resident status)
                long l_stuRefNum = Convert.ToInt64(dtFocusStudents.Rows[x]["StuRefNum"]);
                string s_studentName = dtFocusStudents.Rows[x]["StudentName"].ToString();
                int i_studentGradeLevel = Convert.ToInt32(dtFocusStudents.Rows[x]["Grade"]);
                int i_transported = Convert.ToInt32(dtFocusStudents.Rows[x]["Transported"]);
                int i_resStatus = Convert.ToInt32(dtFocusStudents.Rows[x]["ResidentStatus"]);

                double prevearn = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevCreditEarned"]);
                prevearn = Math.Round(prevearn, 3, MidpointRounding.AwayFromZero);
                double prevattempt = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevCreditAttempted"]);
                prevattempt = Math.Round(prevattempt, 3, MidpointRounding.AwayFromZero);
                double prevpoints = Convert.ToDouble(dtFocusStudents.Rows[x]["PrevGradePoints"]);
                prevpoints = Math.Round(prevpoints, 3, MidpointRounding.AwayFromZero);
                int numraisedbefore = Convert.ToInt32(dtFocusStudents.Rows[x]["PrevNumRaisedGrades"]);

                // The DataView filter copies only this student's grade rows into curstugpadt.
                System.Data.DataView dv = new System.Data.DataView(dtStudentsGPA);
                dv.RowFilter = "StuRefNum = " + l_stuRefNum.ToString();

                System.Data.DataTable curstugpadt = dv.ToTable();

                double totalCredits = 0;
                double numRaised = 0;

                // Returns the cumulative GPA and, through out parameters, the useweights flag, the
                // count of raised grades and total credits attempted.
                double single_student_gpa = DorneNia.Grades.CalculateYearCumGPA(true, true,
                        curstugpadt, gradetable,
                        i_studentGradeLevel, termnumber, clientnum,
                        tempcurryear,
                        i_resStatus, prevpoints, prevattempt, numraisedbefore, out useweights, out numRaised, out totalCredits);

                string totgpa_final = "";

                // Rounding and formatting match the term-1 path, so both feed CumGPA_ForOrdering
                // the same way.
                single_student_gpa = Math.Round(single_student_gpa, decimalplacelen, MidpointRounding.AwayFromZero);
                totgpa_final = single_student_gpa.ToString("N" + decimalplacelen.ToString());

                // Total credits earned combines the prior earned credit with the current grades.
                double totalCreditsEarned = DorneNia.Grades.CalculateCumCredit(curstugpadt, gradetable,
                        i_studentGradeLevel, termnumber, prevearn);

                string earnd = prevearn.ToString("N3");
                string creditearned = totalCreditsEarned.ToString("N3");
                string attem = prevattempt.ToString("N3");
                string totalcreditattemtped = totalCredits.ToString("N3");
                string gradpnt = prevpoints.ToString("N3");
                string numraisedfinal = numRaised.ToString("N3");

                int rankgroup = DorneNia.Grades.GetStudentClassRankGroup(i_studentGradeLevel, clientnum, currSchoolSpecsYear,
                        i_transported, i_resStatus);

                // Starts ranked, then is cleared below.
                bool isranked = true;

                // The student is unranked when no credits were attempted or when the GPA helper
                // set useweights.
                if ((totalCredits == 0) || (useweights))
                {
                    isranked = false;
                }
                // Values follow the dtStuList column order declared above.
                dtStuList.Rows.Add(l_stuRefNum, s_studentName, "", "", earnd, creditearned,
                    attem, totalcreditattemtped, gradpnt, numraisedfinal, totgpa_final, Convert.ToDouble(totgpa_final),
                    rankgroup, isranked);
            }
        }

        // Let's do it
        System.Data.DataTable dtRankList = DorneNia.Grades.CalculateClassRank_IA_E_Transcript(dtStuList);

        // The result is scanned for the current StuRefNum. When the student is absent or IsRanked
        // is false, both outputs are "0".
        rankNumber = "0";
        classSize = "0";
        // Work thru the results
        foreach (DataRow r in dtRankList.Rows)
        {
            // StuRefNum is compared as a string with the instance field.
            if (r["StuRefNum"].ToString() == this._stuRefNum)
            {
                if (Convert.ToBoolean(r["IsRanked"]))
                {
                    rankNumber = r["RankNumber"].ToString();
                    classSize = r["ClassSize"].ToString();
                }
                else
                {
                    rankNumber = "0";
                    classSize = "0";
                }
            }
        }
    }

    /*
        GetCourses()
            - Obtains the courses and the proper terms from the database
                as well as the GPA terms.
    */

    protected System.Data.DataTable GetCourses(ContentPlaceHolder cph)
    {
        // The cutoff text box is read only for filter "4". A blank box leaves -1, and non-numeric
        // text throws from Convert.ToInt32.
        TextBox txtBoxGradeLevelCutoff = (TextBox)cph.FindControl("txtGradeLevelCutoff");
        DropDownList filter = (DropDownList)cph.FindControl("ddlGradeFilter");
        System.Data.DataTable coursesTable = new System.Data.DataTable();
        int gradeCutOff = -1;
        if (txtBoxGradeLevelCutoff.Text.Trim() != "")
        {
            gradeCutOff = Convert.ToInt32(txtBoxGradeLevelCutoff.Text.Trim());
        }
        // The filter value selects the grade-level WHERE clause. Options "2" and "4" also add a
        // second query.
        string gradeType = filter.SelectedItem.Value;
        string extraWhereClause = " ";
        string secondaryQueryWhereClause = " ";
        // The student condition normally joins as AND after a grade WHERE clause. Filter "0" has
        // no grade clause, so it switches this to WHERE.
        string nextstuWhereClause = " AND StuRefNum = ";
        switch (gradeType)
        {
            case "0":
                extraWhereClause = " ";
                nextstuWhereClause = " WHERE StuRefNum = ";
                break;
            // "1" keeps only transcript rows above grade 8.
            case "1":
                extraWhereClause = " WHERE ts.GradeLevel > 8 ";
                break;
            // "2" keeps rows above grade 8, plus rows below grade 9 where the student is in both
            // GPA and GCR.
            case "2":
                extraWhereClause = " WHERE ts.GradeLevel > 8 ";
                secondaryQueryWhereClause = " WHERE ts.GradeLevel < 9 AND ts.IsStudentInGPA = True AND ts.IsStudentInGCR = True ";
                break;
            // "4" uses the page cutoff. With cutoff 7, the primary query takes grades above 7 and
            // the secondary takes grades below 7 that are in both GPA and GCR.
            case "4":
                extraWhereClause = " WHERE ts.GradeLevel > " + gradeCutOff.ToString();
                secondaryQueryWhereClause = " WHERE ts.GradeLevel < " + gradeCutOff.ToString() + " AND ts.IsStudentInGPA = True AND ts.IsStudentInGCR = True ";
                break;
            default:
                extraWhereClause = " ";
                break;
        }
        // The session year limits course origination rows to those whose start and end years
        // contain it. A null bound leaves that side open.
        short curSchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // CourseWeight is the course weight divided by the divisor, formatted to three decimals.
        // Rows are ordered by year, term number and course number.
        coursesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ts.AutoSequenceID , ts.TermNumber , ts.GradeNumber"
            + " , ts.GradeLevel , ts.Year , st.TermCodeDescShort AS Term , ts.InstitutionProviding , tc.CourseNum , tc.CourseName"
            + ", tc.IsCourseInGCR , tc.NcesCode , ts.ScedCode , tg.GradeName, tg.IsGradeInGCR"
            + ", Format(tc.CourseWeight/Divisor,3) AS CourseWeight , ts.Comment , ts.IsTransferGrade AS IsTransfer"
            + ", ts.IsStudentInGPA , ts.IsStudentInGCR , co.OriginationAltShortDescription AS CourseOrigination"
            + " FROM " + transStudentsTable + " ts"
            + " LEFT JOIN " + transGradesTable + " tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year"
            + " LEFT JOIN " + transcript_courses_table + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year"
            + " LEFT JOIN " + staticTermsTable + " st ON ts.TermNumber = st.TermCode"
            + " LEFT JOIN " + staticCourseOriginationTable + " co ON co.OriginationCode = tc.CourseSite "
            + " AND (co.StartYearAsOfFall IS NULL OR co.StartYearAsOfFall <= " + curSchoolSpecsYear + ") "
            + " AND (co.EndYearAsOfFall IS NULL OR co.EndYearAsOfFall >= " + curSchoolSpecsYear + ") "
            + extraWhereClause
            + nextstuWhereClause
            + _stuRefNum
            + " ORDER BY ts.Year, ts.TermNumber, ts.CourseNum");


        // Only filters "2" and "4" run the second query for lower grades.
        if (gradeType == "2" || gradeType == "4")
        {
            // The origination join in this query has no year-window bounds, unlike the primary
            // query.
            System.Data.DataTable coursesTableSecondary = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ts.AutoSequenceID, ts.TermNumber, ts.GradeNumber, ts.GradeLevel, ts.Year"
                + ", st.TermCodeDescShort AS Term, ts.InstitutionProviding, tc.CourseNum, tc.CourseName, tc.IsCourseInGCR"
                + ", tc.NcesCode , ts.ScedCode, tg.GradeName, tg.IsGradeInGCR, Format(tc.CourseWeight/Divisor,3) AS CourseWeight, ts.Comment, ts.IsTransferGrade AS IsTransfer"
                + ", ts.IsStudentInGPA, ts.IsStudentInGCR, co.OriginationAltShortDescription AS CourseOrigination"
                + " FROM " + transStudentsTable + " ts"
                + " LEFT JOIN " + transGradesTable + " tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year"
                + " LEFT JOIN " + transcript_courses_table + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year"
                + " LEFT JOIN " + staticTermsTable + " st ON ts.TermNumber = st.TermCode"
                + " LEFT JOIN " + staticCourseOriginationTable + " co ON co.OriginationCode = tc.CourseSite "
                + secondaryQueryWhereClause
                + nextstuWhereClause
                + _stuRefNum
                + " ORDER BY ts.Year, ts.TermNumber, ts.CourseNum");
            System.Data.DataTable ds = coursesTableSecondary;
            // Neither table has a primary key, so DataTable.Merge appends the primary rows after
            // the secondary ones, and no rows are collapsed.
            ds.Merge(coursesTable);
            coursesTable = ds;
        }
        return coursesTable;
    }

    /*
        GetDistinctTranscriptYears()
    - obtains the distinct years from the coursesTable
    */

    private System.Data.DataTable GetDistinctTranscriptYears(System.Data.DataTable dt)
    {
        // Years are collected in the order first seen in the course rows. Each row is compared
        // with all years found so far.
        System.Data.DataTable dtDistinctYears = new System.Data.DataTable();
        dtDistinctYears.Clear();
        dtDistinctYears.Columns.Add("DistinctYear", typeof(string));
        foreach (DataRow r in dt.Rows)
        {
            bool found = false;
            foreach (DataRow r2 in dtDistinctYears.Rows)
            {
                if (r2["DistinctYear"].ToString() == r["Year"].ToString())
                {
                    found = true;
                }
            }
            // Each new year string is added once.
            if (found == false)
            {
                dtDistinctYears.Rows.Add(r["Year"].ToString());
            }
        }
        return dtDistinctYears;
    }

    /*
        GetDistinctTerms()
    - Obtains the different terms from the dataTable, dt.
    */

    private System.Data.DataTable GetDistinctTerms(System.Data.DataTable dt)
    {
        // Terms are collected across all years, and each distinct term number gets one translated
        // code.
        System.Data.DataTable dtDistinctTerms = new System.Data.DataTable();
        dtDistinctTerms.Clear();
        dtDistinctTerms.Columns.Add("DistinctTerms", typeof(string));
        dtDistinctTerms.Columns.Add("TranslatedTerm", typeof(string));

        foreach (DataRow r in dt.Rows)
        {
            bool found = false;
            foreach (DataRow r2 in dtDistinctTerms.Rows)
            {
                if (r2["DistinctTerms"].ToString() == r["TermNumber"].ToString())
                {
                    found = true;
                }
            }

            // The translation runs only the first time a term number is seen.
            if (found == false)
            {
                //Translate the Term symbolic number into a unique eTranscript IA course code term translation
                string aTerm = r["TermNumber"].ToString();
                // Term numbers "2" and "3" become "0828", "4" through "7" become "0830", and "8"
                // through "10" become "0829". Any other term keeps "9999".
                string translatedTermNumber = "9999";
                if (aTerm == "2" || aTerm == "3")        //Semester 1 & 2
                {
                    translatedTermNumber = "0828";
                }
                else if (aTerm == "4" || aTerm == "5" || aTerm == "6" || aTerm == "7")   //Quarters 1-4
                {
                    translatedTermNumber = "0830";
                }
                else if (aTerm == "8" || aTerm == "9" || aTerm == "10")  //Trimester 1-3
                {
                    translatedTermNumber = "0829";
                }

                // Stores the raw term number for matching, next to the code written to the XML.
                dtDistinctTerms.Rows.Add(aTerm, translatedTermNumber);
            }
        }
        return dtDistinctTerms;
    }

    protected bool GetTranscriptTermRecords(System.Data.DataTable dtCourses, DataRow yRow, DataRow tRow)
    {
        // Returns true at the first course row matching both the term and the year.
        bool found = false;
        foreach (DataRow cRow in dtCourses.Rows)
        {
            if ((cRow["TermNumber"].ToString() == tRow["DistinctTerms"].ToString()) &&
                            (yRow["DistinctYear"].ToString() == cRow["Year"].ToString())
                            )
            {
                found = true;
                break;
            }
        }
        return found;
    }

    // Credits earned for a course when it counts toward credit for IA E-Transcripts
    protected void GetCred(out string credEarned, DataRow cRow)
    {
        // Defaults to false if empty
        credEarned = "0.000";
        // An empty or null flag stays false, so it blocks credit.
        bool inCrs = false, inGrd = false, inStu = false;

        if (cRow["IsCourseInGCR"].ToString() != "")
        {
            inCrs = Convert.ToBoolean(cRow["IsCourseInGCR"]);
        }
        if (cRow["IsGradeInGCR"].ToString() != "")
        {
            inGrd = Convert.ToBoolean(cRow["IsGradeInGCR"]);
        }
        if (cRow["IsStudentInGCR"].ToString() != "")
        {
            inStu = Convert.ToBoolean(cRow["IsStudentInGCR"]);
        }

        // Credit is earned only when all three GCR flags are true. The course weight string, such
        // as "0.500", is then returned; otherwise "0.000".
        if (inCrs && inGrd && inStu)
        {
            credEarned = cRow["CourseWeight"].ToString();
        }
    }

    // Determine GPA for students and summary
    protected void GetGPA(out string GPA_weighted, out string GPA_unweighted, out bool cumulative_summary,
        int in_stuGradeLevel)
    {
        // The defaults are returned when no grade points accumulate. Note that the weighted
        // default has three decimals, unlike computed weighted values.
        GPA_weighted = "0.000";
        GPA_unweighted = "0.000";
        cumulative_summary = true;
        System.Collections.ArrayList stud_courses_transcript = new System.Collections.ArrayList();
        // The transcript rows as course objects, covering every grade level and year of the
        // student.
        stud_courses_transcript = this.GetTranscriptArrayObject();
        double credsEarned_running = 0.0;
        double credsAttempted_running = 0.0;
        double gradePoints_running = 0.0;
        double gradePoints_running_unweighted = 0.0;
        double credsEarned = 0.0;
        double credsAttempted = 0.0;
        double gradePoints = 0.0;

        // The transcript base row acts as a starting total carried into the GPA.
        System.Data.DataTable dtOverride = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select CreditsEarned, CreditsAttempted, GradePoints From " + transBaseTable + " Where StuRefNum=" + _stuRefNum + ";");
        // The override is used only when exactly one row exists.
        if (dtOverride.Rows.Count == 1)
        {
            try
            {
                foreach (DataRow r in dtOverride.Rows)
                {
                    // Each value is rounded to three decimals, half away from zero.
                    credsEarned = Math.Round(Convert.ToDouble(r["CreditsEarned"]), 3, MidpointRounding.AwayFromZero);
                    credsAttempted = Math.Round(Convert.ToDouble(r["CreditsAttempted"]), 3, MidpointRounding.AwayFromZero);
                    gradePoints = Math.Round(Convert.ToDouble(r["GradePoints"]), 3, MidpointRounding.AwayFromZero);
                }
            }
            catch
            {
                // A conversion error, such as a null column, resets all three values to zero.
                credsEarned = 0.0;
                credsAttempted = 0.0;
                gradePoints = 0.0;
            }
            // Any positive override value marks the summary as not cumulative.
            if (credsEarned > 0 || credsAttempted > 0 || gradePoints > 0)
            {
                cumulative_summary = false;
            }
        }

        // The running totals start from the override. Weighted and unweighted points both start
        // with the same override points.
        credsEarned_running = credsEarned;
        credsAttempted_running = credsAttempted;
        gradePoints_running = gradePoints;
        gradePoints_running_unweighted = gradePoints;
        // The raise count feeds only client 1668's final adjustment.
        int numberRaises = 0;
        long clientnum = Lic_Specs.GetClientNumAsLong();

        foreach (VelleLor.TranscriptCoursesMath tc in stud_courses_transcript)
        {
            // Earned credit needs all three GCR flags. It is tallied here, apart from the GPA
            // conditions.
            if ((tc.IsCourseInGCR) && (tc.IsStudentInGCR) && (tc.IsGradeInGCR))
            {
                credsEarned_running += tc.CourseWeight;
            }

            // A course enters the GPA only when the student, course and grade GPA flags are all
            // true. The client exclusions below then apply.
            if ((tc.IsStudentInGPA) && (tc.IsCourseInGPA) && (tc.IsGradeInGPA))
            {
                // Client 1133 drops courses taken before grade 9 once the student is in grade 9 or
                // above.
                if (clientnum == 1133 && ((in_stuGradeLevel >= 9) && (tc.GradeLevel < 9)))
                {
                    continue;
                }
                // Client 1197, for students in grade 9 or above, drops courses below grade 8.
                // Grade-8 courses are dropped too, except the course numbers listed for each year
                // range.
                if (clientnum == 1197 && ((in_stuGradeLevel >= 9) && ((tc.GradeLevel < 8) || (tc.GradeLevel == 8
                    && (((tc.Year <= 2021) && (tc.CourseNum != 184) && (tc.CourseNum != 38) && (tc.CourseNum != 115)) ||
                    ((tc.Year >= 2022) && (tc.CourseNum != 1183) && (tc.CourseNum != 1037) && (tc.CourseNum != 1114)))))))
                {
                    continue;
                }
                // Attempted credit grows only after the exclusions, so excluded courses affect
                // neither points nor attempted.
                credsAttempted_running += tc.CourseWeight;

                // 1928 Transcript Y/N GPA
                if ((clientnum == 1928) &&
                    (DorneNia.Grades.NeedSpecial1928TransGPAThisYear((int)_stuResidentStatus, (tc.Year - 1) % 100)))
                {
                    // In client 1928's special years, a raise is counted only for GradingType 1
                    // with the grade in GCR.
                    if ((tc.IsGradeInGCR) && (tc.GradingType == 1))
                    {
                        numberRaises++;
                    }
                    // In these special years, both the weighted and unweighted totals use the
                    // raised value times the weight.
                    gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                    gradePoints_running_unweighted += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                }
                else
                {
                    // Client 2204 checks the course's own grade level and the year before the
                    // course year, not the resident status.
                    if ((clientnum == 2204) && (DorneNia.Grades_thread_safe.NeedSpecial2204GPAThisYear((int)tc.GradeLevel, tc.Year - 1)))
                    {
                        if ((tc.IsGradeInGCR) && (tc.GradingType == 1))
                        {
                            numberRaises++;
                        }
                        gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                        gradePoints_running_unweighted += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                    }
                    // 2474 Transcript Y/N GPA
                    else if ((clientnum == 2474) &&
                        (DorneNia.Grades.NeedSpecial2474TransGPAThisYear((int)_stuResidentStatus, (tc.Year - 1) % 100)))
                    {
                        if ((tc.IsGradeInGCR) && (tc.GradingType == 1))
                        {
                            numberRaises++;
                        }
                        gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                        gradePoints_running_unweighted += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                    }
                    else
                    {
                        // Client 1668 splits GradingType 1 by the grandfather rule. Grandfathered
                        // students get the raised value directly. Others get the plain grade value
                        // plus a counted raise, added later as 0.038 each.
                        if (clientnum == 1668)
                        {
                            switch (tc.GradingType)
                            {
                                case 1:
                                    if (tc.IsGradeInGCR)
                                    {
                                        // The grandfather check uses the student's current grade
                                        // and the session year.
                                        if (DorneNia.Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])))
                                        {
                                            gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                        }
                                        else
                                        {
                                            numberRaises++;
                                            gradePoints_running += Math.Round((double)(tc.GradeValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                        }
                                    }
                                    else
                                    {
                                        gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    }
                                    break;
                                case 2:
                                    // GradingType 2 uses the lowered value for the weighted total.
                                    gradePoints_running += Math.Round((double)(tc.LoweredValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    break;
                                default:
                                    gradePoints_running += Math.Round((double)(tc.GradeValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    break;
                            }
                            // For client 1668, the unweighted total always uses the plain grade
                            // value.
                            gradePoints_running_unweighted += Math.Round((double)(tc.GradeValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                        }
                        else
                        {
                            // General rule: GradingType 1 uses the raised value, 2 the lowered
                            // value, and anything else the plain grade value. The unweighted total
                            // always takes the grade value.
                            switch (tc.GradingType)
                            {
                                case 1:
                                    if (tc.IsGradeInGCR)
                                    {
                                        numberRaises++;
                                    }
                                    gradePoints_running += Math.Round((double)(tc.RaisedValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    break;
                                case 2:
                                    gradePoints_running += Math.Round((double)(tc.LoweredValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    break;
                                default:
                                    gradePoints_running += Math.Round((double)(tc.GradeValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                                    break;
                            }
                            // Unweighted points ignore raise and lower values.
                            gradePoints_running_unweighted += Math.Round((double)(tc.GradeValue), 3, MidpointRounding.AwayFromZero) * tc.CourseWeight;
                        }
                    }
                }
            }
        }

        // Calculate GPA
        if (gradePoints_running > 0)
        {
            // The weighted GPA is points over attempted, rounded to two places. Two weight-1
            // courses with raised values 4.5 and 3.0 give 7.5 / 2 = 3.75, written "3.75".
            GPA_weighted = Math.Round(gradePoints_running / credsAttempted_running, 2, MidpointRounding.AwayFromZero).ToString("#0.00");
        }

        if (gradePoints_running_unweighted > 0)
        {
            // The unweighted GPA is rounded to three places. Grade values 4.0 and 3.0 at weight 1
            // give 7 / 2 = 3.500, written "3.500".
            GPA_unweighted = Math.Round(gradePoints_running_unweighted / credsAttempted_running, 3, MidpointRounding.AwayFromZero).ToString("#0.000");
        }
        if (clientnum == 1668)
        {
            // Client 1668 adds 0.038 per counted raise after rounding. 3.20 plus 2 × 0.038 gives
            // 3.276, written "3.28".
            GPA_weighted = (Convert.ToDouble(GPA_weighted) + (0.038 * numberRaises)).ToString("#0.00");
        }
    }

    protected System.Collections.ArrayList GetTranscriptArrayObject()
    {
        // Reads every transcript row of the student, ordered by year, with grade values and course
        // flags from LEFT JOINs.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.Year, a.CourseNum"
            + ", a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue"
            + ", b.IsGradeInGPA, b.IsGradeInGCR, Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight, tc.Divisor, tc.IsCourseInGPA, tc.IsCourseInGCR"
            + ", tc.GradingScaleType AS GradingType FROM " + transStudentsTable + " a"
            + " LEFT JOIN " + transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year"
            + " LEFT JOIN " + transcript_courses_table + " tc ON a.CourseNum = tc.CourseNum AND a.Year = tc.Year"
            + " WHERE a.StuRefnum =" + _stuRefNum
            + " ORDER BY Year");

        // One TranscriptCoursesMath object per transcript row, in query order.
        System.Collections.ArrayList transcriptcourses = new System.Collections.ArrayList();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            VelleLor.TranscriptCoursesMath tempcourse = new VelleLor.TranscriptCoursesMath();
            // Year, CourseNum and GradeLevel are converted unconditionally. The other columns are
            // copied only when non-empty, so nulls from the LEFT JOINs leave the object's
            // defaults.
            tempcourse.Year = Convert.ToInt32(dt.Rows[i]["Year"]);
            tempcourse.CourseNum = Convert.ToInt32(dt.Rows[i]["CourseNum"]);
            if (dt.Rows[i]["Divisor"].ToString() != "")
            {
                tempcourse.Divisor = Convert.ToInt32(dt.Rows[i]["Divisor"]);
            }
            if (dt.Rows[i]["GradeNumber"].ToString() != "")
            {
                tempcourse.GradeNumber = Convert.ToInt32(dt.Rows[i]["GradeNumber"]);
            }
            if (dt.Rows[i]["GradingType"].ToString() != "")
            {
                tempcourse.GradingType = Convert.ToInt32(dt.Rows[i]["GradingType"]);
            }
            if (dt.Rows[i]["IsStudentInGCR"].ToString() != "")
            {
                tempcourse.IsStudentInGCR = Convert.ToBoolean(dt.Rows[i]["IsStudentInGCR"]);
            }
            if (dt.Rows[i]["IsStudentInGPA"].ToString() != "")
            {
                tempcourse.IsStudentInGPA = Convert.ToBoolean(dt.Rows[i]["IsStudentInGPA"]);
            }
            if (dt.Rows[i]["IsGradeInGCR"].ToString() != "")
            {
                tempcourse.IsGradeInGCR = Convert.ToBoolean(dt.Rows[i]["IsGradeInGCR"]);
            }
            if (dt.Rows[i]["IsGradeInGPA"].ToString() != "")
            {
                tempcourse.IsGradeInGPA = Convert.ToBoolean(dt.Rows[i]["IsGradeInGPA"]);
            }
            if (dt.Rows[i]["IsCourseInGCR"].ToString() != "")
            {
                tempcourse.IsCourseInGCR = Convert.ToBoolean(dt.Rows[i]["IsCourseInGCR"]);
            }
            if (dt.Rows[i]["IsCourseInGPA"].ToString() != "")
            {
                tempcourse.IsCourseInGPA = Convert.ToBoolean(dt.Rows[i]["IsCourseInGPA"]);
            }
            tempcourse.GradeLevel = Convert.ToInt32(dt.Rows[i]["GradeLevel"]);
            if (dt.Rows[i]["CourseWeight"].ToString() != "")
            {
                // The weight string produced by the SQL Format call is parsed as a float, so
                // "0.500" becomes 0.5.
                tempcourse.CourseWeight = float.Parse(dt.Rows[i]["CourseWeight"].ToString());
            }
            if (dt.Rows[i]["GradeValue"].ToString() != "")
            {
                tempcourse.GradeValue = float.Parse(dt.Rows[i]["GradeValue"].ToString());
            }
            if (dt.Rows[i]["LoweredValue"].ToString() != "")
            {
                tempcourse.LoweredValue = float.Parse(dt.Rows[i]["LoweredValue"].ToString());
            }
            if (dt.Rows[i]["RaisedValue"].ToString() != "")
            {
                tempcourse.RaisedValue = float.Parse(dt.Rows[i]["RaisedValue"].ToString());
            }
            transcriptcourses.Add(tempcourse);
        }
        return transcriptcourses;
    }

    // Obtain guardian
    protected System.Data.DataTable GetGuardians()
    {
        System.Data.DataTable dt;
        // Every contact reference of RecordType 1 for the student, ordered by FamRefNum. Unlike
        // GetStudents, this applies no mailing or IsUsed filter.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select c.LastName AS GLastName, c.FirstName AS GFirstName FROM " + studentContactRefTable + " scr "
            + "JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum "
            + "JOIN " + studentContactTable + " c "
            + " ON scr.FamRefNum = c.FamRefNum "
            + " Where s.StuRefNum=" + this._stuRefNum + " And scr.RecordType=1 "
            + " Order By scr.FamRefNum;");
        return dt;
    }

    // Find the exit code
    protected string GetExitCode(DataRow row)
    {
        // The column is aliased EhExitCode in GetStudents. DataRow lookup by name is
        // case-insensitive here.
        string ext_code = row["EHExitCode"].ToString();
        // Codes not listed, such as 0 or 12, map to an empty string, and the ExitCode element is
        // then skipped.
        switch (ext_code)
        {
            case "1":
                ext_code = "Transferred, out of district";
                break;
            case "2":
                ext_code = "Open Enrolled Out";
                break;
            case "3":
                ext_code = "Tuitioned Out, district paid";
                break;
            case "4":
                ext_code = "Dropout";
                break;
            case "5":
                ext_code = "Expelled";
                break;
            case "6":
                ext_code = "Reached Max Age";
                break;
            case "7":
                ext_code = "Deceased";
                break;
            case "8":
                ext_code = "Graduated";
                break;
            case "9":
                ext_code = "Illness";
                break;
            case "10":
                ext_code = "Whole Grade Sharing Out";
                break;
            case "11":
                ext_code = "Tuitioned Out, parent paid";
                break;
            case "13":
                ext_code = "No Show";
                break;
            case "14":
                ext_code = "Not Enrolled";
                break;
            case "27":
                ext_code = "Interim Placement";
                break;
            case "28":
                ext_code = "Transferred, in district";
                break;
            case "29":
                ext_code = "Expulsion from Previous Year";
                break;
            default:
                ext_code = "";
                break;
        }
        return ext_code;
    }

    // Find if graduated
    protected string GetGradStatus(DataRow row)
    {
        // Yes needs both a non-empty graduation date and a diploma category other than "99".
        string grad_status = "No";
        if ((row["GraduationDate"].ToString() != "") && (row["IA_DiplomaCategory"].ToString() != "99"))
        {
            grad_status = "Yes";
        }
        return grad_status;
    }

    // Determine if student received qualifying health status
    protected void GetQualifyingHealthHistory_eTrans(out int numHealthStatusRecs)
    {
        // Only health records of types 15 and 21 are fetched.
        System.Data.DataTable healthStatusDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select RecordType, FieldA From " + table_health_history + " Where StuRefNum=" + _stuRefNum + " And RecordType In ('15', '21');");
        int recCount = 0;
        foreach (DataRow r in healthStatusDT.Rows)
        {
            // Type 15 always counts. Type 21 counts only when FieldA is "1".
            if (r["RecordType"].ToString() == "15")
            {
                recCount++;
            }
            else
            {
                if ((r["RecordType"].ToString() == "21") && (r["FieldA"].ToString() == "1"))
                {
                    recCount++;
                }
            }
        }
        // Only the count leaves this method. The caller turns any positive count into Yes.
        numHealthStatusRecs = recCount;
    }

    // Get test scores
    protected System.Data.DataTable GetTestScores()
    {
        System.Data.DataTable dtTestScore = new System.Data.DataTable();
        // Without a current user object in the session, the empty table is returned and no
        // Assessment block is written.
        CurrentUserSettings csuTransTest = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
        if (csuTransTest != null)
        {
            int user_num = csuTransTest.UserID;
            // The preference LEFT JOIN is narrowed by the WHERE on IsShowOnTranscript. Only tests
            // the current user flagged for transcripts are returned, ordered by test and then
            // date.
            dtTestScore = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "Select " +
                " tc.TestName AS Name, " +
                " tcat.CategoryName AS Category, " +
                " Date_Format(ts.`Date`,'%Y-%m-%d' ) " +
                " AS theDate, " +
                " ts.Score " +
                " From " + table_testscores + " ts "
                + " LEFT JOIN " + table_static_test_codes + " tc ON tc.TestID=ts.TestID "
                + " LEFT JOIN " + table_static_test_categories + " tcat ON tc.CategoryNumber=tcat.CategoryNumber "
                + " LEFT JOIN " + table_test_score_preferences + " tsp ON tsp.TestID=ts.TestID AND tsp.UserRecordNumber=" + user_num + " "
                + " Where StuRefNum=" + this._stuRefNum
                + " AND tsp.IsShowOnTranscript=1 "
                + " ORDER BY ts.TestID, ts.`Date`;");
        }
        return dtTestScore;
    }

    // Handle Attendance
    protected System.Data.DataTable LoadActiveStudentEnrollment(System.Data.DataTable dt_massaged_student_att_detail,
        System.Data.DataTable dt_student_att_totals_buffer, string GeneralStateID, string stuRef)
    {
        // Produces one row per enrollment record of the student. Each row holds days enrolled,
        // present and unexcused for the record's entry-to-exit day window, plus padded
        // identifiers. The caller sums the day columns and reads the last row for exit date,
        // foster care and resident district.
        string aStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string enrolled_students_v3_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string sysdata_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string att_last_loc_table = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        System.Data.DataTable eVal = new System.Data.DataTable();

        System.Data.DataColumn colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "RecordType";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "GeneralStateID";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "SchoolNumber";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "EntryDate";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "EntryCode";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "CpiDualEnrollment";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "FTE";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "DaysEnrolled";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "DaysPresent";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "DaysUnexcused";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ResidentDistrict";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ResidentCounty";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "AccountableDistrict";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "NonPublicSchoolNumber";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "FosterCare";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ServiceProviderOrFacility";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ServiceOrFacilityType";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ExitDate";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ExitCode";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "ReceivedEducationalService";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "DestinationCode";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "DestinationLocation";
        eVal.Columns.Add(colx);
        colx = new System.Data.DataColumn();
        colx.DataType = System.Type.GetType("System.String");
        colx.ColumnName = "SequenceID";
        eVal.Columns.Add(colx);

        // GROUP BY SequenceID gives one row per enrollment record. YearCapture comes from the
        // school data row for the student's grade.
        System.Data.DataTable dtEnrolledStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT  DISTINCT "
            + " s.BuildingNumber, "
            + " e.StuRefNum, "
            + " e.SequenceID, "
            + " e.ReceivedEducationalService, "
            + "e.ResidentDistrict, "
            + "e.ResidentCounty, "
            + " e.FTE, "
            + " e.EntryCode, "
            + " e.ExitCode, "
            + " e.EntryDate, "
            + " Date_Format (e.ExitDate,'%Y-%m-%d' ) AS ExitDate, "
            + " e.DestinationLocation, "
            + " e.DestinationCode, "
            + " e.FosterCare, "
            + " e.CpiDualEnrollment, "
            + " e.ServiceOrFacilityType, "
            + " e.ServiceProviderOrFacility, "
            + " e.AccountableDistrict, "
            + " e.NonPublicSchoolNumber, "
            + " s.Grade, "
            + " sd.YearCapture, "
            + " s.IsMember, "
            + " ll.LastLocation, "
            + " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
            + " FROM " + enrolled_students_v3_table + " e"
            + " LEFT JOIN " + aStudentsTable + " s "
            + " ON s.StuRefNum = e.StuRefNum "
            + " LEFT JOIN " + sysdata_table + " sd "
            + " ON s.Grade = sd.GradeLevel "
            + " LEFT JOIN " + att_last_loc_table + " ll "
            + " ON e.StuRefNum = ll.StuRefNum "
            + " WHERE e.StuRefNum = "
            + stuRef + " "
            + " GROUP BY e.SequenceID; ");

        // The same filter selects this student's rows from the day detail, the totals buffer and
        // the enrollment rows.
        string strFilter = "StuRefNum = " + stuRef;

        System.Data.DataTable dtStudents = new System.Data.DataTable();
        // Clone copies only the schema. The student's day rows are then imported in DayNumber
        // order.
        dtStudents = dt_massaged_student_att_detail.Clone();

        DataRow[] foundRows = dt_massaged_student_att_detail.Select(strFilter, "DayNumber");
        for (int i = 0; i < foundRows.Length; i++)
        {
            dtStudents.ImportRow(foundRows[i]);
        }

        // The totals buffer is filtered the same way and passed with the day rows to the
        // attendance calculation.
        System.Data.DataTable schoolTotalsBuffer = dt_student_att_totals_buffer.Clone();

        DataRow[] foundRows2 = dt_student_att_totals_buffer.Select(strFilter);
        for (int i = 0; i < foundRows2.Length; i++)
        {
            schoolTotalsBuffer.ImportRow(foundRows2[i]);
        }

        // The capture day number comes from the first enrollment row, so at least one enrollment
        // record must exist.
        int year_capture_day_number = Convert.ToInt32(dtEnrolledStudents.Rows[0]["YearCapture"]);

        // Work thru the Active Student Enrollment Results
        for (int j = 0; j < dtEnrolledStudents.Rows.Count; j++)
        {

            // LastLocation and IsMember drive the non-member check below.
            string sLastLocation = dtEnrolledStudents.Rows[j]["LastLocation"].ToString();
            string sEntryDate = dtEnrolledStudents.Rows[j]["EntryDate"].ToString();
            // The entry date is normalized by CheckDate before the day lookup. An empty result
            // leaves entry day 0.
            sEntryDate = CheckDate(sEntryDate);

            int intEntryDayNum = 0;

            if (sEntryDate.Length > 0)
            {
                intEntryDayNum = GetDayNumForEntryDate(sEntryDate);
            }

            string sExitDate = dtEnrolledStudents.Rows[j]["ExitDate"].ToString();
            // The exit day is capped at the capture day, and an empty exit date becomes the
            // capture day.
            int intExitDayNum = GetDayNumForExitDate(sExitDate, year_capture_day_number);

            bool keeprow = true;

            // A non-member whose last location is set and who has exactly one enrollment record
            // gets zero days unless a drop code is found.
            if ((Convert.ToBoolean(dtEnrolledStudents.Rows[j]["IsMember"]) == false)
                && (sLastLocation != "0")
                && (sLastLocation != "")
                && (dtEnrolledStudents.Select(strFilter).Length == 1))
            {
                string dropCode = "0";

                // Scans backward from the latest day for the first day whose AM or PM code is
                // below 5, and takes that day's DropCode.
                for (int l = dtStudents.Rows.Count - 1; l >= 0; l--)
                {
                    int AMVal = Convert.ToInt16(dtStudents.Rows[l]["AMcode"]);
                    int PMVal = Convert.ToInt16(dtStudents.Rows[l]["PMcode"]);

                    if ((AMVal < 5 || PMVal < 5))
                    {
                        dropCode = dtStudents.Rows[l]["DropCode"].ToString();
                        break;
                    }
                }

                // No drop code, or "0", zeroes that record's days.
                if ((dropCode == "") || (dropCode == "0"))
                {
                    keeprow = false;
                }
            }

            // Create new row
            DataRow new_row = eVal.NewRow();

            if (keeprow)
            {
                double daysPresentMath = 0.0;
                double daysUnexcusedMath = 0.0;
                string daysEnrolledFinal = "0";

                // Attendance totals are computed over the window from entry day to exit day.
                System.Data.DataTable dt_temp = RalraTo.Attendance_thread_safe.EASIER_CalcAttendance(dtStudents, schoolTotalsBuffer, intEntryDayNum, intExitDayNum);

                if (dt_temp.Rows.Count > 0)
                {
                    // Days enrolled is absent plus present. For example, 6 absent and 170 present
                    // give "176", and present is written "170.0" with F1.
                    double sched_days = Convert.ToDouble(dt_temp.Rows[0]["AbsT"]);
                    daysPresentMath = Convert.ToDouble(dt_temp.Rows[0]["PresT"]);
                    double days_e = sched_days + daysPresentMath;

                    daysEnrolledFinal = days_e.ToString();
                    daysUnexcusedMath = Convert.ToInt32(dt_temp.Rows[0]["AbsU"]);
                }

                new_row["DaysEnrolled"] = daysEnrolledFinal;
                new_row["DaysPresent"] = daysPresentMath.ToString("F1");
                new_row["DaysUnexcused"] = daysUnexcusedMath.ToString();
            }
            else
            {
                // A dropped record still yields a row with zero days, and the caller includes it
                // in the sums.
                new_row["DaysEnrolled"] = "0";
                new_row["DaysPresent"] = "0.0";
                new_row["DaysUnexcused"] = "0";
            }

            //Sublines
            string temp_subline = dtEnrolledStudents.Rows[j]["SequenceID"].ToString();
            try
            {
                temp_subline = (Convert.ToInt32(temp_subline) - 1).ToString();
            }
            catch
            {
            }
            new_row["SequenceID"] = temp_subline;

            string temp_fte = "0.00";

            try
            {
                // FTE is divided by 100 and written with two decimals: 100 gives "1.00" and 50
                // gives "0.50". A conversion error keeps "0.00".
                temp_fte = (Convert.ToDouble(dtEnrolledStudents.Rows[j]["FTE"]) / 100).ToString("F2").PadLeft(4, '0');
            }
            catch { }

            new_row["FTE"] = temp_fte;
            new_row["RecordType"] = "EP";
            // A non-empty state id is left-padded to ten digits, so "12345" becomes "0000012345".
            // An empty id stays empty.
            if (GeneralStateID.Length > 0)
            {
                GeneralStateID = GeneralStateID.PadLeft(kofGiftedTalented, '0');
            }
            new_row["GeneralStateID"] = GeneralStateID;
            // School number and resident district are padded to four digits, and resident county
            // to two.
            new_row["SchoolNumber"] = dtEnrolledStudents.Rows[j]["BuildingNumber"].ToString().PadLeft(4, '0');
            new_row["EntryDate"] = CheckDate(dtEnrolledStudents.Rows[j]["EntryDate"].ToString());
            new_row["EntryCode"] = dtEnrolledStudents.Rows[j]["EntryCode"].ToString();
            new_row["CpiDualEnrollment"] = dtEnrolledStudents.Rows[j]["CpiDualEnrollment"].ToString();
            new_row["ResidentDistrict"] = dtEnrolledStudents.Rows[j]["ResidentDistrict"].ToString().PadLeft(4, '0');
            new_row["ResidentCounty"] = dtEnrolledStudents.Rows[j]["ResidentCounty"].ToString().PadLeft(2, '0');
            string temp_acd = dtEnrolledStudents.Rows[j]["AccountableDistrict"].ToString();

            // An accountable district "12" becomes "0012" and then "00120000". Longer values are
            // cut to eight characters, and an empty value stays empty.
            if (temp_acd.Length > 0)
            {
                temp_acd = temp_acd.PadLeft(4, '0');
                temp_acd = temp_acd.PadRight(EHIST_ACCT_DIST_LEN, '0');

                if (temp_acd.Length > EHIST_ACCT_DIST_LEN)
                {
                    temp_acd = temp_acd.Substring(0, EHIST_ACCT_DIST_LEN);
                }
            }

            new_row["AccountableDistrict"] = temp_acd;
            string temp_spsn = dtEnrolledStudents.Rows[j]["NonPublicSchoolNumber"].ToString();
            // Always padded, so an empty non-public number becomes "00000000".
            temp_spsn = temp_spsn.PadLeft(EHIST_NONPUBL_SCH_NUM_LEN, '0');
            if (temp_spsn.Length > EHIST_NONPUBL_SCH_NUM_LEN)
            {
                temp_spsn = temp_spsn.Substring(0, EHIST_NONPUBL_SCH_NUM_LEN);
            }
            new_row["NonPublicSchoolNumber"] = temp_spsn;
            new_row["FosterCare"] = dtEnrolledStudents.Rows[j]["FosterCare"].ToString();
            string service = dtEnrolledStudents.Rows[j]["ServiceProviderOrFacility"].ToString();
            // Service provider numbers are padded to eight only when non-empty.
            if (service.Length > 0)
            {
                service = service.PadLeft(EHIST_NONPUBL_SCH_NUM_LEN, '0');
            }
            new_row["ServiceProviderOrFacility"] = service;
            new_row["ServiceOrFacilityType"] = dtEnrolledStudents.Rows[j]["ServiceOrFacilityType"].ToString();
            new_row["ExitDate"] = dtEnrolledStudents.Rows[j]["ExitDate"].ToString();
            string out_str = dtEnrolledStudents.Rows[j]["ExitCode"].ToString().Trim();
            // An exit code of "0" is stored as empty.
            if ((out_str != "0"))
            {
                new_row["ExitCode"] = out_str;
            }
            else
            {
                new_row["ExitCode"] = "";
            }
            new_row["ReceivedEducationalService"] = dtEnrolledStudents.Rows[j]["ReceivedEducationalService"].ToString();
            new_row["DestinationCode"] = dtEnrolledStudents.Rows[j]["DestinationCode"].ToString();
            string loc = dtEnrolledStudents.Rows[j]["DestinationLocation"].ToString();
            // Only four- or eight-character locations are adjusted: "1234" becomes "12340000".
            // Other lengths pass unchanged.
            if ((loc.Length == 4) || (loc.Length == DEST_LOC_LEN))
            {
                loc = loc.PadRight(DEST_LOC_LEN, '0');

                if (loc.Length > DEST_LOC_LEN)
                {
                    loc = loc.Substring(0, DEST_LOC_LEN);
                }
            }

            new_row["DestinationLocation"] = loc;

            // Rows are added in enrollment query order, so the caller's "last row" is the last
            // record returned.
            eVal.Rows.Add(new_row);

        }

        return eVal;
    }

    /// <summary>
    /// Reshapes the school data rows into a table with short column names. The caller reads only
    /// YR_CAPTURE of the first row.
    /// </summary>
    protected System.Data.DataTable LoadSchoolData()
    {
        string scd_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string scdk_table = "static_kindergartengroups";  // value in scd will need this

        System.Data.DataTable scd = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber , GradeLevel"
            + " , SchoolGradeData01 , SchoolGradeData02 , SchoolGradeData03 , SchoolGradeData04 , SchoolGradeData05"
            + " , BuildingNumber , KindergartenIndicator , TitleOne , YearCapture FROM " + scd_table + ";");
        // Kindergarten group descriptions, read by row position for the first seven school data
        // rows.
        System.Data.DataTable scdk = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT KindergartenGroupType"
            + " , KindergartenGroupTypeDescription FROM " + scdk_table + ";");

        System.Data.DataTable svals = new System.Data.DataTable();
        System.Data.DataTable vals = new System.Data.DataTable();
        System.Data.DataColumn c = new System.Data.DataColumn();
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "LINE_NUMB";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "GRADE";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "KGDN_LIT";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "KDGN_ASSES_TYPE";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAYS_SESS";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "NON_INST";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "DAY_LEN";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "SCH_NUM";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "TITLE_1";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "KG_IND";
        vals.Columns.Add(c);
        c = new System.Data.DataColumn();
        c.DataType = System.Type.GetType("System.String");
        c.ColumnName = "YR_CAPTURE";
        vals.Columns.Add(c);

        svals = vals.Clone();
        int numrows = scd.Rows.Count;
        // Each school data row gets a new output row at the same index.
        for (int x = 0; x < numrows; x++)
        {
            svals.Rows.Add(svals.NewRow());
            svals.Rows[x]["LINE_NUMB"] = Convert.ToString(scd.Rows[x]["LineNumber"]);

            // The first seven rows take their GRADE text from the kindergarten row at the same
            // position, so that table needs enough rows. Later rows use GradeLevel.
            if (x < 7)
            {
                svals.Rows[x]["GRADE"] = Convert.ToString(scdk.Rows[x]["KindergartenGroupTypeDescription"]);
                svals.Rows[x]["YR_CAPTURE"] = Convert.ToString(scd.Rows[x]["YearCapture"]);
            }
            else
            {
                svals.Rows[x]["GRADE"] = Convert.ToString(scd.Rows[x]["GradeLevel"]);
            }

            svals.Rows[x]["KGDN_LIT"] = Convert.ToString(scd.Rows[x]["SchoolGradeData01"]);
            svals.Rows[x]["KDGN_ASSES_TYPE"] = Convert.ToString(scd.Rows[x]["SchoolGradeData02"]);
            svals.Rows[x]["DAYS_SESS"] = Convert.ToString(scd.Rows[x]["SchoolGradeData03"]);
            svals.Rows[x]["NON_INST"] = Convert.ToString(scd.Rows[x]["SchoolGradeData04"]);
            svals.Rows[x]["DAY_LEN"] = Convert.ToString(scd.Rows[x]["SchoolGradeData05"]);
            svals.Rows[x]["SCH_NUM"] = Convert.ToString(scd.Rows[x]["BuildingNumber"]);
            svals.Rows[x]["TITLE_1"] = Convert.ToString(scd.Rows[x]["TitleOne"]);
            svals.Rows[x]["KG_IND"] = Convert.ToString(scd.Rows[x]["KindergartenIndicator"]);
            // YR_CAPTURE is set for every row, including a repeat of the value set above for the
            // first seven.
            svals.Rows[x]["YR_CAPTURE"] = Convert.ToString(scd.Rows[x]["YearCapture"]);
        }
        return svals;
    }

    /// <summary>
    /// Normalizes a slash date by padding month and day to two digits, so 3/5 becomes 03/05.
    /// Anything after the second slash, such as the year and a time part, is kept as is.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string ret_date = "";

        // Strings of two characters or fewer return empty. Longer strings must contain two
        // slashes, or Substring throws.
        if (temp_date.Length > 2)
        {
            // First determine which set of slashes
            int firSlash = temp_date.IndexOf('/');
            int secSlash = temp_date.LastIndexOf('/');

            // Isolate month, day of month, and final part if year separatly
            string xm = temp_date.Substring(0, firSlash).PadLeft(2, '0');
            string xday = temp_date.Substring(firSlash + 1, secSlash - (firSlash + 1)).PadLeft(2, '0');

            ret_date = xm + "/" + xday + "/" + temp_date.Substring(secSlash + 1);
        }

        return ret_date;
    }

    protected int GetDayNumForEntryDate(string in_entry_date)
    {
        int dayNumber = 0;
        bool found = false;
        // An exact calendar match is returned directly.
        dayNumber = getDayNumber(in_entry_date);
        // When the entry date is not a school day, the code steps forward one day at a time for up
        // to 366 days and uses the first date found in the calendar.
        if (dayNumber < 0)
        {
            string temp_enterdate = "";

            if (in_entry_date.Contains("/"))
            {
                temp_enterdate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                temp_enterdate = temp_enterdate.Replace('/', '-');
            }

            // Only a slash-formatted input is reformatted, with its slashes turned into dashes,
            // before the MySQL date parse.
            MySql.Data.Types.MySqlDateTime entryDateMySql = new MySql.Data.Types.MySqlDateTime(temp_enterdate);
            DateTime currentDate = entryDateMySql.GetDateTime();
            // 365 days into the future, should be more than enough for anybody
            for (int i = 0; i <= 365; i++)
            {
                // Advance to the next day 
                currentDate = currentDate.AddDays(1);
                // Each candidate date is built year-month-day with two-digit month and day, for
                // getDayNumber to parse.
                string dateString = currentDate.Year.ToString() + "-" + currentDate.Month.ToString().PadLeft(2, '0') + "-" + currentDate.Day.ToString().PadLeft(2, '0');
                dayNumber = getDayNumber(dateString);
                // Keep advancing until we find a day number, starting from an entry date associated with no day number
                if (dayNumber > -1)
                {
                    found = true;
                    break;
                }
            }
            // If no calendar day is found in that range, the entry day becomes 0.
            if (!found && dayNumber < 0)
            {
                // We didn't find an alternative because we started beyond all possible values. 
                // Set to zero, before start of traditional school calendar days
                dayNumber = 0;
            }
        }
        return dayNumber;
    }

    /// <summary>
    /// Returns the school day number for an exit date, capped at the capture day. An empty date
    /// returns the capture day.
    /// </summary>
    protected int GetDayNumForExitDate(string in_exit_date, int in_capture_day_num)
    {
        int dayNumber = -1;
        bool found = false;

        if (in_exit_date.Length > 0)
        {
            // An exact calendar match is used first.
            dayNumber = getDayNumber(in_exit_date);
            if (dayNumber < 0)
            {
                // Exit date could not be found, ergo we must find the day number of the previous day enrolled
                string aDate = "";

                // Reformat the date if necessary
                if (in_exit_date.Contains("/"))
                {
                    aDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    aDate = aDate.Replace('/', '-');
                }
                // Only a date containing '/' fills aDate. A dash-formatted date that is not a
                // school day skips the backward search and falls through to the capture day.
                if (aDate.Length > 0)
                {
                    // MySQL Date and Time
                    MySql.Data.Types.MySqlDateTime exitDate = new MySql.Data.Types.MySqlDateTime(aDate);
                    // Steps backward one day at a time for up to 366 days, to the last school day
                    // before the exit date.
                    DateTime currentDate = exitDate.GetDateTime();
                    // 365 days into the past, should be more than enough for anybody
                    for (int i = 0; i <= 365; i++)
                    {
                        // Move back to the, already judged, unacceptable date, then advance to the previous valid day
                        currentDate = currentDate.AddDays(-1);
                        // Create string of date, MySQL format is always (aggravatingly) Year-Month-Date, note year at beginning as opposed to end
                        string dateString = currentDate.Year.ToString() + "-" + currentDate.Month.ToString().PadLeft(2, '0') + "-" + currentDate.Day.ToString().PadLeft(2, '0');
                        dayNumber = getDayNumber(dateString);
                        // Keep moving back until we find a day number
                        if (dayNumber > -1)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
        }
        // When nothing is found, the capture day is used.
        if (!found && dayNumber < 0)
        {
            dayNumber = in_capture_day_num;
        }
        // Any day beyond the capture day is cut back to it.
        if (dayNumber > in_capture_day_num)
        {
            dayNumber = in_capture_day_num;
        }
        return dayNumber;
    }

    /// <summary>
    /// Returns the DayNumber of the calendar row whose date matches, or -1.
    /// </summary>
    protected int getDayNumber(string in_date_string)
    {
        int ret_value = -1;
        // Parsing the input happens outside the try, so an unparsable string throws instead of
        // returning -1.
        DateTime dfrom = Convert.ToDateTime(in_date_string);
        // Both sides are rebuilt as month/day/year without zero padding, so two dates match
        // regardless of their original format.
        in_date_string = dfrom.Month + "/" + dfrom.Day + "/" + dfrom.Year;
        string aDate = "1/1/01";
        DateTime rDate = Convert.ToDateTime(aDate);
        try
        {
            // A conversion error inside the scan returns -1.
            foreach (DataRow dr in dt_days.Rows)
            {
                rDate = Convert.ToDateTime(dr["DayDate"]);
                aDate = rDate.Month + "/" + rDate.Day + "/" + rDate.Year;
                if (in_date_string == aDate)
                {
                    ret_value = Convert.ToInt32(dr["DayNumber"]);
                    break;
                }
            }
        }
        catch { return -1; }
        return ret_value;
    }

    /// <summary>
    /// Each '&amp;' is replaced with "and", with no spaces added: "Tom &amp; Ann" becomes "Tom and
    /// Ann", and "A&amp;B" becomes "AandB". An empty input gives an empty output.
    /// </summary>
    protected void ReplaceAmpersands(string in_string, out string out_string)
    {
        out_string = "";
        for (short i = 0; i < in_string.Length; i++)
        {
            if (in_string[i] == '&')
            {
                out_string += "and";
            }
            else
            {
                out_string += in_string[i].ToString();
            }
        }
    }
}
