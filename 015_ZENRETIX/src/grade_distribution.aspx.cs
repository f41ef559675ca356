/*
 * Counts schedule grades by grade value for one building and shows the counts grouped by course,
 * by student grade level and by teacher. The search and export paths both turn the control
 * selections into SQL filter fragments, load every matching grade row once into a detail table,
 * and pass that table with the same filters to the three Calculate methods. Each of those queries
 * its own keys with zeroed count columns, tallies detail rows through a GradeCounter method and
 * drops rows with nothing counted. The partial tables are merged, labelled with grade value names,
 * then bound to the grid or handed through Session to a CSV export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Transactions;
using System.Data;

public partial class grade_distribution : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. The export registration sits before the IsPostBack test so it is in
    /// force on postbacks too, where the export click actually arrives; the panel choice,
    /// permission call and control defaults run only on the first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes btn_export cause a full postback instead of an asynchronous one. File output
        // written to the response cannot travel inside a partial update-panel response, so without
        // this the export click would not deliver a download.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        // Defaults are set only on the first request; on postbacks the list box and dropdowns keep
        // their posted selections through view state, and resetting them here would overwrite the
        // user's choices before the click handlers read them.
        if (!this.Page.IsPostBack)
        {
            /*---STOP HERE IF LOGGED INTO A DISTRICT-------------------------------------*/
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // For a district login only the in-district panel is shown and the method returns
                // at once, so the grade lists stay empty, no defaults are set and the permission
                // call below is not reached.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                // For a single-building login the report panel is shown and set-up carries on
                // below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            //-----------------------------------------------------

            //---Check user permission----------------------------
            CurrentUserSettings.GetCurrentUserPriv(3);
            //-----------------------------------------------------


            //---SET GENDER OPTION LABEL---
            string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            // The label follows the licensed state of the first building; the same state test
            // later decides whether the SQL filter uses scro.BirthSex or s.Gender and which word
            // the search title uses.
            if (lic_state == "IA") lbl_gender_filter.Text = "Sex:";
            else lbl_gender_filter.Text = "Gender:";

            //D E F A U L T S
            lbox_course_grade_types.SelectedIndex = 0;
            // Both grade dropdowns must be bound before their SelectedIndex values are set two
            // lines down, because an index can only be chosen once the items exist.
            LoadGrades();
            // Only ever adds an X entry, and only when its three conditions hold; nothing here
            // removes or reorders the existing gender entries, so the filter values M, F and X
            // keep meaning the same thing.
            FillGenderDropDownListIA();
            // The default range spans the whole list: the first item is the lower bound and the
            // last item the upper bound, e.g. with 14 grade items the range is index 0 to index
            // 13.
            ddl_grade_from.SelectedIndex = 0;
            // Count minus one is the last valid index; if the grade loader returned no rows this
            // would be -1, which clears the selection rather than picking an item.
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

            //Disable print button
            btn_print.Enabled = false;
        }
    }
    
    /// <summary>
    /// Fetches the grade list once and binds the same DataTable to both range dropdowns, so the
    /// from and to lists hold identical items in identical order; Page_Load relies on that when it
    /// picks the first and last index.
    /// </summary>
    protected void LoadGrades()
    {

        DataTable dt_grades;
        // The rows must carry Grade and GradeNumber columns, since both dropdowns bind to those
        // names below and DataBind fails if a named field is absent.
        dt_grades = NorleTro.Student.LoadGradesAllBuilding(false);


        // Grade is the text the user sees; GradeNumber becomes SelectedValue, which
        // CleanGradeValue trims before it goes into SQL. A K in that value switches the range code
        // to kindergarten-group logic.
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();

        // Same binding as the from list; the two lists must stay in step because the range code
        // treats them as one ordered scale from lowest to highest.
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();

    }

    /// <summary>
    /// Keeps only digits, the capital letter K and hyphens, in their original order. Examples: "K2"
    /// stays "K2", " 10 " becomes "10", "Gr 3" becomes "3", and "k1" becomes "1" because a
    /// lowercase k is dropped. Null comes back as null and an empty string stays empty.
    /// </summary>
    protected static string CleanGradeValue(string value)
    {
        if (value == null) return value;
        // Where tests each character and ToArray hands the survivors to the string constructor;
        // nothing is reordered, only removed.
        return new string(value.Where(ch => char.IsDigit(ch) || ch == 'K' || ch == '-').ToArray());
    }

    /// <summary>
    /// Builds the same merged table as a search, reshapes it for a CSV file and hands it over
    /// through four Session keys before calling the export routine. The keys must be in place first
    /// because that routine takes no arguments.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // createExport also rewrites lbl_title and renames each count column after its grade
        // value, so from here columns 2 onward already carry grade names instead of LineNumber
        // names.
        DataTable dt = createExport();
        // Renames by the name Name, which createExport leaves alone; the count columns can no
        // longer be reached by their LineNumber names at this point.
        dt.Columns["Name"].ColumnName = "Course/Grade/Teacher";
        // IsTeacher and Number are dropped only after createExport has used them: IsTeacher chose
        // which rows got the number appended to their name, and Number was read by position as
        // column 0. The file keeps the name column followed by the grade columns.
        dt.Columns.Remove("IsTeacher");
        dt.Columns.Remove("Number");

        // File name, comma delimiter, a header row count of "0" stored as text, and the table
        // itself, all set before the export call reads the session.
        Session["ExportFileName"] = "Grade_Distribution.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;

        // Called last, after every Session value it depends on has been written.
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Adds one to a single count cell: course_grade, which callers fill with a grade value read
    /// from one of the grade columns, picks LineNumber0 to LineNumber16, and the_row picks the
    /// teacher row. Example: course_grade 4 on row 2 turns Rows[2]["LineNumber4"] from 0 into 1.
    /// Values below 0 or above 16 reach the default case and are not counted.
    /// </summary>
    protected void GradeCounterByTeacher(int course_grade, DataTable dt_by_teacher, int the_row)
    {
        // Each case reads the current cell through Convert.ToInt32 and writes it back plus one;
        // the cell starts at the literal 0 placed there by the key query.
        switch (course_grade)
        {
            //---SUMMER------------------
            case 0:
                // A grade value of 0 lands here, so the zero column collects entries whose grade
                // value is 0.
                dt_by_teacher.Rows[the_row]["LineNumber0"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber0"]) + 1; 
                break;
            //---FULL YEAR---------------
            case 1:
                dt_by_teacher.Rows[the_row]["LineNumber1"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber1"]) + 1; 
                break;
            //---SEM 1 -------------------
            case 2:
                dt_by_teacher.Rows[the_row]["LineNumber2"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber2"]) + 1; 
                break;
            //---SEM 2 -------------------
            case 3:
                dt_by_teacher.Rows[the_row]["LineNumber3"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber3"]) + 1; 
                break;
            //---QTR 1 -------------------
            case 4:
                dt_by_teacher.Rows[the_row]["LineNumber4"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber4"]) + 1; 
                break;
            //---QTR 2 -------------------
            case 5:
                dt_by_teacher.Rows[the_row]["LineNumber5"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber5"]) + 1; 
                break;
            //---QTR 3 -------------------
            case 6:
                dt_by_teacher.Rows[the_row]["LineNumber6"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber6"]) + 1; 
                break;
            //---QTR 4 -------------------
            case 7:
                dt_by_teacher.Rows[the_row]["LineNumber7"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber7"]) + 1; 
                break;
            //---TRIMESTER 1 --------------
            case 8:
                dt_by_teacher.Rows[the_row]["LineNumber8"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber8"]) + 1; 
                break;
            //---TRIMESTER 2 --------------
            case 9:
                dt_by_teacher.Rows[the_row]["LineNumber9"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber9"]) + 1; 
                break;
            //---TRIMESTER 3 --------------
            case 10:
                dt_by_teacher.Rows[the_row]["LineNumber10"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber10"]) + 1; 
                break;
            //---HEX 1 --------------------
            case 11:
                dt_by_teacher.Rows[the_row]["LineNumber11"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber11"]) + 1; 
                break;
            //---HEX 2 --------------------
            case 12:
                dt_by_teacher.Rows[the_row]["LineNumber12"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber12"]) + 1; 
                break;
            //---HEX 3 --------------------
            case 13:
                dt_by_teacher.Rows[the_row]["LineNumber13"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber13"]) + 1; 
                break;
            //---HEX 4 --------------------
            case 14:
                dt_by_teacher.Rows[the_row]["LineNumber14"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber14"]) + 1; 
                break;
            //---HEX 5 --------------------
            case 15:
                dt_by_teacher.Rows[the_row]["LineNumber15"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber15"]) + 1; 
                break;
            //---HEX 6 --------------------
            case 16:
                dt_by_teacher.Rows[the_row]["LineNumber16"] = Convert.ToInt32(dt_by_teacher.Rows[the_row]["LineNumber16"]) + 1; 
                break;
            //----------------------------
            default:
                // Out-of-range grade values end here without touching the row, so they never
                // appear in any count.
                break;
        }
    }

    /// <summary>
    /// Same increment rule as the teacher counter, applied to the table keyed by student grade
    /// level: course_grade 0 to 16 raises LineNumber0 to LineNumber16 on row the_row by one, and
    /// any other value is ignored. the_row must be a valid index for dt_by_grade, or Rows[the_row]
    /// throws.
    /// </summary>
    protected void GradeCounterByStudentGrade(int course_grade, DataTable dt_by_grade, int the_row)
    {
        // e.g. a grade value of 16 read from Sem1Grade raises LineNumber16 on that row, while a
        // value of 17 or -1 leaves it untouched.
        switch (course_grade)
        {
            //---SUMMER------------------
            case 0:
                // Writing through the column name means the cell keeps its column type; the key
                // query made every count column numeric by selecting 0.
                dt_by_grade.Rows[the_row]["LineNumber0"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber0"]) + 1;
                break;
            //---FULL YEAR---------------
            case 1:
                dt_by_grade.Rows[the_row]["LineNumber1"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber1"]) + 1;
                break;
            //---SEM 1 -------------------
            case 2:
                dt_by_grade.Rows[the_row]["LineNumber2"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber2"]) + 1;
                break;
            //---SEM 2 -------------------
            case 3:
                dt_by_grade.Rows[the_row]["LineNumber3"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber3"]) + 1;
                break;
            //---QTR 1 -------------------
            case 4:
                dt_by_grade.Rows[the_row]["LineNumber4"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber4"]) + 1;
                break;
            //---QTR 2 -------------------
            case 5:
                dt_by_grade.Rows[the_row]["LineNumber5"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber5"]) + 1;
                break;
            //---QTR 3 -------------------
            case 6:
                dt_by_grade.Rows[the_row]["LineNumber6"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber6"]) + 1;
                break;
            //---QTR 4 -------------------
            case 7:
                dt_by_grade.Rows[the_row]["LineNumber7"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber7"]) + 1;
                break;
            //---TRIMESTER 1 --------------
            case 8:
                dt_by_grade.Rows[the_row]["LineNumber8"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber8"]) + 1;
                break;
            //---TRIMESTER 2 --------------
            case 9:
                dt_by_grade.Rows[the_row]["LineNumber9"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber9"]) + 1;
                break;
            //---TRIMESTER 3 --------------
            case 10:
                dt_by_grade.Rows[the_row]["LineNumber10"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber10"]) + 1;
                break;
            //---HEX 1 --------------------
            case 11:
                dt_by_grade.Rows[the_row]["LineNumber11"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber11"]) + 1;
                break;
            //---HEX 2 --------------------
            case 12:
                dt_by_grade.Rows[the_row]["LineNumber12"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber12"]) + 1;
                break;
            //---HEX 3 --------------------
            case 13:
                dt_by_grade.Rows[the_row]["LineNumber13"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber13"]) + 1;
                break;
            //---HEX 4 --------------------
            case 14:
                dt_by_grade.Rows[the_row]["LineNumber14"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber14"]) + 1;
                break;
            //---HEX 5 --------------------
            case 15:
                dt_by_grade.Rows[the_row]["LineNumber15"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber15"]) + 1;
                break;
            //---HEX 6 --------------------
            case 16:
                dt_by_grade.Rows[the_row]["LineNumber16"] = Convert.ToInt32(dt_by_grade.Rows[the_row]["LineNumber16"]) + 1;
                break;
            //----------------------------
            default:
                // Values outside 0 to 16 are ignored here as well.
                break;
        }
    }

    /// <summary>
    /// Course-table version of the same counter. CalculateCourseCounts calls it once per counted
    /// grade, so a detail row that passes several gates, say a term grade and an exam grade, adds
    /// to two cells, or twice to the same cell when both grades hold the same value.
    /// </summary>
    protected void GradeCounterByCourse(int course_grade, DataTable dt_by_course, int the_row)
    {
        // Example: three students in one course whose counted Qtr1Grade is 5 bring that course's
        // LineNumber5 to 3.
        switch (course_grade)
        {
            //---SUMMER------------------
            case 0:
                // Reads and writes the same cell in one statement; nothing else touches the course
                // table while the tally loop runs.
                dt_by_course.Rows[the_row]["LineNumber0"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber0"]) + 1;
                break;
            //---FULL YEAR---------------
            case 1:
                dt_by_course.Rows[the_row]["LineNumber1"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber1"]) + 1;
                break;
            //---SEM 1 -------------------
            case 2:
                dt_by_course.Rows[the_row]["LineNumber2"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber2"]) + 1;
                break;
            //---SEM 2 -------------------
            case 3:
                dt_by_course.Rows[the_row]["LineNumber3"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber3"]) + 1;
                break;
            //---QTR 1 -------------------
            case 4:
                dt_by_course.Rows[the_row]["LineNumber4"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber4"]) + 1;
                break;
            //---QTR 2 -------------------
            case 5:
                dt_by_course.Rows[the_row]["LineNumber5"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber5"]) + 1;
                break;
            //---QTR 3 -------------------
            case 6:
                dt_by_course.Rows[the_row]["LineNumber6"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber6"]) + 1;
                break;
            //---QTR 4 -------------------
            case 7:
                dt_by_course.Rows[the_row]["LineNumber7"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber7"]) + 1;
                break;
            //---TRIMESTER 1 --------------
            case 8:
                dt_by_course.Rows[the_row]["LineNumber8"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber8"]) + 1;
                break;
            //---TRIMESTER 2 --------------
            case 9:
                dt_by_course.Rows[the_row]["LineNumber9"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber9"]) + 1;
                break;
            //---TRIMESTER 3 --------------
            case 10:
                dt_by_course.Rows[the_row]["LineNumber10"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber10"]) + 1;
                break;
            //---HEX 1 --------------------
            case 11:
                dt_by_course.Rows[the_row]["LineNumber11"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber11"]) + 1;
                break;
            //---HEX 2 --------------------
            case 12:
                dt_by_course.Rows[the_row]["LineNumber12"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber12"]) + 1;
                break;
            //---HEX 3 --------------------
            case 13:
                dt_by_course.Rows[the_row]["LineNumber13"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber13"]) + 1;
                break;
            //---HEX 4 --------------------
            case 14:
                dt_by_course.Rows[the_row]["LineNumber14"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber14"]) + 1;
                break;
            //---HEX 5 --------------------
            case 15:
                dt_by_course.Rows[the_row]["LineNumber15"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber15"]) + 1;
                break;
            //---HEX 6 --------------------
            case 16:
                dt_by_course.Rows[the_row]["LineNumber16"] = Convert.ToInt32(dt_by_course.Rows[the_row]["LineNumber16"]) + 1;
                break;
            //----------------------------
            default:
                // Ignored values leave the row's total unchanged, which can leave a course with
                // all zeros and so get it removed later.
                break;
        }
    }

    /// <summary>
    /// Produces one row per distinct course with at least one counted grade. It queries course keys
    /// with seventeen count columns set to 0 and IsTeacher 'N', then for each key picks that
    /// course's rows out of dt_temp, the detail rows loaded by the caller, and hands each counted
    /// grade to GradeCounterByCourse. The filter fragments must be the ones used to build dt_temp
    /// so keys and detail rows cover the same students. grade_type_list holds the selected list
    /// values that gate which grade columns count.
    /// </summary>
    protected DataTable CalculateCourseCounts(string SQL_grade_filter, string SQL_gender_filter, string[] grade_type_list, DataTable dt_temp)
    {
        //---table name definitions------------------
        string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
        // Students and ScheduleGrades names come from the year helper, Courses and CourseSections
        // from the year-and-building helper, while StuContactRefOther is a fixed name; the joins
        // mirror the detail query so the keys match its rows.
        string tbl_name_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_name_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_name_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tbl_name_stucontact = "StuContactRefOther";
        //---ensure that UserCourseID presents the actual course number when Year >= 2021
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // A missing schoolSpecsYear session value converts to 0 through Convert.ToInt16, which
        // takes the CourseNum branch.
        string q = "";
        // The course key depends on the school year: at or above the threshold it is UserCourseID
        // cast to a signed integer, below it CourseNum. The same choice is repeated in ORDER BY
        // and in the Select filter inside the loop, and all three have to change together.
        if (schoolYear >= 2021) q = "SELECT DISTINCT CAST(c.UserCourseID AS SIGNED) AS Number ";
        else q = "SELECT DISTINCT CAST(c.CourseNum AS SIGNED) AS Number ";

        // The count columns are literal zeros in descending order, LineNumber16 first and
        // LineNumber0 last, right after Number and Name. That order matters: the callers rename or
        // head columns by position from index 2, pairing index 2 with the highest grade line.
        q += ", c.CourseName AS Name , 0 AS LineNumber16 , 0 AS LineNumber15 , 0 AS LineNumber14 , 0 AS LineNumber13 , 0 AS LineNumber12 , 0 AS LineNumber11 , 0 AS LineNumber10 , 0 AS LineNumber9 , 0 AS LineNumber8 , 0 AS LineNumber7 , 0 AS LineNumber6 , 0 AS LineNumber5 , 0 AS LineNumber4 , 0 AS LineNumber3 , 0 AS LineNumber2 , 0 AS LineNumber1 , 0 AS LineNumber0 , 'N' AS IsTeacher ";
        q += "FROM " + tbl_name_students + " s ";
        // Inner joins keep only students with a schedule grade row, a StuContactRefOther row and a
        // matching section and course, so a student lacking any of these adds no key, as in the
        // detail query.
        q += "JOIN " + tbl_name_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum ";
        q += "JOIN " + tbl_name_stucontact + " scro ON s.StuRefNum = scro.StuRefNum ";
        q += "JOIN " + tbl_name_coursesections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        q += "JOIN " + tbl_name_courses + " c ON c.CourseNum = cs.CourseNum ";
        // The building number is joined into the text directly; each filter fragment that follows
        // starts with AND and ends with a space, so they slot in between this condition and the
        // IsMember check.
        q += "WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        q += SQL_grade_filter;
        q += SQL_gender_filter;
        q += "AND s.IsMember = 1 ";
        // Sorting by the same key expression as the SELECT keeps the course rows in key order,
        // which is the order they later appear in the merged table.
        if (schoolYear >= 2021) q += "ORDER BY CAST(c.UserCourseID AS SIGNED);";
        else q += "ORDER BY c.CourseNum;";
        
        // DISTINCT covers Number and Name together, so a key that carries two different course
        // names yields two rows.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        // a is both the loop index and the row index passed to the counter, so rows must not be
        // added to or removed from dt until this loop ends; deletion is left to the pass after it.
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            // Number is turned back into text for a DataTable.Select expression, e.g. key 305
            // gives "UserCourseID = 305" at or above the year threshold and "CourseNum = 305"
            // below it.
            int _the_course_num = Convert.ToInt32(dt.Rows[a]["Number"]);
            string _the_filter = "";
            if (schoolYear >= 2021) _the_filter = "UserCourseID = " + _the_course_num.ToString();
            else _the_filter = "CourseNum = " + _the_course_num.ToString();
            // Select runs against the in-memory dt_temp, not the database, so each key costs a
            // pass over the loaded rows rather than another query.
            DataRow[] r = dt_temp.Select(_the_filter);
            foreach (DataRow dr in r)
            {
                // TermCode was read with IFNULL(cs.TermCode, 0) in the detail query, so sections
                // without one arrive as 0 and fall to the default case, adding nothing.
                int _the_term_code = Convert.ToInt32(dr["TermCode"]);
                int the_grade = 0;

                // CourseTermType only matters for term codes 2, 3, 8, 9 and 10, where it chooses
                // between two sets of exam and year rules; the other codes ignore it.
                int _the_grade_type = Convert.ToInt32(dr["CourseTermType"]);
                // IsTermExam comes from the course, the four flags below from the grading scheme;
                // all five are turned into bools here once per detail row and reused by every gate
                // in the switch.
                bool _is_term_3_exam_grade = Convert.ToBoolean(dr["IsTermExam"]);

                // IsYearSem1Gr, IsTermGrade and IsSubTerm1Gr/IsSubTerm3Gr switch year, term and
                // sub-term grades on or off; IsSubTerm1Gr must be set for any sub-term column to
                // count, and in codes 2 and 3 IsSubTerm3Gr then picks Hex over Qtr columns.
                bool _is_year_sem_grade = Convert.ToBoolean(dr["IsYearSem1Gr"]);
                bool _is_term_grade = Convert.ToBoolean(dr["IsTermGrade"]);
                bool _is_sub_term_12_grade = Convert.ToBoolean(dr["IsSubTerm1Gr"]);
                bool _is_sub_term_34_grade = Convert.ToBoolean(dr["IsSubTerm3Gr"]);

                // The term code decides which grade columns are read: 11 to 16 and 4 to 7 read one
                // fixed column each, 8 to 10 a Tri column plus two Hex columns, 2 and 3 a Sem
                // column plus Hex or Qtr columns, and 35 SummerGrade. Any other code counts
                // nothing.
                switch (_the_term_code)
                {
                    //------------------------
                    case 11:
                        // A grade column counts only when the matching TermTypes value, cast to
                        // short and written as a decimal string, is among the selected list
                        // values; the list item values must therefore be those numbers as text,
                        // not names.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }

                        //---THIRD TERM--HEX 1 EXAM
                        if (_is_term_3_exam_grade)
                        {
                            // The exam grade is gated on the literal list value "18" instead of a
                            // TermTypes member, and only when the course has IsTermExam set; it
                            // goes to the same counter as the term grade.
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 12:
                        // Same shape as code 11 for Hex2Grade: one gated term grade, then the exam
                        // under the same two conditions, so a row adds at most two counts.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                        {
                            // The grade value read here, not the column it came from, picks the
                            // count column: a Hex2Grade of 9 raises LineNumber9.
                            the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 13:
                        // Code 13 reads Hex3Grade; no grading scheme flag is consulted for the
                        // single-column codes.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 14:
                        // Code 14 follows the pattern with Hex4Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 15:
                        // Code 15 offers Hex5Grade and the exam, so one detail row adds at most
                        // two counts to this course.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 16:
                        // Code 16 closes the single-column Hex codes; with Hex6 and the exam both
                        // selected and IsTermExam set, a row whose two grades are equal adds 2 to
                        // one column.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 4:
                        // Codes 4 to 7 mirror 11 to 16 with Qtr1Grade to Qtr4Grade; for these
                        // codes the exam check does not look at IsYearSem1Gr.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }

                        break;
                    //-------------------------
                    case 5:
                        // Code 5 counts Qtr2Grade when Quad2 is selected.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }

                        break;
                    //--------------------------
                    case 6:
                        // Code 6 counts Qtr3Grade when Quad3 is selected.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }

                        break;
                    //-------------------------
                    case 7:
                        // Code 7 counts Qtr4Grade when Quad4 is selected.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 8:
                        // Courses of type 17 count the exam grade here only when IsYearSem1Gr is
                        // off; other course types in the else branch count it on IsTermExam alone.
                        // The Tri and Hex parts are identical in both branches.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // For code 8 the sub-term columns are Hex1 and Hex2; IsSubTerm3Gr
                            // plays no part in codes 8 to 10.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Example: a type 17 course with IsTermExam and IsYearSem1Gr both set
                            // skips ExamGrade here, while a course of another type with the same
                            // flags counts it below.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Any course type other than 17 takes this branch; its exam test
                            // ignores IsYearSem1Gr.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // As in the type 17 branch, both Hex columns are tried independently,
                            // each with its own list check.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // With IsTermExam set and "18" selected the exam counts here
                            // regardless of the year flag, so code 8 can add up to four counts per
                            // row: Tri1, Hex1, Hex2 and the exam.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 9:
                        // Code 9 pairs Tri2Grade with Hex3 and Hex4 under the same type 17 exam
                        // rule as code 8.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Hex3 and Hex4 follow on from code 8's Hex1 and Hex2.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // The year flag blocks the exam for type 17 courses on code 9 just as
                            // on code 8.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types on code 9 count Tri2, Hex3, Hex4 and the exam
                            // with no year-flag test.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // IsSubTerm1Gr alone gates both Hex columns for this code.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 10:
                        // Code 10 differs from 8 and 9: a type 17 course with IsYearSem1Gr also
                        // counts YearGrade, and its exam no longer depends on IsYearSem1Gr. The
                        // else branch does not count YearGrade for this code.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            // YearGrade needs both the year flag and FullYear in the selected
                            // list.
                            if (_is_year_sem_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Tri3Grade needs IsTermGrade and Tri3 selected; a type 17 row on code
                            // 10 can add up to five counts.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Hex5 and Hex6 complete the sequence begun at code 8 with Hex1 and
                            // Hex2.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // No year-flag condition here, unlike codes 8 and 9 for the same
                            // course type.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Non-17 courses on code 10 count Tri3, Hex5, Hex6 and the exam, never
                            // YearGrade.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Same sub-term pair as the type 17 branch.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Exam counted on IsTermExam and "18" alone.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }

                        break;
                    //-----------------------
                    case 2:
                        // Code 2 switches its rules on CourseTermType 1 rather than 17; for type 1
                        // the exam needs IsYearSem1Gr off, for other types IsTermExam alone.
                        if (_the_grade_type == 1)
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Sub-term columns for code 2 are only tried when IsSubTerm1Gr is set.
                            if (_is_sub_term_12_grade)
                            {
                                // Both sub-term flags set counts Hex1 to Hex3; only IsSubTerm1Gr
                                // set counts Qtr1 and Qtr2. E.g. IsSubTerm1Gr on, IsSubTerm3Gr
                                // off, Quad1 and Quad2 selected adds Qtr1Grade and Qtr2Grade.
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    // The Qtr pair replaces the Hex triple here; a row never
                                    // counts both on code 2.
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                            }

                            // A type 1 row on code 2 can add up to five counts: Sem1, three Hex
                            // columns and the exam, the last only with the year flag off.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Types other than 1 on code 2 use the same Sem and sub-term rules as
                            // type 1.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Same Hex-or-Qtr choice as the type 1 branch.
                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                            }

                            // Here the exam counts on IsTermExam alone.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 3:
                        // Code 3 is the second half of the code 2 pattern: Sem2Grade, then Hex4 to
                        // Hex6 or Qtr3 and Qtr4. Only type 1 courses may count YearGrade here, and
                        // unlike code 2 both branches count the exam on IsTermExam alone.
                        if (_the_grade_type == 1)
                        {
                            // YearGrade counts for type 1 on code 3 when IsYearSem1Gr is set and
                            // FullYear is selected.
                            if (_is_year_sem_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Sem2Grade needs IsTermGrade and Sem2 selected.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // The sub-term split mirrors code 2, moved on to Hex4 to Hex6 and Qtr3
                            // and Qtr4.
                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    // With IsSubTerm3Gr off the Qtr3 and Qtr4 columns are tried
                                    // instead.
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                            }

                            // No year-flag test for the exam on code 3, even for type 1 courses.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types on code 3 skip YearGrade but otherwise match the
                            // type 1 branch.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }

                            // Hex4 to Hex6 or Qtr3 and Qtr4, chosen by IsSubTerm3Gr.
                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByCourse(the_grade, dt, a);
                                    }
                                }
                            }

                            // Exam counted on IsTermExam alone.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByCourse(the_grade, dt, a);
                                }
                            }
                        }
                        
                        break;
                    //-------------------------
                    case 35:
                        // Code 35 counts SummerGrade when SummerSchool is selected, followed by
                        // the usual exam check.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.SummerSchool).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["SummerGrade"]);
                            GradeCounterByCourse(the_grade, dt, a);
                        }

                        // A summer row adds at most two counts.
                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByCourse(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    default:
                        break;
                }
            }
        }

        // Rows whose seventeen counts are all zero are deleted: keys that passed the SQL filters
        // but had no grade counted for the selected types, or only grade values outside 0 to 16.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Example: a course row with LineNumber3 = 2 and every other count 0 stays; one with
            // all seventeen at 0 is deleted.
            if (Convert.ToInt32(dt.Rows[i]["LineNumber0"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber1"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber2"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber3"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber4"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber5"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber6"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber7"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber8"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber9"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber10"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber11"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber12"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber13"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber14"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber15"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber16"]) == 0) dt.Rows[i].Delete();
        }

        // Commits the deletions, so the caller gets only rows with at least one nonzero count, all
        // in the Unchanged state for the Clone and ImportRow step that follows.
        dt.AcceptChanges();

        return dt;
    }
   
    
    /// <summary>
    /// Teacher variant of the course tally. Keys are section teacher numbers, left-joined to the
    /// teacher table so a section whose teacher is not found still yields a key, with Number 0 and
    /// Name 'N/A'. IsTeacher is 'Y' on every row, which later keeps the number off the displayed
    /// name. Detail rows are matched on dt_temp's TeacherNumber column, which holds cs.Teacher, and
    /// the term-code rules are the same as for courses.
    /// </summary>
    protected DataTable CalculateTeacherCounts(string SQL_grade_filter, string SQL_gender_filter, string[] grade_type_list, DataTable dt_temp)
    {
        //---table name definitions------------------
        string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_name_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_name_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_name_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // SysInfo_Teachers comes from the year helper and is the only table in this query joined
        // with LEFT JOIN.
        string tbl_name_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tbl_name_stucontact = "StuContactRefOther";

        //---: THIS QUERY REFLECTS TEACHERS - NOT STUDENT GRADES-----
        string q = "";
        // IFNULL turns a missing teacher match into 0 before the cast, so Number is not null and
        // Convert.ToInt32 in the loop does not meet DBNull.
        q += "SELECT DISTINCT CAST(IFNULL(t.TeacherNumber,0) AS SIGNED) AS Number ";
        // An empty or null teacher name shows as 'N/A'; because Name is also in the DISTINCT list,
        // one teacher number with two different names gives two key rows.
        q += ", (CASE WHEN t.Teacher = '' OR t.Teacher IS NULL THEN 'N/A' ELSE t.Teacher END) AS Name , 0 AS LineNumber16 , 0 AS LineNumber15 , 0 AS LineNumber14 , 0 AS LineNumber13 , 0 AS LineNumber12 , 0 AS LineNumber11 , 0 AS LineNumber10 , 0 AS LineNumber9 , 0 AS LineNumber8 , 0 AS LineNumber7 , 0 AS LineNumber6 , 0 AS LineNumber5 , 0 AS LineNumber4 , 0 AS LineNumber3 , 0 AS LineNumber2 , 0 AS LineNumber1 , 0 AS LineNumber0 , 'Y' AS IsTeacher ";
        q += "FROM " + tbl_name_students + " s ";	
        q += "JOIN " + tbl_name_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum ";
        q += "JOIN " + tbl_name_stucontact + " scro ON s.StuRefNum = scro.StuRefNum ";
        q += "JOIN " + tbl_name_coursesections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        q += "JOIN " + tbl_name_courses + " c ON c.CourseNum = cs.CourseNum ";
        // With a LEFT JOIN the teacher table cannot remove students from the key query, so the
        // keys cover the same students as the detail rows.
        q += "LEFT JOIN " + tbl_name_teachers + " t ON t.TeacherNumber = cs.Teacher ";
        q += "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        q += SQL_grade_filter;
        q += SQL_gender_filter;
        q += "AND s.IsMember = 1 ";
        q += "ORDER BY t.TeacherNumber;";

        // One query per call; the rest of the method works on this table and dt_temp in memory.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);

        // a indexes the key table and is passed to GradeCounterByTeacher, so every count lands on
        // the teacher row being processed.
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            int _the_teachernum = Convert.ToInt32(dt.Rows[a]["Number"]);
            // Example: key 42 gives "TeacherNumber = 42"; the key with Number 0 gathers only
            // detail rows whose section teacher value is itself 0.
            string _the_filter = "TeacherNumber = " + _the_teachernum.ToString();
            DataRow[] r = dt_temp.Select(_the_filter);
            foreach (DataRow dr in r)
            {
                // From here the per-row decoding matches CalculateCourseCounts exactly; only the
                // counter method differs.
                int _the_term_code = Convert.ToInt32(dr["TermCode"]);
                int the_grade = 0;

                int _the_grade_type = Convert.ToInt32(dr["CourseTermType"]);
                bool _is_term_3_exam_grade = Convert.ToBoolean(dr["IsTermExam"]);

                bool _is_year_sem_grade = Convert.ToBoolean(dr["IsYearSem1Gr"]);
                bool _is_term_grade = Convert.ToBoolean(dr["IsTermGrade"]);
                bool _is_sub_term_12_grade = Convert.ToBoolean(dr["IsSubTerm1Gr"]);
                bool _is_sub_term_34_grade = Convert.ToBoolean(dr["IsSubTerm3Gr"]);

                // Term code picks the grade columns exactly as in the course tally, so the counts
                // differ only in how they are grouped.
                switch (_the_term_code)
                {
                    //------------------------
                    case 11:
                        // Selecting or clearing a grade type in the list box turns its column on
                        // or off without changing any other gate.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            // Exam grades reach teacher counts only if the list box has an item
                            // with value "18" selected.
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 12:
                        // Code 12 reads Hex2Grade for the teacher.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 13:
                        // Code 13 reads Hex3Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 14:
                        // Code 14 reads Hex4Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 15:
                        // Code 15 reads Hex5Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 16:
                        // Code 16 reads Hex6Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 4:
                        // Quad1 selects Qtr1Grade; the four Qtr codes have no course-type or
                        // scheme-flag condition apart from IsTermExam for the exam.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 5:
                        // Code 5 counts Qtr2Grade for the teacher.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 6:
                        // Code 6 counts Qtr3Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 7:
                        // Code 7 counts Qtr4Grade.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 8:
                        // For type 17 courses an exam grade on code 8 needs IsYearSem1Gr off; the
                        // else branch counts it on IsTermExam alone.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            // Hex1 and Hex2 count for code 8 when IsSubTerm1Gr is set.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            // Year flag on means no exam count for this course type on code 8.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Non-17 courses on code 8: Tri1, Hex1, Hex2, then the exam without
                            // the year-flag test.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 9:
                        // Code 9 uses Tri2, Hex3 and Hex4 with the same two exam rules as code 8.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            // The year flag blocks the exam for type 17 on code 9.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 10:
                        // Only the type 17 branch of code 10 counts YearGrade, and only when
                        // IsYearSem1Gr is set and FullYear is selected.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_year_sem_grade)
                            {
                                // A teacher's FullYear column can therefore only grow from code 10
                                // type 17 rows and code 3 type 1 rows.
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            // Hex5 and Hex6 for code 10.
                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Non-17 courses on code 10 never count YearGrade.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }

                        break;
                    //-----------------------
                    case 2:
                        // Code 2 tests CourseTermType 1; a type 1 course's exam here needs
                        // IsYearSem1Gr off.
                        if (_the_grade_type == 1)
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                // IsSubTerm3Gr chooses between three Hex columns and two Qtr
                                // columns; it is only looked at when IsSubTerm1Gr is on.
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    // Qtr1 and Qtr2 when IsSubTerm3Gr is off.
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                            }

                            // The year flag blocks the exam for type 1 on code 2.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types on code 2 count the exam on IsTermExam alone.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                            }

                            // No year-flag test in this branch.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 3:
                        // For type 1 courses code 3 may count YearGrade, Sem2Grade, Hex4 to Hex6
                        // or Qtr3 and Qtr4, and the exam, so one detail row can add up to six
                        // counts to a teacher.
                        if (_the_grade_type == 1)
                        {
                            if (_is_year_sem_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            // Hex4 to Hex6 with both sub-term flags, Qtr3 and Qtr4 with only the
                            // first.
                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                            }

                            // Exam counted on IsTermExam alone for code 3.
                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types on code 3 skip YearGrade.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByTeacher(the_grade, dt, a);
                                    }
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByTeacher(the_grade, dt, a);
                                }
                            }
                        }

                        break;
                    //-------------------------
                    case 35:
                        // Summer rows count SummerGrade and, with IsTermExam, the exam.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.SummerSchool).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["SummerGrade"]);
                            GradeCounterByTeacher(the_grade, dt, a);
                        }

                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByTeacher(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    default:
                        break;
                }
            }
        }

        // All-zero teacher rows are removed as in the course tally, so a teacher appears only if
        // at least one grade of a selected type was counted for them.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (Convert.ToInt32(dt.Rows[i]["LineNumber0"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber1"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber2"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber3"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber4"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber5"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber6"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber7"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber8"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber9"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber10"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber11"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber12"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber13"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber14"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber15"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber16"]) == 0) dt.Rows[i].Delete();
        }

        // Commits the deletions before the table is returned.
        dt.AcceptChanges();

        return dt;
    }

    /// <summary>
    /// Grade-level variant: one key per distinct student grade and display name, where grade 0 is
    /// shown by the kindergarten group description and other grades by their number as text. Detail
    /// rows are matched on that Name text rather than on the number, so kindergarten groups stay
    /// apart although they all share grade 0.
    /// </summary>
    protected DataTable CalculateStudentGradesCounts(string SQL_grade_filter, string SQL_gender_filter, string[] grade_type_list, DataTable dt_temp)
    {
        //---table name definitions------------------
        string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_name_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_name_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_name_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // static_kindergartengroups and StuContactRefOther are used by fixed names, not through
        // the year helpers.
        string tbl_name_kindergartengroups = "static_kindergartengroups";
        string tbl_name_stucontact = "StuContactRefOther";

        //---: THIS QUERY REFLECTS STUDENT GRADES------
        string q = "";
        q += "SELECT DISTINCT CAST(s.Grade AS SIGNED) AS Number ";
        // CAST ... AS CHAR makes Name text for both branches of the CASE; the detail query builds
        // Name with the same expression, so both tables produce equal strings for the same
        // student. A grade 0 student without a group row gets a null Name.
        q += ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Name , 0 AS LineNumber16 , 0 AS LineNumber15 , 0 AS LineNumber14 , 0 AS LineNumber13 , 0 AS LineNumber12 , 0 AS LineNumber11 , 0 AS LineNumber10 , 0 AS LineNumber9 , 0 AS LineNumber8 , 0 AS LineNumber7 , 0 AS LineNumber6 , 0 AS LineNumber5 , 0 AS LineNumber4 , 0 AS LineNumber3 , 0 AS LineNumber2 , 0 AS LineNumber1 , 0 AS LineNumber0 , 'N' AS IsTeacher ";
        q += "FROM " + tbl_name_students + " s ";
        q += "JOIN " + tbl_name_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum ";
        q += "JOIN " + tbl_name_stucontact + " scro ON s.StuRefNum = scro.StuRefNum ";
        q += "JOIN " + tbl_name_coursesections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        q += "JOIN " + tbl_name_courses + " c ON c.CourseNum = cs.CourseNum ";
        // LEFT JOIN keeps grade 0 students whose KindergartenGroup has no description row.
        q += "LEFT JOIN " + tbl_name_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        q += "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        q += SQL_grade_filter;
        q += SQL_gender_filter;
        q += "AND s.IsMember = 1 ";
        // Sorted by numeric grade, so all grade 0 groups come first, then grade 1, 2 and so on.
        q += "ORDER BY s.Grade;";

        // The key table for this tally; Number holds the grade and is later appended to Name by
        // createExport.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);

        // a is the row index the counter writes to; rows are only deleted after this loop.
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            // A null Name becomes an empty string through ToString on DBNull, and the filter Name
            // = '' then does not match detail rows whose Name is null.
            string _grade = dt.Rows[a]["Name"].ToString();
            // Single quotes are doubled because DataTable.Select uses quoted string literals; e.g.
            // a description Pre'K becomes Name = 'Pre''K'.
            string _the_filter = "Name = '" + _grade.Replace("'", "''") + "'";
            DataRow[] r = dt_temp.Select(_the_filter);
            foreach (DataRow dr in r)
            {
                // The term-code decoding below is the same as in the course and teacher tallies;
                // counts go to GradeCounterByStudentGrade on row a.
                int _the_term_code = Convert.ToInt32(dr["TermCode"]);
                int the_grade = 0;

                int _the_grade_type = Convert.ToInt32(dr["CourseTermType"]);
                bool _is_term_3_exam_grade = Convert.ToBoolean(dr["IsTermExam"]);

                bool _is_year_sem_grade = Convert.ToBoolean(dr["IsYearSem1Gr"]);
                bool _is_term_grade = Convert.ToBoolean(dr["IsTermGrade"]);
                bool _is_sub_term_12_grade = Convert.ToBoolean(dr["IsSubTerm1Gr"]);
                bool _is_sub_term_34_grade = Convert.ToBoolean(dr["IsSubTerm3Gr"]);

                switch (_the_term_code)
                {
                    //------------------------
                    case 11:
                        // The same gates decide counting in all three tallies; only the grouping
                        // key differs.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            // Exam grades need "18" selected and IsTermExam set.
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 12:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 13:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 14:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 15:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 16:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 4:
                        // Qtr1Grade for code 4 counts whenever Quad1 is selected, whatever the
                        // grading scheme flags say.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 5:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 6:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //------------------------
                    case 7:
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }


                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    case 8:
                        // As in the other tallies, the type 17 exam test on code 8 also looks at
                        // IsYearSem1Gr.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            // Year flag on blocks this exam count.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types count the exam without the year test.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 9:
                        // Code 9 for grade levels: Tri2, Hex3, Hex4 and the exam.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 10:
                        // Code 10 is the only Tri code that can count YearGrade, and only on type
                        // 17 courses.
                        if (_the_grade_type == 17) //---PROGRESS REPORT ONLY COURSE TYPE
                        {
                            // Needs IsYearSem1Gr and FullYear selected.
                            if (_is_year_sem_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Non-17 courses on code 10 count Tri3, Hex5, Hex6 and the exam.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Tri3).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Tri3Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }

                        break;
                    //-----------------------
                    case 2:
                        // Code 2 reads Sem1Grade plus either Hex1 to Hex3 or Qtr1 and Qtr2; e.g. a
                        // type 1 course with IsTermGrade and IsSubTerm1Gr on, IsSubTerm3Gr off,
                        // and Sem1, Quad1 and Quad2 selected adds three counts per detail row.
                        if (_the_grade_type == 1)
                        {
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                // IsSubTerm3Gr picks Hex over Qtr.
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                            }

                            // The year flag blocks the exam for type 1 courses here.
                            if ((!_is_year_sem_grade) && _is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other types count the exam on IsTermExam alone.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem1).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem1Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex1Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex2Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex3Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad1).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr1Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad2).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr2Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        break;
                    //-------------------------
                    case 3:
                        // Code 3 is the only place a type 1 course counts YearGrade.
                        if (_the_grade_type == 1)
                        {
                            // Requires IsYearSem1Gr and FullYear selected.
                            if (_is_year_sem_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.FullYear).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["YearGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }
                        else
                        {
                            // Other course types on code 3 count Sem2, sub-term and exam grades
                            // but not YearGrade.
                            if (_is_term_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Sem2).ToString()))
                                {
                                    the_grade = Convert.ToInt32(dr["Sem2Grade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }

                            if (_is_sub_term_12_grade)
                            {
                                if (_is_sub_term_34_grade)
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex4Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex5).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex5Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Hex6).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Hex6Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                                else
                                {
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad3).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr3Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }

                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.Quad4).ToString()))
                                    {
                                        the_grade = Convert.ToInt32(dr["Qtr4Grade"]);
                                        GradeCounterByStudentGrade(the_grade, dt, a);
                                    }
                                }
                            }

                            if (_is_term_3_exam_grade)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                                {
                                    the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                    GradeCounterByStudentGrade(the_grade, dt, a);
                                }
                            }
                        }

                        break;
                    //-------------------------
                    case 35:
                        // Summer code 35 works here as in the other two tallies.
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, ((short)TermTypes.SummerSchool).ToString()))
                        {
                            the_grade = Convert.ToInt32(dr["SummerGrade"]);
                            GradeCounterByStudentGrade(the_grade, dt, a);
                        }

                        if (_is_term_3_exam_grade)
                        {
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_type_list, "18"))
                            {
                                the_grade = Convert.ToInt32(dr["ExamGrade"]);
                                GradeCounterByStudentGrade(the_grade, dt, a);
                            }
                        }
                        break;
                    //-------------------------
                    default:
                        break;
                }
            }
        }

        // Grade levels with nothing counted are deleted, then committed before returning.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (Convert.ToInt32(dt.Rows[i]["LineNumber0"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber1"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber2"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber3"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber4"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber5"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber6"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber7"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber8"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber9"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber10"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber11"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber12"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber13"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber14"]) == 0 &&
                Convert.ToInt32(dt.Rows[i]["LineNumber15"]) == 0 && Convert.ToInt32(dt.Rows[i]["LineNumber16"]) == 0) dt.Rows[i].Delete();
        }

        // After this every remaining row is Unchanged and has at least one nonzero count.
        dt.AcceptChanges();

        return dt;
    }

    /// <summary>
    /// Rebuilds the search result for export without touching the grid: reads the same controls,
    /// builds the same filters and runs the three tallies, then renames count columns 2 to 18 by
    /// grade value name and appends the key number to course and grade-level names. It also
    /// rewrites lbl_title, here with the cleaned grade values and the word Gender whatever the
    /// state.
    /// </summary>
    protected DataTable createExport()
    {
        //---table name definitions------------------
        string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_name_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_name_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_name_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // SysInfo_GradeValues supplies the display names for the seventeen grade lines; the other
        // table names match the search handler.
        string tbl_name_gradesystemvalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // static_gradingschemes provides the flags the tallies read for each detail row.
        string tbl_name_gradingschemes = "static_gradingschemes";
        string tbl_name_kindergartengroups = "static_kindergartengroups";
        string tbl_name_stucontact = "StuContactRefOther";

        //---GETS GRADE TYPES----------------------------------------------------------------------------
        string[] grade_type_list = new string[lbox_course_grade_types.Items.Count];
        // grade_type_list is sized to every list box item, but only its first t0 slots are filled,
        // in list order; the rest stay null. E.g. with 20 items and 3 selected, slots 0 to 2 hold
        // the selected values and 3 to 19 are null.
        int t0 = 0;
        for (int i = 0; i < lbox_course_grade_types.Items.Count; i++)
        {
            if (lbox_course_grade_types.Items[i].Selected)
            {
                // Stores the item's Value, not its Text; the tallies compare these values with
                // TermTypes numbers and with "18".
                grade_type_list[t0] = lbox_course_grade_types.Items[i].Value;
                t0++;
            }
        }
        //--------------------------------------------------------------------------------------

        //---GETS GRADES----------------------------------------------------------------------------
        string _grade_from = CleanGradeValue(ddl_grade_from.SelectedValue);
        // Both bounds are cleaned before use, and the K tests below work on the cleaned strings,
        // so a value like "K2" keeps its K and digit.
        string _grade_to = CleanGradeValue(ddl_grade_to.SelectedValue);

        // The filter text starts with AND and ends with a space so it can follow the building
        // condition; the same string goes to the detail query and all three key queries so they
        // select the same students.
        string SQL_grade_filter = "";
        // Both bounds are kindergarten: the character after K is the group number, e.g. "K1" gives
        // group 1. Substring(1, 1) takes exactly one character, so only single-digit groups are
        // read.
        if (_grade_from.Contains("K") && _grade_to.Contains("K"))
        {
            string kg_from = _grade_from.Substring(1, 1);
            string kg_to = _grade_to.Substring(1, 1);
            // A nonzero start with a zero end selects group 0 plus groups from the start up to 6,
            // e.g. K3 to K0 gives groups 0 and 3 to 6.
            if (kg_from != "0" && kg_to == "0") //---(K2 ~ K ~ K1 & 6)
            {
                SQL_grade_filter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg_from + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // Any other kindergarten pair is a plain group range at grade 0, e.g. K1 to K2
                // gives groups 1 and 2.
                SQL_grade_filter += "AND s.KindergartenGroup BETWEEN " + kg_from + " AND " + kg_to + " AND s.Grade = 0 ";
            }
        }
        else if (_grade_from.Contains("K") && (!_grade_to.Contains("K")))
        {
            // Kindergarten start with a numbered end: grade 0 students in the allowed groups plus
            // grades 1 to the end value, e.g. K2 to 5 gives groups 0 and 2 to 6 at grade 0, and
            // grades 1 to 5.
            string kg_from = _grade_from.Substring(1, 1);
            if (kg_from != "0")
            {
                SQL_grade_filter += "AND (((s.KindergartenGroup BETWEEN " + kg_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + _grade_to + ")) ";
            }
            else
            {
                // A zero start admits only group 0 at grade 0, plus grades 1 up to the end value.
                SQL_grade_filter += "AND ((s.KindergartenGroup = " + kg_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + _grade_to + ")) ";
            }
        }
        else
        {
            // A start without K lands here as a plain numeric range on s.Grade, e.g. 3 to 8 gives
            // AND s.Grade BETWEEN 3 AND 8.
            SQL_grade_filter += "AND s.Grade BETWEEN " + _grade_from + " AND " + _grade_to + " ";
        }

        // Reads the first building's state, not the current building's; it decides whether the
        // gender filter uses s.Gender or scro.BirthSex.
        string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string gender = ddl_gender_filter.SelectedValue;
        string SQL_gender_filter = "";
        // M, F and X filter on s.Gender, or on scro.BirthSex when the state is IA; any other
        // selected value leaves the filter empty so every student counts.
        switch (gender)
        {
            case "M":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'M' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'M' ";
                break;
            case "F":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'F' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'F' ";
                break;
            case "X":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'X' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'X' ";
                break;
            default:
                break;
        }
        //--------------------------------------------------------------------------------------
        
        lbl_title.Text = "Grade Distribution:  Grade level " + _grade_from + " to " + _grade_to + " with Gender " + gender;

        // The query string is reused: first for the detail rows, then for the grade value names.
        string q = "";
        DataTable dt_all;
        DataTable dt_by_course;
        DataTable dt;


        //---ADD EA GRADE ENTRY------
        q = "";
        // Loads every grade row the report can count, once, with all grade columns, the term code
        // (0 when null), the section teacher, both course keys, the Name expression and the
        // grading scheme flags; the three tallies only filter this table in memory by their own
        // keys.
        q += "SELECT s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Name , c.CourseNum , CAST(c.UserCourseID AS SIGNED) AS UserCourseID , c.CourseName , c.CourseTermType , c.IsTermExam , IFNULL(cs.TermCode, 0) AS TermCode , cs.Teacher AS TeacherNumber , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr ";
        q += ", sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade ";
        q += "FROM " + tbl_name_students + " s ";
        q += "JOIN " + tbl_name_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum ";
        q += "JOIN " + tbl_name_stucontact + " scro ON s.StuRefNum = scro.StuRefNum ";
        q += "JOIN " + tbl_name_coursesections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        q += "JOIN " + tbl_name_courses + " c ON c.CourseNum = cs.CourseNum ";
        // The grading scheme join is inner and exists only in this query, so a course whose
        // GradingSchemeID has no scheme row has no detail rows; its key can still appear in the
        // key queries and is then dropped as all zero.
        q += "JOIN " + tbl_name_gradingschemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID ";
        // The kindergarten join here matches the grade-level key query, so both build the same
        // Name for a student.
        q += "LEFT JOIN " + tbl_name_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        q += "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        q += SQL_grade_filter;
        q += SQL_gender_filter;
        q += "AND s.IsMember = 1 ";
        q += "ORDER BY c.CourseNum;";

        // dt_all is only read from here on; each tally calls Select on it.
        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        //------------------------------------------------------

        //----CALC COURSE COUNTS---
        dt_by_course = new DataTable();
        // Course rows go in first, so the merged table takes its column order from the course key
        // query: Number, Name, LineNumber16 to LineNumber0, IsTeacher.
        DataTable temp_dt_by_course = CalculateCourseCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable bulletin_course_count_dt = new DataTable();
        // The clone is empty, which is what allows Number's DataType to be changed on the next
        // line; once a table holds rows the type cannot change. ImportRow then copies each row
        // into the retyped table.
        bulletin_course_count_dt = temp_dt_by_course.Clone();
        // All three partial tables get Int32 for Number because Merge throws when one column has
        // different data types in target and source; CAST AS SIGNED produces a BIGINT, read back
        // as a 64-bit value.
        bulletin_course_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr1i in temp_dt_by_course.Rows)
        {
            bulletin_course_count_dt.ImportRow(dr1i);
        }
        // Merging into the empty dt_by_course adds the source's columns along with its rows.
        dt_by_course.Merge(bulletin_course_count_dt);
        //-------------------------

        //----CALC STU GRADE ------
        DataTable temp_dt_by_student_grade = CalculateStudentGradesCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable progression_count_dt = new DataTable();
        progression_count_dt = temp_dt_by_student_grade.Clone();
        progression_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr2i in temp_dt_by_student_grade.Rows)
        {
            progression_count_dt.ImportRow(dr2i);
        }
        // Grade-level rows follow the course rows.
        dt_by_course.Merge(progression_count_dt);
        //-------------------------

        //----CALC TEACHER COUNTS-
        DataTable temp_dt_by_teacher = CalculateTeacherCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable teacher_count_dt = new DataTable();
        teacher_count_dt = temp_dt_by_teacher.Clone();
        teacher_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr3i in temp_dt_by_teacher.Rows)
        {
            teacher_count_dt.ImportRow(dr3i);
        }
        // Teacher rows come last; the merged table now holds courses, then grade levels, then
        // teachers, each group in its own key order.
        dt_by_course.Merge(teacher_count_dt);
        //-------------------------


        q = "SELECT LineNumber, Name FROM " + tbl_name_gradesystemvalues + " WHERE LineNumber < 17 ORDER BY LineNumber DESC;";

        // Grade value names arrive highest LineNumber first, matching the count columns, which
        // start at index 2 with LineNumber16.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        // Column i + 2 is renamed by position: row 0 renames column 2, row 16 renames column 18.
        // The pairing is right only when the query returns one row for each LineNumber from 16
        // down to 0; a gap shifts every later name by one column.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int grade_type_num = Convert.ToInt32(dt.Rows[i]["LineNumber"]);

            string grade_name = dt.Rows[i]["Name"].ToString();
            // An empty stored name becomes "N/A"; the next test runs afterwards, so LineNumber 0
            // is named "NONE" even when its stored name is empty.
            if (grade_name == "") grade_name = "N/A";
            if (grade_type_num == 0) grade_name = "NONE";
            // DataTable column names must be unique, so two grade values with the same name, or an
            // empty name turned into "N/A" twice, make this rename throw a DuplicateNameException.
            dt_by_course.Columns[i + 2].ColumnName = grade_name;
        }

        // Only rows with IsTeacher "N", the course and grade-level rows, get their key number
        // appended; teacher rows keep the bare teacher name.
        for (int x = 0; x < dt_by_course.Rows.Count; x++)
        {
            if(dt_by_course.Rows[x]["IsTeacher"].ToString() == "N")
            {
                // Columns 0 and 1 are Number and Name by position; e.g. a course row with Number
                // 305 and Name Biology becomes "Biology  305", with two spaces, and grade-level
                // row 7 becomes "7  7".
                string num = dt_by_course.Rows[x][0].ToString();
                string name = dt_by_course.Rows[x][1].ToString();
                // The value is written back into the row in place, so no second pass is needed
                // before returning.
                dt_by_course.Rows[x][1] = name + "  " + num;
            }
           
        }

        // The returned table still has Number and IsTeacher; btn_export_Click removes them.
        return dt_by_course;
    }

    /// <summary>
    /// Runs the report for the grid: same grade-type list, filters, detail query and three tallies
    /// as createExport, merged in the same order, but instead of renaming table columns it writes
    /// grade value names into the GridView column headers and binds the merged table. Afterwards
    /// the print button is enabled and the data update panel refreshed.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {

        //---table name definitions------------------
        string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_name_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_name_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_name_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The grade value table is read only for header names here.
        string tbl_name_gradesystemvalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string tbl_name_gradingschemes = "static_gradingschemes";
        string tbl_name_kindergartengroups = "static_kindergartengroups";
        string tbl_name_stucontact = "StuContactRefOther";


        //---GETS GRADE TYPES----------------------------------------------------------------------------
        string[] grade_type_list = new string[lbox_course_grade_types.Items.Count];
        // As in createExport, the selected values are packed at the front of grade_type_list and
        // the remaining slots stay null.
        int t0 = 0;
        for (int i = 0; i < lbox_course_grade_types.Items.Count; i++)
        {
            if (lbox_course_grade_types.Items[i].Selected)
            {
                grade_type_list[t0] = lbox_course_grade_types.Items[i].Value;
                t0++;
            }
        }
        //--------------------------------------------------------------------------------------

        //---GETS GRADES----------------------------------------------------------------------------
        string _grade_from = CleanGradeValue(ddl_grade_from.SelectedValue);
        string _grade_to = CleanGradeValue(ddl_grade_to.SelectedValue);
        // The visible item texts, not the cleaned values, go into the title, so a kindergarten
        // bound shows its label rather than its code.
        string gf_txt = ddl_grade_from.SelectedItem.Text;
        string gt_txt = ddl_grade_to.SelectedItem.Text;

        string SQL_grade_filter = "";
        // Same four-way range filter as createExport; a change to one must be made in both, or the
        // export would count different students than the grid shows.
        if (_grade_from.Contains("K") && _grade_to.Contains("K"))
        {
            string kg_from = _grade_from.Substring(1, 1);
            string kg_to = _grade_to.Substring(1, 1);
            // Nonzero start with a zero end: group 0 plus the start up to 6, at grade 0.
            if (kg_from != "0" && kg_to == "0") //---(K1 & 6 ~ K ~ K2)
            {
                SQL_grade_filter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg_from + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                SQL_grade_filter += "AND s.KindergartenGroup BETWEEN " + kg_from + " AND " + kg_to + " AND s.Grade = 0 ";
            }
        }
        else if (_grade_from.Contains("K") && (!_grade_to.Contains("K")))
        {
            // Example: from K1 to 4 yields groups 1 to 6 and 0 at grade 0, plus grades 1 to 4.
            string kg_from = _grade_from.Substring(1, 1);
            if (kg_from != "0")
            {
                SQL_grade_filter += "AND (((s.KindergartenGroup BETWEEN " + kg_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + _grade_to + ")) ";
            }
            else
            {
                SQL_grade_filter += "AND ((s.KindergartenGroup = " + kg_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + _grade_to + ")) ";
            }
        }
        else
        {
            // Plain numeric range when the start has no K.
            SQL_grade_filter += "AND s.Grade BETWEEN " + _grade_from + " AND " + _grade_to + " ";
        }

        // First building's state again, matching Page_Load and createExport.
        string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string gender = ddl_gender_filter.SelectedValue;
        string SQL_gender_filter = "";
        // Same gender handling as the export; for IA the BirthSex column of StuContactRefOther is
        // used, which is why every query joins that table.
        switch (gender)
        {
            case "M":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'M' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'M' ";
                break;
            case "F":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'F' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'F' ";
                break;
            case "X":
                if (lic_state != "IA")
                    SQL_gender_filter = "AND s.Gender = 'X' ";
                else
                    SQL_gender_filter = "AND scro.BirthSex = 'X' ";
                break;
            default:
                break;
        }
        //--------------------------------------------------------------------------------------

        if (lic_state == "IA")
            lbl_title.Text = "Grade Distribution:  Grade level " + gf_txt + " to " + gt_txt + " with Sex " + gender;
        else
            lbl_title.Text =  "Grade Distribution:  Grade level " + gf_txt + " to " + gt_txt + " with Gender " + gender;


        // q is reused for the detail query and later the grade value names.
        string q = "";
        DataTable dt_all;
        DataTable dt_by_course;
        DataTable dt;


        //---ADD EA GRADE ENTRY------
        q = "";
        // This detail query must stay identical to the one in createExport; the tallies read its
        // column names: TermCode, CourseTermType, the Is flags, the grade columns, Name,
        // CourseNum, UserCourseID and TeacherNumber.
        q += "SELECT s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Name , c.CourseNum , CAST(c.UserCourseID AS SIGNED) AS UserCourseID , c.CourseName , c.CourseTermType , c.IsTermExam , IFNULL(cs.TermCode, 0) AS TermCode , cs.Teacher AS TeacherNumber , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr ";
        q += ", sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade ";
        q += "FROM " + tbl_name_students + " s ";
        q += "JOIN " + tbl_name_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum ";
        q += "JOIN " + tbl_name_stucontact + " scro ON s.StuRefNum = scro.StuRefNum ";
        q += "JOIN " + tbl_name_coursesections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        q += "JOIN " + tbl_name_courses + " c ON c.CourseNum = cs.CourseNum ";
        q += "JOIN " + tbl_name_gradingschemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID ";
        // Kindergarten descriptions feed the Name column the grade-level tally matches on.
        q += "LEFT JOIN " + tbl_name_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        q += "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        q += SQL_grade_filter;
        q += SQL_gender_filter;
        q += "AND s.IsMember = 1 ";
        q += "ORDER BY c.CourseNum;";

        // Loaded once and shared by all three tallies.
        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        //------------------------------------------------------

        //----CALC COURSE COUNTS---
        dt_by_course = new DataTable();
        // Course keys first, as in the export, so the grid's row order matches the exported file.
        DataTable temp_dt_by_course = CalculateCourseCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable bulletin_course_count_dt = new DataTable();
        bulletin_course_count_dt = temp_dt_by_course.Clone();
        // Number is forced to Int32 in each partial table so the three Merge calls do not fail on
        // a type mismatch.
        bulletin_course_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr1i in temp_dt_by_course.Rows)
        {
            bulletin_course_count_dt.ImportRow(dr1i);
        }
        dt_by_course.Merge(bulletin_course_count_dt);
        //-------------------------

        //----CALC STU GRADE ------
        DataTable temp_dt_by_student_grade = CalculateStudentGradesCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable progression_count_dt = new DataTable();
        progression_count_dt = temp_dt_by_student_grade.Clone();
        progression_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr2i in temp_dt_by_student_grade.Rows)
        {
            progression_count_dt.ImportRow(dr2i);
        }
        // Grade levels follow courses in the grid.
        dt_by_course.Merge(progression_count_dt);
        //-------------------------

        //----CALC TEACHER COUNTS-
        DataTable temp_dt_by_teacher = CalculateTeacherCounts(SQL_grade_filter, SQL_gender_filter, grade_type_list, dt_all);
        DataTable teacher_count_dt = new DataTable();
        teacher_count_dt = temp_dt_by_teacher.Clone();
        teacher_count_dt.Columns["Number"].DataType = typeof(Int32);
        foreach (DataRow dr3i in temp_dt_by_teacher.Rows)
        {
            teacher_count_dt.ImportRow(dr3i);
        }
        // Teachers are added last.
        dt_by_course.Merge(teacher_count_dt);
        //-------------------------


        q = "SELECT LineNumber, Name FROM " + tbl_name_gradesystemvalues + " WHERE LineNumber < 17 ORDER BY LineNumber DESC;";

        // Grade value names in descending LineNumber order, as in createExport.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(q);
        // Here the names go into GridView headers at index i + 2 while the data columns keep their
        // LineNumber names, so the grid's columns at those positions must be bound to LineNumber16
        // down to LineNumber0 in that order.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int grade_type_num = Convert.ToInt32(dt.Rows[i]["LineNumber"]);

            string grade_name = dt.Rows[i]["Name"].ToString();
            if (grade_name == "") grade_name = "N/A";
            // LineNumber 0 is headed "None" in the grid, where the export writes "NONE".
            if (grade_type_num == 0) grade_name = "None";
            // Only header text changes; the binding of each grid column is left as it is.
            gv_main.Columns[i + 2].HeaderText = grade_name;
        }
        
        // Bound with Number, Name and IsTeacher intact; unlike the export, no number is appended
        // to names here.
        gv_main.DataSource = dt_by_course;
        gv_main.DataBind();

        // Printing becomes available only after a search has bound a grid.
        btn_print.Enabled = true;
        // Refreshes the data update panel on this partial postback so the new grid and the enabled
        // print button reach the browser.
        update_panel_data.Update();


        return;



    }
    /// <summary>
    /// Adds an X choice to the gender dropdown only when the first building's state is IA, the
    /// session school year is at or above the year threshold, and the helper reports X is shown for
    /// this client. It runs on first load only, and a DropDownList keeps items added in code across
    /// postbacks through view state.
    /// </summary>
    protected void FillGenderDropDownListIA()
    {

        string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // A missing schoolSpecsYear session value converts to 0 and so fails the year test.
        short tmpSchYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // ToString needs the currentSQLYear session value to be present; a null there throws
        // before the dropdown is touched.
        string currentSchYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The helper receives the connection object built from the shared connection string and
        // returns the flag used below.
        Boolean isShowGenderXForClient = GalmeNia.Common_thread_safe.IsShowGenderXForClient(conn);
        // All three conditions must hold; they are computed beforehand, so their order in the test
        // does not matter.
        if (lic_state == "IA" && tmpSchYear >= 2021 && isShowGenderXForClient)
        {
            //---ADD X OPTION
            ddl_gender_filter.Items.Add(new ListItem("X", "X"));
        }

        return;
    }
}
