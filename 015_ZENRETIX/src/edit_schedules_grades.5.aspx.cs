/*
 * Builds the tables behind this page's section-lock and course-section lists, and decides whether
 * a grading scheme counts as a year course. The two section helpers do not query the database.
 * They read tables cached in Session under "AllSectionTermsThisStudent", "SectionDDL",
 * "DaysMetAllCourses" and "StudentSectionCount", so those entries must be filled before either
 * helper runs; if an entry is missing, the cast yields null and the next Select throws. Both
 * helpers copy one course's rows into a local table with Clone and ImportRow, then turn numeric
 * term codes into short labels. Grading schemes are the only data read by SQL, and
 * IsThisAYearCourse expects the table that LoadGradingSchemes returns.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

using CalendarNet;
using Telerik.Web.UI;
using BririVio;
using NorleTros;
using TelmeLio;
using ZENRETIXFunctions;
using ElsaVo;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    /// <summary>
    /// Returns value/text string pairs for one course's section locks: a placeholder first, then
    /// one entry per matching section's term code, then a "Lock Section" entry when a real section
    /// number is given.
    /// </summary>
    protected DataTable LoadSectionLocks(int courseNumber, string sectionNumber)
    {
        DataTable dt_locks = new DataTable();
        DataRow row;
        DataColumn dcWho = new DataColumn();

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.String");
        dcWho.ColumnName = "SectionLockValue";
        dt_locks.Columns.Add(dcWho);

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.String");
        dcWho.ColumnName = "SectionLockText";
        dt_locks.Columns.Add(dcWho);

        // The "0"/"-" placeholder is always the first row, so the returned table is never empty
        // even when the course has no cached sections.
        row = dt_locks.NewRow();
        row["SectionLockValue"] = "0";
        row["SectionLockText"] = "-";
        dt_locks.Rows.Add(row);

        string tablename_year_and_building_number = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        //  We will query this rather than the database
        DataTable dt_master = (DataTable)Session["AllSectionTermsThisStudent"];
        //  We will filter the dataview that contains all course sections
        DataRow[] matching_rows = dt_master.Select("CourseNum = " + courseNumber.ToString());
        // Clone copies only the schema, so the loop below imports the matching rows and dt_orig
        // ends up holding just this course's sections, leaving the session table as it was. The
        // filter is built by joining text, so course 1205 becomes "CourseNum = 1205".
        DataTable dt_orig = dt_master.Clone();
        for (Int16 i = 0; i < matching_rows.Length; i++)
        {
            dt_orig.ImportRow(matching_rows[i]);
        }

        //  We will use this info to add relevant terms to the sectionlocks lists.
        string s_term_code = "";
        // Each matching section adds one entry for its term code, and nothing checks whether that
        // entry is already present. Two sections both coded "2" therefore give two "Any S1" rows.
        // Rows keep the order of the cached table.
        for (int i = 0; i < dt_orig.Rows.Count; i++)
        {
            // TermCode is read through ToString, so a DBNull value becomes an empty string and the
            // test below skips it.
            s_term_code = dt_orig.Rows[i]["TermCode"].ToString();
            if (s_term_code != "")
            {
                // Only the exact strings "1" to "17" add an entry; any other code falls to default
                // and adds nothing.
                switch (s_term_code)
                {
                    case "1":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "1";
                        row["SectionLockText"] = "Any Yr";
                        dt_locks.Rows.Add(row);
                        break;
                    case "2":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "2";
                        row["SectionLockText"] = "Any S1";
                        dt_locks.Rows.Add(row);
                        break;
                    case "3":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "3";
                        row["SectionLockText"] = "Any S2";
                        dt_locks.Rows.Add(row);
                        break;
                    case "4":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "4";
                        row["SectionLockText"] = "Any Q1";
                        dt_locks.Rows.Add(row);
                        break;
                    case "5":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "5";
                        row["SectionLockText"] = "Any Q2";
                        dt_locks.Rows.Add(row);
                        break;
                    case "6":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "6";
                        row["SectionLockText"] = "Any Q3";
                        dt_locks.Rows.Add(row);
                        break;
                    case "7":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "7";
                        row["SectionLockText"] = "Any Q4";
                        dt_locks.Rows.Add(row);
                        break;
                    case "8":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "8";
                        row["SectionLockText"] = "Any T1";
                        dt_locks.Rows.Add(row);
                        break;
                    case "9":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "9";
                        row["SectionLockText"] = "Any T2";
                        dt_locks.Rows.Add(row);
                        break;
                    case "10":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "10";
                        row["SectionLockText"] = "Any T3";
                        dt_locks.Rows.Add(row);
                        break;
                    case "11":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "11";
                        row["SectionLockText"] = "Any H1";
                        dt_locks.Rows.Add(row);
                        break;
                    case "12":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "12";
                        row["SectionLockText"] = "Any H2";
                        dt_locks.Rows.Add(row);
                        break;
                    case "13":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "13";
                        row["SectionLockText"] = "Any H3";
                        dt_locks.Rows.Add(row);
                        break;
                    case "14":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "14";
                        row["SectionLockText"] = "Any H4";
                        dt_locks.Rows.Add(row);
                        break;
                    case "15":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "15";
                        row["SectionLockText"] = "Any H5";
                        dt_locks.Rows.Add(row);
                        break;
                    case "16":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "16";
                        row["SectionLockText"] = "Any H6";
                        dt_locks.Rows.Add(row);
                        break;
                    case "17":
                        row = dt_locks.NewRow();
                        row["SectionLockValue"] = "17";
                        // Code 17 shows the same text as code 1, "Any Yr", but keeps its own value
                        // "17", so the two stay distinct by value.
                        row["SectionLockText"] = "Any Yr";
                        dt_locks.Rows.Add(row);
                        break;
                    default:
                        break;
                }
            }
        }

        //  This lock is always present for any one section if it exists.
        if (sectionNumber.CompareTo("0") != 0)
        {
            // Any section number other than exactly "0" (the placeholder id) adds lock 99. It is
            // added after all term entries, so it is always last. A null sectionNumber throws on
            // CompareTo.
            row = dt_locks.NewRow();
            row["SectionLockValue"] = "99";
            row["SectionLockText"] = "Lock Section";
            dt_locks.Rows.Add(row);
        }
        return dt_locks;
    }
    //**************************************
    protected DataTable LoadCourseSections(int course_number)
    {
        string tablename_year_and_building_number_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_year_and_building_number_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_ayear_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_year_and_building_number_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        // Returns one row per section of the course, holding its id, a short and a long display
        // label, and its term type and code, with a "0" placeholder row first.
        DataTable dt = new DataTable();
        DataRow row;
        DataColumn dcWho = new DataColumn();

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.String");
        dcWho.ColumnName = "SectionID";
        dt.Columns.Add(dcWho);

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.String");
        dcWho.ColumnName = "SectionText";
        dt.Columns.Add(dcWho);

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.String");
        dcWho.ColumnName = "SectionTextLong";
        dt.Columns.Add(dcWho);

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.Int32");
        dcWho.ColumnName = "CourseTermType";
        dt.Columns.Add(dcWho);

        dcWho = new DataColumn();
        dcWho.DataType = System.Type.GetType("System.Int32");
        dcWho.ColumnName = "SectionTermCode";
        dt.Columns.Add(dcWho);

        // The placeholder gives both integer columns 0, so this row never holds DBNull in them.
        row = dt.NewRow();
        row["SectionID"] = "0";
        row["SectionText"] = "-";
        row["SectionTextLong"] = "-";
        row["CourseTermType"] = 0;
        row["SectionTermCode"] = 0;
        dt.Rows.Add(row);

        DataTable dt_section_ddl = (DataTable)Session["SectionDDL"];
        //  We will filter the dataview that contains all potential course important informtion for this
        //  course and this student.
        DataRow[] matching_rows = dt_section_ddl.Select("CourseNum = " + course_number.ToString());
        // All three session tables are cut down to this one course in the same way: Select on the
        // course number, Clone the schema, then ImportRow each match.
        DataTable dt_master = dt_section_ddl.Clone();
        for (Int16 i = 0; i < matching_rows.Length; i++)
        {
            dt_master.ImportRow(matching_rows[i]);
        }

        DataTable dt_master_days_met = (DataTable)Session["DaysMetAllCourses"];
        //  We will filter the dataview that contains all potential course important informtion for this
        //  course and this student.
        DataRow[] matching_rows_days_met = dt_master_days_met.Select("CourseNum = " + course_number.ToString());
        DataTable dt_orig_days_met = dt_master_days_met.Clone();
        for (Int16 i = 0; i < matching_rows_days_met.Length; i++)
        {
            dt_orig_days_met.ImportRow(matching_rows_days_met[i]);
        }

        // StudentSectionCount is filtered on columns named "Courses" and, further down,
        // "Sections". The other two tables use "CourseNum".
        DataTable dt_sc = (DataTable)Session["StudentSectionCount"];
        //  We will filter the dataview that contains all potential course important informtion for this
        //  course and this student.
        DataRow[] matching_rows_sc = dt_sc.Select("Courses = " + course_number.ToString());
        DataTable dt_orig_sc = dt_sc.Clone();
        for (Int16 i = 0; i < matching_rows_sc.Length; i++)
        {
            dt_orig_sc.ImportRow(matching_rows_sc[i]);
        }

        // Each row of the filtered section table becomes one output row, in the cached table's
        // order.
        for (int j = 0; j < dt_master.Rows.Count; j++)
        {
            int section_number = Convert.ToInt32(dt_master.Rows[j]["SectionID"]);
            int section_term_type = Convert.ToInt32(dt_master.Rows[j]["CourseTermType"]);
            int section_term_code = 0;
            // A DBNull TermCode counts as 0. No inner term-code case handles 0, so such a section
            // gets no labels under types 1, 17, 2, 4, 8 and 11.
            if (Convert.IsDBNull(dt_master.Rows[j]["TermCode"]))
            {
                section_term_code = 0;
            }
            else
            {
                section_term_code = Convert.ToInt32(dt_master.Rows[j]["TermCode"]);
            }

            string section_period = Convert.ToString(dt_master.Rows[j]["Period"]);
            // An empty Period shows as "-" so the label still starts with a visible field.
            if (section_period == "")
            {
                section_period = "-";
            }

            string section_teacher = Convert.ToString(dt_master.Rows[j]["Teacher"]);
            string section_room = Convert.ToString(dt_master.Rows[j]["Room"]);
            // SectionID, CourseTermType and Capacity are converted without a DBNull check, so a
            // null in any of them makes Convert.ToInt32 throw.
            int section_size = Convert.ToInt32(dt_master.Rows[j]["Capacity"]);

            // Only the first count row for the section is used. A section with no count row shows
            // 0 enrolled.
            DataRow[] results = dt_orig_sc.Select("Sections=" + section_number.ToString());
            int number_students = 0;

            if (results.Length != 0)
            {
                number_students = Convert.ToInt32(results[0]["StuCount"].ToString());
            }

            // days_met comes from a helper that receives the already-filtered days-met table along
            // with the course and section numbers.
            string days_met = Courses.InMem_GetDaysMetForACourseSection(dt_orig_days_met, course_number, section_number);

            string t = "";
            // A capacity of 0 shows only the enrolled count; otherwise the count and the capacity
            // both appear. For example, period "3", 18 enrolled and capacity 25 give "3 <days>
            // <teacher> <room> (Enrolled: 18/25)". The same section with capacity 0 ends in
            // "(Enrolled: 18)".
            if (section_size == 0)
            {
                t = section_period + " " + days_met + " " + section_teacher + " " + section_room + " (Enrolled: " + number_students + ")";
            }
            else
            {
                t = section_period + " " + days_met + " " + section_teacher + " " + section_room + " (Enrolled: " + number_students + "/" + section_size.ToString() + ")";
            }

            row = dt.NewRow();
            row["SectionID"] = section_number.ToString();
            row["CourseTermType"] = section_term_type;
            row["SectionTermCode"] = section_term_code;
            // The label prefix depends on both the course term type and the section's term code.
            // For example, type 1 with code 2 gives "S1 " + t and "Yr Sem 1 Per " + t, while type
            // 2 with code 2 gives "S1 " + t and "Sem 1 Per " + t. If no inner case handles the
            // code, or the type is not listed, both label columns stay DBNull, but the row is
            // still added with its id, type and code.
            switch (section_term_type)
            {
                //  Year
                case 1:
                // Year types 1 and 17 accept every code from 1 to 17. A year course can therefore
                // carry a semester, quarter, trimester or hex section label, each marked with a
                // leading "Yr" in the long text.
                case 17:
                    switch (section_term_code)
                    {
                        case 1:
                            row["SectionText"] = "Yr " + t;
                            row["SectionTextLong"] = "Yr Per " + t;
                            break;
                        case 2:
                            row["SectionText"] = "S1 " + t;
                            row["SectionTextLong"] = "Yr Sem 1 Per " + t;
                            break;
                        case 3:
                            row["SectionText"] = "S2 " + t;
                            row["SectionTextLong"] = "Yr Sem 2 Per " + t;
                            break;
                        case 4:
                            row["SectionText"] = "Q1 " + t;
                            row["SectionTextLong"] = "Yr Qtr 1 Per " + t;
                            break;
                        case 5:
                            row["SectionText"] = "Q2 " + t;
                            row["SectionTextLong"] = "Yr Qtr 2 Per " + t;
                            break;
                        case 6:
                            row["SectionText"] = "Q3 " + t;
                            row["SectionTextLong"] = "Yr Qtr 3 Per " + t;
                            break;
                        case 7:
                            row["SectionText"] = "Q4 " + t;
                            row["SectionTextLong"] = "Yr Qtr 4 Per " + t;
                            break;
                        case 8:
                            row["SectionText"] = "T1 " + t;
                            row["SectionTextLong"] = "Yr Tri 1 Per " + t;
                            break;
                        case 9:
                            row["SectionText"] = "T2 " + t;
                            row["SectionTextLong"] = "Yr Tri 2 Per " + t;
                            break;
                        case 10:
                            row["SectionText"] = "T3 " + t;
                            row["SectionTextLong"] = "Yr Tri 3 Per " + t;
                            break;
                        case 11:
                            row["SectionText"] = "H1 " + t;
                            row["SectionTextLong"] = "Yr Hex 1 Per " + t;
                            break;
                        case 12:
                            row["SectionText"] = "H2 " + t;
                            row["SectionTextLong"] = "Yr Hex 2 Per " + t;
                            break;
                        case 13:
                            row["SectionText"] = "H3 " + t;
                            row["SectionTextLong"] = "Yr Hex 3 Per " + t;
                            break;
                        case 14:
                            row["SectionText"] = "H4 " + t;
                            row["SectionTextLong"] = "Yr Hex 4 Per " + t;
                            break;
                        case 15:
                            row["SectionText"] = "H5 " + t;
                            row["SectionTextLong"] = "Yr Hex 5 Per " + t;
                            break;
                        case 16:
                            row["SectionText"] = "H6 " + t;
                            row["SectionTextLong"] = "Yr Hex 6 Per " + t;
                            break;
                        case 17:
                            row["SectionText"] = "Yr " + t;
                            row["SectionTextLong"] = "Yr Per " + t;
                            break;
                    }
                    break;
                //  Semester
                case 2:
                    // Semester courses label only codes 2 and 3; any other code leaves the labels
                    // unset.
                    switch (section_term_code)
                    {
                        case 2:
                            row["SectionText"] = "S1 " + t;
                            row["SectionTextLong"] = "Sem 1 Per " + t;
                            break;
                        case 3:
                            row["SectionText"] = "S2 " + t;
                            row["SectionTextLong"] = "Sem 2 Per " + t;
                            break;
                    }
                    break;
                //  Quarter
                case 4:
                    // Quarter courses label only codes 4 to 7.
                    switch (section_term_code)
                    {
                        case 4:
                            row["SectionText"] = "Q1 " + t;
                            row["SectionTextLong"] = "Qtr 1 Per " + t;
                            break;
                        case 5:
                            row["SectionText"] = "Q2 " + t;
                            row["SectionTextLong"] = "Q2 " + t;
                            row["SectionTextLong"] = "Qtr 2 Per " + t;
                            break;
                        case 6:
                            row["SectionText"] = "Q3 " + t;
                            row["SectionTextLong"] = "Qtr 3 Per " + t;
                            break;
                        case 7:
                            row["SectionText"] = "Q4 " + t;
                            row["SectionTextLong"] = "Qtr 4 Per " + t;
                            break;
                    }
                    break;
                //  Trimester
                case 8:
                    // Trimester courses label only codes 8 to 10.
                    switch (section_term_code)
                    {
                        case 8:
                            row["SectionText"] = "T1 " + t;
                            row["SectionTextLong"] = "Tri 1 Per " + t;
                            break;
                        case 9:
                            row["SectionText"] = "T2 " + t;
                            row["SectionTextLong"] = "Tri 2 Per " + t;
                            break;
                        case 10:
                            row["SectionText"] = "T3 " + t;
                            row["SectionTextLong"] = "Tri 3 Per " + t;
                            break;
                    }
                    break;
                // Hex
                case 11:
                    // Hex courses label only codes 11 to 16.
                    switch (section_term_code)
                    {
                        case 11:
                            row["SectionText"] = "H1 " + t;
                            row["SectionTextLong"] = "Hex 1 Per " + t;
                            break;
                        case 12:
                            row["SectionText"] = "H2 " + t;
                            row["SectionTextLong"] = "Hex 2 Per " + t;
                            break;
                        case 13:
                            row["SectionText"] = "H3 " + t;
                            row["SectionTextLong"] = "Hex 3 Per " + t;
                            break;
                        case 14:
                            row["SectionText"] = "H4 " + t;
                            row["SectionTextLong"] = "Hex 4 Per " + t;
                            break;
                        case 15:
                            row["SectionText"] = "H5 " + t;
                            row["SectionTextLong"] = "Hex 5 Per " + t;
                            break;
                        case 16:
                            row["SectionText"] = "H6 " + t;
                            row["SectionTextLong"] = "Hex 6 Per " + t;
                            break;
                    }
                    break;
                //  Summer
                case 35:
                    // Summer type 35 ignores the term code and always uses the "Smr" and "Summer"
                    // prefixes.
                    row["SectionText"] = "Smr " + t;
                    row["SectionTextLong"] = "Summer Per " + t;
                    break;
                default:
                    break;
            }
            dt.Rows.Add(row);
        }
        return dt;
    }
    //**************************************
    private DataTable LoadGradingSchemes()
    {
        // Loads every grading scheme's id and IsYearSem1Gr flag with one unfiltered query. The
        // table name here is a fixed string, not one built by SqlTableDefinitions for year and
        // building.
        string tablename_gradingschemes = "static_gradingschemes";
        return DataAccess.RunSqlQuerywithDataTable("SELECT GradingSchemeID, IsYearSem1Gr FROM "
                                                                   + tablename_gradingschemes + ";");
    }
    //***********************************
    private bool IsThisAYearCourse(DataTable dt_grading_schemes, int grading_scheme_id)
    {
        //  Prime the return value
        bool return_value = false;
        // Find the grading scheme which iterates to Y.  All others should iterate to F.
        DataRow[] results = dt_grading_schemes.Select("GradingSchemeID = " + grading_scheme_id.ToString());

        // The id must match exactly one row, whose IsYearSem1Gr flag then decides the result. A
        // DBNull flag would make Convert.ToBoolean throw. The filter text is built from the id, so
        // id 7 becomes "GradingSchemeID = 7".
        if (results.Length == 1)
        {
            if (Convert.ToBoolean(results[0]["IsYearSem1Gr"]))
            {
                return_value = true;
            }
        }
        else
        {
            // With zero or several matches the result stays false. Id 0 returns false quietly,
            // while any other id first calls PromptProgrammer. For example, id 7 missing from the
            // table shows the prompt and still returns false.
            if (grading_scheme_id == 0)
            {
                return_value = false;
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Problem retreiving GradingSchemeId " + grading_scheme_id.ToString() + " in table " + "static_gradingschemes" + ".");
            }
        }
        return return_value;
    }
}   // end of inheritance
