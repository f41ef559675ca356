/*
 * Code-behind for a page that edits competency assessments. Static page methods save a student's
 * assessment note and look up grade locks. Postback handlers save an assessment's description and
 * date, publish assignments, and store per-assessment results along with each student's calculated
 * or locked grade. Course, section, term, standard and benchmark come from hidden fields. Student
 * rows come from the gv_main and gv_main_grade grids and from DataTables kept in session. Every
 * save builds SQL text from cleaned values and runs it through
 * TelmeLio.DataAccess.RunNonQueryTransaction, and the handlers then call LoadAssessments followed
 * by SaveLetterGrades.
 */
using Google.Apis.Util;
using GalmeNia;
using TelmeLio;
using AldaTor;
using ZENRETIXSchoolYear;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
    /// <summary>
    /// Page method that saves one student's note for one assessment, updating the row if it exists
    /// and inserting it otherwise. It writes the JSON reply straight into the response instead of
    /// returning a value.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveAssessmentNote(string CourseNumber, string SectionID, string GradeTermCode, string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string AssessmentID, string StuRefNum, string theScoreNote)
    {

        string str_gradebook_benchmarkresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string str_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Each text identifier goes into the SQL below between single quotes, so only these
        // cleaned copies are used there.
        string benchmark_id = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string benchmark_group_id = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string standard_id = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        string assessment_id = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);
        string grade_term_code = GalmeNia.Common_thread_safe.StringCleaner(GradeTermCode);
        string stu_ref_num = GalmeNia.Common_thread_safe.StringCleaner(StuRefNum);

        // The note arrives URL-encoded. A blank note becomes the unquoted SQL literal NULL, which
        // clears the column. Any other note is cleaned and wrapped in quotes, so one variable can
        // be spliced into either statement.
        theScoreNote = HttpUtility.UrlDecode(theScoreNote);
        if (theScoreNote.Trim() == "")
        {
            theScoreNote = "NULL";
        }
        else
        {
            theScoreNote = GalmeNia.Common_thread_safe.StringCleaner(theScoreNote);
            theScoreNote = "'" + theScoreNote + "'";
        }

        ReturnSavedStandBench rssb = new ReturnSavedStandBench();

        // Convert.ToInt32 throws FormatException if CourseNumber or SectionID is not numeric. Both
        // values go into the SQL unquoted as numbers.
        int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(CourseNumber), Convert.ToInt32(SectionID));

        // Rows[0] needs the teacher query to return a row, and with none the indexing throws
        // before anything is saved. The name is cleaned because it is embedded in the INSERT text.
        string teacherName = GalmeNia.Common_thread_safe.StringCleaner(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + str_SysInfo_Teachers + " WHERE TeacherNumber = " + teacherNumber.ToString() + ";").Rows[0]["Teacher"].ToString());

        string sql_update = "";
        string sql_insert = "";
        // This existence probe picks between UPDATE and INSERT, so exactly one of the two strings
        // below gets filled.
        if ((TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + str_gradebook_benchmarkresults + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = '" + grade_term_code + "' AND SubjectAreaID = '" + subject_area_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND AssessmentID = '" + assessment_id + "' AND StuRefNum = '" + stu_ref_num + "';").Rows.Count) > 0)
        {
            sql_update += "UPDATE " + str_gradebook_benchmarkresults + " SET ScoreNote = " + theScoreNote + " WHERE CourseNumber = " + CourseNumber + " AND SectionID = " + SectionID + " AND GradeTermCode = '" + grade_term_code + "' AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND AssessmentID = '" + assessment_id + "' AND StuRefNum = '" + stu_ref_num + "';";
        }
        else
        {
            // A new row carries the teacher number and name along with the note. Columns not
            // listed are left to the table's defaults.
            sql_insert += "INSERT INTO " + str_gradebook_benchmarkresults + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ScoreNote) VALUES (" + CourseNumber + ", " + SectionID + ",'" + grade_term_code + "', '" + subject_area_id + "', '" + standard_id + "', '" + benchmark_group_id + "', '" + benchmark_id + "', '" + assessment_id + "', " + teacherNumber.ToString() + ", '" + teacherName + "', '" + stu_ref_num + "', " + theScoreNote + ");";
        }

        int record_count = 0;
        if (sql_update != "" || sql_insert != "")
        {
            // The empty string adds nothing to the concatenation, so the batch holds just the one
            // statement built above.
            record_count = TelmeLio.DataAccess.RunNonQueryTransaction(sql_update + sql_insert);
        }

        // A count above zero counts as success. The error reply blanks StuRefNum and sets color to
        // "0" so the client can tell the two cases apart.
        if (record_count > 0)
        {
            rssb.message = "OK";
            rssb.StuRefNum = StuRefNum;
        }
        else
        {
            rssb.color = "0";
            rssb.message = "Error";
            rssb.StuRefNum = "";
        }

        string rssbJSON = JsonConvert.SerializeObject(rssb, Newtonsoft.Json.Formatting.Indented);

        // Clear discards buffered page output and Flush sends the JSON. SuppressContent stops
        // later page output from being appended, and CompleteRequest skips the rest of the
        // pipeline, so the JSON is the whole body.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.ContentType = "application/json";
        System.Web.HttpContext.Current.Response.Write(rssbJSON);
        System.Web.HttpContext.Current.Response.Flush();
        System.Web.HttpContext.Current.Response.SuppressContent = true;
        System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();

    }

    /// <summary>
    /// Updates the description and date of the matching assessment row. It never inserts, so if no
    /// row matches, the count is 0 and the message becomes "Error". The outcome is kept only in
    /// rssd; nothing is written to the response.
    /// </summary>
    public static void SaveAssessmentDesc(string CourseNumber, string SectionID, string GradeTermCode, string StandardID, string BenchmarkID, string AssessmentID, string assessment_Desc, string assignment_date)
    {

        string str_gradebook_benchmarkresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");

        string benchmark_id = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string standard_id = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        string assessment_id = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);
        string course_number = GalmeNia.Common_thread_safe.StringCleaner(CourseNumber);
        string section_id = GalmeNia.Common_thread_safe.StringCleaner(SectionID);
        string grade_term_code = GalmeNia.Common_thread_safe.StringCleaner(GradeTermCode);

        // This follows the same rule as the note: blank text becomes the literal NULL, and
        // anything else is cleaned and quoted.
        assessment_Desc = HttpUtility.UrlDecode(assessment_Desc);
        if (assessment_Desc.Trim() == "")
        {
            assessment_Desc = "NULL";
        }
        else
        {
            assessment_Desc = GalmeNia.Common_thread_safe.StringCleaner(assessment_Desc);
            assessment_Desc = "'" + assessment_Desc + "'";
        }

        // Only an exactly empty date becomes NULL. Any other text goes through
        // ReformatDateForMySQL and is then quoted.
        if (assignment_date != "")
        {
            assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
            assignment_date = "'" + assignment_date + "'";
        }
        else
        {
            assignment_date = "NULL";
        }

        ReturnSavedAssessmentDesc rssd = new ReturnSavedAssessmentDesc();

        string sql_update = "";
        // Unlike SaveAssessmentNote, this statement quotes CourseNumber and SectionID and uses
        // their cleaned copies.
        sql_update += "UPDATE " + str_gradebook_benchmarkresults + " SET AssessmentDesc = " + assessment_Desc + " , AssessmentDate = " + assignment_date + " WHERE CourseNumber = '" + course_number + "' AND SectionID = '" + section_id + "' AND GradeTermCode = '" + grade_term_code + "' AND StandardID = '" + standard_id + "' AND BenchmarkID = '" + benchmark_id + "' AND AssessmentID = '" + assessment_id + "';";

        int record_count = 0;
        if (sql_update != "")
        {
            record_count = TelmeLio.DataAccess.RunNonQueryTransaction(sql_update);
        }

        if (record_count > 0)
        {
            rssd.message = "OK";
        }
        else
        {
            rssd.message = "Error";
        }

    }

    /// <summary>
    /// Assessment identity comes from hidden fields and the new values from the text boxes. The
    /// order is save, reload, then SaveLetterGrades, which reads the rebound grid rows.
    /// </summary>
    protected void btn_Save_AssessmentDesc_Click(object sender, EventArgs e)
    {
        string CourseNumber = hdn_course_number.Value;
        string SectionID = hdn_course_section_id.Value;
        string GradeTermCode = hdn_grade_term_code.Value;
        string StandardID = hdn_standard_id.Value;
        string BenchmarkID = hdn_benchmark_id.Value;
        string AssessmentID = hdn_assessment_id.Value;
        string assessment_Desc = txt_AssessmentDesc.Text;
        string assignment_date = txt_AssessmentDate.Text;

        SaveAssessmentDesc(CourseNumber, SectionID, GradeTermCode, StandardID, BenchmarkID, AssessmentID, assessment_Desc, assignment_date);

        LoadAssessments();
        SaveLetterGrades();
    }

    /// <summary>
    /// For each data row, this wires the client-side handlers and styles the grade list from the
    /// selected result's definition. Header and footer rows are skipped.
    /// </summary>
    protected void gv_main_grade_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label l_sturefnum = (Label)e.Row.FindControl("lbl_sturefnum");
            // The label must hold a number, or Convert.ToInt64 throws. Its raw text is also placed
            // inside the JavaScript calls below.
            Int64 sturefnum = Convert.ToInt64(l_sturefnum.Text);
            TextBox t_percentage = (TextBox)e.Row.FindControl("txt_percentage");
            DropDownList ddl_ScoreGrade = (DropDownList)e.Row.FindControl("ddl_score_grade");
            CheckBox cb_grade_locked = (CheckBox)e.Row.FindControl("cb_grade_locked");

            // Passing client IDs lets the client script address this row's percentage box, grade
            // list and lock checkbox. Both handlers get the same four arguments.
            ddl_ScoreGrade.Attributes.Add("onchange", "LetterGradeChanged('" + l_sturefnum.Text + "', '" + t_percentage.ClientID.ToString() + "', '" + ddl_ScoreGrade.ClientID.ToString() + "', '" + cb_grade_locked.ClientID.ToString() + "');");

            cb_grade_locked.Attributes.Add("onclick", "cb_grade_lockedChanged('" + l_sturefnum.Text + "', '" + t_percentage.ClientID.ToString() + "', '" + ddl_ScoreGrade.ClientID.ToString() + "', '" + cb_grade_locked.ClientID.ToString() + "');");

            if (ddl_ScoreGrade.SelectedValue.Length > 0)
            {

                string sResultName = "";
                string sResultValue = "";
                string sResultColor = "";
                string sResultID = ddl_ScoreGrade.SelectedValue;
                // Name, Value and ResultColor come from the first row. With no rows all three stay
                // empty, so the list falls back to a transparent background.
                DataTable dtResultDefinition = GetResultDefinitionData(sResultID);
                if (dtResultDefinition.Rows.Count > 0)
                {
                    sResultName = dtResultDefinition.Rows[0]["Name"].ToString();
                    sResultValue = dtResultDefinition.Rows[0]["Value"].ToString();
                    sResultColor = dtResultDefinition.Rows[0]["ResultColor"].ToString();
                }

                if (sResultColor == "")
                {
                    ddl_ScoreGrade.BackColor = Color.Transparent;
                }
                else
                {
                    // FromHtml accepts forms such as "#RRGGBB" or a named color. Text it cannot
                    // read throws.
                    ddl_ScoreGrade.BackColor = System.Drawing.ColorTranslator.FromHtml(sResultColor);
                }

                // Convert.ToInt32 returns 0 for a missing session value, so value mode is the
                // default. Any number other than 0, 1 or 2 leaves the text as it is.
                switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                {
                    // ListControl.Text sets the selected value, so every case assigns
                    // SelectedValue afterwards to keep sResultID selected.
                    case 0:
                        //SBG result value
                        ddl_ScoreGrade.Text = sResultValue;
                        ddl_ScoreGrade.SelectedValue = sResultID;
                        break;
                    case 1:
                        //SBG result name
                        ddl_ScoreGrade.Text = sResultName;
                        ddl_ScoreGrade.SelectedValue = sResultID;
                        break;
                    // With empty text and the foreground equal to the background, only the color
                    // shows. If ResultColor was empty, both colors are transparent.
                    case 2:
                        //SBG background color
                        ddl_ScoreGrade.Text = "";
                        ddl_ScoreGrade.SelectedValue = sResultID;
                        ddl_ScoreGrade.ForeColor = ddl_ScoreGrade.BackColor;
                        break;
                }

            }

        }
    }

    /// <summary>
    /// Rebuilds gv_main_grade's columns from dt_main, keeping only the first column and three
    /// positions after the assignment columns.
    /// </summary>
    protected void BindColumnsGrade(System.Data.DataTable dt_main, int assignment_count)
    {

        int iColumnCounter = 0;

        gv_main_grade.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {

            iColumnCounter += 1;

            // Positions count from 1. With assignment_count 3, the StuRefNum position is 2 + 6 + 1
            // = 9, the teacher position is 11 and the locked position is 12, so columns 1, 9, 11
            // and 12 are kept and column 10 is skipped.
            int sturefnum_column_number = 2 + (assignment_count * 2) + 1;
            int teacher_column_number = 2 + (assignment_count * 2) + 3;
            int locked_column_number = 2 + (assignment_count * 2) + 4;

            if (iColumnCounter == 1 || iColumnCounter == sturefnum_column_number || iColumnCounter == teacher_column_number || iColumnCounter == locked_column_number)
            {
                // Header and item templates are both built from the column name and its 1-based
                // position.
                TemplateField tField = new TemplateField();
                tField.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dc.ColumnName, iColumnCounter);
                tField.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dc.ColumnName, iColumnCounter);
                gv_main_grade.Columns.Add(tField);
            }
        }

    }

    /// <summary>
    /// Page method that hands every argument to a new SaveGradeLock instance and returns that
    /// instance's list unchanged.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<SaveGradeLock> FetchSaveLetterGradeLock(long StuRefNum, int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id, int result_id, int is_grade_lockedChk)
    {
        SaveGradeLock sll = new SaveGradeLock();
        return sll.FetchSaveLetterGradeLock(StuRefNum, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id, result_id, is_grade_lockedChk);
    }

    /// <summary>
    /// Copies the grid selections into the session table, then writes each score as a ResultID
    /// update and each student's grade and lock as a CalculatedResultID update. After
    /// LoadAssessments it sends the grade updates again from gv_main's controls.
    /// </summary>
    protected void SaveLetterGrades()
    {

        string str_gradebook_benchmarkresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string str_gradebook_assessmentresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");

        // The hidden fields must hold integers, or Convert.ToInt32 throws before any SQL is built.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        string teacher_name = GalmeNia.Common_thread_safe.StringCleaner(Gradebook.GetCourseSectionTeacherName(teacher_number));
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(hdn_subject_area_id.Value);
        string standard_id = GalmeNia.Common_thread_safe.StringCleaner(hdn_standard_id.Value);
        string benchmark_group_id = GalmeNia.Common_thread_safe.StringCleaner(hdn_benchmark_group_id.Value);
        string benchmark_id = GalmeNia.Common_thread_safe.StringCleaner(hdn_benchmark_id.Value);

        // Row i of dt_main is taken to be row i of gv_main and of gv_main_grade. Only the index
        // links them.
        DataTable dt_main = (DataTable)Gradebook.GetSessionObj("CompetencyMainDataTable");
        DataTable dt_scores = (DataTable)Gradebook.GetSessionObj("CompetencyScoresDataTable");

        //Loop through and save updated data...
        for (int i = 0; i < this.gv_main.Rows.Count; i++)
        {

            // Column j of gv_main is read as column j of dt_main, so the grid's columns must
            // follow the table's order.
            for (int j = 0; j < gv_main.Columns.Count; j++)
            {
                //Find out what result was selected...

                string column_name = dt_main.Columns[j].ColumnName.ToString();
                // The control ID is "txt_" plus the column name, even though it is found as a
                // DropDownList. If no control is found, the stored value stays as it was.
                if (column_name.Contains("score_") == true)
                {
                    string textbox = "txt_" + column_name;
                    DropDownList ddl = (DropDownList)this.gv_main.Rows[i].FindControl(textbox);
                    if (ddl != null)
                    {
                        string result_id = ddl.SelectedValue;
                        dt_main.Rows[i][column_name] = result_id;
                    }
                }
            }

            // The lock state is always copied, but Grade is overwritten only for locked rows.
            // Unlocked rows keep the Grade already held in the session table.
            if (gv_main_grade.Rows.Count > 0)
            {
                DropDownList ddl_score_grade = (DropDownList)gv_main_grade.Rows[i].FindControl("ddl_score_grade");
                CheckBox cb_grade_locked = (CheckBox)gv_main_grade.Rows[i].FindControl("cb_grade_locked");

                bool grade_locked = cb_grade_locked.Checked;
                dt_main.Rows[i]["Locked"] = grade_locked;

                if (grade_locked)
                {
                    int grade_lettergrade = Convert.ToInt32(ddl_score_grade.SelectedValue);
                    dt_main.Rows[i]["Grade"] = grade_lettergrade;
                }

            }

        }

        string sql = "";
        string sql2 = "";

        //Update all results then update grades..
        for (int j = 0; j < dt_main.Rows.Count; j++)
        {
            // Convert throws on DBNull, so every row needs StuRefNum, Grade and Locked set.
            Int64 StuRefNum = Convert.ToInt64(dt_main.Rows[j]["StuRefNum"]);
            int grade_lettergrade = Convert.ToInt32(dt_main.Rows[j]["Grade"]);
            bool grade_locked = Convert.ToBoolean(dt_main.Rows[j]["Locked"]);

            //Save Assessment Results...
            for (int i = 0; i < dt_main.Columns.Count; i++)
            {
                string column_name = dt_main.Columns[i].ColumnName.ToString();

                if (column_name.Contains("score_") == true)
                {
                    //replace 'score_'
                    int assessment_name_prefix_length = "score_".Length;

                    //remove rest of string & 1 from length to match value
                    int x_index = column_name.IndexOf("X");
                    // Score columns follow the pattern score_, number, X, number, Y, number, Z,
                    // assessment ID. For "score_12X3Y4Z56", X sits at 8, Y at 10 and Z at 12.
                    int y_index = column_name.IndexOf("Y");
                    int z_index = column_name.IndexOf("Z");

                    // Tracing "score_12X3Y4Z56": b is the 2 characters from 6, giving 12. c runs
                    // from 9 to Y, giving 3. d runs from 11 to Z, giving 4. The assessment ID is
                    // the remaining 2 characters from 13, giving 56.
                    int b_start = x_index + 1;
                    int b_count = x_index - assessment_name_prefix_length;
                    // Each piece must parse as an integer, or Convert.ToInt32 throws and no SQL
                    // runs for the call.
                    int b = Convert.ToInt32(column_name.Substring(assessment_name_prefix_length, b_count));

                    int c_start = b_start;
                    int c_count = y_index - c_start;
                    int c = Convert.ToInt32(column_name.Substring(c_start, c_count));

                    int d_start = y_index + 1;
                    int d_count = z_index - d_start;
                    int d = Convert.ToInt32(column_name.Substring(d_start, d_count));

                    int assessment_id_start = z_index + 1;
                    int assessment_id_count = column_name.Length - assessment_id_start;
                    int assessment_id = Convert.ToInt32(column_name.Substring(assessment_id_start, assessment_id_count));

                    // Each score cell adds one UPDATE for one student, so 3 score columns and 20
                    // students give 60 statements in sql2.
                    int result_id = Convert.ToInt32(dt_main.Rows[j][column_name]);

                    // When pSchoolYearAsOfFall is 2019 or later, the match includes GradeTermCode.
                    // The else branch matches rows whatever their term.
                    if (pSchoolYearAsOfFall >= 2019)
                    {
                        sql2 += "UPDATE " + str_gradebook_benchmarkresults + " SET ResultID = " + result_id.ToString() + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND TeacherNumber = " + teacher_number.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND AssessmentID = '" + assessment_id.ToString() + "' AND StuRefNum = " + StuRefNum.ToString() + ";";
                    }
                    else
                    {
                        sql2 += "UPDATE " + str_gradebook_benchmarkresults + " SET ResultID = " + result_id.ToString() + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND TeacherNumber = " + teacher_number.ToString() + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND AssessmentID = '" + assessment_id.ToString() + "' AND StuRefNum = " + StuRefNum.ToString() + ";";
                    }

                }

            }

            //Save Benchmark Result...
            if (pSchoolYearAsOfFall >= 2019)
            {
                // bool.ToString gives True or False, which MySQL reads as 1 or 0. For earlier
                // years no statement is added, so sql stays empty.
                sql += "UPDATE " + str_gradebook_assessmentresults + " SET CalculatedResultID = " + grade_lettergrade.ToString() + " , IsLockedResult = " + grade_locked.ToString() + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND StuRefNum = " + StuRefNum.ToString() + ";";
            }

        }

        // Assessment results run first, then the calculated grades, each only when its batch holds
        // a statement.
        if (sql2 != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sql2);
        }

        if (sql != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }

        // The reload comes before the second grade pass, which reads the grid controls as they
        // stand afterwards.
        LoadAssessments();

        //Save Benchmark Result...
        if (pSchoolYearAsOfFall >= 2019)
        {

            // The same kind of UPDATE is built again, this time from the gv_main rows' lists and
            // checkboxes. Each row's selected value must be numeric, or Convert.ToInt32 throws.
            string sql3 = "";
            for (int i = 0; i < this.gv_main.Rows.Count; i++)
            {
                Int64 StuRefNum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
                int grade_lettergrade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_score_grade")).SelectedValue);
                bool grade_locked = Convert.ToBoolean(((CheckBox)gv_main.Rows[i].FindControl("cb_grade_locked")).Checked);
                sql3 += "UPDATE " + str_gradebook_assessmentresults + " SET CalculatedResultID = " + grade_lettergrade.ToString() + " , IsLockedResult = " + grade_locked.ToString() + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND StuRefNum = " + StuRefNum.ToString() + ";";
            }
            if (sql3 != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(sql3);
            }
        }

    }

    /// <summary>
    /// Builds today's date as month/day/year without leading zeros and reformats it for MySQL. It
    /// then publishes with the session's DefaultTermCode, which Convert.ToInt32 turns into 0 when
    /// the value is missing.
    /// </summary>
    protected void btn_publish_Click(object sender, EventArgs e)
    {

        int current_qtr_code = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        string assignment_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        assignment_date = Common_thread_safe.ReformatDateForMySQL(assignment_date);
        PublishAssignments(assignment_date, current_qtr_code);

        // The publish panel is refreshed first. Then, as in the save handler, assessments are
        // reloaded and the grades saved from the rebound grids.
        update_panel_publish.Update();

        LoadAssessments();
        SaveLetterGrades();
    }

}
