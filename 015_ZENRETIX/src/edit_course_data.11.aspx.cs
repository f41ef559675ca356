/*
 * Handles edits on a course data page: saving one edited row of the course sections grid, saving
 * the course's grading scheme and term type, and reacting when the user picks a term type or a
 * grading scheme. The section save first reads the section's term, period, teacher and room back
 * from the database and compares them with the values the row was drawn with. Only when they match
 * does it build one combined string of UPDATE statements and pass it to RunNonQueryTransaction.
 * That batch covers the section row, its day, period and term eligibility rows, grade locks, and
 * teacher reassignment across gradebook tables. After a successful write, licence checks decide
 * whether a SIF event, a RalvoBex event or neither is logged. The term type handler proposes a
 * scheme id in a label, and the scheme list handler stores the chosen scheme's flags in hidden
 * fields and enables the save button.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

public partial class edit_course_data : System.Web.UI.Page
{
    //  ***  UPDATE COURSE SECTIONS  ***
    protected void gv_sections_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        //  define locals
        string pCourseNum = pCourseNumber;
        // Each section table name comes from GetYearAndBuildingNumTablename, so every statement
        // below targets the current year and building. The gradebook tables for teacher
        // reassignment are resolved the same way, while the grade lock table uses
        // GetAYearTablename instead.
        string pSchoolYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string pDays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string pPeriods_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");
        string pTerms_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        // The term type comes from the course-level list on the page, not from the grid row; it
        // chooses which group of term eligibility rows is rewritten further down.
        string ddl_term_type_selection = ddl_term_type.SelectedValue;
        // e.RowIndex selects the row being edited, and every control below is looked up inside
        // that row by id.
        GridViewRow row = gv_sections.Rows[e.RowIndex];
        // The row index is kept so that a concurrency conflict can write it to
        // hdn_concurrency_grid_row_sections. The field is reset to -1 first, so a value from an
        // earlier postback does not remain after a normal save.
        long concurrency_row_flag = row.RowIndex;
        hdn_concurrency_grid_row_sections.Value = "-1";

        //  get values that should not have record end date updated
        string SectionID = RequireInteger(((TextBox)row.FindControl("txt_section_id")).Text);
        // These four text boxes hold the values the row was drawn with. They are compared with the
        // database below to detect a change made by someone else, and orig_term and orig_period
        // also decide whether eligibility rows are rewritten.
        string orig_term = ((TextBox)row.FindControl("txt_term")).Text;
        string orig_period = ((TextBox)row.FindControl("txt_period")).Text;
        string orig_teacher = ((TextBox)row.FindControl("txt_teacher")).Text;
        string orig_room = ((TextBox)row.FindControl("txt_room")).Text;

        //  retrieve updated term code
        DropDownList ddl_term = ((DropDownList)row.FindControl("ddl_term"));
        // TermCode becomes the SQL literal for the UPDATE, while new_term keeps the raw selection
        // for the comparisons and switches below. Example: selecting 5 gives TermCode '5' and
        // new_term 5; selecting the empty item gives NULL and an empty new_term.
        String TermCode = ddl_term.SelectedValue;
        string new_term = ddl_term.SelectedValue;
        if (TermCode != "") { TermCode = "'" + TermCode + "'"; } else { TermCode = "NULL"; }

        //  retrieve updated period
        DropDownList ddl_period = ((DropDownList)row.FindControl("ddl_period"));
        // Split the same way as the term: Period becomes the quoted literal or NULL, and
        // new_period keeps the raw value that drives period eligibility.
        String Period = ddl_period.SelectedValue;
        string new_period = ddl_period.SelectedValue;
        if (Period != "") { Period = "'" + Period + "'"; } else { Period = "NULL"; }

        //  retrieve updated teacher
        DropDownList ddl_teacher = ((DropDownList)row.FindControl("ddl_teacher"));
        String Teacher = ddl_teacher.SelectedValue;
        // The display text of the chosen teacher goes through StringCleaner and is written between
        // single quotes into the three reassignment statements that also store a teacher name.
        string Teacher_name = GalmeNia.Common_thread_safe.StringCleaner(ddl_teacher.SelectedItem.Text);
        // From here on Teacher holds the quoted literal, for example '123', or NULL when the empty
        // item is chosen.
        if (Teacher != "") { Teacher = "'" + Teacher + "'"; } else { Teacher = "NULL"; }

        //  retrieve updated room 
        string Room = ((DropDownList)row.FindControl("ddl_room")).SelectedValue;
        // Room is quoted the same way, but no raw copy is kept, because only the section UPDATE
        // uses it.
        if (Room != "") { Room = "'" + Room + "'"; } else { Room = "NULL"; }

        //  retrieve updated bell schedule
        DropDownList ddl_bell_schedule = ((DropDownList)row.FindControl("ddl_bell_schedule"));
        String BellSchedule;
        // The bell schedule id is not quoted, so a non-empty selection goes into the statement as
        // a bare value, and the empty item becomes NULL.
        if (ddl_bell_schedule.SelectedValue != "") { BellSchedule = ddl_bell_schedule.SelectedValue; } else { BellSchedule = "NULL"; }

        //  get updated day selections
        CheckBox cb_day_1 = (CheckBox)row.FindControl("cb_day_1");
        // Every edit row must contain all twelve checkboxes. A missing one comes back as null from
        // FindControl, and reading its Checked value below throws.
        CheckBox cb_day_2 = (CheckBox)row.FindControl("cb_day_2");
        CheckBox cb_day_3 = (CheckBox)row.FindControl("cb_day_3");
        CheckBox cb_day_4 = (CheckBox)row.FindControl("cb_day_4");
        CheckBox cb_day_5 = (CheckBox)row.FindControl("cb_day_5");
        CheckBox cb_day_6 = (CheckBox)row.FindControl("cb_day_6");
        CheckBox cb_day_7 = (CheckBox)row.FindControl("cb_day_7");
        CheckBox cb_day_8 = (CheckBox)row.FindControl("cb_day_8");
        CheckBox cb_day_9 = (CheckBox)row.FindControl("cb_day_9");
        CheckBox cb_day_10 = (CheckBox)row.FindControl("cb_day_10");
        CheckBox cb_day_11 = (CheckBox)row.FindControl("cb_day_11");
        CheckBox cb_day_12 = (CheckBox)row.FindControl("cb_day_12");
        // Each checkbox state passes through a string back to a bool. Its ToString later yields
        // True or False, which MySQL reads as a boolean literal. All twelve day rows are rewritten
        // on every successful save, whether or not a box changed.
        Boolean day_1 = Convert.ToBoolean(cb_day_1.Checked.ToString());
        Boolean day_2 = Convert.ToBoolean(cb_day_2.Checked.ToString());
        Boolean day_3 = Convert.ToBoolean(cb_day_3.Checked.ToString());
        Boolean day_4 = Convert.ToBoolean(cb_day_4.Checked.ToString());
        Boolean day_5 = Convert.ToBoolean(cb_day_5.Checked.ToString());
        Boolean day_6 = Convert.ToBoolean(cb_day_6.Checked.ToString());
        Boolean day_7 = Convert.ToBoolean(cb_day_7.Checked.ToString());
        Boolean day_8 = Convert.ToBoolean(cb_day_8.Checked.ToString());
        Boolean day_9 = Convert.ToBoolean(cb_day_9.Checked.ToString());
        Boolean day_10 = Convert.ToBoolean(cb_day_10.Checked.ToString());
        Boolean day_11 = Convert.ToBoolean(cb_day_11.Checked.ToString());
        Boolean day_12 = Convert.ToBoolean(cb_day_12.Checked.ToString());

        //  determine if any values have changed so that grades are not needlessly updated with a record end date
        DataTable dtable_1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT TermCode , Period , IFNULL(Teacher,0) AS Teacher , Room " +
            "FROM " + pSchoolYear + " " +
            "WHERE CourseNum = " + pCourseNum + " " +
            "AND SectionID = " + SectionID + ";"
        );
        // The query must return a row for this course and section; if it returns none, Rows[0]
        // throws before anything is written. Teacher is read through IFNULL, so a section without
        // a teacher reads back as 0, and txt_teacher must also hold 0 for that comparison to
        // match.
        var termcode_original = dtable_1.Rows[0]["TermCode"].ToString();
        var period_original = dtable_1.Rows[0]["Period"].ToString();
        var teacher_original = dtable_1.Rows[0]["Teacher"].ToString();
        var room_original = dtable_1.Rows[0]["Room"].ToString();

        //proceed to record update
        if (orig_term == termcode_original && orig_period == period_original && orig_teacher == teacher_original && orig_room == room_original)
        {
            //  define query to update CourseSections entry
            string query_1 = "UPDATE " + pSchoolYear + " " +
                "SET TermCode = " + TermCode + ", Period = " + Period + ", Teacher = " + Teacher + ", Room = " + Room + ", BellScheduleID = " + BellSchedule + " " +
                "WHERE CourseNum = " + pCourseNum + " " +
                "AND SectionID = " + SectionID + ";";

            //  handle Scheduled Grades residing with a SectionLock = 99 if term code or period is blank
            //  set SectionLock = 0 so that grades are open to entry
            string query_2 = "";
            // The test uses the SQL literal form, so an empty selection in either list triggers
            // it. Otherwise query_2 stays empty and adds nothing to the batch.
            if (Period == "NULL" || TermCode == "NULL")
            {
                // This table name comes from GetAYearTablename rather than the year-and-building
                // helper, and its columns are named Courses and Sections instead of CourseNum and
                // SectionID.
                var tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                query_2 = "UPDATE " + tablename + " " +
                "SET SectionLock = 0 , UpdateDate = Now() " +
                "WHERE Courses = " + pCourseNum + " " +
                "AND Sections = " + SectionID + " " +
                "AND SectionLock = 99;";
            }

            //  define query to update CourseSectionsDays entries
            string query_3 =
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_1.ToString() + " WHERE DayNumber = 1 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_2.ToString() + " WHERE DayNumber = 2 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_3.ToString() + " WHERE DayNumber = 3 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_4.ToString() + " WHERE DayNumber = 4 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_5.ToString() + " WHERE DayNumber = 5 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_6.ToString() + " WHERE DayNumber = 6 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_7.ToString() + " WHERE DayNumber = 7 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_8.ToString() + " WHERE DayNumber = 8 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_9.ToString() + " WHERE DayNumber = 9 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_10.ToString() + " WHERE DayNumber = 10 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_11.ToString() + " WHERE DayNumber = 11 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
            "UPDATE " + pDays_tablename + " SET IsDayMet = " + day_12.ToString() + " WHERE DayNumber = 12 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";

            //  set period defaults for eligibility
            Boolean period_0 = false;
            // The switch below sets at most one of these ten flags. The rest stay false, so the
            // batch marks every other period not eligible.
            Boolean period_1 = false;
            Boolean period_2 = false;
            Boolean period_3 = false;
            Boolean period_4 = false;
            Boolean period_5 = false;
            Boolean period_6 = false;
            Boolean period_7 = false;
            Boolean period_8 = false;
            Boolean period_9 = false;
            string periods_query = "";


            //  Period logic is as follows:

            //  Period can be blank, in which case no entries are made into the CourseSectionsPeriod table

            //  Period can be single (ie, '0' through '9'), in which case the chosen period is set eligible
            //  and all other periods are set not eligible

            //  define boolean flags for period functioning
            switch (new_period)
            {
                // A null or empty period leaves all ten flags false, and so does any value outside
                // 0 to 9, since it matches no case.
                case null:
                    break;
                case "":
                    break;
                case "0":
                    period_0 = true;
                    break;
                case "1":
                    period_1 = true;
                    break;
                case "2":
                    period_2 = true;
                    break;
                case "3":
                    period_3 = true;
                    break;
                case "4":
                    period_4 = true;
                    break;
                case "5":
                    period_5 = true;
                    break;
                case "6":
                    period_6 = true;
                    break;
                case "7":
                    period_7 = true;
                    break;
                case "8":
                    period_8 = true;
                    break;
                case "9":
                    period_9 = true;
                    break;
            }

            //  define query to update CourseSectionsPeriods entries
            //  no record end date associated with these updates, so just modify the record
            if (new_period != "" && orig_period != new_period)
            {
                // Runs only when a period is chosen and differs from the one the row was drawn
                // with, and then rewrites all ten rows. Example: drawn with 2, changed to 5, gives
                // IsEligible True for period 5 and False for 0 to 4 and 6 to 9. Clearing the
                // period skips this step, so the existing rows keep their flags.
                periods_query =
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_0.ToString() + " WHERE Period = 0 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_1.ToString() + " WHERE Period = 1 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_2.ToString() + " WHERE Period = 2 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_3.ToString() + " WHERE Period = 3 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_4.ToString() + " WHERE Period = 4 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_5.ToString() + " WHERE Period = 5 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_6.ToString() + " WHERE Period = 6 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_7.ToString() + " WHERE Period = 7 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_8.ToString() + " WHERE Period = 8 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" +
                "UPDATE " + pPeriods_tablename + " SET IsEligible = " + period_9.ToString() + " WHERE Period = 9 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
            }


            //  set term defaults for eligibility for terms template E
            var term_T2 = false;
            // The flags are grouped by term type. Only the group chosen by ddl_term_type_selection
            // is used, and a flag left false marks that term code not eligible.
            var term_T3 = false;
            //  set term defaults for eligibility for terms template I
            var term_T4 = false;
            var term_T5 = false;
            var term_T6 = false;
            var term_T7 = false;
            //  set term defaults for eligibility for terms template N
            var term_T8 = false;
            var term_T9 = false;
            var term_T10 = false;
            //  set term defaults for eligibility for terms template Y
            var term_T11 = false;
            var term_T12 = false;
            var term_T13 = false;
            var term_T14 = false;
            var term_T15 = false;
            var term_T16 = false;
            //  set term defaults for terms template M
            var term_T35 = false;

            //  define query to update CourseSectionsTerms entries
            //  no record end date associated with these updates, so just modify the record
            string terms_query = "";
            //  Terms logic is as follows:

            //  If the term is unchanged, no entries are modified.
            //  Otherwise the new term is set eligible and the other terms of the course term type are set not eligible.

            //  parse term types
            switch (ddl_term_type_selection)
            {
                // Term types 1 and 2 run the same code over term codes 2 and 3, and types 8 and 17
                // run the same code over codes 8 to 10. Any term type without a case leaves
                // terms_query empty, so no term rows change.
                case "1":
                    {
                        // Nothing is rewritten when the term is unchanged. If the new term matches
                        // no inner case, for example an empty selection, both flags stay false and
                        // both rows are marked not eligible.
                        if (new_term != orig_term)
                        {
                            switch (new_term)
                            {
                                case "2":
                                    term_T2 = true;
                                    term_T3 = false;
                                    break;
                                case "3":
                                    term_T2 = false;
                                    term_T3 = true;
                                    break;
                            }
                            // Example: drawn with term 2, changed to 3, gives IsEligible False for
                            // TermCode 2 and True for TermCode 3.
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T2.ToString() + " WHERE TermCode = 2 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T3.ToString() + " WHERE TermCode = 3 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
                case "2":
                    {
                        if (new_term != orig_term)
                        {
                            switch (new_term)
                            {
                                case "2":
                                    term_T2 = true;
                                    term_T3 = false;
                                    break;
                                case "3":
                                    term_T2 = false;
                                    term_T3 = true;
                                    break;
                            }
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T2.ToString() + " WHERE TermCode = 2 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T3.ToString() + " WHERE TermCode = 3 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
                case "4":
                    {
                        if (new_term != orig_term)
                        {
                            // Example: new term 6 sets only term_T6, so the four statements mark 6
                            // eligible and 4, 5 and 7 not eligible.
                            switch (new_term)
                            {
                                case "4":
                                    term_T4 = true;
                                    term_T5 = false;
                                    term_T6 = false;
                                    term_T7 = false;
                                    break;
                                case "5":
                                    term_T4 = false;
                                    term_T5 = true;
                                    term_T6 = false;
                                    term_T7 = false;
                                    break;
                                case "6":
                                    term_T4 = false;
                                    term_T5 = false;
                                    term_T6 = true;
                                    term_T7 = false;
                                    break;
                                case "7":
                                    term_T4 = false;
                                    term_T5 = false;
                                    term_T6 = false;
                                    term_T7 = true;
                                    break;
                            }
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T4.ToString() + " WHERE TermCode = 4 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T5.ToString() + " WHERE TermCode = 5 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T6.ToString() + " WHERE TermCode = 6 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T7.ToString() + " WHERE TermCode = 7 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
                case "8":
                    {
                        if (new_term != orig_term)
                        {
                            // Example: new term 10 marks TermCode 10 eligible and 8 and 9 not
                            // eligible; an empty selection marks all three not eligible.
                            switch (new_term)
                            {
                                case "8":
                                    term_T8 = true;
                                    term_T9 = false;
                                    term_T10 = false;
                                    break;
                                case "9":
                                    term_T8 = false;
                                    term_T9 = true;
                                    term_T10 = false;
                                    break;
                                case "10":
                                    term_T8 = false;
                                    term_T9 = false;
                                    term_T10 = true;
                                    break;
                            }
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T8.ToString() + " WHERE TermCode = 8 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T9.ToString() + " WHERE TermCode = 9 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T10.ToString() + " WHERE TermCode = 10 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
                case "11":
                    {
                        if (new_term != orig_term)
                        {
                            switch (new_term)
                            {
                                case "11":
                                    term_T11 = true;
                                    term_T12 = false;
                                    term_T13 = false;
                                    term_T14 = false;
                                    term_T15 = false;
                                    term_T16 = false;
                                    break;
                                case "12":
                                    term_T11 = false;
                                    term_T12 = true;
                                    term_T13 = false;
                                    term_T14 = false;
                                    term_T15 = false;
                                    term_T16 = false;
                                    break;
                                case "13":
                                    term_T11 = false;
                                    term_T12 = false;
                                    term_T13 = true;
                                    term_T14 = false;
                                    term_T15 = false;
                                    term_T16 = false;
                                    break;
                                case "14":
                                    term_T11 = false;
                                    term_T12 = false;
                                    term_T13 = false;
                                    term_T14 = true;
                                    term_T15 = false;
                                    term_T16 = false;
                                    break;
                                case "15":
                                    term_T11 = false;
                                    term_T12 = false;
                                    term_T13 = false;
                                    term_T14 = false;
                                    term_T15 = true;
                                    term_T16 = false;
                                    break;
                                case "16":
                                    term_T11 = false;
                                    term_T12 = false;
                                    term_T13 = false;
                                    term_T14 = false;
                                    term_T15 = false;
                                    term_T16 = true;
                                    break;
                            }
                            // Six statements cover term codes 11 to 16, and the selected code, if
                            // any, is the only one set True.
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T11.ToString() + " WHERE TermCode = 11 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T12.ToString() + " WHERE TermCode = 12 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T13.ToString() + " WHERE TermCode = 13 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T14.ToString() + " WHERE TermCode = 14 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T15.ToString() + " WHERE TermCode = 15 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T16.ToString() + " WHERE TermCode = 16 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
                case "17":
                    {
                        if (new_term != orig_term)
                        {
                            switch (new_term)
                            {
                                case "8":
                                    term_T8 = true;
                                    term_T9 = false;
                                    term_T10 = false;
                                    break;
                                case "9":
                                    term_T8 = false;
                                    term_T9 = true;
                                    term_T10 = false;
                                    break;
                                case "10":
                                    term_T8 = false;
                                    term_T9 = false;
                                    term_T10 = true;
                                    break;
                            }
                            // Writes the same three rows, term codes 8 to 10, that term type 8
                            // writes.
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T8.ToString() + " WHERE TermCode = 8 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T9.ToString() + " WHERE TermCode = 9 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";" + "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T10.ToString() + " WHERE TermCode = 10 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }

                case "35":
                    {
                        if (new_term != orig_term)
                        {
                            // This group has a single term code, so the flag is set True for any
                            // change, including a change to an empty selection. TermCode 35 is
                            // therefore marked eligible whenever the term differs from the drawn
                            // value.
                            term_T35 = true;
                            terms_query = "UPDATE " + pTerms_tablename + " SET IsEligible = " + term_T35.ToString() + " WHERE TermCode = 35 AND CourseNum = " + pCourseNum + " AND SectionID = " + SectionID + ";";
                        }
                        break;
                    }
            }


            //  handle grading work items for teacher number reassignment
            try
            {
                // Everything through the event logging sits in one try block. An exception in any
                // step, including the batch call and the event calls, ends in the catch below. If
                // the teacher check does not pass, this string stays empty and adds nothing to the
                // batch.
                var teacher_updates_query = "";

                //  if there is a reassignment of teacher number, need to update many grading items
                if (Teacher != orig_teacher)
                {
                    // orig_teacher goes into every WHERE clause below, so it is checked first. An
                    // empty or non-numeric value throws here, the catch shows the error alert, and
                    // nothing in the batch is sent.
                    orig_teacher = RequireInteger(orig_teacher);

                    //  define references to tablenames
                    string gradebook_courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
                    // Thirteen tables are moved from the old teacher number to the new one, each
                    // limited to this course and section.
                    string gradebook_categories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
                    string gradebook_gradecutoff_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
                    string gradebook_gradecalculations_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
                    string gradebook_lessonplan_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
                    string gradebook_missingscores_publish_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish");
                    string gradebook_prpt_office_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");
                    string gradebook_prpt_publish_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
                    string gradebook_prpt_temp_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp");
                    string gradebook_seatingchart_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts");
                    string gradebook_seatingchart_v2_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
                    string competency_benchmark_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
                    string incoming_grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGrades");

                    //  define reassignment queries
                    string gradebook_courses_query =
                        "UPDATE " + gradebook_courses_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    // Each statement also matches on the old TeacherNumber, so rows that already
                    // carry a different teacher number are left alone.
                    string gradebook_categories_query =
                        "UPDATE " + gradebook_categories_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    string gradebook_gradecutoff_query =
                        "UPDATE " + gradebook_gradecutoff_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    string gradebook_gradecalculations_query =
                        "UPDATE " + gradebook_gradecalculations_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    string gradebook_lessonplan_query =
                        "UPDATE " + gradebook_lessonplan_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    // This table, the three progress report tables and both seating chart tables
                    // name the section column CourseSectionID instead of SectionID. This table
                    // also stores the cleaned teacher name.
                    string gradebook_missingscores_publish_query =
                        "UPDATE " + gradebook_missingscores_publish_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        ", TeacherName = '" + Teacher_name + "' " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    string gradebook_prpt_office_query =
                        "UPDATE " + gradebook_prpt_office_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    string gradebook_prpt_publish_query =
                        "UPDATE " + gradebook_prpt_publish_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    string gradebook_prpt_temp_query =
                        "UPDATE " + gradebook_prpt_temp_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    string gradebook_seatingchart_query =
                        "UPDATE " + gradebook_seatingchart_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    string gradebook_seatingchart_v2_query =
                        "UPDATE " + gradebook_seatingchart_v2_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND CourseSectionID = " + SectionID + ";";
                    // Here the name goes into a column called Teacher, while the missing scores
                    // and incoming grades tables use TeacherName.
                    string competency_benchmark_query =
                        "UPDATE " + competency_benchmark_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        ", Teacher = '" + Teacher_name + "' " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";
                    string incoming_grades_query =
                        "UPDATE " + incoming_grades_tablename + " " +
                        "SET TeacherNumber = " + Teacher + " " +
                        ", TeacherName = '" + Teacher_name + "' " +
                        "WHERE TeacherNumber = " + orig_teacher + " " +
                        "AND CourseNumber = " + pCourseNum + " " +
                        "AND SectionID = " + SectionID + ";";

                    // The thirteen statements are joined in a fixed order and appended after the
                    // section, day, period, term and lock statements.
                    teacher_updates_query =
                        gradebook_courses_query +
                        gradebook_categories_query +
                        gradebook_gradecutoff_query +
                        gradebook_gradecalculations_query +
                        gradebook_lessonplan_query +
                        gradebook_missingscores_publish_query +
                        gradebook_prpt_office_query +
                        gradebook_prpt_publish_query +
                        gradebook_prpt_temp_query +
                        gradebook_seatingchart_query +
                        gradebook_seatingchart_v2_query +
                        competency_benchmark_query +
                        incoming_grades_query;
                }

                //  run transaction query
                string query = query_1 + query_3 + periods_query + terms_query + query_2 + teacher_updates_query;
                // Every statement goes to RunNonQueryTransaction as one string, in this order:
                // section row, days, periods, terms, grade locks, teacher reassignment. Empty
                // parts add nothing. Example: with period and term unchanged, both lists non-empty
                // and no teacher statements, only the section update and the twelve day updates
                // are sent.
                TelmeLio.DataAccess.RunNonQueryTransaction(query);

                // At most one event channel is used: SIF if its check passes, otherwise RalvoBex
                // if its real-time check passes, otherwise none. SIF gets three events: course
                // update, section change and section mark change. Events are logged only after the
                // batch call returns.
                if (Lic_Specs.IsSIFEnabledClient())
                {
                    //  insert update event into SIF Course
                    PrireTia.Common.Insert_SIF_Course_Event(pCourseNum, "UPDATE", "SchoolCourseInfo", "A", "Update Course");

                    //  insert update event into SIF CourseSection
                    PrireTia.Common.Insert_SIF_Course_Section_Event(pCourseNum, SectionID, "CHANGE", "SectionInfo", "A", "Update Course Section - Sections tab");

                    //  insert update event into SIF SectionMark 
                    PrireTia.Common.Insert_SIF_Course_Section_Event(pCourseNum, SectionID, "CHANGE", "SectionMarkInfo", "A", "Update Course Section - Sections tab");
                }
                else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                {
                    //  insert update event into RalvoBex CourseSection

                    //  define MySql Connection
                    MySql.Data.MySqlClient.MySqlConnection db = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                    //  define school year
                    short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // The school year becomes four digits, built from the last two digits of the
                    // stored year and of the next year. Example: 2023 gives 23 and 24, formatted
                    // as 2324; 1999 gives 99 and 00, formatted as 9900.
                    string schoolYear = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                    //  define insert event parameters
                    string userID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                    // The user name comes from the CurrentUserSettings object in session. If that
                    // session entry is absent, reading UserName throws and the catch handles it.
                    string uniqueBuildingID = Lic_Specs.CurrentBuildingSpecs().lic_Number;

                    // The connection uses the same connection string as the batch and is not
                    // opened in this method before it is passed on.
                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(db, "UPDATE", "CourseSection", true, pCourseNum, SectionID, uniqueBuildingID, userID, schoolYear, "Edit Course Data (update section): ");
                }
            }
            catch
            {
                // Any exception from the try block lands here. The user sees an alert, and the
                // method returns before EditIndex is reset, so the row stays in edit mode. The
                // catch has no exception variable, so this method records nothing about the error.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
                return;
            }
        }
        else
        {
            // Reached when any of the drawn term, period, teacher or room differs from the current
            // database row. No statement runs. The row index is stored in the hidden field, edit
            // mode is cancelled and the grid is reloaded with current data.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row_sections.Value = concurrency_row_flag.ToString();
            gv_sections.EditIndex = -1;
            this.LoadCourseSections();
            return;
        }

        // After a successful save, the grid leaves edit mode and is rebuilt from the database.
        gv_sections.EditIndex = -1;
        this.LoadCourseSections();
    }





    /// <summary>
    /// Checks values that are placed into SQL text. TryParse with NumberStyles.Integer and the
    /// invariant culture accepts an optional sign and surrounding white space. So -7 and 42 pass,
    /// while 4.5, 1,000, an empty string, null and values beyond the long range throw
    /// FormatException. The method returns the original string, not the parsed number, so any
    /// surrounding spaces are kept.
    /// </summary>
    private static string RequireInteger(string value)
    {
        long parsed;
        if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
        {
            throw new FormatException("Expected an integer value.");
        }
        return value;
    }



    /// <summary>
    /// Saves the course's term exam flag, grading scheme and term type in one UPDATE of the Courses
    /// row. It then logs a RalvoBex event when that is enabled and reloads course info and the
    /// scheme list.
    /// </summary>
    protected void btn_save_scheme_Click(object sender, EventArgs e)
    {
        //  save grading scheme and term code
        //  decide grading scheme to save
        var tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var pCourseNum = pCourseNumber;
        var isTermExam = Convert.ToBoolean(cb_term_exam.Checked.ToString());
        // Both list values go through Convert.ToInt32, so an empty or non-numeric selection throws
        // before anything is written, and only numbers reach the statement text.
        // lbox_schemes_SelectedIndexChanged enables this button only for a non-zero scheme and
        // disables it otherwise.
        int courseTermType = Convert.ToInt32(ddl_term_type.SelectedValue);
        int gradingSchemeID = Convert.ToInt32(lbox_schemes.SelectedValue);
        // The row is matched by pCourseNum alone, and the checkbox state is written as True or
        // False, as in the section day updates.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "UPDATE " + tablename + " " +
            "SET IsTermExam = " + isTermExam.ToString() + " " +
            ", GradingSchemeId = " + gradingSchemeID.ToString() + " " +
            ", CourseTermType = " + courseTermType.ToString() + " " +
            "WHERE CourseNum = " + pCourseNum + ";"
        );

        // Unlike the section save, this handler has no SIF branch; only the RalvoBex check is
        // made.
        if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            //  insert update event into RalvoBex Course
            
            //  define MySql Connection
            MySql.Data.MySqlClient.MySqlConnection db = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //  define school year
            short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Same year format as in the section save: 2024 gives 2425.
            string schoolYear = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            //  define insert event parameters
            string userID = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string uniqueBuildingID = Lic_Specs.CurrentBuildingSpecs().lic_Number;

            PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent_realTime(db, "UPDATE", "CourseExtra", true, pCourseNum, uniqueBuildingID, userID, schoolYear, "Edit Course Data (save grading scheme): ");
        }

        // Both reloads run after the UPDATE, so the page shows the saved term type and scheme.
        LoadCourseInfo();
        LoadGradingSchemesByTermType();
    }






    /// <summary>
    /// Proposes a grading scheme id for a newly chosen course term type, writes it to
    /// lbl_grading_scheme_id and reloads the scheme list; nothing is saved here. The proposal
    /// depends on the new type, the type the page was loaded with in hdn_term_type, and the
    /// original scheme in hdn_grading_scheme_id_original.
    /// </summary>
    protected void ddl_term_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        //  define/set reference variables
        var new_course_term_type = ddl_term_type.SelectedValue;
        var orig_course_term_type = hdn_term_type.Value;
        var orig_grading_scheme_id = hdn_grading_scheme_id_original.Value;

        //  capture and process course term types, and possible grading schemes to auto-select if applicable
        lbl_grading_scheme_id.Text = "0"; //  default gradingSchemeId to sync the grading tables
        // Term types without a case, and original schemes that a case does not map, end at 0.
        switch (new_course_term_type)
        {
            case "1":
                // Moving from type 2 to type 1 maps schemes 12 to 16 onto the even ids 2 to 10.
                // Example: an original scheme of 14 gives 6.
                if (orig_course_term_type == "2")
                {
                    switch (orig_grading_scheme_id)
                    {
                        case "12":
                            lbl_grading_scheme_id.Text = "2";
                            break;
                        case "13":
                            lbl_grading_scheme_id.Text = "4";
                            break;
                        case "14":
                            lbl_grading_scheme_id.Text = "6";
                            break;
                        case "15":
                            lbl_grading_scheme_id.Text = "8";
                            break;
                        case "16":
                            lbl_grading_scheme_id.Text = "10";
                            break;
                        default:
                            lbl_grading_scheme_id.Text = "0";
                            break;
                    }
                }
                else
                {
                    lbl_grading_scheme_id.Text = "0";
                }
                break;

            case "2":
                // Moving from type 1 to type 2 maps each pair of ids onto one id. Example: 3 or 4
                // gives 13, and 9 or 10 gives 16.
                if (orig_course_term_type == "1")
                {
                    switch (orig_grading_scheme_id)
                    {
                        case "1":
                        case "2":
                            lbl_grading_scheme_id.Text = "12";
                            break;
                        case "3":
                        case "4":
                            lbl_grading_scheme_id.Text = "13";
                            break;
                        case "5":
                        case "6":
                            lbl_grading_scheme_id.Text = "14";
                            break;
                        case "7":
                        case "8":
                            lbl_grading_scheme_id.Text = "15";
                            break;
                        case "10":
                        case "9":
                            lbl_grading_scheme_id.Text = "16";
                            break;
                        default:
                            lbl_grading_scheme_id.Text = "0";
                            break;
                    }
                }
                else
                {
                    lbl_grading_scheme_id.Text = "0";
                }
                break;



            // Types 4 and 11 get a fixed proposal, 17 and 21, whatever the original type and
            // scheme, unless the check after the switch restores the original.
            case "4":
                lbl_grading_scheme_id.Text = "17";
                break;

            case "8":
                // Moving from type 17 to type 8 maps the pairs 22 and 23, 24 and 25, and 26 and 27
                // onto 18, 19 and 20.
                if (orig_course_term_type == "17")
                {
                    switch (orig_grading_scheme_id)
                    {
                        case "22":
                        case "23":
                            lbl_grading_scheme_id.Text = "18";
                            break;
                        case "24":
                        case "25":
                            lbl_grading_scheme_id.Text = "19";
                            break;
                        case "26":
                        case "27":
                            lbl_grading_scheme_id.Text = "20";
                            break;
                        default:
                            lbl_grading_scheme_id.Text = "0";
                            break;
                    }
                }
                else
                {
                    lbl_grading_scheme_id.Text = "0";
                }
                break;

            case "11":
                lbl_grading_scheme_id.Text = "21";
                break;


            case "17":
                // Moving from type 8 back to type 17 picks the odd member of each pair: 18, 19 and
                // 20 give 23, 25 and 27.
                if (orig_course_term_type == "8")
                {
                    switch (orig_grading_scheme_id)
                    {
                        case "18":
                            lbl_grading_scheme_id.Text = "23";
                            break;
                        case "19":
                            lbl_grading_scheme_id.Text = "25";
                            break;
                        case "20":
                            lbl_grading_scheme_id.Text = "27";
                            break;
                        default:
                            lbl_grading_scheme_id.Text = "0";
                            break;
                    }
                }
                else
                {
                    lbl_grading_scheme_id.Text = "0";
                }
                break;

            // Type 35 keeps scheme 35 only when that was the original scheme; the original term
            // type is not checked.
            case "35":
                if (orig_grading_scheme_id == "35")
                {
                    lbl_grading_scheme_id.Text = "35";
                }
                else
                {
                    lbl_grading_scheme_id.Text = "0";
                }
                break;


            default:
                lbl_grading_scheme_id.Text = "0";
                break;
        }

        // Runs after the switch and overrides it: choosing the loaded term type again restores the
        // original scheme. Example: a course loaded with type 4 and scheme 30 that selects 4 again
        // gets 30, not the fixed 17.
        if (new_course_term_type == orig_course_term_type)
        {
            lbl_grading_scheme_id.Text = orig_grading_scheme_id;
        }


        //  update course schemes for display
        LoadGradingSchemesByTermType();

        //  update page update panel
        update_panel_course.Update();
    }


    /// <summary>
    /// Reads the chosen scheme id and treats an empty selection as 0. A non-zero id loads that
    /// scheme's five flag columns into hidden fields and enables the save button; 0 disables it.
    /// </summary>
    protected void lbox_schemes_SelectedIndexChanged(object sender, EventArgs e)
    {
        long scheme_selection;
        if (lbox_schemes.SelectedValue.ToString() != "")
        {
            // Convert.ToInt64 throws on a non-numeric value. A selected value of 0 takes the same
            // path as an empty selection.
            scheme_selection = Convert.ToInt64(lbox_schemes.SelectedValue);
        }
        else
        {
            scheme_selection = 0;
        }

        if (scheme_selection != 0)
        {
            //  cascade update suggestions for unallowed changes to grading schemes
            var grading_scheme = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT GradingSchemeID , IsYearSem1Gr , IsTermGrade , IsSubTerm1Gr , IsSubTerm2Gr , IsSubTerm3Gr " +
                "FROM " + grading_schemes_table + " " +
                "WHERE GradingSchemeId = " + scheme_selection.ToString() + ";"
            );
            // The lookup must return a row for the id; if it returns none, Rows[0] throws and the
            // save button keeps its previous state. Each flag is stored as its ToString text.
            hdn_IsYearSem1Gr.Value = grading_scheme.Rows[0]["IsYearSem1Gr"].ToString();
            hdn_IsTermGrade.Value = grading_scheme.Rows[0]["IsTermGrade"].ToString();
            hdn_IsSubTerm1Gr.Value = grading_scheme.Rows[0]["IsSubTerm1Gr"].ToString();
            hdn_IsSubTerm2Gr.Value = grading_scheme.Rows[0]["IsSubTerm2Gr"].ToString();
            hdn_IsSubTerm3Gr.Value = grading_scheme.Rows[0]["IsSubTerm3Gr"].ToString();
            btn_save_scheme.Enabled = true;
        }
        else
        {
            btn_save_scheme.Enabled = false;
        }

    }


}
