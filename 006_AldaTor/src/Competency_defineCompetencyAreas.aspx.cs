/*
 * Manages the competency areas of one gradebook course section. It adds assessment areas (standard
 * rows) and can create a gradebook category for each one, loads benchmark groups and benchmarks
 * into the page's lists, and opens the edit panel to add or edit a benchmark. It also deletes a
 * benchmark together with its dependent rows. The course number, section id and grade term code
 * come from hidden fields and go through ToSqlInteger before they are placed in SQL text, and
 * every table name is resolved per year and building through SqlTableDefinitions. After a save or
 * delete, the lists are rebuilt in order (standards, then benchmarks), because LoadBenchmarks
 * reads the current selections of ddl_subject_area, ddl_standard and ddl_benchmark_group.
 * Load_SB_ResultDefs separately returns result definitions for the subject areas linked to the
 * course's benchmark instance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.IO; //File Functions
using ZENRETIXContentPilot;
using TelmeLio;
using ZENRETIXGeneral;
using AldaTor;
using JMCL10N;
using ZENRETIXSecurity;
using ZENRETIXTools;
using GalmeNia;
using System.Data.Common;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
    /// <summary>
    /// Runs two queries. The first finds the distinct subject area IDs whose benchmark instance ID
    /// equals the course prefix built below. The second loads the result definitions of those
    /// subject areas, ordered by subject area and then by Cutoff from highest to lowest. When the
    /// first query finds nothing, the returned table is new and empty, with no columns.
    /// </summary>
    protected System.Data.DataTable Load_SB_ResultDefs()
    {
        // Each name is resolved for the current year and building, so the same code reads a
        // different set of physical tables per school and year.
        string tSB_SubjectAreasTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string tSB_StandardsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string tSB_BenchmarksTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string tSB_BenchmarkInstancesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string tSB_ResultDefsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        // Walks subject area to standard to benchmark to benchmark instance, matching on the
        // composite keys at each step; the IN list is completed further down with a single quoted
        // value.
        string tQuery1 = "SELECT DISTINCT sa.ID FROM " + tSB_SubjectAreasTable + " sa " +
                        "JOIN " + tSB_StandardsTable + " s " +
                        "ON sa.ID = s.SubjectAreaID " +
                        "JOIN " + tSB_BenchmarksTable + " b " +
                        "ON b.SubjectAreaID = s.SubjectAreaID " +
                        "AND b.StandardID = s.ID " +
                        "JOIN " + tSB_BenchmarkInstancesTable + " bi " +
                        "ON bi.SubjectAreaID = b.SubjectAreaID " +
                        "AND bi.StandardID = b.StandardID " +
                        "AND bi.BenchmarkID = b.ID " +
                        "WHERE bi.ID IN ";

        string tcourse_number = hdn_course_number.Value;
        // Stays as set by whichever branch runs; in the older branch, course number lengths other
        // than 1, 2 or 3 match no case of the switch.
        string tPrefix = "";
        //do the 4 digit to 5 digit change over witht the new school year.
        if (Convert.ToInt16(Session["schoolSpecsYear"]) >= 2021)
        {
            // For a year value of 2021 or later the number is used as given, e.g. 12345 becomes
            // "C12345". A missing session value converts to 0 and so takes the older, padded
            // branch.
            tPrefix = "C" + tcourse_number;
        }
        else
        {
            // Pads to three digits, e.g. "7" becomes "C007", "45" becomes "C045" and "123" becomes
            // "C123".
            switch (tcourse_number.Length)
            {
                case 1: tPrefix = "C00" + tcourse_number;
                    break;
                case 2: tPrefix = "C0" + tcourse_number;
                    break;
                case 3: tPrefix = "C" + tcourse_number;
                    break;
            }
        }

        // The prefix goes through StringCleaner before being wrapped in quotes, giving a
        // one-element list such as ('C045').
        tQuery1 = tQuery1 + "('" + Common_thread_safe.StringCleaner(tPrefix) + "');";

        System.Data.DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery1);
        string tSubjectAreaID = "";
        // Builds a quoted, comma-separated list, e.g. rows "MA" and "SC" give "'MA','SC',"; the
        // trailing comma is stripped below.
        for (int i = 0; i < dt1.Rows.Count; i++)
        {
            tSubjectAreaID = tSubjectAreaID + "'" + dt1.Rows[i]["ID"].ToString() + "',";
        }

        //remove the last comma
        System.Data.DataTable dt3 = new System.Data.DataTable();
        // The second query runs only when at least one ID was found, so an empty IN () list is
        // never sent.
        if (tSubjectAreaID != "")
        {
            // Drops the final comma, e.g. "'MA','SC'," becomes "'MA','SC'".
            tSubjectAreaID = tSubjectAreaID.Remove(tSubjectAreaID.Length - 1, 1);
            // ResultDefsID joins subject area and ID with '@' so that one list value carries both
            // keys, and ResultDesc is a readable label that includes the cutoff.
            string tQuery2 = "SELECT CONCAT(SubjectAreaID, '@', ID) AS ResultDefsID " +
                        ", SubjectAreaID " +
                        ", ID " +
                        ", Name " +
                        ", CONCAT(SubjectAreaID, ' - ', ID, ' - ', Name, ' - Cutoff:', Cutoff) AS ResultDesc " +
                        ", Cutoff FROM " + tSB_ResultDefsTable +
                        " WHERE SubjectAreaID IN (" + tSubjectAreaID + ") " +
                        "ORDER BY SubjectAreaID, Cutoff DESC;";

            dt3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery2);

        }

        return dt3;
    }

    /// <summary>
    /// Parses the text as a 64-bit integer and writes it back with the invariant culture, so the
    /// result is plain digits with an optional minus sign, and leading zeros are dropped ("007"
    /// becomes "7"). A null string gives "0"; empty, non-numeric or out-of-range text throws
    /// FormatException or OverflowException.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        return Convert.ToInt64(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Inserts a new assessment area under the next free ID, rebuilds the standard and benchmark
    /// lists with it selected, and for type 1 also creates a gradebook category and links it to the
    /// new row.
    /// </summary>
    protected void btn_Save_Add_Area_Click(object sender, EventArgs e)
    {
        string tCNSTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");

        string tcourse_number = ToSqlInteger(hdn_course_number.Value);
        string tcourse_section_id = ToSqlInteger(hdn_course_section_id.Value);
        string tgrade_term_code = ToSqlInteger(hdn_grade_term_code.Value); ;
        // The teacher number is looked up here because the category insert further down needs it;
        // the cleaned strings are converted back to int for the lookup.
        int tTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(tcourse_number), Convert.ToInt32(tcourse_section_id));

        string tquery;
        int tID;


        string tNewStandardID;
        string tStandardName;
        int tAssessmentAreaType;

        // The next ID is the largest numeric ID within this course, section and term, plus one.
        // IFNULL makes the first ID 1 when no rows exist, and CAST AS SIGNED compares the IDs as
        // numbers, e.g. "1","9","10" gives max 10 and new ID "11" rather than a text max of "9".
        string tQuery = "SELECT IFNULL(MAX(CAST(ID AS SIGNED)),0) AS IDMax FROM " + tCNSTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND GradeTermCode = " + tgrade_term_code + " ORDER BY ID;";
        System.Data.DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery);
        tID = Convert.ToInt32(dt1.Rows[0]["IDMax"]) + 1;
        tNewStandardID = tID.ToString();
        tStandardName = Common_thread_safe.StringCleaner(txt_Add_assessment_area_name.Text);
        // An empty selection in the type list makes Convert.ToInt32 throw before anything is
        // inserted.
        tAssessmentAreaType = Convert.ToInt32(rbl_Add_assessment_area_type.SelectedValue);


        // SubjectAreaID is fixed at '1' for these rows, and the ID and name are written as quoted
        // text.
        tquery = "INSERT INTO " + tCNSTable + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, ID, Name, AssessmentAreaType) " + 
                "VALUES (" + tcourse_number + ", " + tcourse_section_id + ", " + tgrade_term_code + ", '1', '" + tNewStandardID + "', '" + tStandardName + "', " + tAssessmentAreaType.ToString() + " );";
        TelmeLio.DataAccess.RunNonQueryTransaction(tquery);

        // LoadStandards must run first so that the new ID exists in ddl_standard before it is
        // selected; LoadBenchmarks then reads that selection and refills the hidden area fields
        // from the new row.
        LoadStandards();
        ddl_standard.SelectedValue = tNewStandardID;
        LoadBenchmarks();



        // Only type 1 areas get a gradebook category; for any other type the standard row keeps no
        // CategoryID from this method.
        if(tAssessmentAreaType == 1)
        {
            //insert into gradebook categories and update the category id for tdhe standard table

            string tCategory_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

            // The category takes the same name as the area, trimmed and cleaned.
            string tCategoryName = txt_Add_assessment_area_name.Text.Trim();
            tCategoryName = Common_thread_safe.StringCleaner(tCategoryName);
            

            string tCategoryDate = "NULL";
           
            // Parsed with the current culture; text that is not a number throws here, after the
            // standard row above has already been inserted.
            double tCategoryWeight_d = Convert.ToDouble(txt_category_weight.Text);
            Boolean tSingleAssignment = false;
            Boolean tExtraCredit = false;
            // Most category settings are fixed defaults; only the name and the weight come from
            // the form.
            int tAssignmentWeightType = 2; //0 -by percentage; 1- by points; 2- unweighted; --default value of 2
            int tCalculateOption = 0;
            int tLowScoresToDrop = 0;
            int tSortOrder = 0;
            double tPoints = 0;
            double tRecentScores = 0;    //hidden           
            double tDecayingAverage = 0;    //hidden           
         
            // Returns the identity of the new category row, which is then written into the
            // standard row so the two stay linked. Boolean.ToString puts False unquoted into the
            // VALUES list.
            int category_id = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tCategory_Table +
                                    " (TeacherNumber " +
                                    ", CourseNumber " +
                                    ", SectionID " +
                                    ", GradeTermCode " +
                                    ", CategoryName " +
                                    ", CategoryDate " +
                                    ", CategoryPoints " +
                                    ", CategoryWeight " +
                                    ", AssignmentWeights " +
                                    ", CalculateOption " +
                                    ", LowScoresToDrop " +
                                    ", RecentScores " +
                                    ", DecayingAverage " +
                                    ", IsSingleAssignmentCategory " +
                                    ", IsExtraCredit " +
                                    ", SortOrder " +
                                    ", CategoryColor " +
                                    ")" +
                                    " VALUES (" + tTeacherNumber +
                                    ", " + tcourse_number +
                                    ", " + tcourse_section_id +
                                    ", " + tgrade_term_code +
                                    ", '" + tCategoryName + "'" +
                                    " , " + tCategoryDate +
                                    ", " + tPoints.ToString() + " " +
                                    ", " + tCategoryWeight_d.ToString() + " " +
                                    ", " + tAssignmentWeightType.ToString() +
                                    ", " + tCalculateOption.ToString() +
                                    ", " + tLowScoresToDrop.ToString() +
                                    ", " + tRecentScores.ToString() +
                                    ", " + tDecayingAverage.ToString() +
                                    ", " + tSingleAssignment.ToString() +
                                    ", " + tExtraCredit.ToString() +
                                    ", " + tSortOrder.ToString() +
                                    ", '#FFFFFF'" +
                                    ");");


            //update the Gradebook_Competency_Standards table to reference the Gradebook_Categories table.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tCNSTable + " SET CategoryID = " + category_id.ToString() + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND GradeTermCode = " + tgrade_term_code + " AND ID = '" + ddl_standard.SelectedValue + "';");

            // Overwrites the values LoadBenchmarks set above, since that call read the standard
            // row before its CategoryID was updated.
            hdn_category_id.Value = category_id.ToString();
            hdn_category_assignment_weight_type.Value = tAssignmentWeightType.ToString();
        }
        ResetCategoryData();

        // Adding a benchmark needs a subject area, a standard and a benchmark group, so the button
        // is enabled only when all three lists have items.
        if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }



    /// <summary>
    /// Loads the benchmark groups of this course section. If there are none, it creates group '1'
    /// named after the selected course grade and then binds the reloaded rows to
    /// ddl_benchmark_group.
    /// </summary>
    protected void LoadBenchmarkGroups()
    {
        string tCNBGTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");

        string tcourse_number = ToSqlInteger(hdn_course_number.Value);
        string tcourse_section_id = ToSqlInteger(hdn_course_section_id.Value);
        string tgrade_term_code = ToSqlInteger(hdn_grade_term_code.Value);
        string tQuery = "";

        //adding grade_term_code was required to NOT break backstynds that was running 2019. 
        if (pSchoolYearAsOfFall>=2019)
        {
            //2019
            tQuery = "SELECT ID , Name FROM " + tCNBGTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND GradeTermCode = " + tgrade_term_code + " ORDER BY ID;";
        }
        else
        {
            //pre 2019
            tQuery = "SELECT ID , Name FROM " + tCNBGTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " ORDER BY ID;";
        }

        // For a school year of 2019 or later both the query and the default insert include
        // GradeTermCode; earlier years match on course and section only.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery);
        //if there are no results, add the default Subject - Course Name
        if (dt.Rows.Count < 1)
        {
            // Needs a selected item in ddl_course_grade; with none, SelectedItem is null and
            // ToString throws.
            string query = "";
            if (pSchoolYearAsOfFall >= 2019)
            {
                //2019
                query = "INSERT INTO " + tCNBGTable + " (CourseNumber, SectionID, GradeTermCode, ID, Name) " +
                    "VALUES (" + tcourse_number + ", " + tcourse_section_id + ", " + tgrade_term_code + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_course_grade.SelectedItem.ToString()) + "')";

            }
            else
            {
                //pre 2019
                query = "INSERT INTO " + tCNBGTable + " (CourseNumber, SectionID, ID, Name) " +
                    "VALUES (" + tcourse_number + ", " + tcourse_section_id + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_course_grade.SelectedItem.ToString()) + "')";
            }
            // After this insert the same tQuery is run again, so the list shows the default group
            // at once.
            TelmeLio.DataAccess.RunNonQueryTransaction(query);
        }

        //reload data
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery);

        //load data into select list
        ddl_benchmark_group.DataTextField = "Name";
        ddl_benchmark_group.DataValueField = "ID";
        ddl_benchmark_group.DataSource = dt;
        ddl_benchmark_group.DataBind();
    }


    /// <summary>
    /// Loads the benchmarks for the selected standard and benchmark group, sorted by name, and
    /// reads the standard row itself to fill the area type, category id and edit panel fields.
    /// Before 2019 the standard query returns a constant 0 for both type and category.
    /// </summary>
    protected void LoadBenchmarks()
    {

        string tCNBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string tCNSTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string tSubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        string tStandardID = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string tBenchmarkGroupID = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string tcourse_number = ToSqlInteger(hdn_course_number.Value);
        string tcourse_section_id = ToSqlInteger(hdn_course_section_id.Value);
        string tgrade_term_code = ToSqlInteger(hdn_grade_term_code.Value);

        // Cleared first so that it stays empty when the selected standard has no row.
        hdn_category_id.Value = "";
        string tQuery = "";
        string tQuery2 = "";

        //adding grade_term_code was required to NOT break backstynds that was running 2019. 
        if (pSchoolYearAsOfFall >= 2019)
        {
            //2019 -         
            tQuery = "SELECT SubjectAreaID , ID , Name FROM " + tCNBTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND GradeTermCode = " + tgrade_term_code + " AND StandardID = '" + tStandardID + "' AND BenchmarkGroupID = '" + tBenchmarkGroupID + "' ORDER BY Name;";
            tQuery2 = "SELECT SubjectAreaID , ID , Name , AssessmentAreaType , CategoryID FROM " + tCNSTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND GradeTermCode = " + tgrade_term_code + " AND ID = '" + tStandardID + "' ORDER BY ID;";
        }
        else
        {
            //pre 2019
            tQuery = "SELECT SubjectAreaID , ID , Name FROM " + tCNBTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND StandardID = '" + tStandardID + "' AND BenchmarkGroupID = '" + tBenchmarkGroupID + "' ORDER BY Name;";
            tQuery2 = "SELECT SubjectAreaID , ID , Name , 0 AS AssessmentAreaType , 0 AS CategoryID FROM " + tCNSTable + " WHERE CourseNumber = " + tcourse_number + " AND SectionID = " + tcourse_section_id + " AND ID = '" + tStandardID + "' ORDER BY Name;";
        }

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery);
        System.Data.DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery2);
        // Only the first matching standard row is used. It feeds the hidden fields of the add
        // panel and the controls of the edit panel, and both update panels are refreshed so that a
        // partial postback shows the new values.
        if (dt2.Rows.Count > 0)
        {
            hdn_assessment_area_type.Value = dt2.Rows[0]["AssessmentAreaType"].ToString();
            hdn_category_id.Value = dt2.Rows[0]["CategoryID"].ToString();
            update_panel_Add_Assessment_Area.Update();

            txt_Edit_Assessment_Area_Name.Text = dt2.Rows[0]["Name"].ToString();
            // The stored type must match one of the radio list's values; before 2019 the query
            // always supplies "0".
            rbl_Edit_assessment_area_type.SelectedValue = dt2.Rows[0]["AssessmentAreaType"].ToString();
            update_panel_EditDelete_Assessment.Update();
        }



        lbox_benchmarks.DataTextField = "Name";
        lbox_benchmarks.DataValueField = "ID";
        lbox_benchmarks.DataSource = dt;
        lbox_benchmarks.DataBind();

        // The first benchmark is preselected so that Edit and Delete act on a row; with no
        // benchmarks, both buttons are disabled.
        if (dt.Rows.Count > 0)
        {
            lbox_benchmarks.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
        }
        else
        {
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }


    /// <summary>
    /// Switches the edit panel to new-benchmark mode. It clears the ids (benchmark id "0", SB links
    /// "0"), empties the text fields, unlocks the assignment date and shows the max score input
    /// with its default values.
    /// </summary>
    protected void btn_add_OnClick(Object sender, EventArgs e)
    {
        btn_AssessmentArea.Enabled = false;
        btn_AssessmentEditDelete.Enabled = false;

        pnl_edit.Visible = true;
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;

        hdn_assignment_id.Value = "";
        hdn_benchmark_id.Value = "0";
        txt_benchmark_name.Text = "";
        txt_benchmark_id.Text = "";
        lbox_benchmarks.SelectedIndex = -1;
        // A new benchmark starts with an original assessment count of 0.
        orig_timesAssessed.Value = "0";
        txt_benchmark_id.Focus();
        ph_benchmark_result.Visible = false;
        ph_assignment_score.Visible = false;
        // Called after the result and score placeholders are hidden. The max score placeholder is
        // made visible after this call, so it ends up shown whatever this method does to it.
        ManageAssessmentTypeCalculations();

        ph_assignment_max_score.Visible = true;
        txt_assignment_weight.Text = "0";
        // The max score defaults to the grade scale maximum kept in a hidden field.
        txt_assignment_max_score.Text = hdn_grade_scale_max.Value;
        txt_assignment_date.Text = "";
        txt_assignment_date.Enabled = true;
        CalendarExtender1.Enabled = true;
        img_btn1.Enabled = true;
        txt_assignment_date.CssClass = "textbox";
        hdn_sb_benchmark_id.Value = "0";
        hdn_sb_standard_id.Value = "0";
        btn_Cancel_Add_Area.Visible = true;
        btn_Save_Add_Area.Visible = true;
        lbl_times_assesed_warning.Text = "";
        lbl_times_assesed_warning.Visible = false;
    }


    /// <summary>
    /// Opens the edit panel for the selected benchmark. It loads its settings and linked assignment
    /// data in one joined query, and when a row is found it locks the assignment fields. It needs a
    /// selected item in lbox_benchmarks; with none, SelectedItem is null and the access throws.
    /// </summary>
    protected void btn_edit_OnClick(Object sender, EventArgs e)
    {
        string tCNBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string tAssignmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments"); ;
        string tCategoriesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        btn_AssessmentArea.Enabled = false;
        btn_AssessmentEditDelete.Enabled = false;

        pnl_edit.Visible = true;
        hdn_subject_area_id.Value = ddl_subject_area.SelectedValue;
        hdn_benchmark_group_id.Value = ddl_benchmark_group.SelectedValue;
        string tStandardID = ddl_standard.SelectedValue;
        hdn_standard_id.Value = tStandardID;

        string tBenchmarkID = lbox_benchmarks.SelectedItem.Value;
        txt_benchmark_id.Text = tBenchmarkID;
        hdn_benchmark_id.Value = tBenchmarkID;
        txt_benchmark_name.Text = lbox_benchmarks.SelectedItem.Text;


        string tcourse_number = ToSqlInteger(hdn_course_number.Value);
        string tcourse_section_id = ToSqlInteger(hdn_course_section_id.Value);
        string tgrade_term_code = ToSqlInteger(hdn_grade_term_code.Value);
        // The LEFT JOINs keep the benchmark row even when no assignment matches, and IFNULL then
        // gives 0 for points, weight and sort order. StandardValue packs the SB link as
        // "area@standard" and BenchmarkValue as "area@standard&group$benchmark", e.g. "MA@3&1$2",
        // or '0' when unlinked.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.ID , b.Name , b.AssessmentCount , b.CategoryID , b.AssignmentID , b.AssessmentCalculationType , b.CalculateOption , b.HighScoresToUse , b.RecentScores , b.DecayingAverage , b.ProficiencyTargetNumber " +
                                            ", (CASE WHEN b.StandardID_SB IS NULL THEN '0' ELSE CONCAT(b.SubjectAreaID_SB, '@', b.StandardID_SB) END) AS StandardValue " +
                                            ", (CASE WHEN b.BenchmarkID_SB IS NULL THEN '0' ELSE CONCAT(b.SubjectAreaID_SB, '@', b.StandardID_SB, '&', b.BenchmarkGroupID_SB, '$', b.BenchmarkID_SB) END) AS BenchmarkValue " +
                                            ", DATE_FORMAT(b.EndOfTermDate, '%m/%d/%Y') AS EndOfTermDate " +
                                            ", a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.AssignmentPoints, 0) AS AssignmentPoints , IFNULL(a.AssignmentWeight, 0) AS AssignmentWeight , IFNULL(a.SortOrder, 0) AS SortOrder " +
                                            "FROM " + tCNBTable + " b " +
                                            "LEFT JOIN " + tAssignmentsTable + " a " +
                                            "ON b.CategoryID = a.CategoryID AND b.AssignmentID = a.AssignmentID " +
                                            "LEFT JOIN " + tCategoriesTable + " c " +
                                            "ON c.CategoryID = a.CategoryID " +
                                            "WHERE b.CourseNumber = " + tcourse_number +
                                            " AND b.SectionID = " + tcourse_section_id +
                                            " AND b.GradeTermCode = " + tgrade_term_code +
                                            " AND b.StandardID = " + tStandardID +
                                            " AND b.ID = " + tBenchmarkID +
                                            " ORDER BY b.ID;");

        // The hidden ids are reset so that values from an earlier selection do not survive when
        // the query finds no row.
        string tCategoryID = "";
        string tAssignmentID = "";
        hdn_category_id.Value = tCategoryID;
        hdn_assignment_id.Value = tAssignmentID;

        hdn_sb_standard_id.Value = "0";
        hdn_sb_benchmark_id.Value = "0";

        // Uses the first row only. Assessment count, calculation options and the SB links are
        // copied into the form, and the original count is kept separately in orig_timesAssessed.
        if (dt.Rows.Count > 0)
        {
            lbl_assessment_calculation_data.Text = "";
            ddl_timesAssessed.SelectedValue = dt.Rows[0]["AssessmentCount"].ToString();
            orig_timesAssessed.Value = dt.Rows[0]["AssessmentCount"].ToString();

            rbl_calculate_average_options.SelectedValue = dt.Rows[0]["CalculateOption"].ToString();
            txt_high_scores_to_use.Text = dt.Rows[0]["HighScoresToUse"].ToString();
            txt_calculate_average_recent_scores.Text = dt.Rows[0]["RecentScores"].ToString();
            txt_decaying_average.Text = dt.Rows[0]["DecayingAverage"].ToString();
            txt_proficiency_target_number.Text = dt.Rows[0]["ProficiencyTargetNumber"].ToString();

            //get the category id for this standard
            tCategoryID = dt.Rows[0]["CategoryID"].ToString();
            hdn_category_id.Value = tCategoryID;

            tAssignmentID = dt.Rows[0]["AssignmentID"].ToString();
            hdn_assignment_id.Value = tAssignmentID;

            //Standards that are taking in student results are pretty much readonly
            txt_assignment_weight.Text = dt.Rows[0]["AssignmentWeight"].ToString();
            txt_assignment_max_score.Text = dt.Rows[0]["AssignmentPoints"].ToString();
            txt_assignment_date.Text = dt.Rows[0]["AssignmentDate"].ToString();
            hdn_sb_standard_id.Value = dt.Rows[0]["StandardValue"].ToString();
            hdn_sb_benchmark_id.Value = dt.Rows[0]["BenchmarkValue"].ToString();

            txt_end_of_term_date.Text = dt.Rows[0]["EndOfTermDate"].ToString();

            // Once a benchmark exists, its weight, max score and date are shown read-only, and the
            // calendar picker is disabled with them.
            txt_assignment_weight.Enabled = false;

            ph_assignment_max_score.Visible = false;
            txt_assignment_max_score.Enabled = false;
            txt_assignment_date.Enabled = false;
            CalendarExtender1.Enabled = false;
            img_btn1.Enabled = false;
            txt_assignment_weight.CssClass = "textbox_readonly";
            txt_assignment_max_score.CssClass = "textbox_readonly";
            txt_assignment_date.CssClass = "textbox_readonly";
        }

        // Runs after the form is filled so that it works on the loaded calculation settings.
        ManageAssessmentTypeCalculations();

        txt_benchmark_name.Focus();
        update_panel_edit.Update();

        lbl_times_assesed_warning.Text = "";
        lbl_times_assesed_warning.Visible = false;
    }

    /// <summary>
    /// Deletes the selected benchmark unless it already has results with a non-zero ResultID; in
    /// that case it shows an alert and changes nothing. Otherwise the benchmark row and its
    /// assessment, benchmark result and assessment result rows are removed in one call and the list
    /// is reloaded.
    /// </summary>
    protected void btn_delete_OnClick(Object sender, EventArgs e)
    {

        string tCNBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string tCNBRTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string tCNATable = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string tCNART = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        pnl_edit.Visible = false;
        string tSubjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string tStandardID = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string tBenchmarkGroupID = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string tBenchmarkID = GalmeNia.Common_thread_safe.StringCleaner(lbox_benchmarks.SelectedValue);

        //Stop Deletion of Standards with Results
        string tcourse_number = ToSqlInteger(hdn_course_number.Value);
        string tcourse_section_id = ToSqlInteger(hdn_course_section_id.Value);
        string tgrade_term_code = ToSqlInteger(hdn_grade_term_code.Value);
        // Only results with a ResultID other than 0 block deletion; rows with ResultID 0 are
        // removed along with the benchmark by tQuery4.
        string tQuery = "SELECT * FROM " + tCNBRTable + " WHERE CourseNumber = " + tcourse_number +
            " AND SectionID = " + tcourse_section_id +
            " AND GradeTermCode = " + tgrade_term_code +
            " AND SubjectAreaID = '" + tSubjectAreaID +
            "' AND StandardID = '" + tStandardID +
            "' AND BenchmarkGroupID = '" + tBenchmarkGroupID +
            "' AND BenchmarkID = '" + tBenchmarkID +
            "' AND ResultID <> 0;";


        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tQuery);
        int cnt = dt.Rows.Count;

        if (cnt > 0)
        {
            // The alert text uses the name held in hdn_formative_assessment_name, and the early
            // return skips every delete; the edit panel has already been hidden above.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StopDeleteByFormative Assessment", "<script language='javascript'>alert('Please remove results for this " + hdn_formative_assessment_name.Value + " before deleting it.'); </script>", false);
            return;
        }


        // The benchmark table keys the row by ID, while the three dependent tables refer to it
        // through BenchmarkID.
        string tQuery2 = "DELETE FROM " + tCNBTable + " WHERE CourseNumber = " + tcourse_number +
            " AND SectionID = " + tcourse_section_id +
            " AND GradeTermCode = " + tgrade_term_code +
            " AND SubjectAreaID = '" + tSubjectAreaID +
            "' AND StandardID = '" + tStandardID +
            "' AND BenchmarkGroupID = '" + tBenchmarkGroupID +
            "' AND ID = '" + tBenchmarkID + "';";
        string tQuery3 = "DELETE FROM " + tCNATable + " WHERE CourseNumber = " + tcourse_number +
            " AND SectionID = " + tcourse_section_id +
            " AND GradeTermCode = " + tgrade_term_code +
            " AND SubjectAreaID = '" + tSubjectAreaID +
            "' AND StandardID = '" + tStandardID +
            "' AND BenchmarkGroupID = '" + tBenchmarkGroupID +
            "' AND BenchmarkID = '" + tBenchmarkID + "';";
        string tQuery4 = "DELETE FROM " + tCNBRTable + " WHERE CourseNumber = " + tcourse_number +
            " AND SectionID = " + tcourse_section_id +
            " AND GradeTermCode = " + tgrade_term_code +
            " AND SubjectAreaID = '" + tSubjectAreaID +
            "' AND StandardID = '" + tStandardID +
            "' AND BenchmarkGroupID = '" + tBenchmarkGroupID +
            "' AND BenchmarkID = '" + tBenchmarkID + "';";
        string tQuery5 = "DELETE FROM " + tCNART + " WHERE CourseNumber = " + tcourse_number +
            " AND SectionID = " + tcourse_section_id +
            " AND GradeTermCode = " + tgrade_term_code +
            " AND SubjectAreaID = '" + tSubjectAreaID +
            "' AND StandardID = '" + tStandardID +
            "' AND BenchmarkGroupID = '" + tBenchmarkGroupID +
            "' AND BenchmarkID = '" + tBenchmarkID + "';";
        // The four DELETE statements are joined into one string and passed to a single
        // RunNonQueryTransaction call; the reload then drops the removed benchmark from the list
        // and selects the first remaining one, if any.
        TelmeLio.DataAccess.RunNonQueryTransaction(tQuery2 + tQuery3 + tQuery4 + tQuery5);
        LoadBenchmarks();
        // The same rule as after a save: Add stays enabled only while the subject area, standard
        // and benchmark group lists all have items.
        if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
        lbl_times_assesed_warning.Text = "";
        lbl_times_assesed_warning.Visible = false;
    }
}
