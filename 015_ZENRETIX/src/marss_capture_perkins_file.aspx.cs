/*
 * Builds a fixed-width text export of graded career-course records for students and sends it to
 * the browser as a file download. The user picks a scope in rbl_select: "A" for every qualifying
 * student, "R" for students moved one by one from lbox_student_names into lbox_student_sub, or
 * "RD" for students in one resident district chosen in ddl_resident_district, with a school chosen
 * in ddl_school. btn_search runs loadPerkins, which makes one large joined query and expands each
 * schedule-grade row into one record per graded term slot reported by Grades.GetCumCreditCrs. For
 * each record it works out course minutes with GetCourseMinutes and proficiency flags, then adds
 * the row to an in-memory table through AddMainDataTableRow. ExportPerkinsFile then pads every
 * field to its width, writes the records to a temp file, streams it as an attachment and ends the
 * response. The methods share no fields; they read the current control selections, the session
 * year and the building license data on each postback.
 */
using TelmeLio;
using DorneNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Text;

public partial class marss_capture_perkins_file : System.Web.UI.Page
{
    #region "Variables"

    /// <summary>
    /// Codes for the stored grade columns. The switch in loadPerkins compares the slot codes that
    /// Grades.GetCumCreditCrs writes into arr_grades against these values to pick the
    /// ScheduleGrades column whose value is reported, so each value here must equal the code that
    /// method returns for that slot.
    /// </summary>
    public const int SEM1_GRADE = 100;
    public const int SEM2_GRADE = 101;
    public const int QTR1_GRADE = 102;
    public const int QTR2_GRADE = 103;
    public const int QTR3_GRADE = 104;
    public const int QTR4_GRADE = 105;
    public const int TRI1_GRADE = 106;
    public const int TRI2_GRADE = 107;
    public const int TRI3_GRADE = 108;
    public const int HEX1_GRADE = 109;
    public const int HEX2_GRADE = 110;
    public const int HEX3_GRADE = 111;
    public const int HEX4_GRADE = 112;
    public const int HEX5_GRADE = 113;
    public const int HEX6_GRADE = 114;
    public const int EXAM_GRADE = 115;
    public const int YEAR_GRADE = 116;
    public const int SUMMER_GRADE = 117;

    /// <summary>
    /// Passed unchanged as the first argument of Grades.GetCumCreditCrs in loadPerkins.
    /// </summary>
    public const int Qtr4 = 7;

    #endregion

    #region "Events"

    [STAThread]
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export writes a file straight into the Response, and that only works on a full
        // postback. Registering btn_search makes its click a full postback even though it sits
        // inside the UpdatePanel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_search);
        // This is used only once when the page loads
        if (!Page.IsPostBack)
        {
            // When the user is logged into the district, pnl_indistrict is shown and the method
            // returns at once, so the privilege lookup and list clearing below run only when
            // pnl_notindistrict is shown.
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

            CurrentUserSettings.GetCurrentUserPriv(DefinedPrivileges.DefinedPrivilegeEnum.marss);
            // Starts the first page load with an empty hand-picked subset.
            lbox_student_sub.Items.Clear();
        }
    }

    /// <summary>
    /// LoadSelect gets selected radio button select 
    /// </summary>
    protected void LoadSelect()
    {
        // Shows the input area that matches the chosen scope. Any value other than "R", "RD" or
        // "A" leaves the page unchanged.
        string selected = rbl_select.SelectedValue.ToString();
        switch (selected)
        {
            case "R":
                ph_random.Visible = true;
                ph_resident_district.Visible = false;
                // The subset is emptied each time "R" is chosen, so students picked earlier must
                // be picked again.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                break;

            case "RD":
                ph_random.Visible = false;
                ph_resident_district.Visible = true;
                // The districts must be bound and index 0 selected first, because the school query
                // reads ddl_resident_district.SelectedValue.
                LoadResidentDistrictsForBuilding();
                LoadSchoolsForSelectedResidentDistrict();
                break;

            case "A":   //"Build Complete File"
                ph_random.Visible = false;
                ph_resident_district.Visible = false;
                break;
        }
    }

    /// <summary>
    /// LoadResidentDistrictsForBuilding
    /// </summary>
    protected void LoadResidentDistrictsForBuilding()
    {
        // Lists each resident district that appears in this year's Marss rows for the current
        // building, labelled as the district number, a space and the institution name. SQL
        // SUBSTRING counts from 1, so the join compares ResidentDistrictNumber with characters 2
        // through 5 of LEA_ID. GROUP BY keeps one entry per district number, and the list is
        // sorted by institution name.
        string selectQuery = " SELECT m.ResidentDistrictNumber, m.DistrictType, CONCAT(m.ResidentDistrictNumber,' ', lea.NameOfInstitution) AS District ";
        string fromQuery = " FROM " + SqlTableDefinitions.GetAYearTablename("Marss") + " m ";
        string joinQuery = " JOIN static_RalvoBex_LEAs lea ";
        string onQuery = " ON  m.ResidentDistrictNumber = SUBSTRING(lea.LEA_ID,2,4) ";
        string whereQuery = " WHERE m.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        string groupQuery = " GROUP BY m.ResidentDistrictNumber ";
        string orderQuery = " ORDER BY lea.NameOfInstitution; ";
        string finalQuery = selectQuery + fromQuery + joinQuery + onQuery + whereQuery + groupQuery + orderQuery;
        DataTable dt = (DataTable)DataAccess.RunSqlQuerywithDataTable(finalQuery);
        ddl_resident_district.DataValueField = "ResidentDistrictNumber";
        ddl_resident_district.DataTextField = "District";
        ddl_resident_district.DataSource = dt;
        ddl_resident_district.DataBind();
        // Selecting the first entry gives LoadSchoolsForSelectedResidentDistrict a value to read
        // right after binding.
        ddl_resident_district.SelectedIndex = 0;
    }
    
    /// <summary>
    /// LoadSchoolsForSelectedResidentDistrict
    /// </summary>
    protected void LoadSchoolsForSelectedResidentDistrict()
    {
        int resident_district;
        // If there is no selection or the value is not numeric, TryParse leaves resident_district
        // at 0 and the query runs with 0.
        int.TryParse(ddl_resident_district.SelectedValue, out resident_district);
        // The last three characters of SchoolID are used both as the dropdown value and as the
        // prefix of the display text. For example, a SchoolID ending in "045" gives the value
        // "045" and the text "045 " followed by the institution name.
        string selectQuery = " SELECT CONCAT(SUBSTRING(SchoolID,LENGTH(SchoolID)-2,3),' ',NameOfInstitution) AS NameOfInstitution, SUBSTRING(SchoolID, LENGTH(SchoolID)-2,3) AS SchoolID ";
        string fromQuery = " FROM static_RalvoBex_schools ";
        // Limits schools to the chosen district's LEA_ID characters 2 through 5 and to the spring
        // year that follows the session year. If the session holds N, the filter uses N + 1.
        string whereQuery = " WHERE  SUBSTRING(LEA_ID,2,4) = " + resident_district.ToString() + " " +
                            " AND YearAsOfSpring = " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString()+";";
        string finalQuery = selectQuery + fromQuery + whereQuery;
        DataTable dt = (DataTable)DataAccess.RunSqlQuerywithDataTable(finalQuery);
        ddl_school.DataValueField = "SchoolID";
        ddl_school.DataTextField = "NameOfInstitution";
        ddl_school.DataSource = dt;
        ddl_school.DataBind();
    }

    /// <summary>
    /// Resident district on Index Change event
    /// </summary>
    protected void ddl_resident_district_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds ddl_school so it always lists the schools of the district now selected.
        LoadSchoolsForSelectedResidentDistrict();
    }

    /// <summary>
    /// Rbl_select_indexChange
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Student Name on Index Change event
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Copies the clicked name into the subset list. The same student can be added more than
        // once, because nothing checks for an existing entry.
        ListItem student = new ListItem();
        student.Value = lbox_student_names.SelectedItem.Value;
        student.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(student);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Student Name on Index Change event
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // ListItem equality compares Value and Text, so removing this new item with the same value
        // and text removes the first matching entry in the subset.
        ListItem student = new ListItem();
        student.Value = lbox_student_sub.SelectedItem.Value;
        student.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(student);
    }

    #endregion

    #region "Methods"

    /// <summary>
    /// Load all students
    /// </summary>
    protected void LoadStudents()
    {
        // The list shows FullName and carries StudentID as its value, which loadPerkins later
        // parses to build the IN filter.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt_students = new DataTable();

        // FullName is "Last, First Middle", with IFNULL turning a null middle name into an empty
        // string. An asterisk is appended whenever IsMember is not 1. Grade 98 is shown as 'Adult'
        // in DisplayGrade, but the WHERE clause below removes those rows.
        string selectQuery = " SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
            ", s.StuRefNum " +
            ", s.LastName " +
            ", s.FirstName " +
            ", s.MiddleName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) "+
            "    ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName " +
            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') "+
            "    ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID " +
            ", s.IsMember " +
            ", s.Grade " +
            ", s.TagNumber " +
            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade ";

        string fromQuery = " FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " s ";

        string whereQuery = " WHERE s.Grade <> 98 ";
        // District-level logins see students from every building; a building login sees only its
        // own building's students.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            whereQuery += " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // Rows that share a last name and first name collapse into a single entry.
        string groupQuery = " GROUP BY s.LastName, s.FirstName ";

        // Apostrophes are stripped only for sorting, so a last name containing one sorts as if it
        // were not there.
        string orderQuery = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        string finalQuery = selectQuery + fromQuery + whereQuery + groupQuery + orderQuery;

        dt_students = (DataTable)DataAccess.RunSqlQuerywithDataTable(finalQuery);
        lbox_student_names.DataSource = dt_students;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Click Event to Generate Perkins File
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Builds the records and sends the file in one step; the response ends inside
        // ExportPerkinsFile.
        loadPerkins();
    }

    /// <summary>
    /// LoadPerkins
    /// </summary>
    protected void loadPerkins()
    {
        // set table names
        string t_students = SqlTableDefinitions.GetAYearTablename("Students");
        // Table names are resolved per year, or per year and building, by SqlTableDefinitions.
        string t_stu_contact_ref_other = SqlTableDefinitions.GetYearTablename("StuContactRefOther");
        string t_grade_value = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string t_perkins = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");
        string t_sg = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string t_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string t_cycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string t_cs = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string t_gs = SqlTableDefinitions.GetYearTablename("static_gradingschemes");
        string t_marss = SqlTableDefinitions.GetAYearTablename("Marss");
        // Session year used below to decide whether the technical-skill and displaced-homemaker
        // fields are worked out or left as "N".
        short cur_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // get days in cycle to calculate number of minutes per course
        int int_days_in_cycle = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + t_cycle + " ;").Rows.Count);

        // get needed grade values
        string selectQuery = "SELECT LineNumber, IsCredit, Name FROM " + t_grade_value + ";";
        // LineNumber is the code stored in each ScheduleGrades grade column. IsCredit decides
        // proficiency, and Name is looked up in AddMainDataTableRow. The int_days_in_cycle value
        // above is the row count of the cycle table, and GetCourseMinutes uses it as a divisor.
        DataTable dt_grade_values = (DataTable)DataAccess.RunSqlQuerywithDataTable(selectQuery);

        // Define final datatable
        DataColumn dc = new DataColumn();
        // Output table that ExportPerkinsFile reads by column name. ProgramCode, CourseCode and
        // CourseMinutes are Int32 columns, so a zero-padded string such as "000123" is stored as
        // 123. The export restores the zeros with PadLeft.
        DataTable dt_main = new DataTable();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "StudentGrade";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "MarssAlternateID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "DistrictType";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "ProgramCode";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "CourseCode";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "CourseMinutes";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "GradeValue";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Proficiency";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "TeenParent";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "DisplacedHomemaker";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "TechnicalSkillAssessment";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "TechnicalSkillAssessmentProficiency";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "LastName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FirstName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "MiddleName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Suffix";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Gender";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "BirthDate";
        dt_main.Columns.Add(dc);

        // select student scope
        string str_student_scope = rbl_select.SelectedValue;
        // Builds the extra WHERE text for the chosen scope. "A" adds nothing; "RD" adds nothing
        // here and gets its filter further down.
        string select_subset = "";
        switch (str_student_scope)
        {
            case "A": //"Complete";            
                select_subset = "";
                break;
            case "R":
                string stu_num;
                string str_SubsetOfStudents = "";
                if (lbox_student_sub.Items.Count > 0)
                {
                    // Only subset values that parse as long are kept, so a non-numeric value is
                    // skipped. For example, items "12" and "34" give "12,34,". Removing the
                    // trailing comma leaves "12,34", and the filter becomes " AND s.StudentID IN
                    // (12,34) ".
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        stu_num = lbox_student_sub.Items[i].Value;
                        long stu_id;
                        if (long.TryParse(stu_num, out stu_id))
                        {
                            str_SubsetOfStudents += stu_id.ToString() + ",";
                        }
                    }
                }
                str_SubsetOfStudents = str_SubsetOfStudents.Remove(str_SubsetOfStudents.Length - 1, 1);
                select_subset = " AND s.StudentID IN (" + str_SubsetOfStudents + ") ";
                break;
        }

        // restrict to the selected resident district
        string select_tp_dh = "";
        string join_tp_dh = "";
        string tpdh_columns = "";
        string find_locale = "";

        // For "RD", a derived table numbers each student's Marss rows that have IncludeInMARSS =
        // 1. ROW_NUMBER follows the ORDER BY inside OVER, which is ascending StatusStartDate, so
        // rowrank 1 keeps each student's earliest status row. Its district number and type are
        // then added to the main query's columns.
        if (rbl_select.SelectedValue == "RD")
        {
            join_tp_dh =
                " JOIN ( SELECT m2.StuRefNum, m2.ResidentDistrictNumber, m2.DistrictType, m2.StatusStartDate, ROW_NUMBER() OVER (PARTITION BY m2.StuRefNum ORDER BY m2.StatusStartDate) AS rowrank " +
                " FROM " + t_marss + " m2 " +
                " WHERE m2.IncludeInMARSS = 1 ORDER BY StuRefNum, StatusStartDate DESC) m ON m.StuRefNum = s.StuRefNum " +
                " AND m.rowrank = 1 ";

            tpdh_columns =
                ", m.ResidentDistrictNumber, m.DistrictType, m.StatusStartDate, m.rowrank ";

            int resident_district;
            int.TryParse(ddl_resident_district.SelectedValue, out resident_district);
            // Keeps only students whose kept Marss row has the selected resident district. An
            // unparsable selection filters on 0.
            find_locale = " AND m.ResidentDistrictNumber = " + resident_district.ToString();

        }

        // Returns one row per schedule-grade row whose course has a PerkinsCodes row with
        // ProgramCode above 0. ProgramCode is left-padded to 6 digits and CourseCode to 2.
        // KindergartenGroup is kept only for grade 0, and CourseMinutes starts as the placeholder
        // '00000'. The WHERE tests on s drop any row with no matching student, despite the LEFT
        // JOIN, and keep students in this building with attendance and state reporting flags set
        // and grade 8 or higher. Results are ordered by name, ignoring apostrophes.
        DataTable dt_tmp = (DataTable)DataAccess.RunSqlQuerywithDataTable("SELECT p.CourseNum, sg.Sections" +
            " ,LPAD(CAST(p.ProgramCode AS CHAR ),6,'0')AS ProgramCode" +
            " ,LPAD(CAST(p.CourseCode AS CHAR ),2,'0')AS CourseCode" +
            " ,s.StuRefNum" +
            " ,s.LastName" +
            " ,s.FirstName" +
            " ,s.MiddleName" +
            " ,s.SuffixName" +
            " ,s.Gender" +
            " ,Date_Format(s.DateOfBirth, '%Y%m%d') AS BirthDate" +
            " ,s.StudentID" +
            " ,scro.MarssAlternateID" +
            " ,s.Grade" +
            " ,CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
            " ,CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''))AS StudentName" +
            " ,CAST(s.IsTeenParent AS CHAR) AS TeenParent" +
            " ,CAST(s.IsDisplacedHomemaker AS CHAR) AS DisplacedHomemaker" +
            " ,c.CourseName" +
            " ,c.CourseTermType" +
            " ,c.GradingSchemeID" +
            " ,c.PerkinsTSA" +
            " ,cs.SectionID" +
            " ,cs.TermCode" +
            " ,cs.Period" +
            " ,'00' AS YEAR" +
            " ,'00000' AS CourseMinutes" +
            " ,gs.IsYearSem1Gr" +
            " ,gs.IsTermGrade" +
            " ,gs.IsSubTerm1Gr" +
            " ,gs.IsSubTerm2Gr" +
            " ,gs.IsSubTerm3Gr" +
            " ,sg.ExamGrade" +
            " ,sg.YearGrade" +
            " ,sg.Qtr1Grade" +
            " ,sg.Qtr2Grade" +
            " ,sg.Qtr3Grade" +
            " ,sg.Qtr4Grade" +
            " ,sg.Sem1Grade" +
            " ,sg.Sem2Grade" +
            " ,sg.Tri1Grade" +
            " ,sg.Tri2Grade" +
            " ,sg.Tri3Grade" +
            " ,sg.Hex1Grade" +
            " ,sg.Hex2Grade" +
            " ,sg.Hex3Grade" +
            " ,sg.Hex4Grade" +
            " ,sg.Hex5Grade" +
            " ,sg.Hex6Grade" +
            " ,sg.SummerGrade" +
            tpdh_columns +
            " FROM " + t_sg +" sg " +
            " JOIN " + t_perkins + " p" +
            " ON p.CourseNum = sg.Courses" +
            " LEFT JOIN " + t_students + " s" +
            " ON s.StuRefNum = sg.StuRefNum" +
            " LEFT JOIN " + t_stu_contact_ref_other + " scro" +
            " ON s.StuRefNum = scro.StuRefNum" +
            " LEFT JOIN " + t_courses + " c" +
            " ON c.CourseNum = p.CourseNum" +
            " JOIN " + t_gs + " gs " +
            " ON gs.GradingSchemeID = c.GradingSchemeID " +
            " JOIN " + t_cs + " cs" +
            " ON cs.CourseNum = sg.Courses" +
            " AND cs.SectionID = sg.Sections" + 
            join_tp_dh +
            " WHERE (p.ProgramCode > 0)" +
            " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " AND s.IncludeInAttendance = 1 " +
            " AND s.IsIncludeInStateReporting = 1 " +
            " AND s.grade >= 8 " + 
            select_subset + find_locale +
            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
        // Each query row is one student's section of a coded course. It can yield zero or more
        // output records.
        for (int i = 0; i < dt_tmp.Rows.Count; i++)
        {
            string str_student_name = dt_tmp.Rows[i]["StudentName"].ToString();
            long the_stu_ref_num = Convert.ToInt64(dt_tmp.Rows[i]["StuRefNum"]);
            long student_id = Convert.ToInt64(dt_tmp.Rows[i]["StudentID"]);
            string marss_alternate_id = dt_tmp.Rows[i]["MarssAlternateID"].ToString();
            int student_grade = Convert.ToInt32(dt_tmp.Rows[i]["Grade"]);
            int district_type = 0;
            // DistrictType exists in the result only when the "RD" columns were added, so in other
            // scopes it stays 0.
            if (rbl_select.SelectedValue == "RD")
            {
                district_type = Convert.ToInt32(dt_tmp.Rows[i]["DistrictType"]);
            }
            int kg_group = Convert.ToInt32(dt_tmp.Rows[i]["KindergartenGroup"]);
            string course_name = dt_tmp.Rows[i]["CourseName"].ToString();
            int courseNumber = Convert.ToInt32(dt_tmp.Rows[i]["CourseNum"]);
            int sectionID = Convert.ToInt32(dt_tmp.Rows[i]["SectionID"]);
            int termCode = Convert.ToInt32(dt_tmp.Rows[i]["TermCode"]);
            int ct = Convert.ToInt32(dt_tmp.Rows[i]["CourseTermType"]);
            string program_code = dt_tmp.Rows[i]["ProgramCode"].ToString();
            string course_code = dt_tmp.Rows[i]["CourseCode"].ToString();
            string course_minutes = dt_tmp.Rows[i]["CourseMinutes"].ToString();
            string last_name = dt_tmp.Rows[i]["LastName"].ToString();
            string first_name = dt_tmp.Rows[i]["FirstName"].ToString();
            string middle_name = dt_tmp.Rows[i]["MiddleName"].ToString();
            string suffix = dt_tmp.Rows[i]["SuffixName"].ToString();
            string gender = dt_tmp.Rows[i]["Gender"].ToString();
            string birth_date = dt_tmp.Rows[i]["BirthDate"].ToString();
            string teen_parent = dt_tmp.Rows[i]["TeenParent"].ToString();
            // Only "0" maps to "N". Any other value becomes "Y", including a null flag, which
            // ToString turns into an empty string.
            teen_parent = teen_parent == "0" ? "N" : "Y";
            // These three fields stay "N" from the session-year threshold on. Only earlier years
            // derive them from the course and the student record.
            string displaced_homemaker = "N";
            string perkins_tsa = "N";
            string perkins_tsa_proficiency = "N";
            if (cur_year < 2023)
            {
                // A positive PerkinsTSA number on the course sets the skill-assessment flag to
                // "Y". Proficiency becomes "P" when StudentIsProficient finds a "P" score for that
                // assessment number.
                int tmp_perkins_tsa = Convert.ToInt32(dt_tmp.Rows[i]["PerkinsTSA"]);
                if (tmp_perkins_tsa > 0)
                {
                    perkins_tsa = "Y";
                }
                if (StudentIsProficient(the_stu_ref_num, tmp_perkins_tsa))
                {
                    perkins_tsa_proficiency = "P";
                }
                displaced_homemaker = dt_tmp.Rows[i]["DisplacedHomemaker"].ToString();
                displaced_homemaker = displaced_homemaker == "0" ? "N" : "Y";
            }


            bool semFlag, termFlag, sem1Flag, sem3Flag;
            // Grading-scheme flags that, together with the term type and term code, tell
            // Grades.GetCumCreditCrs which grade slots count for this section.
            semFlag = Convert.ToBoolean(dt_tmp.Rows[i]["IsYearSem1Gr"]);
            termFlag = Convert.ToBoolean(dt_tmp.Rows[i]["IsTermGrade"]);
            sem1Flag = Convert.ToBoolean(dt_tmp.Rows[i]["IsSubTerm1Gr"]);
            sem3Flag = Convert.ToBoolean(dt_tmp.Rows[i]["IsSubTerm3Gr"]);

            // get grades for the grade column
            int gradeSem1 = Convert.ToInt32(dt_tmp.Rows[i]["Sem1Grade"]);
            // Each grade column holds a grade-value LineNumber, where 0 means no grade. The switch
            // below picks one of these per slot.
            int gradeSem2 = Convert.ToInt32(dt_tmp.Rows[i]["Sem2Grade"]);
            int gradeQtr1 = Convert.ToInt32(dt_tmp.Rows[i]["Qtr1Grade"]);
            int gradeQtr2 = Convert.ToInt32(dt_tmp.Rows[i]["Qtr2Grade"]);
            int gradeQtr3 = Convert.ToInt32(dt_tmp.Rows[i]["Qtr3Grade"]);
            int gradeQtr4 = Convert.ToInt32(dt_tmp.Rows[i]["Qtr4Grade"]);
            int gradeTri1 = Convert.ToInt32(dt_tmp.Rows[i]["Tri1Grade"]);
            int gradeTri2 = Convert.ToInt32(dt_tmp.Rows[i]["Tri2Grade"]);
            int gradeTri3 = Convert.ToInt32(dt_tmp.Rows[i]["Tri3Grade"]);
            int gradeHex1 = Convert.ToInt32(dt_tmp.Rows[i]["Hex1Grade"]);
            int gradeHex2 = Convert.ToInt32(dt_tmp.Rows[i]["Hex2Grade"]);
            int gradeHex3 = Convert.ToInt32(dt_tmp.Rows[i]["Hex3Grade"]);
            int gradeHex4 = Convert.ToInt32(dt_tmp.Rows[i]["Hex4Grade"]);
            int gradeHex5 = Convert.ToInt32(dt_tmp.Rows[i]["Hex5Grade"]);
            int gradeHex6 = Convert.ToInt32(dt_tmp.Rows[i]["Hex6Grade"]);
            int gradeSummer = Convert.ToInt32(dt_tmp.Rows[i]["SummerGrade"]);

            int gradeExam = Convert.ToInt32(dt_tmp.Rows[i]["ExamGrade"]);
            int gradeYear = Convert.ToInt32(dt_tmp.Rows[i]["YearGrade"]);

            // Grade-8 rows come back from the query but produce no records; only grade 9 and up
            // are exported.
            if (student_grade >= 9)
            {

                int qtr4Line = Qtr4;
                // After the call, element 0 holds the number of slots and elements 1 through that
                // number hold slot codes that match the constants above. A count of 0 means the
                // section yields nothing.
                int[] arr_grades = new int[6];
                int course_grade = 0;
                string proficiency = "N"; 

                Grades.GetCumCreditCrs(qtr4Line, ct, termCode, semFlag, termFlag, sem1Flag, sem3Flag, ref arr_grades);

                if (arr_grades[0] != 0)
                {
                    for (int j = 0; j < arr_grades[0]; j++)
                    {
                        int grade = arr_grades[j + 1];
                        // Maps the slot code to the matching stored grade for this row.
                        switch (grade)
                        {
                            case SEM1_GRADE:
                                course_grade = gradeSem1;
                                break;

                            case SEM2_GRADE:
                                course_grade = gradeSem2;
                                break;

                            case QTR1_GRADE:
                                course_grade = gradeQtr1;
                                break;

                            case QTR2_GRADE:
                                course_grade = gradeQtr2;
                                break;

                            case QTR3_GRADE:
                                course_grade = gradeQtr3;
                                break;

                            case QTR4_GRADE:
                                course_grade = gradeQtr4;
                                break;

                            case TRI1_GRADE:
                                course_grade = gradeTri1;
                                break;

                            case TRI2_GRADE:
                                course_grade = gradeTri2;
                                break;

                            case TRI3_GRADE:
                                course_grade = gradeTri3;
                                break;

                            case HEX1_GRADE:
                                course_grade = gradeHex1;
                                break;

                            case HEX2_GRADE:
                                course_grade = gradeHex2;
                                break;

                            case HEX3_GRADE:
                                course_grade = gradeHex3;
                                break;

                            case HEX4_GRADE:
                                course_grade = gradeHex4;
                                break;

                            case HEX5_GRADE:
                                course_grade = gradeHex5;
                                break;

                            case HEX6_GRADE:
                                course_grade = gradeHex6;
                                break;

                            case SUMMER_GRADE:
                                course_grade = gradeSummer;
                                break;

                            case EXAM_GRADE:
                                course_grade = gradeExam;
                                break;

                            case YEAR_GRADE:
                                course_grade = gradeYear;
                                break;
                        }

                        // check proficiency grade
                        if (course_grade != 0)
                        {
                            // Finds the grade-value row whose LineNumber equals the grade. A grade
                            // that earns credit marks the record proficient with "P"; otherwise it
                            // is "N".
                            DataRow[] tmp = dt_grade_values.Select("LineNumber = " + course_grade.ToString());
                            bool is_credit = Convert.ToBoolean(tmp[0]["IsCredit"]);
                            proficiency = "N";
                            if (is_credit)
                            {
                                proficiency = "P";
                            }
                            // new way of establishing min - add up all the courses and divide them by number of courses
                            if (arr_grades[0] > 0)
                            {
                                // The section's total minutes are split evenly across its graded
                                // slots with integer division. For example, 251 minutes over 2
                                // slots gives 125 on each of the two records.
                                grade = GetCourseMinutes(the_stu_ref_num, student_grade,
                                    kg_group, courseNumber, sectionID, int_days_in_cycle) / arr_grades[0];
                                course_minutes = grade.ToString();
                            }
                            // old way of establishing min - from schoolinfo
                            else
                            {
                                grade = GetCourseMinutes(the_stu_ref_num, student_grade,
                                kg_group, courseNumber, sectionID, int_days_in_cycle);
                                course_minutes = grade.ToString();
                            }

                            // One record is added per slot with a nonzero grade, so a course
                            // graded in two semesters produces two records with the same course
                            // code.
                            AddMainDataTableRow(str_student_name, student_id, marss_alternate_id, student_grade, course_name,
                                program_code, course_code, course_minutes, course_grade, proficiency, teen_parent, displaced_homemaker, perkins_tsa,
                                perkins_tsa_proficiency, last_name, first_name, middle_name, suffix, gender, birth_date, district_type,
                                dt_grade_values, dt_main);
                        }
                    } //for (int j = 0; j < arr_grades[0]; j++)
                } // if arr_grades[0] != 0
            }
        }
        // The file is built only after every row has been processed. The call ends the response.
        ExportPerkinsFile(dt_main);
    }


    /// <summary>
    /// Exports a fixed-length file for the Perkins Data
    /// Each item has to be padded to its field length.
    /// </summary>
    /// <param name="dt"></param>
    protected void ExportPerkinsFile(DataTable dt)
    {
        // File name is "P", then the 4-digit district, the 2-digit district type, the 3-digit
        // building, ".E", and the license fall year plus one, padded to at least 2 digits. For
        // example, district "12", type "1", building "5" and fall year 7 give "P001201005.E08".
        string bldg_num = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string district_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string district_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        string fiscal_year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string filename = "P" + district_num + district_type + bldg_num + ".E" + fiscal_year;

        // GetTempFileName creates an empty temp file and returns its path. FileMode.Create then
        // opens it for writing, overwriting any content.
        string sPerkinsFilePath = System.IO.Path.GetTempFileName();

        FileStream newPerkinsFile = new FileStream(sPerkinsFilePath, FileMode.Create);
        StreamWriter m_sWriter = new StreamWriter(newPerkinsFile);
        StringBuilder tabDelimited = new StringBuilder();

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // In "RD" scope each record is stamped with the selected resident district, that
            // record's district type and the selected school instead of the building's own license
            // values. The file name keeps the license values.
            if (rbl_select.SelectedValue == "RD")
            {
                district_num = ddl_resident_district.SelectedValue.PadLeft(4, '0');
                district_type = dt.Rows[i]["DistrictType"].ToString().PadLeft(2, '0');
                bldg_num = ddl_school.SelectedValue.PadLeft(3, '0');
            }
            // With a 2-character year, this prefix is 11 characters: year 2, district 4, type 2,
            // building 3.
            string school_year = fiscal_year + district_num + district_type + bldg_num;
            // PadLeft only lengthens a value. A value already longer than its width is written
            // whole, and every later field then starts later in the record.
            string marss_id = dt.Rows[i]["MarssAlternateID"].ToString().PadLeft(13, '0');
            string program_code = dt.Rows[i]["ProgramCode"].ToString().PadLeft(6, '0');
            string course_code = dt.Rows[i]["CourseCode"].ToString().PadLeft(2, '0');
            string course_minutes = dt.Rows[i]["CourseMinutes"].ToString().PadLeft(5, '0');

            // Single-character flags, each "Y", "N" or "P", as set in loadPerkins.
            string proficiency = dt.Rows[i]["Proficiency"].ToString();
            string teen_parent = dt.Rows[i]["TeenParent"].ToString();
            string displaced_homemaker = dt.Rows[i]["DisplacedHomemaker"].ToString();
            string perkins_tsa = dt.Rows[i]["TechnicalSkillAssessment"].ToString();
            string perkins_tsa_proficiency = dt.Rows[i]["TechnicalSkillAssessmentProficiency"].ToString();

            string last_name = dt.Rows[i]["LastName"].ToString();
            // Each name part is cleaned and then right-padded to 40 characters. As with PadLeft, a
            // longer value is not shortened.
            last_name = MassageStringForPermittedCharactersOnly(last_name);
            last_name = last_name.PadRight(40, ' ');

            string first_name = dt.Rows[i]["FirstName"].ToString();
            first_name = MassageStringForPermittedCharactersOnly(first_name);
            first_name = first_name.PadRight(40, ' ');

            string middle_name = dt.Rows[i]["MiddleName"].ToString();
            middle_name = MassageStringForPermittedCharactersOnly(middle_name);
            middle_name = middle_name.PadRight(40, ' ');

            string suffix = dt.Rows[i]["Suffix"].ToString();
            suffix = MassageStringForPermittedCharactersOnly(suffix);
            suffix = suffix.PadRight(4, ' ');
            // The suffix alone is cut to exactly 4 characters, so it never exceeds its width.
            if (suffix.Length > 4)
            {
                suffix = suffix.Substring(0, 4);
            }

            string gender = dt.Rows[i]["Gender"].ToString();
            // Any value other than "M", including an empty one, is written as "F".
            if (gender != "M")
            {
                gender = "F";
            }
            // Already formatted as yyyyMMdd (8 characters) by the query's Date_Format; a null
            // birth date gives an empty string.
            string date_of_birth = dt.Rows[i]["BirthDate"].ToString();

            // Fields are appended with no separators, in fixed order, and each record ends with
            // CRLF. When every value fits its width, a record is 175 characters: 11 + 13 + 6 + 2 +
            // 5 + five 1-character flags + 3 × 40 + 4 + 1 + 8.
            tabDelimited.Append(school_year);
            tabDelimited.Append(marss_id);
            tabDelimited.Append(program_code);
            tabDelimited.Append(course_code);
            tabDelimited.Append(course_minutes);
            tabDelimited.Append(proficiency);
            tabDelimited.Append(teen_parent);
            tabDelimited.Append(displaced_homemaker);
            tabDelimited.Append(perkins_tsa);
            tabDelimited.Append(perkins_tsa_proficiency);
            tabDelimited.Append(last_name);
            tabDelimited.Append(first_name);
            tabDelimited.Append(middle_name);
            tabDelimited.Append(suffix);
            tabDelimited.Append(gender);
            tabDelimited.Append(date_of_birth);
            tabDelimited.Append("\r\n");
        }


        // Closing the writer flushes it and closes the file stream, so the file is complete before
        // it is sent.
        m_sWriter.Write(tabDelimited.ToString());
        m_sWriter.Close();
        FileInfo fileinfo = new FileInfo(sPerkinsFilePath);

        // Clears any buffered page output so the download contains only the file. The attachment
        // header makes the browser save it under the built name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";

        Response.WriteFile(fileinfo.FullName);

        // The content is flushed to the client before the temp file is deleted. Response.End then
        // stops the page by throwing ThreadAbortException, so no page markup is appended.
        Response.Flush();
        fileinfo.Delete();
        Response.End();
    }


    /// <summary>
    /// Returns a string if it has only A-Z,'-,Space else make that char a space
    /// </summary>
    /// <param name="TempStr_str"></param>
    /// <returns></returns>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        // Trims the ends first and then swaps each character outside ASCII letters, apostrophe,
        // hyphen and space for a space. The length after trimming is kept. For example, "Ab.c-d1"
        // becomes "Ab c-d ", and accented letters also become spaces.
        TempStr_str = TempStr_str.Trim();
        char[] charstr = TempStr_str.ToCharArray();

        string permitted_chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
        for (int i = 0; i < charstr.Length; i++)
        {
            if (!permitted_chars.Contains(charstr[i].ToString()))
            {
                charstr[i] = ' ';
            }
        }
        return new string(charstr);
    }


    /// <summary>
    /// AddMainDataTableRow
    /// </summary>
    /// <param name="student_name"></param>
    /// <param name="student_id"></param>
    /// <param name="marss_id"></param>
    /// <param name="student_grade"></param>
    /// <param name="course_name"></param>
    /// <param name="program_code"></param>
    /// <param name="course_code"></param>
    /// <param name="course_minutes"></param>
    /// <param name="course_grade"></param>
    /// <param name="proficiency"></param>
    /// <param name="teen_parent"></param>
    /// <param name="displaced_homemaker"></param>
    /// <param name="perkins_tsa"></param>
    /// <param name="perkins_tsa_proficiency"></param>
    /// <param name="last_name"></param>
    /// <param name="first_name"></param>
    /// <param name="middle_name"></param>
    /// <param name="suffix"></param>
    /// <param name="gender"></param>
    /// <param name="birth_date"></param>
    /// <param name="district_type"></param>
    /// <param name="dt_grade_values"></param>
    /// <param name="dt_main"></param>
    protected void AddMainDataTableRow(string student_name, long student_id, string marss_id, int student_grade,
        string course_name, string program_code, string course_code, string course_minutes, int course_grade, 
        string proficiency, string teen_parent, string displaced_homemaker, string perkins_tsa, 
        string perkins_tsa_proficiency, string last_name, string first_name, string middle_name, string suffix, 
        string gender, string birth_date, int district_type, 
        DataTable dt_grade_values, DataTable dt_main)
    {
        // Looks up the display name of the grade. A grade of 0 that matches a LineNumber of 0 is
        // marked "None" and adds no row. A grade that matches no LineNumber leaves grade_value
        // empty, and the row is still added.
        string grade_value = "";
        // test grade values for the matching value
        for (int i = 0; i < dt_grade_values.Rows.Count; i++)
        {
            if (course_grade == Convert.ToInt32(dt_grade_values.Rows[i]["LineNumber"]))
            {
                if (course_grade != 0)
                {
                    grade_value = dt_grade_values.Rows[i]["Name"].ToString();
                }
                else
                {
                    grade_value = "None";
                }
                break;
            }
        }
        // this inserts the row into the main table
        if (grade_value != "None")
        {
            // String codes stored in the Int32 columns lose their leading zeros here;
            // ExportPerkinsFile pads them back.
            DataRow row = dt_main.NewRow();
            row["StudentName"] = student_name;
            row["StudentGrade"] = student_grade;
            row["MarssAlternateID"] = marss_id;
            row["CourseName"] = course_name;
            row["ProgramCode"] = program_code;
            row["CourseCode"] = course_code;
            row["CourseMinutes"] = course_minutes;
            row["GradeValue"] = grade_value;
            row["Proficiency"] = proficiency;
            row["TeenParent"] = teen_parent;
            row["DisplacedHomemaker"] = displaced_homemaker;
            row["TechnicalSkillAssessment"] = perkins_tsa;
            row["TechnicalSkillAssessmentProficiency"] = perkins_tsa_proficiency;
            row["LastName"] = last_name;
            row["FirstName"] = first_name;
            row["MiddleName"] = middle_name;
            row["Suffix"] = suffix;
            row["Gender"] = gender;
            row["BirthDate"] = birth_date;
            row["DistrictType"] = district_type;

            dt_main.Rows.Add(row);
        }
    }

    /// <summary>
    /// Count the days that the course is met in the section
    /// </summary>
    /// <param name="in_crsNum"></param>
    /// <param name="in_sectionID"></param>
    /// <returns></returns>
    protected int GetNumDays(int in_crsNum, int in_sectionID)
    {
        // Returns the number of day rows with IsDayMet = 1 for this course section, which
        // GetCourseMinutes uses as the section's meeting days.
        string crsdaystable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string sql =
            "SELECT CourseNum, SectionID, DayNumber, IsDayMet " +
            " FROM " + crsdaystable +
            " WHERE CourseNum = " + in_crsNum.ToString() +
            " AND SectionID = " + in_sectionID.ToString() +
            " AND IsDayMet = 1;";
        DataTable daysTable = (DataTable)DataAccess.RunSqlQuerywithDataTable(sql);

        return daysTable.Rows.Count;
    }

    protected int GetNumPeriods(int in_crsNum, int in_sectionID)
    {
        // Returns SchoolPeriods from the first row of the building's admin info; GetCourseMinutes
        // divides by it.
        string crsAdmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string selectQuery = " SELECT  SchoolPeriods FROM " + crsAdmin + ";";
        DataTable dt = (DataTable)DataAccess.RunSqlQuerywithDataTable(selectQuery);

        return Convert.ToInt32(dt.Rows[0]["SchoolPeriods"]);
    }


    /// <summary>
    /// Consider kindergarten and 
    /// IF there are 60 days in a cycle and a class takes up 2 days, there is another column to the left
    /// SysInfo_DaysCycle.DaysInCycle is stored at 60 and courseSectionDays.RequiredDays is stored at 2
    /// </summary>
    /// <param name="the_stu_ref_num"></param>
    /// <param name="stu_grade"></param>
    /// <param name="kg_group"></param>
    /// <param name="courseNumber"></param>
    /// <param name="sectionID"></param>
    /// <param name="int_days_in_cycle"></param>
    /// <returns></returns>
    protected int GetCourseMinutes(long the_stu_ref_num, int stu_grade, int kg_group, 
        int courseNumber, int sectionID, int int_days_in_cycle)
    {
        // get school data
        string schoolDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string termTypesTable = "Static_TermTypes";

        int gradeLineNum;        
        // Picks the school-data row for the student's grade. Kindergarten with a group above 0
        // uses the group minus one, so group 2 uses row 1. Other students use grade plus 6, so
        // grade 10 uses row 16.
        if (stu_grade == 0 && kg_group > 0)
        {
            gradeLineNum = kg_group - 1;
        }
        else
        {
            gradeLineNum = stu_grade + 6;
        }
        // select number of days in cycle and the number of minutes per period
                
        DataTable schoolGradeTbl = (DataTable)DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, GradeLevel, SchoolGradeData03, SchoolGradeData05 " +
            "FROM " + schoolDataTable + " " +
            "WHERE LineNumber = '" + gradeLineNum.ToString() + "';");
        int min_days_in_cycle, in_schoolperiods, in_periodMinutes;
        // SchoolGradeData03 is used as the number of school periods and SchoolGradeData05 as the
        // minutes per period in the formulas below.
        in_schoolperiods = Convert.ToInt32(schoolGradeTbl.Rows[0]["SchoolGradeData03"]);
        in_periodMinutes = Convert.ToInt32(schoolGradeTbl.Rows[0]["SchoolGradeData05"]);

        // select block length
        DataTable courseTermTbl = (DataTable)DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.CourseNum, c.CourseName, c.CourseTermType, c.BlockLength, t.TermTypeMatch " +
            "FROM " + coursesTable + " c " +
            "LEFT JOIN " + termTypesTable + " t " +
            "ON c.CourseTermType = t.TermTypeID " +
            "WHERE c.CourseNum = '" + courseNumber.ToString() + "';");
        // BlockLength counts extra periods the course spans, and TermTypeMatch comes from the
        // course's term type. If there is no term-type match, the null value read here leaves no
        // usable divisor.
        int blocklength = Convert.ToInt32(courseTermTbl.Rows[0]["BlockLength"]);
        min_days_in_cycle = Convert.ToInt32(courseTermTbl.Rows[0]["TermTypeMatch"]);

        // get num of section days
        int int_course_days = GetNumDays(courseNumber, sectionID);

        // calculate days per cycle
        float days_per_cycle;
        // Scales the period count by the term type and by the share of cycle days the section
        // meets. A TermTypeMatch of 0 or less yields 0 minutes.
        if (min_days_in_cycle > 0)
        {
            days_per_cycle = (((float)in_schoolperiods / (float)min_days_in_cycle)) * ((float)int_course_days / (float)int_days_in_cycle);
        }
        else
        {
            days_per_cycle = 0;
        }

        // calculate minutes per course
        int in_numPeriods = GetNumPeriods(courseNumber, sectionID);
        float minutes_per_course;        
        // Minutes for one meeting: period minutes times (BlockLength + 1), spread over the
        // school's period count. For example, 6 periods, TermTypeMatch 2, 3 met days in a 6-day
        // cycle give 1.5. With 50-minute periods, BlockLength 0 and 6 periods this gives 8.33, and
        // 1.5 × 8.33 = 12.5 rounds away from zero to 13.
        minutes_per_course = ((float)in_periodMinutes * (float)(blocklength + 1)) / (float)in_numPeriods;

        return ((int)Math.Round((double)(days_per_cycle * (minutes_per_course)), MidpointRounding.AwayFromZero));
    }


    /// <summary>
    /// StudentIsProficient
    /// </summary>
    /// <param name="the_stu_ref_num"></param>
    /// <param name="perkins_tsa"></param>
    /// <returns></returns>
    protected bool StudentIsProficient(long the_stu_ref_num, int perkins_tsa)
    {
        string testTable = "static_PerkinsTechnicalSkillsAssessments";
        string testScoresTable = "TestScores";
        // Joins this student's test scores to the assessments carrying the given TSA number.
        DataTable dt =
            (DataTable)DataAccess.RunSqlQuerywithDataTable
            ("SELECT sc.Score " +
            ", tsa.TSA_Num " +

            "FROM " + testScoresTable + " sc " +
            "join " + testTable + " tsa " +
            "ON sc.TestID = tsa.TestID " +
            "AND sc.StuRefNum =" + the_stu_ref_num.ToString() + " WHERE tsa.TSA_Num=" + perkins_tsa.ToString() + ";");
        // Returns true on the first score that is "P" after trimming, and false if there are no
        // rows or no such score.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string score = dt.Rows[i]["Score"].ToString().Trim();
            if (score == "P")
            {
                return true;
            }
        }
        return false;
    }
    #endregion
}
