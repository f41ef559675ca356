/*
 * Produces a tab-delimited testing file as a download from the choices posted by the input page.
 * Page_Load finds that page's controls through PreviousPage and its master's content placeholder,
 * then calls run_print. run_print turns the chosen mode into a WHERE clause and an ORDER BY
 * clause, queries students, and builds an empty 32-column table. LoadActiveStudents fills that
 * table with one row per student, merging in the newest enrollment row, a state ID lookup and
 * year-dependent coding rules. The table is written with a header line to a temp file, streamed to
 * the response with a row count header, and the temp file is deleted before the response ends.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Text;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using DalmeVia;


public class create_iowa_testing_bar_code_input_output : System.Web.UI.Page
{

    /// <summary>
    /// These fields point at the input page's controls, not at controls of this page. They are
    /// filled in Page_Load before run_print reads them.
    /// </summary>
    private ListBox lbox_student_sub;
    private ListBox lbox_student_names;
    private DropDownList ddl_grade_from;
    private DropDownList ddl_grade_to;
    private TextBox txt_student_from;
    private TextBox txt_student_to;
    private TextBox txt_advisor_from;
    private TextBox txt_advisor_to;

    //****************************************************
    protected void Page_Load(object sender, EventArgs e)
    {

        // If this is the first time on the page, 
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(7);
            // Opening the page directly, without a cross-page post, sends the user back to the
            // search form.
            if (Page.PreviousPage == null)
                Response.Redirect("~/create_iowa_testing_bar_code_input.aspx");
        }

        // ******** GET CONTROLS ********
        ContentPlaceHolder ctl_parent = (ContentPlaceHolder)Page.PreviousPage.
            Master.FindControl("contentplaceholder_main");

        // Every lookup relies on the input page keeping these exact control IDs inside
        // contentplaceholder_main.
        lbox_student_sub = (ListBox)ctl_parent.FindControl("lbox_student_sub");
        lbox_student_names = (ListBox)ctl_parent.FindControl("lbox_student_names");
        ddl_grade_from = (DropDownList)ctl_parent.FindControl("ddl_grade_from");
        ddl_grade_to = (DropDownList)ctl_parent.FindControl("ddl_grade_to");
        txt_student_from = (TextBox)ctl_parent.FindControl("txt_student_from");
        txt_student_to = (TextBox)ctl_parent.FindControl("txt_student_to");
        txt_advisor_from = (TextBox)ctl_parent.FindControl("txt_advisor_from");
        txt_advisor_to = (TextBox)ctl_parent.FindControl("txt_advisor_to");

        run_print();
    }

    //****************************************************
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student)
    {
        // Table names are resolved per school year or per building at call time, so the same code
        // reads a different year's tables depending on the current settings.
        string tnAYearEnrollmentHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tnBuildingSchoolGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tnAYearStudent = SqlTableDefinitions.GetAYearTablename("Students");
        // The same session year drives every year-dependent branch below, from the state ID year
        // string to the coding rules.
        short iowaYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

        // Enrollment rows come sorted by name and then by SequenceID descending, so each student's
        // highest sequence number comes first in its run of rows.
        DataTable dt_exit_codes = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "   s.LastName, s.FirstName, e.StuRefNum, e.SequenceID, e.ResidentDistrict, " +
            "   e.ExitCode, e.DestinationLocation, e.EntryCode, e.FosterCare, " +
            "   e.IepLevel " +
            "FROM " + tnAYearEnrollmentHistory + " e " +
            "LEFT JOIN " + tnAYearStudent + " s ON s.StuRefNum = e.StuRefNum " +
            "ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;");
        string name_key = "";
        DataTable dt_distinct_names = dt_exit_codes.Clone();
        // A row is kept only when its StuRefNum differs from the row just before it. This keeps
        // the first row of each run, which is the highest SequenceID for that student.
        for (int i = 0; i < dt_exit_codes.Rows.Count; ++i)
        {
            string this_name_key = System.Convert.ToString(dt_exit_codes.Rows[i]["StuRefNum"]);
            if (this_name_key != name_key)
            {
                dt_distinct_names.ImportRow(dt_exit_codes.Rows[i]);
                name_key = this_name_key;
            }
        }
        dt_exit_codes = dt_distinct_names;

        // The kindergarten rows (GradeLevel 0) are fetched once and reused for every student in
        // the loop.
        DataTable dt_kg = DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, SchoolGradeData01 FROM " + tnBuildingSchoolGrades + " WHERE GradeLevel = 0;"
            );

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            DataRow dr = dt_student.NewRow();

            long intStuRefNum = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            // Building numbers are left-padded to four digits, e.g. 7 becomes "0007", and
            // ResidentDistrict gets the same treatment below.
            string strAttBuildingNumber = Convert.ToString(dt_temp.Rows[i]["BuildingNumber"]).PadLeft(4, '0');

            // Get the correct exit code data
            DataRow[] drow_ef;
            string expression_ef = "StuRefNum = " + intStuRefNum;
            // The filter expression reads like "StuRefNum = 1042". After deduplication at most one
            // enrollment row matches.
            drow_ef = dt_exit_codes.Select(expression_ef);
            string strResDistrict = "";
            string exit_code = "";
            string foster_care = "";
            if (drow_ef.Length > 0)
            {
                strResDistrict = Convert.ToString(drow_ef[0]["ResidentDistrict"]).PadLeft(4, '0');
                exit_code = drow_ef[0]["EntryCode"].ToString();
                foster_care = drow_ef[0]["FosterCare"].ToString();
            }
            else
            {
                // A student with no enrollment row is skipped entirely and never appears in the
                // file.
                continue;
            }

            string strLastName = dt_temp.Rows[i]["LastName"].ToString();
            string strFirstName = dt_temp.Rows[i]["FirstName"].ToString();

            string strGender = dt_temp.Rows[i]["Gender"].ToString();
            string strBirthDate = dt_temp.Rows[i]["BirthDate"].ToString();
            // One-digit grades are padded, e.g. "3" becomes "03" and "0" becomes "00".
            string strGrade = dt_temp.Rows[i]["Grade"].ToString().PadLeft(2, '0');

            string strLocalId = dt_temp.Rows[i]["StudentID"].ToString();
            // We now need to get the state ID

            MySqlConnection connectionA;
            // A new connection is created for each student and handed to the state ID lookup.
            connectionA = new MySqlConnection(DataAccess.ConnectionString());

            // The school year is formatted as two two-digit years, e.g. 2016 gives "1617", and the
            // lookup is run for that year and the building's state.
            string strFallYear = String.Format("{0:00}{1:00}", iowaYear % 100, (iowaYear + 1) % 100);
            string strLic_State = Lic_Specs.CurrentBuildingSpecs().lic_State;
            string strStateId = Utilities.GetStateIdFromRefNum(connectionA, intStuRefNum.ToString(),
                strFallYear, strLic_State);

            string strHomeRoom = dt_temp.Rows[i]["Teacher"].ToString();
            string strBuildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

            // Building names are cut to 20 characters here, and the output loop caps them at 20
            // again.
            if (strBuildingName.Length > 20)
                strBuildingName = strBuildingName.Substring(0, 20);

            string strSchRecID = " ";
            // ENR_TYPE takes the EntryCode of the kept enrollment row. A value above 0 is padded
            // to two digits, e.g. 5 becomes "05", and anything else leaves a single space. The
            // column must hold numeric text, because Convert.ToInt16 throws on empty or
            // non-numeric text.
            if (Convert.ToInt16(exit_code) > 0)
                strSchRecID = exit_code.PadLeft(2, '0');

            string strAmIndian = "0";
            string strAsian = "0";
            string strBlack = "0";
            string strHispanic = "0";
            string strHawaiian = "0";
            string strWhite = "0";

            // Each race or ethnicity flag becomes "1" only when the source column holds "2". Any
            // other value, including null, leaves "0".
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityHispanic"]) == "2") { strHispanic = "1"; }
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityIndian"]) == "2") { strAmIndian = "1"; }
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityAsian"]) == "2") { strAsian = "1"; }
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityBlack"]) == "2") { strBlack = "1"; }
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityPacificIslander"]) == "2") { strHawaiian = "1"; }
            if (Convert.ToString(dt_temp.Rows[i]["EthnicityWhite"]) == "2") { strWhite = "1"; }

            string strOPIField3 = " ";
            // Before 2012, a FullAcademicYear of "2" maps to "1" and "1" maps to "0", and any
            // other value keeps a single space. From 2012 the field is an empty string.
            if (iowaYear < 2012)
            {
                if (dt_temp.Rows[i]["FullAcademicYear"].ToString() == "2") { strOPIField3 = "1"; }
                if (dt_temp.Rows[i]["FullAcademicYear"].ToString() == "1") { strOPIField3 = "0"; }
            }
            else
            {
                strOPIField3 = "";
            }

            // PROGRAM CODES
            string strIepValue = "0";
            short programcode_spedvalue = 1;
            // IepLevel comes from the kept enrollment row and must be numeric, since it is
            // converted without a check.
            int iep_code = Convert.ToInt16(drow_ef[0]["IepLevel"].ToString());
            // From 2015, an IepLevel of 3 or less marks special education, e.g. 4 gives "0".
            // Earlier years compare the student's IepValue against a threshold of 1, raised to 3
            // for 2012 to 2014. For example, IepValue 2 gives "1" in 2011 and "0" in 2013.
            if (iowaYear >= 2015)
            {
                // All codes less than 4 are IEP.
                if (iep_code <= 3) { strIepValue = "1"; }
                else { strIepValue = "0"; }
            }
            else
            {
                if (iowaYear >= 2012 && iowaYear < 2015) programcode_spedvalue = 3;
                if (Convert.ToInt16(dt_temp.Rows[i]["IepValue"]) >= programcode_spedvalue) { strIepValue = "1"; }
            }

            string strHas504 = "0";
            if (dt_temp.Rows[i]["IsHas504Plan"].ToString() == "True") { strHas504 = "1"; }

            string strFree_Reduced_Lunch = "0";
            string lunch_status = dt_temp.Rows[i]["LunchStatus"].ToString();
            // Both free and reduced lunch statuses count. A missing lunch row reads as empty text
            // and stays "0".
            if (lunch_status == "F" || lunch_status == "R") { strFree_Reduced_Lunch = "1"; }

            string strGifted = "0";
            if (dt_temp.Rows[i]["IsGifted"].ToString() == "True") { strGifted = "1"; }

            string strEllCode = "0";
            short intLepPart = Convert.ToInt16(dt_temp.Rows[i]["LepPart"]);
            // LepPart values 1, 2 and 7 mark English learners, and from 2019 value 6 is added.
            if (iowaYear < 2019)
            {
                if (intLepPart == 1 || intLepPart == 2 || intLepPart == 7) { strEllCode = "1"; }
            }
            else
            {
                // Starting at 2019, code 6 counts as well
                if (intLepPart == 1 || intLepPart == 2 || intLepPart == 6 || intLepPart == 7) { strEllCode = "1"; }
            }

            string strMigrant = "0";
            // Migrant is reported only for years before 2015. From 2015 on it is always "0".
            if (iowaYear < 2015 && Convert.ToInt16(dt_temp.Rows[i]["Migrant"]) > 0) { strMigrant = "1"; }

            string strTitle1Lang = "0";
            if (dt_temp.Rows[i]["MN_TitleOneParticipation"].ToString() == "1") { strTitle1Lang = "1"; }

            string strTitle1Math = "0";
            if (dt_temp.Rows[i]["IsTitle1Math"].ToString() == "True") { strTitle1Math = "1"; }

            // Foster care defaults to "1" and drops to "0" only when the enrollment value is
            // exactly "0". An empty or null value therefore reports "1".
            string strFosterCare = "1";
            if (foster_care == "0") { strFosterCare = "0"; }

            string strHomeless = "0";
            if (dt_temp.Rows[i]["Homeless"].ToString() == "1") { strHomeless = "1"; }


            // If this is KG, Use school info table to figure out what type of student it is
            int KgGroup = Convert.ToInt32(dt_temp.Rows[i]["KindergartenGroup"]);
            string strMilitaryFamily = "0";
            if (iowaYear >= 2017)
            {
                strMilitaryFamily = Convert.ToString(dt_temp.Rows[i]["IsMilitaryConnectedStatus"]);
            }
            // The boolean text "False" becomes "0", and any other text becomes "1".
            if (strMilitaryFamily == "False") { strMilitaryFamily = "0"; } else { strMilitaryFamily = "1"; }
            int kg_use_pk = 0;
            if (strGrade == "0")
            {
                switch (KgGroup)
                {
                    case 0: { string Expression_KG = "LineNumber = 1"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 1: { string Expression_KG = "LineNumber = 2"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 2: { string Expression_KG = "LineNumber = 3"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 3: { string Expression_KG = "LineNumber = 4"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 4: { string Expression_KG = "LineNumber = 5"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 5: { string Expression_KG = "LineNumber = 6"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                    case 6: { string Expression_KG = "LineNumber = 7"; kg_use_pk = Convert.ToInt32(dt_kg.Select(Expression_KG)[0]["SchoolGradeData01"]); break; }
                }
                if (kg_use_pk == 1) { strGrade = "PK"; } else { strGrade = "00"; }
            }

            // Check for approved characters
            dr["LAST_NAME"] = Common_thread_safe.StripForeignChars(strLastName);
            // Names pass through StripForeignChars before being stored, and so do the building and
            // class names.
            dr["FIRST_NAME"] = Common_thread_safe.StripForeignChars(strFirstName);
            dr["BIRTH_DATE"] = strBirthDate;
            dr["GENDER"] = strGender;
            dr["GRADE"] = strGrade;
            dr["BUILDING_NAME"] = Common_thread_safe.StripForeignChars(strBuildingName);

            // Commas in the homeroom teacher name are replaced with spaces before stripping.
            if (strHomeRoom.Length > 0)
                dr["CLASS_NAME"] = Common_thread_safe.StripForeignChars(strHomeRoom.Replace(",", " "));
            else
                dr["CLASS_NAME"] = strHomeRoom;

            dr["STATE_ID"] = strStateId;
            dr["AMERICAN_IND"] = strAmIndian;
            dr["ASIAN"] = strAsian;
            dr["AFROAMERICAN"] = strBlack;
            dr["HISPANIC_LATINO"] = strHispanic;
            dr["HAWAII_PI"] = strHawaiian;
            dr["WHITE"] = strWhite;

            dr["OI_FIELD_1"] = "";
            dr["OI_FIELD_2"] = "";
            // The military-family flag is written from 2017 on. Earlier years leave the field
            // empty.
            if (iowaYear >= 2017)
                dr["OI_FIELD_3"] = strMilitaryFamily;
            else
                dr["OI_FIELD_3"] = "";

            dr["ADM_P"] = strOPIField3;

            dr["PROG_SE"] = strIepValue;
            dr["PROG_504"] = strHas504;
            dr["PROG_FRL"] = strFree_Reduced_Lunch;
            dr["PROG_GT"] = strGifted;
            dr["PROG_ELL"] = strEllCode;

            dr["PROG_MG"] = strMigrant;
            dr["PROG_T1LANG"] = strTitle1Lang;
            dr["PROG_T1MATH"] = strTitle1Math;


            dr["FOSTER_CARE"] = strFosterCare;
            dr["HOMELESS"] = strHomeless;
            dr["LOCAL_ID"] = strLocalId; // ZENRETIX Student ID

            dr["RES_DIST"] = strResDistrict; // Resident District //must have a valid value
            dr["ATT_SCHOOL"] = strAttBuildingNumber; // Attending School must have a valid value

            // Rows go in the same order as the query result, so the file follows the ORDER BY that
            // run_print picks.
            dr["ENR_TYPE"] = strSchRecID;

            dt_student.Rows.Add(dr);
        }

    }//LoadActiveStudents

    //****************************************************
    protected bool IsInterestingExitCode(int exit_code)
    {
        // Returns true only for 2, 3, 10 and 11. Any other code returns false.
        switch (exit_code)
        {
            case 2:
                return true;
            case 3:
                return true;
            case 10:
                return true;
            case 11:
                return true;
            default:
                return false;
        }
    }

    //****************************************************
    private static string SqlNumber(string value)
    {
        long number;
        // Any text that does not parse as a long becomes "0", e.g. "12" stays "12" while "", "abc"
        // or "1.5" give "0". Only digits, with an optional sign, therefore reach the SQL text
        // built from these values.
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }


    //****************************************************
    protected void run_print()
    {
        string tnAYearSmallStudent = SqlTableDefinitions.GetAYearTablename("Students");

        string tnTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tnAYearSmallStudentCustomValues = "StuContactRefOther";
        string tnAYearEnrollmentHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tnAYearStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        string s_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
        string s_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
        string s_input_from = SqlNumber(txt_student_from.Text);
        string s_input_to = SqlNumber(txt_student_to.Text);
        string s_advisor_from = SqlNumber(txt_advisor_from.Text);
        string s_advisor_to = SqlNumber(txt_advisor_to.Text);

        string s_student_id;
        string s_all_students = "";

        RadioButtonList rbl_select = (RadioButtonList)((ContentPlaceHolder)Page.PreviousPage.
            Master.FindControl("contentplaceholder_main")).FindControl("rbl_select");

        string s_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string s_district = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        // The file name uses the fall year plus one, then district and building numbers, e.g. a
        // fall year of 2016 gives "IowaTesting_2017" followed by the two numbers and ".txt".
        int s_fall_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        string fileName = "IowaTesting_" + s_fall_year.ToString().PadLeft(2, '0') + s_district + s_building + ".txt";


        // The export is written to a temp file first and streamed from there.
        string tempFileName = Path.GetTempFileName();
        StreamWriter swriter = new StreamWriter(new FileStream(
            tempFileName, FileMode.Create));

        //**********************

        if (lbox_student_sub.Items.Count > 0)
        {
            // Each picked ID is passed through SqlNumber and the IDs are comma-joined, e.g.
            // "12,7,30". The trailing comma is dropped afterwards. With no picks the string stays
            // empty.
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                s_student_id = SqlNumber(lbox_student_sub.Items[i].Value);
                s_all_students = s_all_students + s_student_id + ",";
            }
            s_all_students = s_all_students.Remove(s_all_students.Length - 1, 1);
        }

        String sgSelectType = rbl_select.SelectedValue;
        string sgWhichToUse = "";
        // Apostrophes are removed before sorting, so a name like O'Neil sorts as ONeil.
        string grab_students_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // Original fill students
        string string_get_grades = " AND s.Grade < 98 ";

        // Each mode adds its own range or list filter and order. Hand-picked mode uses FIND_IN_SET
        // so rows follow the order the names were picked in. An unknown mode adds no filter and
        // keeps the name order.
        switch (sgSelectType)
        {
            case "S":
                sgWhichToUse = "AND s.StudentID BETWEEN " + s_input_from + " AND " + s_input_to + " ";
                grab_students_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                sgWhichToUse = "AND s.StudentID IN (" + s_all_students + ") ";
                grab_students_order = " ORDER BY FIND_IN_SET(s.StudentID, '" + s_all_students + "');";
                break;
            case "G":
                sgWhichToUse = "AND s.Grade BETWEEN " + s_grade_from + " AND " + s_grade_to + " ";
                grab_students_order = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                sgWhichToUse = "AND s.Homeroom BETWEEN " + s_advisor_from + " AND " + s_advisor_to + " ";
                grab_students_order = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
        // The grade-below-98 filter is appended in every mode.
        sgWhichToUse = sgWhichToUse + string_get_grades;

        // Only members of the current building flagged for state reporting are selected. The inner
        // join to StuContactRefOther drops students with no row there, while the teacher and lunch
        // joins keep students without a match.
        String strSQLCommandStudent = "SELECT " +
            "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , " +
            " s.Gender , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , " +
            " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
            " s.StudentID , s.Homeroom , s.IsHas504Plan , s.LepProgram , s.LepPart , s.SD_SpeechLanguageTherapy , s.IsTitle1Math , s.Homeless , " +
            " scr.MarssAlternateID , s.ResidentDistrict , s.AttendingDistrict , s.EnrollmentType , s.FullAcademicYear , s.IsGifted , s.IsMilitaryConnectedStatus , " +
            " s.IepValue , s.MN_TitleOneParticipation , t.Teacher , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , scr.Migrant , s.GeneralStateID " +
            " , l.LunchStatus " +
            "FROM " + tnAYearSmallStudent + " s " +
            "JOIN " + tnAYearSmallStudentCustomValues + " scr ON s.StuRefNum = scr.StuRefNum " +
            "LEFT JOIN " + tnTeachers + " t ON s.HomeRoom = t.TeacherNumber " +
            "LEFT JOIN " + tnAYearStudentLunch + " l ON s.StuRefNum = l.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + s_building + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 1 " +
            sgWhichToUse +
            grab_students_order;

        DataTable dt_temp = new DataTable();
        dt_temp = DataAccess.RunSqlQuerywithDataTable(strSQLCommandStudent);

        // The columns are added one by one in the order they appear in the file.
        // LoadActiveStudents fills them by name, so renaming one here means renaming it there too.
        DataTable dt_student = new DataTable();

        DataColumn dcdc = new DataColumn();
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "LAST_NAME";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "FIRST_NAME";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "BIRTH_DATE";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "GENDER";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "GRADE";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "BUILDING_NAME";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "CLASS_NAME";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "STATE_ID";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "AMERICAN_IND";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "ASIAN";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "AFROAMERICAN";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "HISPANIC_LATINO";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "HAWAII_PI";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "WHITE";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "OI_FIELD_1";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "OI_FIELD_2";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "OI_FIELD_3";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "ADM_P";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_SE";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_504";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_FRL";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_GT";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_ELL";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_MG";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_T1LANG";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "PROG_T1MATH";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "FOSTER_CARE";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "HOMELESS";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "LOCAL_ID";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "RES_DIST";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "ATT_SCHOOL";
        dt_student.Columns.Add(dcdc);
        dcdc = new DataColumn();
        dcdc.DataType = System.Type.GetType("System.String");
        dcdc.ColumnName = "ENR_TYPE";
        dt_student.Columns.Add(dcdc);

        LoadActiveStudents(dt_temp, dt_student);

        // converts the student data to tab delimited text
        StringBuilder sb = new StringBuilder();
        //Append the header row with tab characters added
        int colCount = dt_student.Columns.Count;
        // The header line is made of the column names, separated by tabs.
        for (int ColCtr = 0; ColCtr < colCount; ColCtr++)
        {
            if (ColCtr > 0)
            {
                sb.Append("\t");
            }

            sb.Append(dt_student.Columns[ColCtr].ColumnName);
        }

        sb.Append("\r\n");

        int rowCount = dt_student.Rows.Count;
        colCount = dt_student.Columns.Count;

        int actual_count = 0;
        // Iterate through the columns for each row and append to line with tab delimited
        // between values
        for (int rowCtr = 0; rowCtr < rowCount; rowCtr++)
        {
            for (int ColCtr = 0; ColCtr < colCount; ColCtr++)
            {
                if (ColCtr > 0)
                {
                    sb.Append("\t");
                }

                // Values are written as they stand, so a tab or line break inside a value would
                // shift the fields of that line.
                string data_cur = Convert.ToString(dt_student.Rows[rowCtr][ColCtr]);

                if (dt_student.Columns[ColCtr].ColumnName == "BUILDING_NAME")
                {
                    if (data_cur.Length > 20) { data_cur = data_cur.Substring(0, 20); }
                }
                sb.Append(data_cur);
            }

            sb.Append("\r\n");
            // actual_count counts the data lines written and is sent as the "count" response
            // header.
            actual_count++;
        }

        swriter.Write(sb.ToString());
        swriter.Close();

        FileInfo fileInfo = new FileInfo(tempFileName);

        Response.Clear();
        // The attachment header makes the browser save the output under the built file name.
        Response.AppendHeader("content-disposition",
                "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fileInfo.FullName);
        Response.AddHeader("count", actual_count.ToString());
        Response.Flush();

        // Delete temporary file
        fileInfo.Delete();
        Response.End();

    } //run_print

}//create_iowa_testing_bar_code_input_output
