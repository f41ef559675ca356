/*
 * Saves one postback of the schedule-and-grade grid. Each grid row either becomes an UPDATE, when
 * it has a record and its values differ from page load, or an INSERT, when it has no record yet
 * but a course is chosen. The midterm checkbox decides which grid is read and whether the term
 * columns or their Mid counterparts are written. Before an UPDATE is queued, the row's stored
 * UpdateDate is read back and compared with the one shown on the page; rows that differ are
 * skipped and collected as conflicts. All queued statements then run in one call, an external
 * event is logged, prior credit totals may be written, the grids are reloaded, and conflicting
 * rows are painted red with an alert.
 */
using System.Web;
using System.Web.Security;
using System.Linq;
using System.Web.UI;
using System;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using JMCAPI.Helpers.JMCAPIHttp;
using Newtonsoft.Json;
using TelmeLio;
using PrireTia;
using PrinoTec;
using DalmeVia;
using GalmeNia;
using static ZENRETIX.PortalDataQueries;
using static ZENRETIX.PortalDataResponses;
using RestSharp;

public partial class edit_schedules_grades : Page
{
    /// <summary>
    /// Every row must be read before LoadStudentGrades rebinds the grids further down, because the
    /// rebind replaces the controls whose values are read here. The conflicting AutoSequenceIDs
    /// gathered during the row pass are the only state carried across that rebind, and they are
    /// used afterwards to colour the reloaded rows.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // The first table holds one grade row per student and course, addressed by AutoSequenceID.
        // The second is only touched near the end, where it is updated by StuRefNum with the prior
        // earned, attempted and grade-point totals.
        string la_stuschedgradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string la_stuschedgradesotherTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // These two strings collect statements from every row, each ending in a semicolon. Nothing
        // is sent per row; the batch is executed once after both loops.
        string strSQL_update = "";
        string strSQL_insert = "";
        // Built only as strSQL_update followed by strSQL_insert, so updates precede inserts in the
        // executed batch.
        string strSQL_studentGradeChangeAlert = "";
        int inAutoSequenceID, inSectionCurrent;
        // Both start values are overwritten at the top of each row iteration before use, so they
        // never carry over from one row to the next.
        int saved_section = 0;
        int saved_section_lock = 99;
        string updatedUpdateDate = "";
        // Replaced by an array with one slot per grid row, so slot i stands for row i. Slots of
        // rows without a conflict keep the default 0.
        int[] concurrentItems = new int[0];
        int numConcurrentItems = 0;
        // Overwritten for every row read. After the loop it holds the last row's StuRefNum, which
        // is what the event logging and the credit-totals update use. With an empty grid it stays
        // 0.
        long loStuRefNum = 0;

        bool trans_cum_link;

        // The session object is cast directly. Its UserName is written to UpdateUsername, after
        // StringCleaner, in every UPDATE and INSERT, and it is also passed to the RalvoBex event
        // log.
        string UserName = ((CurrentUserSettings)(Session["currUserObject"])).UserName;

        // Unchecked means the term grid gv_main is saved, writing the plain grade columns and
        // TermComment. Checked means the midterm grid is saved, writing the Mid columns and
        // MidtermComment.
        if (!cb_midterms.Checked)
        {
            // Sized to this grid's row count so that concurrentItems[i] can be filled by row index
            // in the loop below.
            concurrentItems = new int[gv_main.Rows.Count];
            //Loop through each row
            for (int i = 0; i < gv_main.Rows.Count; i++)
            {
                // An id greater than 0 marks a row that already has a database record and takes
                // the update path. Any other value takes the insert path.
                inAutoSequenceID = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_autosequence_id")).Text);
                // Kept as the text shown at page load; it is compared later, as a string, with the
                // database's current UpdateDate.
                updatedUpdateDate = Convert.ToString(((Label)gv_main.Rows[i].FindControl("lbl_update_date")).Text);
                loStuRefNum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);

                // Originally we were doing saved_section_lock = 99 then field is null
                // we went back since all other database tables are 0 , not 99.
                saved_section_lock = 0;

                // The hidden field carries the section lock currently chosen on the page. The
                // label below carries the value bound at page load, and the two are compared to
                // detect a change.
                string entered_section_lock = ((HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_section_lock_Value")).Value;
                int saved_section_lock_page_load = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_section_lock")).Text);

                // Originally we were doing saved_section = 99 then field is null
                // we went back since all other database tables are 0 , not 99.  
                //Then someone added a check right below that if course period is empty
                //then section is 0.  so added it to here instead.
                saved_section = 0;

                // Converted to int only in the update path. The insert path re-reads the same
                // hidden field and treats an empty value as section 0.
                string entered_section = ((HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_section_Value")).Value;
                int saved_section_page_load = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_section_id")).Text);

                // Each grade comes in a pair: the value from the HiddenField and the value from
                // the TextBox. Any pair that differs marks the row as changed. Both sides must
                // parse as integers, so grades and the comment are handled as integer codes
                // throughout.
                int entered_qtr1grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_qtr1_grade_Value")).Value);
                int saved_qtr1grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade")).Text);
                int entered_qtr2grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_qtr2_grade_Value")).Value);
                int saved_qtr2grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade")).Text);
                int entered_qtr3grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_qtr3_grade_Value")).Value);
                int saved_qtr3grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade")).Text);
                int entered_qtr4grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_qtr4_grade_Value")).Value);
                int saved_qtr4grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade")).Text);

                int entered_sem1grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_sem1_grade_Value")).Value);
                int saved_sem1grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade")).Text);
                int entered_sem2grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_sem2_grade_Value")).Value);
                int saved_sem2grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade")).Text);

                int entered_tri1grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_tri1_grade_Value")).Value);
                int saved_tri1grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade")).Text);
                int entered_tri2grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_tri2_grade_Value")).Value);
                int saved_tri2grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade")).Text);
                int entered_tri3grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_tri3_grade_Value")).Value);
                int saved_tri3grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade")).Text);

                int entered_hex1grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex1_grade_Value")).Value);
                int saved_hex1grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade")).Text);
                int entered_hex2grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex2_grade_Value")).Value);
                int saved_hex2grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade")).Text);
                int entered_hex3grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex3_grade_Value")).Value);
                int saved_hex3grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade")).Text);
                int entered_hex4grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex4_grade_Value")).Value);
                int saved_hex4grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade")).Text);
                int entered_hex5grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex5_grade_Value")).Value);
                int saved_hex5grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade")).Text);
                int entered_hex6grade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_hex6_grade_Value")).Value);
                int saved_hex6grade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade")).Text);

                int entered_summergrade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_summer_grade_Value")).Value);
                int saved_summergrade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_summer_grade")).Text);
                int entered_examgrade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_exam_grade_Value")).Value);
                int saved_examgrade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_exam_grade")).Text);
                int entered_yeargrade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_year_grade_Value")).Value);
                int saved_yeargrade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_year_grade")).Text);
                int entered_commentgrade = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_comment_grade_Value")).Value);
                // The comment is also an integer code; it is written to TermComment or
                // MidtermComment with the same change-detection pairing as the grades.
                int saved_commentgrade = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_comment")).Text);

           

                // An empty period label means no course-section period is set. In both paths below
                // this forces the section lock to 0.
                string entered_period = ((Label)gv_main.Rows[i].FindControl("lbl_course_section_period")).Text;

                // These dropdowns are used only for their Visible flag, which decides which grade
                // columns the UPDATE includes. Their selected values are never read here.
                DropDownList ddl_year_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade");
                DropDownList ddl_exam_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade");
                DropDownList ddl_sem1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade");
                DropDownList ddl_sem2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade");
                DropDownList ddl_qtr1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade");
                DropDownList ddl_qtr2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade");
                DropDownList ddl_qtr3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade");
                DropDownList ddl_qtr4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade");
                DropDownList ddl_tri1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade");
                DropDownList ddl_tri2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade");
                DropDownList ddl_tri3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade");
                DropDownList ddl_hex1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade");
                DropDownList ddl_hex2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade");
                DropDownList ddl_hex3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade");
                DropDownList ddl_hex4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade");
                DropDownList ddl_hex5_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade");
                DropDownList ddl_hex6_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade");
                DropDownList ddl_summer_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade");

                if (inAutoSequenceID > 0)
                {
                    //see if the new values are different from what is already in the database
                    saved_section_lock = Convert.ToInt32(entered_section_lock);
                    // Unlike the insert path, this conversion does not guard against an empty
                    // string.
                    saved_section = Convert.ToInt32(entered_section);

                    // Rows whose values all match page load produce no SQL and no timestamp query.
                    // A changed row then has its stored UpdateDate re-read and compared with
                    // lbl_update_date as plain text, so the label must hold the exact '%c/%e/%Y %T
                    // %p' format. A match queues the UPDATE; a mismatch records a conflict
                    // instead.
                    if (saved_section_lock != saved_section_lock_page_load || saved_section != saved_section_page_load ||
                        saved_qtr1grade != entered_qtr1grade ||
                        saved_qtr2grade != entered_qtr2grade ||
                        saved_qtr3grade != entered_qtr3grade ||
                        saved_qtr4grade != entered_qtr4grade ||
                        saved_sem1grade != entered_sem1grade ||
                        saved_sem2grade != entered_sem2grade ||
                        saved_tri1grade != entered_tri1grade ||
                        saved_tri2grade != entered_tri2grade ||
                        saved_tri3grade != entered_tri3grade ||
                        saved_hex1grade != entered_hex1grade ||
                        saved_hex2grade != entered_hex2grade ||
                        saved_hex3grade != entered_hex3grade ||
                        saved_hex4grade != entered_hex4grade ||
                        saved_hex5grade != entered_hex5grade ||
                        saved_hex6grade != entered_hex6grade ||
                        saved_summergrade != entered_summergrade ||
                        saved_examgrade != entered_examgrade ||
                        saved_yeargrade != entered_yeargrade ||
                        saved_commentgrade != entered_commentgrade)
                    {
                        // get current date from database for this row
                        string curr_update_timestamp_DB = Convert.ToString(DataAccess.RunSqlQuerywithDataTable
                            ("SELECT Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + la_stuschedgradesTablename + " WHERE AutoSequenceID = " + inAutoSequenceID + ";").Rows[0]["UpdateDate"]);

                        //if we have the same last save date we will update the DB
                        if (updatedUpdateDate == curr_update_timestamp_DB)
                        {
                            // update the row with our values
                            // grading changes as the year progresses, so only visible grades are updated
                            strSQL_update = strSQL_update + "UPDATE " + la_stuschedgradesTablename + " SET ";
                            // Every optional column is appended with a leading ", ", so the text
                            // always starts "SET , ". For example "UPDATE t SET , Sem1Grade = 4,
                            // Sections = 2, ..." becomes "UPDATE t SET Sem1Grade = 4, Sections =
                            // 2, ..." after the Replace near the end of the method.
                            if (ddl_sem1_grade.Visible)
                                strSQL_update = strSQL_update + ", Sem1Grade = " + entered_sem1grade;
                            if (ddl_sem2_grade.Visible)
                                strSQL_update = strSQL_update + ", Sem2Grade = " + entered_sem2grade;
                            if (ddl_qtr1_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr1Grade = " + entered_qtr1grade;
                            if (ddl_qtr2_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr2Grade = " + entered_qtr2grade;
                            if (ddl_qtr3_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr3Grade = " + entered_qtr3grade;
                            if (ddl_qtr4_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr4Grade = " + entered_qtr4grade;
                            if (ddl_tri1_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri1Grade = " + entered_tri1grade;
                            if (ddl_tri2_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri2Grade = " + entered_tri2grade;
                            if (ddl_tri3_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri3Grade = " + entered_tri3grade;
                            if (ddl_hex1_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex1Grade = " + entered_hex1grade;
                            if (ddl_hex2_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex2Grade = " + entered_hex2grade;
                            if (ddl_hex3_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex3Grade = " + entered_hex3grade;
                            if (ddl_hex4_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex4Grade = " + entered_hex4grade;
                            if (ddl_hex5_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex5Grade = " + entered_hex5grade;
                            if (ddl_hex6_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex6Grade = " + entered_hex6grade;
                            if (ddl_summer_grade.Visible)
                                strSQL_update = strSQL_update + ", SummerGrade = " + entered_summergrade;
                            // Exam and year grades follow the same visibility rule as the period
                            // grades; a hidden dropdown leaves that column unchanged in the
                            // database.
                            if (ddl_exam_grade.Visible)
                                strSQL_update = strSQL_update + ", ExamGrade = " + entered_examgrade;
                            if (ddl_year_grade.Visible)
                                strSQL_update = strSQL_update + ", YearGrade = " + entered_yeargrade;

                            // Only a lock of 99 is reset, and only when the section is 0 or the
                            // period is empty. Any other lock value is written as entered, even
                            // without a section.
                            if (saved_section == 0 || entered_period == "")
                            {
                                //if they skip the section or they skip the csp
                                //and select a section then override the section lock to N/A
                                if (saved_section_lock == 99)
                                    saved_section_lock = 0;
                            }

                            // Sections, SectionLock, the comment, the user and the date are always
                            // appended. So even when no grade dropdown is visible, the SET list is
                            // never empty. Setting UpdateDate to NOW() means any other page still
                            // holding the old date will see a mismatch on its next save.
                            strSQL_update = strSQL_update + ", Sections = " + saved_section + ", SectionLock = " + saved_section_lock + ", " +
                                                "TermComment = " + entered_commentgrade + ", UpdateUsername = '" + Common_thread_safe.StringCleaner(UserName) + "' " +
                                                ", UpdateDate = NOW() " +
                                                "WHERE AutoSequenceId = " + inAutoSequenceID + ";";
                        }
                        else
                        {
                            // Stores the id at this row's index rather than appending, so the
                            // array can contain gaps of 0. The count below is what decides whether
                            // the alert is shown.
                            concurrentItems[i] = inAutoSequenceID;
                            numConcurrentItems = numConcurrentItems + 1;
                        }

                    } //end if different



                }
                else
                {
                    //if autosequence is 0 we need an insert
                    //but only if it was NOT an added row... so check that the ddl value isn't 0
                    HiddenField hdn_ddl_courses = (HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_courses_Value");
                    // An empty hidden course value is treated as 0. That skips the insert, so a
                    // blank added row with no course chosen writes nothing.
                    int courseselected;
                    if (hdn_ddl_courses.Value.Length > 0)
                    {
                        courseselected = Convert.ToInt32(hdn_ddl_courses.Value);
                    }
                    else
                    {
                        courseselected = 0;
                    }

                    // Only rows with a real course id reach the INSERT. The section and lock rules
                    // below mirror the update path, but they are applied unconditionally rather
                    // than only for a lock of 99.
                    if (courseselected > 0)
                    {
                        //The database section field should be a HIDDEN -1 or valid section 
                        //NOT the value of the TEXTBOX      
                        if (((HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_section_Value")).Value != "")
                            inSectionCurrent = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_section_Value")).Value);
                        else
                            inSectionCurrent = 0;

                        // The entered lock is kept only when a section greater than 0 is chosen.
                        // With no section, the lock is forced to 0.
                        if (inSectionCurrent > 0)
                        {
                            saved_section_lock = Convert.ToInt32(((HiddenField)gv_main.Rows[i].FindControl("hdn_ddl_section_lock_Value")).Value);
                        }
                        else
                        {
                            saved_section_lock = 0;
                        }

                        // This runs after the section check, so an empty period resets the lock to
                        // 0 even when a section was chosen.
                        if (entered_period == "")
                        {
                            //Defaulted section lock added to class , not on the page...
                            //but updated to 0 here.  if no course period is selected , then the section lock is reset to 0 too.
                            saved_section_lock = 0;
                        }

                        // Column and value lists are paired position by position. Each grade takes
                        // its entered value and its Mid twin gets 0, e.g. (ExamGrade,
                        // ExamGradeMid) ← (entered_examgrade, 0). TermComment gets the entered
                        // comment and MidTermComment gets 0. Adding a column means adding a value
                        // at the same position.
                        strSQL_insert = strSQL_insert
                            + "INSERT INTO " + la_stuschedgradesTablename + " "
                            + "(StuRefNum, Courses, Sections, SectionLock, ExamGrade, ExamGradeMid, YearGrade, YearGradeMid, Qtr1Grade, Qtr1GradeMid, Qtr2Grade, Qtr2GradeMid, Qtr3Grade, Qtr3GradeMid, Qtr4Grade, Qtr4GradeMid, Sem1Grade, Sem1GradeMid, Sem2Grade, Sem2GradeMid "
                            + ", Tri1Grade, Tri1GradeMid, Tri2Grade, Tri2GradeMid, Tri3Grade, Tri3GradeMid "
                            + ", Hex1Grade, Hex1GradeMid, Hex2Grade, Hex2GradeMid, Hex3Grade, Hex3GradeMid, Hex4Grade, Hex4GradeMid, Hex5Grade, Hex5GradeMid, Hex6Grade, Hex6GradeMid "
                            + ", SummerGrade, SummerGradeMid, TermComment, MidTermComment, UpdateUsername, UpdateDate) "
                            + "VALUES (" + loStuRefNum + ", " + courseselected + ", " + inSectionCurrent + ", " + saved_section_lock + ", " + entered_examgrade + ", 0, " + entered_yeargrade + ", 0,"
                            + entered_qtr1grade + ", 0, " + entered_qtr2grade + ", 0, " + entered_qtr3grade + ", 0, " + entered_qtr4grade + ", 0, " + entered_sem1grade + ", 0, " + entered_sem2grade + ", 0, "
                            + entered_tri1grade + ", 0, " + entered_tri2grade + ", 0, " + entered_tri3grade + ", 0, "
                            + entered_hex1grade + ", 0, " + entered_hex2grade + ", 0, " + entered_hex3grade + ", 0, " + entered_hex4grade + ", 0, " + entered_hex5grade + ","
                            + " 0, " + entered_hex6grade + ", 0, " + entered_summergrade + ", 0, " + entered_commentgrade + ", 0,"
                            + "'" + Common_thread_safe.StringCleaner(UserName) + "', NOW());";

                    }
                } // end else insert

            } //end loop

        } //end if midterm checkbox
        else
        {
            // The midterm grid follows the same row flow as above. The differences are that the
            // section lock is read from a dropdown in the update path, and that all grade and
            // comment writes go to the Mid columns and MidtermComment.
            concurrentItems = new int[gv_main_midterm.Rows.Count];

            //Loop through each row
            for (int i = 0; i < gv_main_midterm.Rows.Count; i++)
            {
                inAutoSequenceID = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_autosequence_id")).Text);
                updatedUpdateDate = Convert.ToString(((Label)gv_main_midterm.Rows[i].FindControl("lbl_update_date")).Text);
                loStuRefNum = Convert.ToInt64(((Label)gv_main_midterm.Rows[i].FindControl("lbl_sturefnum")).Text);

                // The update path takes the lock from the ddl_section_lock dropdown's
                // SelectedValue. The insert path below reads hdn_ddl_section_lock_Value instead.
                DropDownList entered_section_lock = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_section_lock");
                saved_section_lock = 0;
                int saved_section_lock_page_load = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_section_lock")).Text);

                saved_section = 0;
                string entered_section = ((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_ddl_section_Value")).Value;
                // The page-load section id is compared below with the hidden section value to
                // detect a section change.
                int saved_section_page_load = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_course_section_id")).Text);

                int entered_qtr1grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr1_grade_Value")).Value);
                int saved_qtr1grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr1_grade")).Text);
                int entered_qtr2grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr2_grade_Value")).Value);
                int saved_qtr2grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr2_grade")).Text);
                int entered_qtr3grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr3_grade_Value")).Value);
                int saved_qtr3grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr3_grade")).Text);
                int entered_qtr4grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_qtr4_grade_Value")).Value);
                int saved_qtr4grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_qtr4_grade")).Text);

                int entered_sem1grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_sem1_grade_Value")).Value);
                int saved_sem1grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_sem1_grade")).Text);
                int entered_sem2grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_sem2_grade_Value")).Value);
                int saved_sem2grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_sem2_grade")).Text);

                int entered_tri1grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri1_grade_Value")).Value);
                int saved_tri1grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri1_grade")).Text);
                int entered_tri2grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri2_grade_Value")).Value);
                int saved_tri2grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri2_grade")).Text);
                int entered_tri3grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_tri3_grade_Value")).Value);
                int saved_tri3grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_tri3_grade")).Text);

                int entered_hex1grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex1_grade_Value")).Value);
                int saved_hex1grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex1_grade")).Text);
                int entered_hex2grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex2_grade_Value")).Value);
                int saved_hex2grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex2_grade")).Text);
                int entered_hex3grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex3_grade_Value")).Value);
                int saved_hex3grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex3_grade")).Text);
                int entered_hex4grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex4_grade_Value")).Value);
                int saved_hex4grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex4_grade")).Text);
                int entered_hex5grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex5_grade_Value")).Value);
                int saved_hex5grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex5_grade")).Text);
                int entered_hex6grade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_hex6_grade_Value")).Value);
                int saved_hex6grade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_hex6_grade")).Text);

                int entered_summergrade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_summer_grade_Value")).Value);
                int saved_summergrade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_summer_grade")).Text);
                int entered_examgrade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_exam_grade_Value")).Value);
                int saved_examgrade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_exam_grade")).Text);
                int entered_yeargrade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_year_grade_Value")).Value);
                int saved_yeargrade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_year_grade")).Text);
                int entered_commentgrade = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_comment_grade_Value")).Value);
                int saved_commentgrade = Convert.ToInt32(((TextBox)gv_main_midterm.Rows[i].FindControl("txt_comment")).Text);

                string entered_period = ((Label)gv_main_midterm.Rows[i].FindControl("lbl_course_section_period")).Text;

                DropDownList ddl_year_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_year_grade");
                DropDownList ddl_exam_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_exam_grade");
                DropDownList ddl_sem1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_sem1_grade");
                DropDownList ddl_sem2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_sem2_grade");
                DropDownList ddl_qtr1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr1_grade");
                DropDownList ddl_qtr2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr2_grade");
                DropDownList ddl_qtr3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr3_grade");
                DropDownList ddl_qtr4_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_qtr4_grade");
                DropDownList ddl_tri1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri1_grade");
                DropDownList ddl_tri2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri2_grade");
                DropDownList ddl_tri3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_tri3_grade");
                DropDownList ddl_hex1_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex1_grade");
                DropDownList ddl_hex2_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex2_grade");
                DropDownList ddl_hex3_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex3_grade");
                DropDownList ddl_hex4_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex4_grade");
                DropDownList ddl_hex5_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex5_grade");
                DropDownList ddl_hex6_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_hex6_grade");
                DropDownList ddl_summer_grade = (DropDownList)gv_main_midterm.Rows[i].FindControl("ddl_summer_grade");

                if (inAutoSequenceID > 0)
                {
                    //see if the new values are different from what is already in the database
                    saved_section_lock = Convert.ToInt32(entered_section_lock.SelectedValue);
                    // The lock comes from the dropdown's SelectedValue and the section from the
                    // hidden field; both must parse as integers.
                    saved_section = Convert.ToInt32(entered_section);

                    // The same change test and timestamp comparison as the term grid. Only the
                    // target columns of the resulting UPDATE differ.
                    if (saved_section_lock != saved_section_lock_page_load || saved_section != saved_section_page_load ||
                        saved_qtr1grade != entered_qtr1grade ||
                        saved_qtr2grade != entered_qtr2grade ||
                        saved_qtr3grade != entered_qtr3grade ||
                        saved_qtr4grade != entered_qtr4grade ||
                        saved_sem1grade != entered_sem1grade ||
                        saved_sem2grade != entered_sem2grade ||
                        saved_tri1grade != entered_tri1grade ||
                        saved_tri2grade != entered_tri2grade ||
                        saved_tri3grade != entered_tri3grade ||
                        saved_hex1grade != entered_hex1grade ||
                        saved_hex2grade != entered_hex2grade ||
                        saved_hex3grade != entered_hex3grade ||
                        saved_hex4grade != entered_hex4grade ||
                        saved_hex5grade != entered_hex5grade ||
                        saved_hex6grade != entered_hex6grade ||
                        saved_summergrade != entered_summergrade ||
                        saved_examgrade != entered_examgrade ||
                        saved_yeargrade != entered_yeargrade ||
                        saved_commentgrade != entered_commentgrade)
                    {
                        // get current date from database for this row
                        string curr_update_timestamp_DB = Convert.ToString(DataAccess.RunSqlQuerywithDataTable
                            ("SELECT Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + la_stuschedgradesTablename + " WHERE AutoSequenceID = " + inAutoSequenceID + ";").Rows[0]["UpdateDate"]);

                        //if we have the same last save date we will update the DB
                        if (updatedUpdateDate == curr_update_timestamp_DB)
                        {
                            // Each visible dropdown writes its Mid column; the term column of the
                            // same grade is left as stored. The leading "SET , " is removed by the
                            // same Replace as in the term path.
                            strSQL_update = strSQL_update + "UPDATE " + la_stuschedgradesTablename + " SET ";
                            if (ddl_sem1_grade.Visible)
                                strSQL_update = strSQL_update + ", Sem1GradeMid = " + entered_sem1grade;
                            if (ddl_sem2_grade.Visible)
                                strSQL_update = strSQL_update + ", Sem2GradeMid = " + entered_sem2grade;
                            if (ddl_qtr1_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr1GradeMid = " + entered_qtr1grade;
                            if (ddl_qtr2_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr2GradeMid = " + entered_qtr2grade;
                            if (ddl_qtr3_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr3GradeMid = " + entered_qtr3grade;
                            if (ddl_qtr4_grade.Visible)
                                strSQL_update = strSQL_update + ", Qtr4GradeMid = " + entered_qtr4grade;
                            if (ddl_tri1_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri1GradeMid = " + entered_tri1grade;
                            if (ddl_tri2_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri2GradeMid = " + entered_tri2grade;
                            if (ddl_tri3_grade.Visible)
                                strSQL_update = strSQL_update + ", Tri3GradeMid = " + entered_tri3grade;
                            if (ddl_hex1_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex1GradeMid = " + entered_hex1grade;
                            if (ddl_hex2_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex2GradeMid = " + entered_hex2grade;
                            if (ddl_hex3_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex3GradeMid = " + entered_hex3grade;
                            if (ddl_hex4_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex4GradeMid = " + entered_hex4grade;
                            if (ddl_hex5_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex5GradeMid = " + entered_hex5grade;
                            if (ddl_hex6_grade.Visible)
                                strSQL_update = strSQL_update + ", Hex6GradeMid = " + entered_hex6grade;
                            if (ddl_summer_grade.Visible)
                                strSQL_update = strSQL_update + ", SummerGradeMid = " + entered_summergrade;
                            if (ddl_exam_grade.Visible)
                                strSQL_update = strSQL_update + ", ExamGradeMid = " + entered_examgrade;
                            if (ddl_year_grade.Visible)
                                strSQL_update = strSQL_update + ", YearGradeMid = " + entered_yeargrade;

                            // The same lock override as the term path: a lock of 99 becomes 0 when
                            // there is no section or no period.
                            if (saved_section == 0 || entered_period == "")
                            {
                                //if they skip the section or they skip the csp
                                //and select a section then override the section lock to N/A
                                if (saved_section_lock == 99)
                                    saved_section_lock = 0;
                            }

                            // The trailing fields are always present, so the statement is complete
                            // even with every grade dropdown hidden. Only MidtermComment is
                            // written here, not TermComment.
                            strSQL_update = strSQL_update + ", Sections = " + saved_section + ", SectionLock = " + saved_section_lock + ", " +
                                                "MidtermComment = " + entered_commentgrade + ", UpdateUsername = '" + Common_thread_safe.StringCleaner(UserName) + "' " +
                                                ", UpdateDate = NOW() " +
                                                "WHERE AutoSequenceId = " + inAutoSequenceID + ";";
                        }
                        else
                        {
                            // Recorded by row index exactly as in the term grid, so the
                            // highlighting pass after the reload works the same for both grids.
                            concurrentItems[i] = inAutoSequenceID;
                            numConcurrentItems = numConcurrentItems + 1;
                        }

                    } //end if different
      


                }
                else
                {
                    //if autosequence is 0 we need an insert
                    //but only if it was NOT an added row... so check that the ddl value isn't 0
                    HiddenField hdn_ddl_courses = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_ddl_courses_Value");
                    // The insert path takes the lock from this hidden field, not from the dropdown
                    // used by the update path above.
                    HiddenField entered_section_lock2 = (HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_ddl_section_lock_Value");

                    int courseselected;
                    if (hdn_ddl_courses.Value.Length > 0)
                    {
                        courseselected = Convert.ToInt32(hdn_ddl_courses.Value);
                    }
                    else
                    {
                        courseselected = 0;
                    }

                    if (courseselected > 0)
                    {
                        //The database section field should be a HIDDEN -1 or valid section 
                        //NOT the value of the TEXTBOX      
                        if (((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_ddl_section_Value")).Value != "")
                            inSectionCurrent = Convert.ToInt32(((HiddenField)gv_main_midterm.Rows[i].FindControl("hdn_ddl_section_Value")).Value);
                        else
                            inSectionCurrent = 0;

                        // A lock is kept only with a chosen section. It is then still cleared by
                        // the empty-period check that follows.
                        if (inSectionCurrent > 0)
                        {
                            saved_section_lock = Convert.ToInt32(entered_section_lock2.Value);
                        }
                        else
                        {
                            saved_section_lock = 0;
                        }

                        if (entered_period == "")
                        {
                            //Defaulted section lock added to class , not on the page...
                            //but updated to 0 here.  if no course period is selected , then the section lock is reset to 0 too.
                            saved_section_lock = 0;
                        }

                        // The value list is the same sequence as the term insert, but every column
                        // pair is swapped. So the entered value lands in the Mid column and the
                        // term column gets 0, e.g. (ExamGradeMid, ExamGrade) ← (entered_examgrade,
                        // 0), and (MidTermComment, TermComment) ← (entered_commentgrade, 0).
                        strSQL_insert = strSQL_insert
                            + "INSERT INTO " + la_stuschedgradesTablename + " "
                            + "(StuRefNum, Courses, Sections, SectionLock, ExamGradeMid, ExamGrade, YearGradeMid, YearGrade, Qtr1GradeMid, Qtr1Grade, Qtr2GradeMid, Qtr2Grade, Qtr3GradeMid, Qtr3Grade, Qtr4GradeMid, Qtr4Grade, Sem1GradeMid, Sem1Grade, Sem2GradeMid, Sem2Grade "
                            + ", Tri1GradeMid, Tri1Grade, Tri2GradeMid, Tri2Grade, Tri3GradeMid, Tri3Grade "
                            + ", Hex1GradeMid, Hex1Grade, Hex2GradeMid, Hex2Grade, Hex3GradeMid, Hex3Grade, Hex4GradeMid, Hex4Grade, Hex5GradeMid, Hex5Grade, Hex6GradeMid, Hex6Grade "
                            + ", SummerGradeMid, SummerGrade , MidTermComment, TermComment, UpdateUsername, UpdateDate) "
                            + "VALUES (" + loStuRefNum + ", " + courseselected + ", " + inSectionCurrent + ", " + saved_section_lock + ", " + entered_examgrade + ", 0, " + entered_yeargrade + ", 0,"
                            + entered_qtr1grade + ", 0, " + entered_qtr2grade + ", 0, " + entered_qtr3grade + ", 0, " + entered_qtr4grade + ", 0, " + entered_sem1grade + ", 0, " + entered_sem2grade + ", 0, "
                            + entered_tri1grade + ", 0, " + entered_tri2grade + ", 0, " + entered_tri3grade + ", 0, "
                            + entered_hex1grade + ", 0, " + entered_hex2grade + ", 0, " + entered_hex3grade + ", 0, " + entered_hex4grade + ", 0, " + entered_hex5grade + ","
                            + " 0, " + entered_hex6grade + ", 0, " + entered_summergrade + ", 0, " + entered_commentgrade + ", 0,"
                            + "'" + Common_thread_safe.StringCleaner(UserName) + "', NOW());";

                    }
                } // end else insert

            } //end loop

        } //end else - if it's midterm ... or not ...

        //update our grades comments
        strSQL_update = strSQL_update.Replace("SET , ", "SET "); //fix some syntax from optional updates
        // The Replace has already run over the whole update string, so every queued UPDATE in the
        // batch has its leading comma removed. Inserts never contain "SET , ".
        strSQL_studentGradeChangeAlert = strSQL_update + strSQL_insert;

        // Empty only when no row changed and no new row had a course. In that case no database
        // call is made.
        if (strSQL_studentGradeChangeAlert != "")
        {
            DataAccess.RunNonQueryTransaction(strSQL_studentGradeChangeAlert);
        }

        // Only one event is logged: the SIF event when SIF is enabled, otherwise the RalvoBex event.
        // Neither depends on whether any rows were written.
        if (Lic_Specs.IsSIFEnabledClient())
        {
            // Uses loStuRefNum from the last grid row read, or 0 when the grid had no rows.
            Common.Insert_SIF_Student_Schedule_Event(loStuRefNum.ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record");
        }
        else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            // One connection object is created here and passed to both the state-id lookup and the
            // event logger below.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            //required base field for ralvobex updates
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Formats the last two digits of the school year and of the following year, each
            // padded to two digits. A year ending in 98 gives "9899"; one ending in 99 gives
            // "9900", because (year + 1) % 100 wraps to 0 and {1:00} pads it.
            string yearDesignator = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // The state identifier is looked up from the student's ref number, the year designator
            // and the building's state, using the shared connection.
            string studentIdentifier = Utilities.GetStateIdFromRefNum(conn, loStuRefNum.ToString(), yearDesignator, state);

            // The event carries the state identifier, ref number, user and year designator, with a
            // fixed description naming this page's save action.
            RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, "UPDATE", "StudentSectionAssociationAll", true,
                studentIdentifier, loStuRefNum.ToString(), UserName, yearDesignator, "Edit Student Schedules and Grades (Save Changes) : ");
        }

        //Clean up transcum opengrades components
        trans_cum_link = false;

        // If the settings table returns no rows, trans_cum_link stays false and the prior totals
        // below are written.
        DataTable return_AdminSettings = Common.LoadAdminSettings();
        if (return_AdminSettings.Rows.Count > 0)
        {
            // Only the first settings row is read. IsEnableTransCumLink must convert to a boolean.
            trans_cum_link = Convert.ToBoolean(return_AdminSettings.Rows[0]["IsEnableTransCumLink"]);
        }

        // With the link off, the prior totals come from the three text boxes on this page and are
        // saved for the student.
        if (!(trans_cum_link))
        {
            //Earned
            string stupreviouseearned = txt_previous_earned.Text;
            if (stupreviouseearned == "")
                stupreviouseearned = "0";

            //Attempted
            string stupreviousattempted = txt_previous_attempted.Text;
            if (stupreviousattempted == "")
               stupreviousattempted = "0";

            //GradePoints
            string stupreviousgp = txt_previous_grade_points.Text;
            if (stupreviousgp == "")
                stupreviousgp = "0";

            // The parsed doubles are concatenated straight into the SQL text below.
            double studownerearnedcredits = Convert.ToDouble(stupreviouseearned);
            double studownerattemptedcredits = Convert.ToDouble(stupreviousattempted);
            double studownergradepoints = Convert.ToDouble(stupreviousgp);

            // Runs as its own call, separate from the grade batch, and updates every row for
            // loStuRefNum in the other-grades table.
            DataAccess.RunNonQueryTransaction(
                "UPDATE " + la_stuschedgradesotherTablename + " SET " +
                "Earned = " + studownerearnedcredits + " , " +
                "Attempted = " + studownerattemptedcredits + " , " +
                "GradePoints = " + studownergradepoints + " , " +
                "UpdateUsername = '" + Common_thread_safe.StringCleaner(UserName) + "' , " +
                "UpdateDate = NOW() " +
                "WHERE StuRefNum = " + loStuRefNum + ";"
                );

        }


        //Call grid rebind methods
        LoadStudentGrades();

        //if not midterms and some items have been updated by other user
        //alert and highlight rows in Red
        if (!cb_midterms.Checked) //also check the midterm save button                 
        {
            // Runs over the freshly rebound grid. A row is matched by its AutoSequenceID rather
            // than its position, so the highlight follows the record that had the conflict.
            for (int i = 0; i < gv_main.Rows.Count; i++)
            {
                //see which AutoSequenceIDs exist in the array
                int thisAutoSequence = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_autosequence_id")).Text);

                //autosequence = -1 are new inserts or don't have a record in the database yet
                if (thisAutoSequence > 0)
                {
                    // The > 0 guard above means the 0 slots left for rows without a conflict can
                    // never match a real id.
                    foreach (int item in concurrentItems)
                    {
                        if (thisAutoSequence == item)
                        {
                            // Applied after the rebind, so the red colour is what the user sees in
                            // this response.
                            gv_main.Rows[i].BackColor = System.Drawing.Color.Red;
                            break;
                        }
                    } // end foreach
                }
            } // end for
        }
        else
        {
            // The same pass for the midterm grid, chosen by the same checkbox that selected the
            // grid saved above.
            for (int i = 0; i < gv_main_midterm.Rows.Count; i++)
            {
                //see which AutoSequenceIDs exist in the array
                int thisAutoSequence = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_autosequence_id")).Text);

                //autosequence = -1 are new inserts or don't have a record in the database yet
                if (thisAutoSequence > 0)
                {
                    foreach (int item in concurrentItems)
                    {
                        if (thisAutoSequence == item)
                        {
                            gv_main_midterm.Rows[i].BackColor = System.Drawing.Color.Red;
                            break;
                        }
                    } // end foreach
                }
            } // end for
        }

        // The alert is shown only when at least one UPDATE was skipped because of a timestamp
        // mismatch. Inserts never count as conflicts.
        if (numConcurrentItems > 0)
        {
            // Registered through ScriptManager so the alert script is delivered with the response
            // even when the save runs as a partial postback.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The rows in red have been updated by another user.'); </script>", false);
        }

        // Both panels are refreshed explicitly, so the reloaded grid, its red rows and the GPA
        // area are re-rendered in the response.
        update_panel_data.Update();
        update_panel_gpa_calc.Update();

    }
}
