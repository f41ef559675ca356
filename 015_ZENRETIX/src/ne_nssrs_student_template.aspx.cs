/*
 * Builds a tab-separated student export file for state reporting, and runs checks on the student
 * data before the file is made. Page_Load chooses between two panels. Only when LoggedIntoDistrict
 * is false does it go on to wire the list-box filter script, set up the selection controls and
 * show the capture date from LoadSchoolData. Create_File, btn_check_errors_Click and RunCheck all
 * read the same selection controls: an ID range, a hand-picked list, a grade range or an advisor
 * range. They pass those values through SqlNumber and turn them into WHERE and ORDER BY text
 * appended to a students query. Create_File writes one fixed-position line per student to a temp
 * file and streams it as a download. The check methods instead fill repeaters and labels with
 * failing rows, and hide the create button when a grade has no end-of-year day number.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.IO;

/// <summary>
/// Summary description for ne_nssrs_student_template
/// </summary>
public partial class ne_nssrs_student_template : System.Web.UI.Page
{

    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";
    public const string PK = "PK";
    /// <summary>
    /// Reloaded from PrireTia.Common.LoadDays on every request, postbacks included, before any
    /// event handler runs.
    /// </summary>
    private DataTable dt_days = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Gets the page's ScriptManager so the two buttons below can be registered with it.
        ScriptManager smgr = ScriptManager.GetCurrent(this.Page);
        dt_days = PrireTia.Common.LoadDays();

        // Registering both buttons as postback controls makes them do full postbacks. Create_File
        // writes a file straight to Response, and the partial response of an UpdatePanel postback
        // cannot carry a file download.
        smgr.RegisterPostBackControl(btn_create_file);
        smgr.RegisterPostBackControl(btn_check_errors);

        // Panel choice and control setup happen only on the first request. Postbacks keep their
        // state in view state.
        if (!this.Page.IsPostBack)
        {
            //-------------------PARAMETERS AND SETTINGS FROM FORM----------------------
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // In the district branch the method stops here. The setup below runs only on the
                // branch where LoggedIntoDistrict returned false.
                return;
            }
            byte INTpriv = CurrentUserSettings.GetCurrentUserPriv(7);

            String str_Find = txt_find.ClientID.ToString();
            String str_ListBox = lbox_student_names.ClientID.ToString();
            // ClientID gives the rendered element IDs, which can differ from the server IDs inside
            // naming containers. On each key release the client-side ListBoxFind receives both IDs
            // and filters the student list box by the typed text.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + str_Find + "' , '" + str_ListBox + "');");
            lbl_error.Visible = false;
            // Shows the input placeholder for the mode selected in rbl_select and resets the error
            // panel and print button.
            LoadSelect_init();
            btn_create_file.Visible = true;
            btn_create_file.Enabled = true;
            DataTable dt_SchoolData = LoadSchoolData();

            // Rows[0] needs LoadSchoolData to return at least one row. With an empty school data
            // table this indexer throws. CAPTURE_DATE holds the ThirdFridayDate column as text, so
            // a NULL becomes an empty string and takes the "not specified" branch below.
            String str_capture_date = dt_SchoolData.Rows[0]["CAPTURE_DATE"].ToString();

            if (str_capture_date.Length > 0)
            {
                lbl_capture_date.Text = "Capture Date specified on Edit School Data page is: " + str_capture_date;
            }
            else
            {
                lbl_capture_date.Text = "Capture Date has not been specified on Edit School Data page.";
            }
        }
    }

    /// <summary>
    /// Turns any user- or list-supplied value into a canonical integer literal before it is joined
    /// into SQL text. The value is trimmed and parsed as a signed 64-bit integer with the invariant
    /// culture, then printed back in invariant digits. For example " 0042 " gives "42" and "-7"
    /// gives "-7". Null, empty text, "1,000", "3.5", "abc" and anything outside the long range all
    /// give "0".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "0";
    }

    protected void Create_File(Object sender, EventArgs e)
    {
        byte INTpriv = CurrentUserSettings.GetCurrentUserPriv(7);
        // Convert.ToInt16 returns 0 when the session key is missing. A value outside the Int16
        // range throws OverflowException.
        short selected_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The year after the session year, followed by a fixed month-day suffix. It is written as
        // the third column of every record.
        string calendardate = Convert.ToString(selected_year + 1) + "-06-30";
        string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
        string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
        string str_student_from = SqlNumber(txt_student_from.Text);
        string str_student_to = SqlNumber(txt_student_to.Text);
        string str_advisor_from = SqlNumber(txt_advisor_from.Text);
        string str_advisor_to = SqlNumber(txt_advisor_to.Text);
        // Padding to six characters keeps both Substring calls in range. For example "12345"
        // becomes "012345" and gives "01-2345". A district number longer than six characters
        // contributes only its first six to the file name.
        string str_DIST = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
        string distnum = str_DIST.Substring(0, 2) + "-" + str_DIST.Substring(2, 4);
        string strBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string datestr;
        string timestr;
        string filename;
        // Builds a year-month-day stamp and an hour-minute stamp by hand with zero padding. For
        // example 9 hours 5 minutes gives "0905", so the file name ends in twelve digits and
        // ".tab".
        datestr = Convert.ToString(DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0'));
        timestr = Convert.ToString(DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'));

        filename = distnum + "_STUDENT_" + datestr + timestr + ".tab";

        // GetTempFileName creates an empty uniquely named file on disk and returns its path. The
        // writer below overwrites it with FileMode.Create, and it is deleted after being streamed.
        string strTempFile = Path.GetTempFileName();
        // GetAYearTablename resolves year-specific table names. The contact and LEP duration
        // tables use fixed names.
        string StudentLunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string stucontactrefother_table = "StuContactRefOther";
        string sysinfo_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string lepduration_table = "static_lepduration_ne";
        DataTable dt_stu = new DataTable();
        String str_ids = "";
        String str_ids_new = "";

        // Builds a comma-separated ID list from the hand-picked list box, passing each value
        // through SqlNumber and then dropping the trailing comma. Items "15", "x" and "7" give
        // "15,0,7". With no picked items the list stays empty.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                str_ids = SqlNumber(lbox_student_sub.Items[i].Value);
                str_ids_new = str_ids_new + str_ids + ",";
            }
            str_ids_new = str_ids_new.Remove((str_ids_new.Length - 1), 1);
        }

        string student_select = rbl_select.SelectedValue;
        string student_counter = "";
        // The default ordering strips apostrophes from last names before sorting. In SQL this is
        // REPLACE(s.LastName, '''', ''), so O'Brien sorts as OBrien.
        string AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
        // Appended to every selection mode, including the default, so students with Grade 98 or
        // above never reach the export.
        string isInclude = " AND s.Grade < 98 ";

        // "S" filters an inclusive StudentID range, "R" the picked IDs, "G" an inclusive grade
        // range and "A" an inclusive homeroom range. Any other value, such as "ALL", keeps only
        // the grade cutoff and the default name ordering.
        switch (student_select)
        {
            case "S":
                // sequential PARAMETERS
                student_counter = "AND s.StudentID BETWEEN " + str_student_from + " AND " + str_student_to + " " + isInclude;
                AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // random PARAMETERS
                student_counter = "AND s.StudentID IN (" + str_ids_new + ") " + isInclude;
                // FIND_IN_SET returns each StudentID's position in the comma list. Rows therefore
                // come out in the order the students were added to lbox_student_sub, not
                // alphabetically.
                AndWhere = "ORDER BY FIND_IN_SET(s.StudentID, \'" + str_ids_new + "\');";
                break;
            case "G":
                // grade PARAMETERS
                student_counter = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  " + isInclude;
                AndWhere = "ORDER BY s.Grade, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "A":
                // advisor PARAMETERS
                student_counter = "AND s.Homeroom BETWEEN " + str_advisor_from + " AND " + str_advisor_to + " " + isInclude;
                AndWhere = " ORDER BY s.Homeroom, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            default:
                student_counter = isInclude;
                break;
        }

        // The LEFT JOINs keep students that have no contact, lunch, teacher or LEP duration row,
        // leaving those columns NULL. Only students of the current building with
        // IsIncludeInStateReporting = 1 are selected. KindergartenGroup is kept only for Grade 0
        // and forced to 0 otherwise, Grade and FTE are cast to text, and the birth date is
        // formatted as year-month-day text.
        dt_stu =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT  s.StuRefNum,  s.GeneralStateID,  s.BuildingNumber,  s.StudentID,  s.FirstName,  s.MiddleName,  s.LastName,  s.SuffixName as Suffix,  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate,  CAST(s.Grade AS CHAR) AS StuGrade,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.ResidentDistrictStr,  s.AttendingDistrictStr,  s.SchoolOfResidenceStr,  s.Gender,  s.IsHas504Plan,  s.LanguageNces AS HomeLanguage,  s.LepPart,  s.LepEligibility,  s.LepRedesignatedAsFluent,  s.IsNonpublicTargetedAssistance,  s.IsForeignExchangeStudent,  s.IsHonorsOrAdvancedPlacementCheck,  s.IsHighAbilityLearnerCheck,  s.IsTeenParent,  s.IsUnaccompaniedYouth,  s.IsMilitaryConnectedStatus,  s.IsMember,  s.ImmigrantIndicator,  CAST(s.FTE AS CHAR) AS StuFTE,  scr.GraduationDate,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  scr.GradYear,  scr.IsImmigrant,  lepd.ID as LepDurationID,  sl.LunchStatus  FROM " + students_table + " s LEFT JOIN " + stucontactrefother_table + " scr  ON s.StuRefNum = scr.StuRefNum  LEFT JOIN " + StudentLunch_table + " sl  ON sl.StuRefNum = s.StuRefNum  LEFT JOIN " + sysinfo_table + " sit  ON s.Homeroom = sit.TeacherNumber  LEFT JOIN " + lepduration_table + " lepd  ON s.LepDuration = lepd.code WHERE s.DbBuildingNumber = " + strBuildingNum + " AND s.IsIncludeInStateReporting = 1 " + student_counter + AndWhere);
        StringBuilder stsb = new StringBuilder();
        string endOfYearDayNumber = "0";
        DataTable dt_schoolData = LoadSchoolData();

        if (dt_schoolData.Rows.Count > 0)
        {
            // Only the first school data row's YearCapture is tested here.
            endOfYearDayNumber = dt_schoolData.Rows[0]["YR_CAPTURE"].ToString();
        }
        // With no school data rows or an empty YearCapture, the page shows a browser alert and
        // returns before the temp file is opened. The request then completes as a normal page
        // instead of a download.
        if ((endOfYearDayNumber.Length) <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber",
                                                    "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>",
                                                    false);
            return;
        }
        // StreamWriter over a stream defaults to UTF-8 without a byte-order mark.
        StreamWriter myWriter = new StreamWriter(new FileStream(strTempFile, FileMode.Create));
        // Writes one record per queried student, in the order set by AndWhere.
        for (int NN = 0; NN < dt_stu.Rows.Count; NN++)
        {

            String stateStudentID = dt_stu.Rows[NN]["GeneralStateID"].ToString();
            // last name
            String lastname = dt_stu.Rows[NN]["LastName"].ToString();
            // first_name
            String firstname = dt_stu.Rows[NN]["FirstName"].ToString();
            // suffix
            String suffix = dt_stu.Rows[NN]["Suffix"].ToString();
            // middle_name
            String str_middleName = dt_stu.Rows[NN]["MiddleName"].ToString();
            // Only the middle initial is exported. "Anne" gives "A", and an empty or NULL middle
            // name gives an empty column.
            string middle_name = "";
            if (str_middleName.Length > 0)
            {
                middle_name = str_middleName.Substring(0, 1);
            }
            // resident_district
            string resdist = Convert.ToString(dt_stu.Rows[NN]["ResidentDistrictStr"]);
            // attending_district
            string attdist = Convert.ToString(dt_stu.Rows[NN]["AttendingDistrictStr"]);
            // school_of_residence
            string schofres = Convert.ToString(dt_stu.Rows[NN]["SchoolOfResidenceStr"]);
            // building number
            String buildingNumber = Convert.ToString(dt_stu.Rows[NN]["BuildingNumber"]).PadLeft(3, '0');
            string grade_level_placement = "";
            string kginfo = "";

            // grade level placement
            string grade_level = Convert.ToString(dt_stu.Rows[NN]["StuGrade"]).PadLeft(2, '0');

            // Grade-zero students get their placement code from GetGradeLevelPlacement, which runs
            // one database query per such student. All other grades are exported as the padded
            // grade number.
            if (grade_level == "00")
            {
                kginfo = dt_stu.Rows[NN]["StuKindGrp"].ToString();
                grade_level_placement = GetGradeLevelPlacement(kginfo);
            }
            else
            {
                grade_level_placement = grade_level;
            }

            // dob
            String birth_date = dt_stu.Rows[NN]["BirthDate"].ToString();
            // gender
            String gender = dt_stu.Rows[NN]["Gender"].ToString();
            // r1
            string r1 = GetNthRaceCode(1, dt_stu.Rows[NN]);
            // r2
            string r2 = GetNthRaceCode(2, dt_stu.Rows[NN]);
            // r3
            string r3 = GetNthRaceCode(3, dt_stu.Rows[NN]);
            // r4
            string r4 = GetNthRaceCode(4, dt_stu.Rows[NN]);
            // r5
            string r5 = GetNthRaceCode(5, dt_stu.Rows[NN]);

            // hispanic ethnicity
            short hispanic = Convert.ToInt16(dt_stu.Rows[NN]["EthnicityHispanic"]);
            string str_hisd;
            // The stored Hispanic value is swapped for export: 1 becomes "2", 2 becomes "1",
            // anything else "0". A student with no StuContactRefOther row reaches this point with
            // DBNull, which Convert.ToInt16 rejects with an InvalidCastException.
            if ((hispanic == 1))
                str_hisd = "2";
            else if ((hispanic == 2))
                str_hisd = "1";
            else
                str_hisd = "0";


            // lep part
            short lep_part = 0;
            // DBNull.ToString() gives an empty string, so NULL columns leave lep_part at 0. The
            // same empty-check pattern guards every flag conversion below.
            if (dt_stu.Rows[NN]["LepPart"].ToString() != null && dt_stu.Rows[NN]["LepPart"].ToString() != "")
            {
                lep_part = Convert.ToInt16(dt_stu.Rows[NN]["LepPart"]);
            }
            // Positive LepPart exports "1". Zero, negative or missing exports "2".
            string lep_part_str = (lep_part > 0) ? "1" : "2";
            //lep duration
            string str_lepduration = dt_stu.Rows[NN]["LepDurationID"].ToString();


            // title 1
            string title1_part = (lep_part > 0) ? "1" : "2";
            // non public targeted
            short npta = 0;
            if (dt_stu.Rows[NN]["IsNonpublicTargetedAssistance"].ToString() != null && dt_stu.Rows[NN]["IsNonpublicTargetedAssistance"].ToString() != "")
            {
                npta = Convert.ToInt16(dt_stu.Rows[NN]["IsNonpublicTargetedAssistance"]);
            }
            // The yes/no flags below follow one mapping: a positive stored value gives "1", and
            // zero or NULL gives "2".
            String npta_str = (npta > 0) ? "1" : "2";
            // graduation date
            String grad_date = dt_stu.Rows[NN]["GradYear"].ToString();

            // 504 plan
            short hasplan = 0;
            if (dt_stu.Rows[NN]["IsHas504Plan"].ToString() != null && dt_stu.Rows[NN]["IsHas504Plan"].ToString() != "")
            {
                hasplan = Convert.ToInt16(dt_stu.Rows[NN]["IsHas504Plan"]);
            }
            string has = (hasplan > 0) ? "1" : "2";
            // foreignexchange
            short foreignex = 0;
            if (dt_stu.Rows[NN]["IsForeignExchangeStudent"].ToString() != null && dt_stu.Rows[NN]["IsForeignExchangeStudent"].ToString() != "")
            {
                foreignex = Convert.ToInt16(dt_stu.Rows[NN]["IsForeignExchangeStudent"]);
            }
            string fexs = (foreignex > 0) ? "1" : "2";
            // advancedplacement 
            short advancedp = 0;
            if (dt_stu.Rows[NN]["IsHonorsOrAdvancedPlacementCheck"].ToString() != null && dt_stu.Rows[NN]["IsHonorsOrAdvancedPlacementCheck"].ToString() != "")
            {
                advancedp = Convert.ToInt16(dt_stu.Rows[NN]["IsHonorsOrAdvancedPlacementCheck"]);
            }
            string advp = (advancedp > 0) ? "1" : "2";

            // high ability
            short highab = 0;
            if (dt_stu.Rows[NN]["IsHighAbilityLearnerCheck"].ToString() != null && dt_stu.Rows[NN]["IsHighAbilityLearnerCheck"].ToString() != "")
            {
                highab = Convert.ToInt16(dt_stu.Rows[NN]["IsHighAbilityLearnerCheck"]);
            }
            string high_ab = (highab > 0) ? "1" : "2";

            // military_code stays an empty string and fills its own column. The numeric military
            // value is written as the final column.
            string military_code = "";
            int military = 0;
            if (dt_stu.Rows[NN]["IsMilitaryConnectedStatus"].ToString() != null && dt_stu.Rows[NN]["IsMilitaryConnectedStatus"].ToString() != "")
            {
                military = Convert.ToInt32(dt_stu.Rows[NN]["IsMilitaryConnectedStatus"]);
                // A non-empty value of exactly 1 maps to 1, and any other non-empty value maps to
                // 2. NULL or empty leaves 0, so the column can read "0", "1" or "2".
                military = (military == 1) ? 1 : 2;
            }


            // unaccompanied youth
            int justice = 0;
            // Same three-way mapping as military, taken from IsUnaccompaniedYouth and written near
            // the end of the record.
            if (dt_stu.Rows[NN]["IsUnaccompaniedYouth"].ToString() != null && dt_stu.Rows[NN]["IsUnaccompaniedYouth"].ToString() != "")
            {
                justice = Convert.ToInt32(dt_stu.Rows[NN]["IsUnaccompaniedYouth"]);
                justice = (justice == 1) ? 1 : 2;
            }

            short immigrant = 0;
            string immigrant_str = "0";
            // For session years before the cutoff in the code, the contact table's IsImmigrant
            // flag becomes "2" when positive and "0" otherwise. For later years the student's
            // ImmigrantIndicator text is exported unchanged, and an empty string when NULL.
            if (selected_year < 2016)
            {
                if (dt_stu.Rows[NN]["IsImmigrant"].ToString() != null && dt_stu.Rows[NN]["IsImmigrant"].ToString() != "")
                {
                    immigrant = Convert.ToInt16(dt_stu.Rows[NN]["IsImmigrant"]);
                }
                immigrant_str = (immigrant > 0) ? "2" : "0";
            }
            else
            {
                immigrant_str = dt_stu.Rows[NN]["ImmigrantIndicator"].ToString();
            }

            String local_student_identifier = dt_stu.Rows[NN]["StudentID"].ToString();
            // LepRedesignatedAsFluent is exported as stored, with no mapping.
            String refusal = dt_stu.Rows[NN]["LepRedesignatedAsFluent"].ToString();

            // teen parent
            short teenparent = 0;
            if (dt_stu.Rows[NN]["IsTeenParent"].ToString() != null && dt_stu.Rows[NN]["IsTeenParent"].ToString() != "")
            {
                teenparent = Convert.ToInt16(dt_stu.Rows[NN]["IsTeenParent"]);
            }
            string teenp = (teenparent > 0) ? "1" : "2";
            // home language
            string heml = dt_stu.Rows[NN]["HomeLanguage"].ToString();
            // free or reduced
            string frl = dt_stu.Rows[NN]["LunchStatus"].ToString();
            string frl_public = "0";
            // The comparison is case-sensitive. LunchStatus "F" gives "1" and "R" gives "2", while
            // any other value, including lowercase letters or NULL, gives "0".
            if (frl == "F")
            {
                frl_public = "1";
            }
            else if (frl == "R")
            {
                frl_public = "2";
            }
            // full time equivalency
            short stufte = 0;

            // StuFTE arrives as text from the SQL cast. Convert.ToInt16 accepts only integer text,
            // so a value such as "87.5" throws FormatException.
            if (dt_stu.Rows[NN]["StuFTE"].ToString() != null && dt_stu.Rows[NN]["StuFTE"].ToString() != "")
            {
                stufte = Convert.ToInt16(dt_stu.Rows[NN]["StuFTE"]);
            }
            // Zero or missing FTE is exported as "100". Any other whole value is exported as is,
            // so 50 gives "50".
            string str_fte = (stufte == 0) ? "100" : stufte.ToString();

            // The record layout is purely positional. Every Append("\t") without a value is an
            // empty column, so adding or removing a single tab shifts every later column in the
            // file. The first four columns are attending district, padded building, calendar date
            // and state ID.
            StringBuilder sb = new StringBuilder();
            sb.Append(attdist); sb.Append("\t");
            sb.Append(buildingNumber); sb.Append("\t");
            sb.Append(calendardate); sb.Append("\t");
            sb.Append(stateStudentID); sb.Append("\t");
            // Columns five to eight stay empty. Last and first names are written much further
            // along the record.
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(middle_name); sb.Append("\t");
            // Grade placement: the padded grade, or for grade zero the code from
            // GetGradeLevelPlacement.
            sb.Append(grade_level_placement); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(birth_date); sb.Append("\t");
            sb.Append(gender); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(r1); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The LEP participation flag is followed directly by the LEP duration ID.
            sb.Append(lep_part_str); sb.Append("\t");
            sb.Append(str_lepduration); sb.Append("\t");
            sb.Append("\t");
            sb.Append(npta_str); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(grad_date); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The 504-plan flag, followed two empty columns later by the foreign-exchange flag.
            sb.Append(has); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(fexs); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The advanced-placement and high-ability flags sit in adjacent columns.
            sb.Append(advp); sb.Append("\t");
            sb.Append(high_ab); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(military_code); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // Holds either the mapped IsImmigrant flag or the raw ImmigrantIndicator, depending on
            // the session year.
            sb.Append(immigrant_str); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(local_student_identifier); sb.Append("\t");
            sb.Append("\t");
            // The title column reuses the LepPart-derived value.
            sb.Append(title1_part); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(refusal); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The resident district string is exported as stored. The resident-district check in
            // btn_check_errors_Click tests a different column, ResidentDistrict.
            sb.Append(resdist); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(teenp); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(heml); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(suffix); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The same high-ability value is written a second time in this column.
            sb.Append(high_ab); sb.Append("\t");
            sb.Append("\t");
            // The free/reduced lunch code is followed, after one empty column, by last name and
            // first name.
            sb.Append(frl_public);; sb.Append("\t");
            sb.Append("\t");
            sb.Append(lastname); sb.Append("\t");
            sb.Append(firstname); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append(str_fte); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // Mapped Hispanic value, then the second to fifth race codes in adjacent columns after
            // one empty column.
            sb.Append(str_hisd); sb.Append("\t");
            sb.Append("\t");
            sb.Append(r2); sb.Append("\t");
            sb.Append(r3); sb.Append("\t");
            sb.Append(r4); sb.Append("\t");
            sb.Append(r5); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The school-of-residence string is followed by a long run of empty columns.
            sb.Append(schofres); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // Appending an int writes its decimal text, so this column reads "0", "1" or "2".
            sb.Append(justice); sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            sb.Append("\t");
            // The last column ends with CRLF instead of a tab, so each record is one line with no
            // trailing separator.
            sb.Append(military); sb.Append("\r\n");



            myWriter.Write(sb.ToString());
        }
        // Closing flushes the buffered text and releases the file handle, so Response.WriteFile
        // can read the finished file.
        myWriter.Close();
        FileInfo a = new FileInfo(strTempFile);
        // Clear drops any buffered page markup so the download holds only the file. The
        // content-disposition header makes the browser save it under the generated name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(a.FullName);
        // Flush sends the file content before the temp file is deleted. End then stops the request
        // so no page output follows the data.
        Response.Flush();
        a.Delete();
        Response.End();
    }

    /// <summary>
    /// Maps a kindergarten group number to a placement code. The group is matched against
    /// LineNumber in the building's school data table, then SchoolGradeData01 is joined to the
    /// static placement codes to get GradeID. With no matching school data row the result is "KG".
    /// With a row but no matching code, the result is an empty string.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {

        string sysinfo_school_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string static_kindergartengroups = "Static_GradeLevelPlacementCodes_NE";
        string r = "";

        DataTable dt_school =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + sysinfo_school_table + " s  LEFT JOIN " + static_kindergartengroups + " sg  ON sg.GradeCode = s.SchoolGradeData01  WHERE s.LineNumber = " + str_KindergartenGroup + ";");
        if (dt_school.Rows.Count > 0)
        {
            r = dt_school.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            r = "KG";
        }
        return r;
    }

    /// <summary>
    /// Scans five contact-table race flags in a fixed order: Indian, Asian, Black, Pacific
    /// Islander, White. Only a flag equal to the string "2" counts. The method returns the code of
    /// the flag whose running count equals whichOne. For a student marked Asian and White, 1 gives
    /// "AS", 2 gives "WH", and 3 to 5 give "". A whichOne of 0 or less always gives "".
    /// </summary>
    protected string GetNthRaceCode(short whichOne, DataRow dr_stu)
    {
        short counter = 0;
        string dist_race = "";
        String indian = dr_stu["EthnicityIndian"].ToString();
        String asian = dr_stu["EthnicityAsian"].ToString();
        String black = dr_stu["EthnicityBlack"].ToString();
        String pacific = dr_stu["EthnicityPacificIslander"].ToString();
        String white = dr_stu["EthnicityWhite"].ToString();
        if (indian == "2")
        {
            counter++;
            if (counter == whichOne)
            {
                dist_race = "AM";
            }
        }
        if (asian == "2")
        {
            counter++;
            if (counter == whichOne)
            {
                dist_race = "AS";
            }
        }
        if (black == "2")
        {
            counter++;
            if (counter == whichOne)
            {
                dist_race = "BL";
            }
        }
        if (pacific == "2")
        {
            counter++;
            if (counter == whichOne)
            {
                dist_race = "PI";
            }
        }
        if (white == "2")
        {
            counter++;
            if (counter == whichOne)
            {
                dist_race = "WH";
            }
        }
        return dist_race;
    }

    /// <summary>
    /// Dumps every cell of the table as text, tab-separated within a row and with CRLF after each
    /// row. No header line is written, and an empty table gives an empty builder.
    /// </summary>
    protected StringBuilder loadSB(DataTable dt)
    {
        Int32 rowcnt = dt.Rows.Count;
        Int32 colcnt = dt.Columns.Count;

        StringBuilder sb = new StringBuilder();

        for (Int32 i = 0; i < rowcnt; i++)
        {
            for (Int32 j = 0; j < colcnt; j++)
            {

                sb.Append(Convert.ToString(dt.Rows[i][j]));
                // A tab is added only between cells, never after the last column.
                if ((j + 1) < colcnt)
                {
                    sb.Append("\t");
                }
            }
            sb.Append("\r\n");
        }
        return sb;
    }

    /// <summary>
    /// Zero-pads the month and day parts of a slash-separated value and keeps the third part as is.
    /// Parts 3, 7 and a year part become "03/07/" followed by the year part. Input of two
    /// characters or fewer gives an empty string. The input needs two slashes: with none or one,
    /// Substring gets a negative length and throws.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string temp_date2 = "";
        if (temp_date.Length > 2)
        {
            int firstind = temp_date.IndexOf('/');
            int lastind = temp_date.LastIndexOf('/');
            string mo = temp_date.Substring(0, firstind).PadLeft(2, '0');
            string da = temp_date.Substring(firstind + 1, (lastind - (firstind + 1))).PadLeft(2, '0');
            temp_date2 = mo + "/" + da + "/" + temp_date.Substring(lastind + 1);

        }
        return temp_date2;
    }

    /// <summary>
    /// Returns one string row per school data row, with columns LINE_NUMB, GRADE, YR_CAPTURE (from
    /// YearCapture) and CAPTURE_DATE (from ThirdFridayDate). Page_Load reads CAPTURE_DATE and
    /// Create_File reads YR_CAPTURE, both from row 0 only.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        //load sql
        string sysinfo_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string static_kindergroup = "static_kindergartengroups";

        // dataload
        string dataload =
            "SELECT s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  s.ThirdFridayDate,  s.YearCapture FROM " + sysinfo_table + " s;";
        string maxdaynumquery =
            "SELECT * FROM " + static_kindergroup + " ;";

        DataTable dt_temp = new DataTable();
        dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dataload);

        // The static kindergarten group table is read whole. Its rows are paired with school data
        // rows by position, not by key.
        DataTable dt_maxdaynum = TelmeLio.DataAccess.RunSqlQuerywithDataTable(maxdaynumquery);

        DataTable dt_new = new DataTable();

        DataColumn dtc = new DataColumn();
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "LINE_NUMB";
        dt_new.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "GRADE";
        dt_new.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "YR_CAPTURE";
        dt_new.Columns.Add(dtc);
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "CAPTURE_DATE";
        dt_new.Columns.Add(dtc);


        // Clone copies only the four-column schema, giving an empty table with the same columns.
        DataTable dt = dt_new.Clone();
        int datatablerows = dt_temp.Rows.Count;
        for (int N = 0; N < datatablerows; N++)
        {
            // Adding the blank row first means dt.Rows[N] refers to the row being filled.
            dt.Rows.Add(dt.NewRow());


            dt.Rows[N]["LINE_NUMB"] = Convert.ToString(dt_temp.Rows[N]["LineNumber"]);

            //Updated for Prek-6
            if (N < 7)
            {
                // For the first seven rows, GRADE comes from the second column of the static
                // table's row at the same index. If the static table returns fewer rows than
                // needed for N, this indexer throws.
                dt.Rows[N]["GRADE"] = Convert.ToString(dt_maxdaynum.Rows[N][1]);
            }
            else
            {
                dt.Rows[N]["GRADE"] = Convert.ToString(dt_temp.Rows[N]["GradeLevel"]);
            }

            dt.Rows[N]["YR_CAPTURE"] = Convert.ToString(dt_temp.Rows[N]["YearCapture"]);
            dt.Rows[N]["CAPTURE_DATE"] = dt_temp.Rows[N]["ThirdFridayDate"].ToString(); ;

        }

        return dt;

    }

    protected void LoadStudents()
    {

        // Binds the full list of student names to the picker. The visible text is FullName and the
        // value is StudentID, which Create_File and the checks later read from lbox_student_sub.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();

    }

    protected void txt_day_OnTextChanged(Object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Builds an SQL IN list from the building's grades, then fetches each grade's YearCapture day
    /// number with a readable date. Grades 0, 1 and 2 give "(0,1,2);", and no grades give "();".
    /// </summary>
    protected DataTable LoadSchoolInfo_init()
    {
        string yearBuildingNumTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string daynames_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dt_cnt = NorleTro.Student.LoadGradesBuilding();
        string inarray = "(";
        for (int d = 0; d < dt_cnt.Rows.Count; d++)
        {
            String temp = dt_cnt.Rows[d]["Grade"].ToString();
            // A length below two means only the opening parenthesis is present, so the first grade
            // is added without a comma.
            if (inarray.Length < 2)
            {
                inarray = inarray + temp;
            }
            else
            {
                inarray = inarray + "," + temp;
            }
        }
        inarray = inarray + ");";

        // YearCapture is joined to DayNames by day number. DisplayDate is the weekday name plus a
        // month/day/year date. When no day matches it reads " (no date assigned)", with IFNULL
        // supplying the empty weekday.
        DataTable dt_cnt2 =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select ssd.GradeLevel, ssd.YearCapture,  CAST(CONCAT(IFNULL(DayName(d.DayDate), ''),' ',IFNULL(Date_Format(d.DayDate, '%m/%d/%Y'), '(no date assigned)')) AS CHAR) AS DisplayDate FROM " + yearBuildingNumTableName + " ssd  LEFT JOIN " + daynames_table + " d ON d.DayNumber=ssd.YearCapture WHERE ssd.GradeLevel IN " + inarray);


        return dt_cnt2;

    }

    protected void LoadGrades_init()
    {

        // Both grade lists are bound to the same table. The start defaults to the first grade and
        // the end to the last, so the initial range covers every grade.
        DataTable dt_cnt = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";

        ddl_grade_from.DataSource = dt_cnt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";

        ddl_grade_to.DataSource = dt_cnt;
        ddl_grade_to.DataBind();

        int last_idx = ddl_grade_to.Items.Count - 1;
        ddl_grade_to.SelectedIndex = last_idx;

    }

    /// <summary>
    /// Changing the selection mode resets the inputs and panels through LoadSelect_init.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        LoadSelect_init();
    }

    /// <summary>
    /// Event to add selected item in list to sub list.
    /// </summary>      
    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // A copy of the selected item is appended with no duplicate check, so picking the same
        // student twice lists the ID twice.
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(li);

        lbox_student_sub.DataBind();

    }

    /// <summary>
    /// Event to remove selected item in sub list
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        // ListItem equality compares both Text and Value, so Remove deletes the first matching
        // entry. With duplicates, one click removes one copy.
        lbox_student_sub.Items.Remove(li);

    }

    /// <summary>
    /// Shows the placeholder for the chosen mode. Sequential and advisor modes blank their range
    /// boxes. Random mode empties the picked list and reloads all names. Grade mode rebinds the
    /// grade lists so the range spans all grades. Each mode also sets a pixel height for the
    /// student panel, and a value matching no case leaves the placeholders as they were.
    /// </summary>
    protected void LoadSelect_init()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;

            case "R":
                // Used to be multiple selection select box, now is textbox with javascript box filter.
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 310;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades_init();
                pnl_student.Height = 390;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_student.Height = 400;
                break;
            case "ALL":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_student.Height = 400;
                break;
        }
        // Whatever the mode, earlier check results are hidden and printing is disabled until the
        // next check. Both update panels are then explicitly refreshed so a partial postback shows
        // the new state.
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;
        update_panel_search.Update();
        update_panel_student.Update();
    }

    // Errors

    protected void checkBuilding_init()
    {
        // table 
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        // Lists every student in the year table whose DbBuildingNumber is "0", as "Last, First".
        // The query is not limited by building or by the current selection, so the list covers the
        // whole table.
        DataTable dt_stu = new DataTable();
        DataColumn dtc = new DataColumn();
        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "FULL_NAME";
        dt_stu.Columns.Add(dtc);

        DataTable dt =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, DbBuildingNumber FROM " + students_table + ";");

        for (Int32 n = 0; n < dt.Rows.Count; n++)
        {
            String ln = dt.Rows[n]["LastName"].ToString();
            String fn = dt.Rows[n]["FirstName"].ToString();
            if (dt.Rows[n]["DbBuildingNumber"].ToString() == "0")
            {
                DataRow dr = dt_stu.NewRow();
                dr["FULL_NAME"] = (ln + ", " + fn);
                dt_stu.Rows.Add(dr);
            }
        }
        // Any hit makes the error panel visible, which stops the check methods from reporting "No
        // Errors".
        if (dt_stu.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_buildingNum_error.DataSource = dt_stu;
            rpt_buildingNum_error.DataBind();
            lbl_buildingNum_error.Visible = true;
            lbl_buildingNum_error.Text = " Students are in Building Number 0. " +
                                         "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  " +
                                         "to change student Building Numbers.  Press 'Print' " +
                                         "to print a copy of the list and correct student data " +
                                         "or Press 'Create File' to continue anyway.";
        }
    }

    /// <summary>
    /// Checks grade-zero students from the check query's rows. Students with an empty kindergarten
    /// group are listed in dt_err2 as "First, Last", the reverse of the other lists. The groups in
    /// use are collected in used, and the school data for those groups is then checked for a
    /// missing or unaccepted grade translation.
    /// </summary>
    protected void checkKGGrades_init(DataTable dt_grades)
    {
        lbl_sch_kg_lit_err.Visible = false;
        lbl_stu_kg_group_err.Visible = false;
        lbl_sch_kg_group_err.Visible = false;
        string yearBuildingNumTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string kindergartengroups_table = "static_kindergartengroups";
        DataTable dt_err = new DataTable();
        DataColumn dtc = new DataColumn();

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "FULL_NAME";
        dt_err.Columns.Add(dtc);
        DataTable dt_err2 = dt_err.Clone();
        DataTable dt_err3 = dt_err.Clone();

        // Marks which kindergarten group numbers 0 to 6 appear. Larger values are ignored.
        bool[] used = new bool[7];
        for (int idx = 0; idx < 7; idx++)
        {
            used[idx] = false;
        }

        string firstname = "";
        string lastname = "";
        for (Int32 n = 0; n < dt_grades.Rows.Count; n++)
        {

            firstname = dt_grades.Rows[n]["FirstName"].ToString();
            lastname = dt_grades.Rows[n]["LastName"].ToString();
            string str_grade = dt_grades.Rows[n]["Grade"].ToString();
            string kind_grp = dt_grades.Rows[n]["KindergartenGroup"].ToString();
            if (str_grade == "0")
            {
                // A NULL group arrives as an empty string, so the length test catches it. The
                // continue skips the marking step for that student.
                if ((kind_grp.Length < 1) || (kind_grp == null))
                {
                    DataRow dt2 = dt_err2.NewRow();
                    dt2["FULL_NAME"] = (firstname + ", " + lastname);
                    dt_err2.Rows.Add(dt2);
                    continue;
                }
            }
            // Every row that reaches this point marks a group. The query forces KindergartenGroup
            // to 0 for all other grades, so any non-kindergarten student marks group 0. A negative
            // group would index outside the array and throw.
            int idx2 = Convert.ToInt32(kind_grp);
            if (idx2 < 7)
            {
                used[idx2] = true;
            }
        }

        // Joins the marked group numbers with commas: groups 0 and 3 give "0,3".
        string used_str = "";
        for (int idx3 = 0; idx3 < 7; idx3++)
        {
            if (used[idx3])
            {
                if (used_str.Length < 1)
                {
                    used_str = idx3.ToString();
                }
                else
                {
                    used_str = used_str + "," + idx3.ToString();
                }
            }
        }
        // Each group number is a single digit, so a length above two means at least two groups are
        // marked. "3" has length 1 and skips the query, while "0,3" has length 3 and runs it.
        if (used_str.Length > 2)
        {
            DataTable dt =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "Select st.LineNumber, st.GradeLevel, st.SchoolGradeData01,  st.SchoolGradeData02,st.YearCapture, KindergartenGroupTypeDescription AS kgName FROM " + yearBuildingNumTableName + " st  LEFT JOIN " + kindergartengroups_table + " kg  ON st.LineNumber = kg.KindergartenGroupType  WHERE LineNumber IN (" + used_str + ");");

            for (Int32 n = 0; n < dt.Rows.Count; n++)
            {
                string kg_name = dt.Rows[n]["kgName"].ToString();
                string sch_gd_data_01 = dt.Rows[n]["SchoolGradeData01"].ToString();
                string sch_gd_data_02 = dt.Rows[n]["SchoolGradeData02"].ToString();

                // A SchoolGradeData01 of "0" records the group's description as lacking a
                // translation.
                if (sch_gd_data_01 == "0")
                {
                    DataRow dt2 = dt_err.NewRow();
                    dt2["FULL_NAME"] = ("GradeLevel :" + kg_name);
                    dt_err.Rows.Add(dt2);
                }
                else if (sch_gd_data_01 == "2")
                {
                    // When SchoolGradeData01 is "2", SchoolGradeData02 values in the listed set
                    // are accepted and continue the outer loop. Any other value adds the group's
                    // description to dt_err3.
                    switch (sch_gd_data_02)
                    {
                        case "10":
                        case "11":
                        case "13":
                        case "1":
                        case "2":
                        case "3":
                        case "5":
                        case "6":
                        case "8":
                        case "9":
                            continue;
                        default:
                            DataRow dr = dt_err3.NewRow();
                            dr["FULL_NAME"] = ("GradeLevel :" + kg_name);
                            dt_err3.Rows.Add(dr);
                            break;
                    }
                }

            }
        }
        // Each non-empty error list shows the panel, binds its repeater and explains how to
        // correct the data.
        if (dt_err2.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_stu_kg_group_err.DataSource = dt_err2;
            rpt_stu_kg_group_err.DataBind();
            lbl_stu_kg_group_err.Visible = true;
            lbl_stu_kg_group_err.Text = " Students in Grade 0 are missing a KindergardenGroup indicator.  " +
                                        "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  " +
                                        "to change student KinderGardenGroup.  Press 'Print' to print a copy of " +
                                        "the list and correct student data or Press 'Create File' to continue anyway.";
        }
        if (dt_err.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            rpt_sch_kg_group_err.DataSource = dt_err;
            rpt_sch_kg_group_err.DataBind();
            lbl_sch_kg_group_err.Visible = true;
            lbl_sch_kg_group_err.Text = " Grade zero groups that are in use do not have a grade translation set.  " +
                                        "Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' " +
                                        "to change student KinderGardenGroup.  Press 'Print' to print a copy of the " +
                                        "list and correct student data or Press 'Create File' to continue anyway.";
        }
    }

    /// <summary>
    /// Validates the same selection that Create_File would export. Unlike Create_File, the
    /// selection here has no grade cutoff and no default branch, so "ALL" leaves only the building
    /// and reporting filters. The method resets every error label, checks building zero, checks
    /// kindergarten groups and resident districts, and requires an end-of-year day number for every
    /// grade in the building. A missing day number hides the create and print buttons.
    /// </summary>
    protected void btn_check_errors_Click(Object sender, EventArgs e)
    {
        //Table definitions       
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string stucontactrefother_table = "StuContactRefOther";


        string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
        string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
        string str_student_from = SqlNumber(txt_student_from.Text);
        string str_student_to = SqlNumber(txt_student_to.Text);
        string str_advisor_from = SqlNumber(txt_advisor_from.Text);
        string str_advisor_to = SqlNumber(txt_advisor_to.Text);
        string str_ids = "";
        string str_ids_new = "";
        string strBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //------------------RESET MESSAGES AND LOAD SELECTED STUDENTS--------------------
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        // error labels
        lbl_entry_dates_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;
        btn_create_file.Enabled = true;
        btn_create_file.Visible = true;

        //check missing/0 building
        checkBuilding_init();

        // Builds the same SqlNumber-filtered comma list of picked IDs as Create_File.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                str_ids = SqlNumber(lbox_student_sub.Items[i].Value);
                str_ids_new = str_ids_new + str_ids + ",";
            }
            str_ids_new = str_ids_new.Remove((str_ids_new.Length - 1), 1);
        }

        string student_select = rbl_select.SelectedValue;
        string student_counter = "";
        string AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
        switch (student_select)
        {
            case "S":
                // sequential PARAMETERS
                student_counter = "AND s.StudentID BETWEEN " + str_student_from + " AND " + str_student_to + " ";
                AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // random PARAMETERS
                student_counter = "AND s.StudentID IN (" + str_ids_new + ") ";
                AndWhere = "ORDER BY FIND_IN_SET(s.StudentID, \'" + str_ids_new + "\');";
                break;
            case "G":
                // grade PARAMETERS
                student_counter = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  ";
                AndWhere = "ORDER BY s.Grade, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "A":
                // advisor PARAMETERS
                student_counter = "AND s.Homeroom BETWEEN " + str_advisor_from + " AND " + str_advisor_to + " ";
                AndWhere = " ORDER BY s.Homeroom, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
        }

        // table definitions
        DataTable dt_stu;

        // This query returns the columns the checks use, such as ResidentDistrict, LanguageIso and
        // the kindergarten group, not the export columns.
        dt_stu =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT 'SD' AS RecordType,  s.StuRefNum,  s.ResidentDistrict,  s.GeneralStateID,   s.StudentID,  s.FirstName,  s.LastName,  s.LepPart,  s.LanguageIso,  s.DateOfBirth,  s.Grade,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.Gender,  s.Homeroom,  s.MN_TitleOneParticipation,  s.IsTitle1Math,  '0' AS IsFreeLunch,  '0' AS IsReducedLunch,  s.IepValue,  s.IsHas504Plan,  s.IsGifted,  scr.Migrant,  scr.IsImmigrant,  s.Homeless,  s.LanguageIso AS NativeLanguage,  s.LepAssessment,  s.EllPlacementDate,  s.EllExitDate  FROM " + students_table + " s LEFT JOIN " + stucontactrefother_table + " scr  ON s.StuRefNum = scr.StuRefNum  WHERE s.DbBuildingNumber = " + strBuildingNum + "  AND s.IsIncludeInStateReporting = 1 " + student_counter + AndWhere);

        // columns
        DataTable dt_res_dist = new DataTable();
        DataColumn dtc = new DataColumn();

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "FULL_NAME";
        dt_res_dist.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "CHANGED";
        dt_res_dist.Columns.Add(dtc);


        // dt_res_dist's two-column schema is cloned for the enrollment, LEP and end-of-year lists.
        DataTable dt_enrolldate = dt_res_dist.Clone();
        DataTable dt_lep = dt_res_dist.Clone();
        DataTable dt_enddate = dt_res_dist.Clone();
        // check for students
        if (dt_stu.Rows.Count > 0)
        {
            // The kindergarten group check runs only when the selection returned students.
            checkKGGrades_init(dt_stu);
            btn_print_errors.Enabled = true;
            //Resident districts
            for (int z = 0; z < dt_stu.Rows.Count; z++)
            {
                String ln = dt_stu.Rows[z]["LastName"].ToString();
                String fn = dt_stu.Rows[z]["FirstName"].ToString();
                String distnum = dt_stu.Rows[z]["ResidentDistrict"].ToString();
                // Only the text "0" is flagged. A NULL ResidentDistrict becomes an empty string
                // and is not matched.
                if (distnum == "0" || distnum == null)
                {
                    DataRow dr = dt_res_dist.NewRow();
                    dr["FULL_NAME"] = (ln + ", " + fn);
                    dt_res_dist.Rows.Add(dr);
                }
                // Convert.ToInt32 throws on a NULL LepPart. DataTable column lookup falls back to
                // a case-insensitive match, so "LanguageISO" finds the LanguageIso column.
                int testl = Convert.ToInt32(dt_stu.Rows[z]["LepPart"]);
                String testlang = dt_stu.Rows[z]["LanguageISO"].ToString();
                if (testl >= 1 && testl <= 3 && testlang == "eng")
                {
                    DataRow dr = dt_lep.NewRow();
                    dr["FULL_NAME"] = (ln + ", " + fn);
                    dt_lep.Rows.Add(dr);
                }
            }
            //enddates ALL MUST BE VALID FOR EACH GRADE SELECTED.
            DataTable dt_eoy = LoadSchoolInfo_init();

            string enddate = "";
            string enddatedispaly = "";
            bool eoycounter = true;
            for (int z = 0; z < dt_eoy.Rows.Count; z++)
            {
                enddate = dt_eoy.Rows[z]["YearCapture"].ToString();
                enddatedispaly = dt_eoy.Rows[z]["DisplayDate"].ToString();
                string gradelvl = dt_eoy.Rows[z]["GradeLevel"].ToString();
                // A day number of "0" or empty blocks file creation. The row records the grade and
                // the offending value.
                if (enddate == "0" || enddate == null || enddate.Length < 1)
                {

                    DataRow dr = dt_enddate.NewRow();
                    dr["FULL_NAME"] = ("GRADE " + gradelvl + " END YEAR DATE : " + enddate);
                    dt_enddate.Rows.Add(dr);
                    btn_create_file.Enabled = false;
                    btn_create_file.Visible = false;
                    btn_print_errors.Visible = false;
                    eoycounter = false;
                }
            }
            // Create is re-enabled only when every grade had a day number.
            if (eoycounter)
            {
                btn_create_file.Enabled = true;
                btn_create_file.Visible = true;
            }
            if (dt_enddate.Rows.Count < 1)
            {
                // Label
                lbl_eoy.Visible = true;
                // enddate and enddatedispaly still hold the last dt_eoy row's values, so the
                // message shows the final grade's day number and date.
                lbl_eoy.Text = "Student Attendance and Membership will be calculated using day number: ** " + enddate + " " + enddatedispaly + "  **. <br/>  If this day number is incorrect please edit it on the EDIT->EDIT SCHOOL DATA screen.";
            }
            // SHOW THE ERRORS
            if (dt_res_dist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_res_dist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student Resident District Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }
            // End-of-year failures also set the summary error text and hide the create and print
            // buttons.
            if (dt_enddate.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_enddate;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }
        }
        else
        {
            btn_print_errors.Enabled = false;
        }
        // The panel is still hidden only when no check above added a row to any error list.
        if (pnl_student.Visible == false)
        {
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }
    /// <summary>
    /// Runs the same checks as btn_check_errors_Click. The differences are that its query also
    /// selects EntryDateDistrict and LepProgram but not LepAssessment, and it never sets the
    /// lbl_eoy day-number message.
    /// </summary>
    protected void RunCheck()
    {
        //Table definitions       
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string stucontactrefother_table = "StuContactRefOther";

        string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
        string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
        string str_student_from = SqlNumber(txt_student_from.Text);
        string str_student_to = SqlNumber(txt_student_to.Text);
        string str_advisor_from = SqlNumber(txt_advisor_from.Text);
        string str_advisor_to = SqlNumber(txt_advisor_to.Text);
        string str_ids = "";
        string str_ids_new = "";
        string strBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //------------------RESET MESSAGES AND LOAD SELECTED STUDENTS--------------------
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        // error labels
        lbl_entry_dates_error.Visible = false;
        lbl_entry_dist_dates_error.Visible = false;
        lbl_enter_error.Visible = false;
        lbl_lep_error.Visible = false;
        lbl_res_dist.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grad_error.Visible = false;
        lbl_sced_error.Visible = false;
        btn_create_file.Enabled = true;
        btn_create_file.Visible = true;

        //check missing/0 building
        checkBuilding_init();

        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                str_ids = SqlNumber(lbox_student_sub.Items[i].Value);
                str_ids_new = str_ids_new + str_ids + ",";
            }
            str_ids_new = str_ids_new.Remove((str_ids_new.Length - 1), 1);
        }

        string student_select = rbl_select.SelectedValue;
        string student_counter = "";
        string AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
        switch (student_select)
        {
            case "S":
                // sequential PARAMETERS
                student_counter = "AND s.StudentID BETWEEN " + str_student_from + " AND " + str_student_to + " ";
                AndWhere = " ORDER BY REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // random PARAMETERS
                student_counter = "AND s.StudentID IN (" + str_ids_new + ") ";
                AndWhere = "ORDER BY FIND_IN_SET(s.StudentID, \'" + str_ids_new + "\');";
                break;
            case "G":
                // grade PARAMETERS
                student_counter = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  ";
                AndWhere = "ORDER BY s.Grade, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
            case "A":
                // advisor PARAMETERS
                student_counter = "AND s.Homeroom BETWEEN " + str_advisor_from + " AND " + str_advisor_to + " ";
                AndWhere = " ORDER BY s.Homeroom, REPLACE(s.LastName, \'\'\'\', \'\'), s.FirstName, s.MiddleName;";
                break;
        }

        // table definitions
        DataTable dt_stu;

        // Same filters and ordering as the check button's query, with the column differences noted
        // on the method.
        dt_stu =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT 'SD' AS RecordType,  s.StuRefNum,  s.ResidentDistrict,  s.GeneralStateID,   s.StudentID,  s.FirstName,  s.LastName,  s.LepPart,  s.LanguageIso,  s.DateOfBirth,  s.Grade,  scr.EthnicityHispanic,  scr.EthnicityIndian,  scr.EthnicityAsian,  scr.EthnicityBlack,  scr.EthnicityPacificIslander,  scr.EthnicityWhite,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.Gender,  s.Homeroom,  scr.EntryDateDistrict,  s.MN_TitleOneParticipation,  s.IsTitle1Math,  '0' AS IsFreeLunch,  '0' AS IsReducedLunch,  s.IepValue,  s.IsHas504Plan,  s.IsGifted,  scr.Migrant,  scr.IsImmigrant,  s.Homeless,  s.LanguageIso AS NativeLanguage,  s.EllPlacementDate,  s.EllExitDate,  s.LepProgram  FROM " + students_table + " s LEFT JOIN " + stucontactrefother_table + " scr  ON s.StuRefNum = scr.StuRefNum  WHERE s.DbBuildingNumber = " + strBuildingNum + "  AND s.IsIncludeInStateReporting = 1 " + student_counter + AndWhere);

        // columns
        DataTable dt_res_dist = new DataTable();
        DataColumn dtc = new DataColumn();

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "FULL_NAME";
        dt_res_dist.Columns.Add(dtc);

        dtc = new DataColumn();
        dtc.DataType = System.Type.GetType("System.String");
        dtc.ColumnName = "CHANGED";
        dt_res_dist.Columns.Add(dtc);


        DataTable dt_enrolldate = dt_res_dist.Clone();
        DataTable dt_lep = dt_res_dist.Clone();
        DataTable dt_enddate = dt_res_dist.Clone();
        // check for students
        if (dt_stu.Rows.Count > 0)
        {
            checkKGGrades_init(dt_stu);
            btn_print_errors.Enabled = true;
            //Resident districts
            for (int z = 0; z < dt_stu.Rows.Count; z++)
            {
                String ln = dt_stu.Rows[z]["LastName"].ToString();
                String fn = dt_stu.Rows[z]["FirstName"].ToString();
                String distnum = dt_stu.Rows[z]["ResidentDistrict"].ToString();
                // As in btn_check_errors_Click, only the text "0" is flagged, and a NULL district
                // becomes an empty string that passes.
                if (distnum == "0" || distnum == null)
                {
                    DataRow dr = dt_res_dist.NewRow();
                    dr["FULL_NAME"] = (ln + ", " + fn);
                    dt_res_dist.Rows.Add(dr);
                }
                int testl = Convert.ToInt32(dt_stu.Rows[z]["LepPart"]);
                String testlang = dt_stu.Rows[z]["LanguageISO"].ToString();
                if (testl >= 1 && testl <= 3 && testlang == "eng")
                {
                    DataRow dr = dt_lep.NewRow();
                    dr["FULL_NAME"] = (ln + ", " + fn);
                    dt_lep.Rows.Add(dr);
                }
            }

            //enddates ALL MUST BE VALID FOR EACH GRADE SELECTED.
            DataTable dt_eoy = LoadSchoolInfo_init();

            string enddate = "";
            bool eoycounter = true;
            for (int z = 0; z < dt_eoy.Rows.Count; z++)
            {
                enddate = dt_eoy.Rows[z]["YearCapture"].ToString();
                string gradelvl = dt_eoy.Rows[z]["GradeLevel"].ToString();
                // The same blocking rule applies: a zero or empty day number for any building
                // grade hides the create and print buttons.
                if (enddate == "0" || enddate == null || enddate.Length < 1)
                {

                    DataRow dr = dt_enddate.NewRow();
                    dr["FULL_NAME"] = ("GRADE " + gradelvl + " END YEAR DATE : " + enddate);
                    dt_enddate.Rows.Add(dr);
                    btn_create_file.Enabled = false;
                    btn_create_file.Visible = false;
                    btn_print_errors.Visible = false;
                    eoycounter = false;
                }
            }
            if (eoycounter)
            {
                btn_create_file.Enabled = true;
                btn_create_file.Visible = true;
            }

            // SHOW THE ERRORS
            if (dt_res_dist.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_res_dist.DataSource = dt_res_dist;
                rpt_res_dist.DataBind();
                lbl_res_dist.Visible = true;
                lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student Resident District Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";
            }
            if (dt_enddate.Rows.Count > 0)
            {
                pnl_student.Visible = true;
                rpt_eoy_error.DataSource = dt_enddate;
                rpt_eoy_error.DataBind();
                lbl_eoy_error.Visible = true;
                lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
                lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
                btn_create_file.Enabled = false;
                btn_create_file.Visible = false;
                btn_print_errors.Visible = false;
            }
        }
        else
        {
            btn_print_errors.Enabled = false;
        }
        // The no-errors message is set only when nothing made the error panel visible.
        if (pnl_student.Visible == false)
        {
            lbl_error.Text = "No Errors were found in the student selection.";
            btn_print_errors.Enabled = false;
        }
    }
}
