/*
 * Runs the self-serve move-up, which copies this school year's students into next year, one stage
 * of buildings at a time. ShowNumbersStep reads the move-up grid rows for the buildings in today's
 * stage plan and fills the this-year and next-year count tables, the adult, catch-up and group
 * notes, and the warnings list. It then stores the reviewed grid signature and totals in
 * ViewState. RunMoveUp works out the stage plan again and refuses to start if there is no building
 * or any building has already moved up. It then fills and saves a run record, takes a snapshot of
 * next year, and creates next year, copies data and turns on modules in that order; on an
 * exception it undoes from the snapshot. Both methods share the session answers and the plan from
 * PlanForToday, and RunMoveUp leaves its result in runPlan, catchUpAdded, finishedRun and
 * Session["MoveUp_Finished"].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using VellaRio;
using ZENRETIX.Material_UI_Controls;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Assigned by RunMoveUp only after the start checks pass, so it holds the stage that is
    /// actually running rather than the one shown earlier.
    /// </summary>
    private StagePlan runPlan;        // which buildings THIS run should move up
    /// <summary>
    /// RunMoveUp resets this to zero before copying. In a later stage, it replaces the run record's
    /// pre-run catch-up estimate once the copy is done.
    /// </summary>
    private int catchUpAdded;          // new students copied for students already moved up

    protected const int MaxSignPasswordTries = 5;
    /// <summary>
    /// Numbered in the same order as the views declared below: ready, where, numbers, confirm,
    /// done, failed, already, not yet.
    /// </summary>
    protected const int View_Ready = 0;
    protected const int View_Where = 1;
    protected const int View_Numbers = 2;
    protected const int View_Confirm = 3;
    protected const int View_Done = 4;
    protected const int View_Failed = 5;
    protected const int View_Already = 6;
    protected const int View_NotYet = 7;
    /// <summary>
    /// Answers to a grade question. RunMoveUp logs Grade_Stay as staying or added; it logs any
    /// other answer as leaving the district, or as graduating for seniors.
    /// </summary>
    protected const string Grade_Leave = "leave";
    protected const string Grade_Stay = "stay";
    /// <summary>
    /// Group answer meaning the group is not with us next year. Both ShowNumbersStep and RunMoveUp
    /// check for it before looking at other answers.
    /// </summary>
    protected const string Group_None = "none";
    protected const string Sharing_No = "no";
    protected const string Sharing_Yes = "yes";
    /// <summary>
    /// Scope_Building is also the Question key of the answers that RunMoveUp logs as WHERE NEXT
    /// YEAR.
    /// </summary>
    protected const string Scope_All = "all";
    protected const string Scope_Some = "some";
    protected const string Scope_District = "district";
    protected const string Scope_Building = "building";
    protected const string Scope_Both = "both";
    protected HashSet<string> modulesInUse;
    protected Dictionary<string, Lic_Specs_thread_safe.SchoolSpecsData> nextYearLicense;
    /// <summary>
    /// RunMoveUp sets this to null at the very start, before the stage plan is worked out for the
    /// run.
    /// </summary>
    private List<int> movedBuildings;
    private List<int> notSetUpThisYear;
    protected const string RegularKindergartenName = "Regular Kindergarten";
    /// <summary>
    /// Filled only at the end of a successful run, and the same object is put in
    /// Session["MoveUp_Finished"].
    /// </summary>
    private FinishedRun finishedRun;
    protected const int SaveRunRecordAttempts = 5;

    /// <summary>
    /// Control fields for the page markup, grouped roughly by the step they appear on.
    /// </summary>
    protected Panel pnl_denied;
    protected Image img_denied;
    protected Label lbl_denied_why;
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_controls;
    protected Label lbl_title;
    protected Label lbl_subtitle;
    protected Repeater rpt_steps;
    protected MultiView mv_steps;
    protected View v_ready;
    protected Repeater rpt_checks;
    protected Panel pnl_sharing;
    protected RadioButtonList rbl_sharing;
    protected Label lbl_sharing_missing;
    protected Panel pnl_sharing_stop;
    protected Image img_sharing_stop;
    protected PlaceHolder ph_sharing_district;
    protected PlaceHolder ph_sharing_zenretix;
    protected Panel pnl_scope;
    protected PlaceHolder ph_scope_moved;
    protected Label lbl_scope_moved;
    protected Label lbl_scope_still;
    protected PlaceHolder ph_scope_question;
    protected RadioButtonList rbl_scope;
    protected Panel pnl_scope_some;
    protected CheckBoxList cbl_scope;
    protected Label lbl_scope_missing;
    protected Panel pnl_ready_stop;
    protected Image img_ready_stop;
    protected Label lbl_ready_stop_what;
    protected Button btn_ready_again;
    protected Button btn_ready_next;
    protected View v_where;
    protected Panel pnl_questions;
    protected Image img_questions;
    protected Label lbl_question_count;
    protected Repeater rpt_questions;
    protected Repeater rpt_where_buildings;
    protected Label lbl_where_error;
    protected Button btn_where_back;
    protected Label lbl_where_answered;
    protected Button btn_where_next;
    protected View v_numbers;
    protected Label lbl_this_year_title;
    protected Repeater rpt_this_year;
    protected Label lbl_leaving_note;
    protected Label lbl_not_moving_note;
    protected Label lbl_adults_now;
    protected Label lbl_next_year_title;
    protected Repeater rpt_next_year;
    protected Label lbl_numbers_catch_up;
    protected Label lbl_numbers_waiting;
    protected Label lbl_grades_added;
    protected Label lbl_groups_next;
    protected Label lbl_adults_next;
    protected Label lbl_modules_title;
    protected PlaceHolder ph_modules_offer;
    protected PlaceHolder ph_modules_none;
    protected Repeater rpt_modules;
    protected Material_Checkbox cb_req_buildings;
    protected Panel pnl_req_buildings;
    protected Repeater rpt_new_buildings;
    protected Button btn_add_building;
    protected Material_Checkbox cb_req_sandbox;
    protected PlaceHolder ph_req_payments;
    protected Material_Checkbox cb_req_payments;
    protected Panel pnl_field_req_note;
    protected Material_TextBox txt_req_note;
    protected Panel pnl_warnings;
    protected CheckBoxList cbl_warnings;
    protected Panel pnl_numbers_ok;
    protected Material_Checkbox cb_numbers_ok;
    protected Label lbl_numbers_error;
    protected Button btn_numbers_back;
    protected Button btn_numbers_next;
    protected View v_confirm;
    protected Label lbl_confirm_lead;
    protected Repeater rpt_confirm;
    protected Panel pnl_sign_district;
    protected Label lbl_sign_statement;
    protected Panel pnl_field_sign_name;
    protected Material_TextBox txt_sign_name;
    protected Panel pnl_field_sign_title;
    protected Material_TextBox txt_sign_title;
    protected Panel pnl_field_sign_email;
    protected Material_TextBox txt_sign_email;
    protected Panel pnl_field_sign_phone;
    protected Material_TextBox txt_sign_phone;
    protected Panel pnl_field_sign_password;
    protected Material_TextBox txt_sign_password;
    protected Panel pnl_sign_locked;
    protected Image img_sign_locked;
    protected Panel pnl_sign_zenretix;
    protected Label lbl_zenretix_statement;
    protected Label lbl_zenretix_who;
    protected Panel pnl_field_req_name;
    protected Material_TextBox txt_req_name;
    protected Panel pnl_field_req_title;
    protected Material_TextBox txt_req_title;
    protected Panel pnl_field_req_how;
    protected RadioButtonList rbl_req_how;
    protected Panel pnl_field_req_ticket;
    protected Material_TextBox txt_req_ticket;
    protected Panel pnl_field_req_email;
    protected Material_TextBox txt_req_email;
    protected Panel pnl_sign_view;
    protected Label lbl_sign_view_why;
    protected Label lbl_confirm_error;
    protected PlaceHolder ph_run_note;
    protected Button btn_confirm_back;
    protected Button btn_run;
    protected View v_done;
    protected Image img_done;
    protected Label lbl_done_title;
    protected Label lbl_done_count;
    protected Label lbl_done_catch_up;
    protected Label lbl_done_partial;
    protected Label lbl_done_grades;
    protected Label lbl_done_signed;
    protected Label lbl_done_copy;
    protected Repeater rpt_done_next;
    protected Panel pnl_duplicates;
    protected Label lbl_duplicates_title;
    protected Repeater rpt_duplicates;
    protected Button btn_done_print;
    protected View v_failed;
    protected Image img_failed;
    protected Label lbl_failed_title;
    protected Panel pnl_failed_stopped;
    protected Label lbl_failed_partly;
    protected Label lbl_failed_say;
    protected Label lbl_failed_started;
    protected Label lbl_failed_keep_working;
    protected Panel pnl_failed_nothing_changed;
    protected Label lbl_failed_nothing_detail;
    protected Label lbl_failed_nothing_say;
    protected View v_already;
    protected Image img_already;
    protected Label lbl_already_title;
    protected Label lbl_already_when;
    protected Label lbl_already_grades;
    protected Label lbl_already_signed;
    protected Label lbl_already_copy;
    protected Label lbl_already_next;
    protected Label lbl_already_this_year;
    protected Label lbl_already_repeat;
    protected View v_not_yet;
    protected Image img_not_yet;
    protected Label lbl_not_yet_title;
    protected Label lbl_not_yet_moved;
    protected Label lbl_not_yet_when;
    protected Label lbl_not_yet_what;
    protected Panel pnl_feedback;
    protected RadioButtonList rbl_feedback;
    protected Panel pnl_field_feedback_text;
    protected Material_TextBox txt_feedback_text;
    protected Label lbl_feedback_error;
    protected Button btn_feedback_send;
    protected Panel pnl_feedback_thanks;
    protected Image img_help;
    protected Label lbl_working_title;

    /// <summary>
    /// Builds the numbers step from the move-up grid. Every non-adult row is sorted into a
    /// this-year column (moving, graduating, leaving, not moving) and added to its destination's
    /// next-year total. It also collects warnings and records totals in ViewState for the confirm
    /// and run steps.
    /// </summary>
    protected void ShowNumbersStep()
    {
        // yearAfter names the year being created; thisYear names the year being copied from.
        string yearAfter = YearLongText(NextYearAsOfFall());
        string thisYear = YearLongText(ThisYearAsOfFall());
        Dictionary<int, int> nowByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> movingByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> leavingByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> gradTwelveByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> movesUpByDefaultByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> afterByBuilding = new Dictionary<int, int>();
        Dictionary<int, List<string>> afterGradesByBuilding = new Dictionary<int, List<string>>();
        List<string> warnings = new List<string>();
        int adultsMoving = 0;
        int totalAdults = 0;
        // The plan decides, per destination building, whether a row moves in this run, catches up
        // for a building that moved before, or waits.
        StagePlan stage = PlanForToday();
        Dictionary<int, int> moveOnlyByBuilding = new Dictionary<int, int>();
        Dictionary<int, List<string>> moveOnlyGradesByBuilding = new Dictionary<int, List<string>>();
        List<int> buildingsMissing = new List<int>();
        List<int> catchUpBuildings = new List<int>();
        int totalCatchUp = 0;
        int totalMovingUp = 0;
        int totalRepeated = 0;
        int unmapped = 0;

        // Seeds every licensed building with zeros and empty lists, so the later "x = x + n"
        // updates keyed by source building never hit a missing key.
        foreach (int num in BuildingsInLicenseOrder())
        {
            nowByBuilding[num] = 0; movingByBuilding[num] = 0;
            moveOnlyByBuilding[num] = 0; moveOnlyGradesByBuilding[num] = new List<string>();
            leavingByBuilding[num] = 0; gradTwelveByBuilding[num] = 0;
            movesUpByDefaultByBuilding[num] = 0;
            afterByBuilding[num] = 0; afterGradesByBuilding[num] = new List<string>();
        }
        foreach (int fromBldg in BuildingsInLicenseOrder())
        {
            // Each row is one source grade in one source building, with its destination building
            // and grade, its enrollment and its MoveUp flag.
            foreach (DataRow row in SortedRowsFor(fromBldg))
            {
                string fromGrade = row["FromGrade"].ToString();
                string toGrade = row["ToGrade"].ToString();
                int enroll = Convert.ToInt32(row["Enroll"]);
                int toBuilding = Convert.ToInt32(row["ToBuildingNum"]);
                // Both flags depend on the destination, not the source, so one source building can
                // have rows in this run and rows waiting.
                bool movesThisTime = MovesInRun(stage, toBuilding);
                bool catchingUp = CatchesUp(stage, toBuilding);
                // Adult rows never enter the tables. They only feed the two adult notes and the
                // adult warning.
                if (fromGrade == "Adult")
                {
                    if (movesThisTime || catchingUp)
                    {
                        // Adults are counted only when MoveUp is set, using the same later-stage
                        // flag as catch-up counting, so totalAdults covers both moving and
                        // catch-up rows.
                        int catchUpAdult = Convert.ToBoolean(row["MoveUp"]) ? CountStudentsForRow(fromBldg, fromGrade, stage.Later) : 0;
                        totalAdults += catchUpAdult;
                        // adultsMoving uses raw enrollment and only rows moving in this run. The
                        // warning fires only when such adults exist but the row is set not to move
                        // up.
                        if (!catchingUp)
                        {
                            adultsMoving += enroll;
                            if (!Convert.ToBoolean(row["MoveUp"]) && enroll > 0)
                            {
                                warnings.Add(BuildingName(fromBldg) + ", Adult grade: "
                                    + CountText(enroll, "person", "people")
                                    + " won't be copied to next year, because this move-up is set up to leave "
                                    + OneOrMany(enroll, "that person", "them")
                                    + " out. If " + OneOrMany(enroll, "that person", "they") + " should be copied, please call zenretix.");
                            }
                        }
                    }
                    continue;
                }
                // Adds enrollment for every non-adult row, even ones that wait. This is later used
                // to warn when a building in the run had students but ends up with nobody next
                // year.
                moveOnlyByBuilding[fromBldg] = moveOnlyByBuilding[fromBldg] + enroll;
                // Catch-up rows count students enrolled after the destination already moved up.
                // Each destination is listed once, and only when it has at least one such student.
                if (catchingUp)
                {
                    int expectedHere = Convert.ToBoolean(row["MoveUp"]) ? CountStudentsForRow(fromBldg, fromGrade, true) : 0;
                    totalCatchUp += expectedHere;
                    if (expectedHere > 0 && !catchUpBuildings.Contains(toBuilding))
                    {
                        catchUpBuildings.Add(toBuilding);
                    }
                }
                // A row that waits marks its source building as partly shown; the building's
                // this-year label then lists only the grades that are moving.
                if (!movesThisTime)
                {
                    if (!buildingsMissing.Contains(fromBldg))
                    {
                        buildingsMissing.Add(fromBldg);
                    }
                    continue;
                }
                // From here on, only rows moving in this run add to the this-year columns.
                nowByBuilding[fromBldg] = nowByBuilding[fromBldg] + enroll;
                moveOnlyGradesByBuilding[fromBldg].Add(fromGrade);
                // A row not set to move up goes to Graduating if it is grade 12, or to Leaving if
                // MovesUpByDefault says so. Otherwise it lands in NotMoving through the
                // subtraction below.
                if (!Convert.ToBoolean(row["MoveUp"]))
                {
                    if (fromGrade == "12")
                    {
                        gradTwelveByBuilding[fromBldg] = gradTwelveByBuilding[fromBldg] + enroll;
                    }
                    else if (MovesUpByDefault(row))
                    {
                        movesUpByDefaultByBuilding[fromBldg] = movesUpByDefaultByBuilding[fromBldg] + enroll;
                    }
                    continue;
                }
                // neededThisTime counts the students for the row. In a later stage, neededNow
                // counts with the flag set, and the gap is counted as unmapped: for example, 30
                // needed and 28 now gives 2 unmapped. Only neededNow goes to next year and to the
                // totals.
                int neededThisTime = CountStudentsForRow(fromBldg, fromGrade);
                int neededNow = stage.Later ? CountStudentsForRow(fromBldg, fromGrade, true) : neededThisTime;
                movingByBuilding[fromBldg] = movingByBuilding[fromBldg] + neededThisTime;
                totalMovingUp += neededNow;
                unmapped += neededThisTime - neededNow;
                // A row whose destination grade matches its source grade holds repeaters. They are
                // counted here and later subtracted from Moving, and from the StudentsMoving total
                // in ViewState.
                if (toGrade == fromGrade)
                {
                    leavingByBuilding[fromBldg] = leavingByBuilding[fromBldg] + neededThisTime;
                    totalRepeated += neededNow;
                }
                // A destination may not be a licensed building, so its entry is created on demand.
                // The next-year table walks only licensed buildings, so such a destination is not
                // shown there.
                if (!afterByBuilding.ContainsKey(toBuilding))
                {
                    afterByBuilding[toBuilding] = 0;
                    afterGradesByBuilding[toBuilding] = new List<string>();
                }
                afterByBuilding[toBuilding] = afterByBuilding[toBuilding] + neededNow;
                // A grade is listed for a destination only once, and only when at least one
                // student goes there.
                if (neededNow > 0 && !afterGradesByBuilding[toBuilding].Contains(toGrade)) { afterGradesByBuilding[toBuilding].Add(toGrade); }
                // Enrolled students missing from the row's count are the ones whose records say
                // they won't be back. For example, 25 enrolled and 22 counted gives a warning
                // about 3 of 25.
                if (neededThisTime < enroll)
                {
                    warnings.Add(BuildingName(fromBldg) + ", " + ScreenGradeOrGroupName(fromGrade, fromBldg) + ": " + (enroll - neededThisTime).ToString("N0")
                        + " of " + CountText(enroll, "student", "students")
                        + " won't move up, because "
                        + OneOrMany(enroll - neededThisTime, "that student's record says the student", "their records say they")
                        + " won't be back (graduated, aged out, passed away, or never showed up).");
                }
            }
        }
        // Students already placed in next year are left as they are, and the warning says the
        // next-year numbers leave them out.
        if (unmapped > 0)
        {
            warnings.Add(CountText(unmapped, "student", "students") + " moving up today " + (unmapped == 1 ? "is" : "are")
                + " in " + yearAfter + " already, because someone added " + OneOrMany(unmapped, "that student there. The student is left as is", "them there. They're left as they are") + ", and the numbers for "
                + yearAfter + " below don't count " + OneOrMany(unmapped, "that student", "them") + ".");
        }
        // Any partial or later stage labels the total row "Total", since it does not cover all
        // buildings.
        bool staged = stage.Partial || stage.Later;
        List<NumbersRow> thisYearRows = new List<NumbersRow>();
        NumbersRow thisYearTotal = new NumbersRow();
        thisYearTotal.Building = staged ? "Total" : "All buildings";
        thisYearTotal.IsTotal = true;
        int totalLeaving = 0;
        foreach (int bldg in BuildingsInLicenseOrder())
        {
            // Buildings with nothing moving in this run are left out of the this-year table.
            if (nowByBuilding[bldg] == 0) { continue; }
            NumbersRow row = new NumbersRow();
            row.Building = BuildingName(bldg) + (buildingsMissing.Contains(bldg) ? " (" + GradesText(moveOnlyGradesByBuilding[bldg], ScreenGroupNames(bldg)) + ")" : "");
            row.Now = nowByBuilding[bldg];
            // Repeaters are taken out of Moving, and NotMoving is whatever remains. For example,
            // Now 100, counted 90 with 5 repeaters, 0 graduating and 3 leaving gives Moving 85 and
            // NotMoving 12.
            row.Moving = movingByBuilding[bldg] - leavingByBuilding[bldg];
            row.Graduating = gradTwelveByBuilding[bldg];
            row.Leaving = movesUpByDefaultByBuilding[bldg];
            row.NotMoving = nowByBuilding[bldg] - row.Moving - gradTwelveByBuilding[bldg] - movesUpByDefaultByBuilding[bldg];
            // totalLeaving sums the repeaters, not the Leaving column. It is used only to pick the
            // not-moving note.
            totalLeaving += leavingByBuilding[bldg];
            thisYearRows.Add(row);
            thisYearTotal.Now += row.Now;
            thisYearTotal.Moving += row.Moving;
            thisYearTotal.Graduating += row.Graduating;
            thisYearTotal.Leaving += row.Leaving;
            thisYearTotal.NotMoving += row.NotMoving;
        }
        thisYearRows.Add(thisYearTotal);
        lbl_this_year_title.Text = "This year (" + thisYear + ")";
        // The Leaving column and its note are shown only when some rows fall under
        // MovesUpByDefault.
        ShowLeavingColumn = thisYearTotal.Leaving > 0;
        rpt_this_year.DataSource = thisYearRows;
        rpt_this_year.DataBind();
        lbl_leaving_note.Text = "Leaving the district: you said these students won't be with us next year. They won't be copied into " + yearAfter + ".";
        lbl_leaving_note.Visible = ShowLeavingColumn;
        // stillOut is the part of NotMoving that is not repeaters. The note mentions both kinds,
        // only repeaters, or only students not coming back; with no repeaters, the last branch is
        // used.
        int stillOut = thisYearTotal.NotMoving - totalLeaving;
        if (totalLeaving > 0 && stillOut > 0)
        {
            lbl_not_moving_note.Text = "Not moving up: students staying in the same grade next year (they're still copied into "
                + yearAfter + "), and students whose records say they won't be back.";
        }
        else if (totalLeaving > 0)
        {
            lbl_not_moving_note.Text = "Not moving up: students staying in the same grade next year. They're still copied into " + yearAfter + ".";
        }
        else
        {
            lbl_not_moving_note.Text = "Not moving up: students whose records say they won't be back next year.";
        }
        lbl_not_moving_note.Visible = thisYearTotal.NotMoving > 0;
        // Reports adults in rows moving this run, by enrollment; catch-up adults are not included
        // here.
        lbl_adults_now.Text = "Not counted above: " + CountText(adultsMoving, "person", "people") + " in the Adult grade.";
        lbl_adults_now.Visible = adultsMoving > 0;
        List<NumbersRow> nextYearRows = new List<NumbersRow>();
        NumbersRow nextYearTotal = new NumbersRow();
        nextYearTotal.Building = staged ? "Total" : "All buildings";
        nextYearTotal.Grades = "";
        nextYearTotal.IsTotal = true;
        foreach (int bldg in BuildingsInLicenseOrder())
        {
            // A building with no students next year is skipped. A warning is added only if it had
            // non-adult rows this year and its own move is in this run.
            if (afterByBuilding[bldg] == 0)
            {
                if (moveOnlyByBuilding[bldg] > 0 && MovesInRun(stage, bldg))
                {
                    warnings.Add("No students will be in " + BuildingName(bldg) + " next year. If that's not right, press Back and check your answers, or call zenretix.");
                }
                continue;
            }
            NumbersRow row = new NumbersRow();
            row.Building = BuildingName(bldg);
            row.Grades = GradesText(afterGradesByBuilding[bldg], ScreenGroupNames(bldg));
            row.Students = afterByBuilding[bldg];
            nextYearRows.Add(row);
            nextYearTotal.Students += row.Students;
        }
        nextYearRows.Add(nextYearTotal);
        lbl_next_year_title.Text = "Next year (" + yearAfter + ")";
        rpt_next_year.DataSource = nextYearRows;
        rpt_next_year.DataBind();
        // Uses totalAdults, which, unlike the this-year adult note, also counts catch-up adults.
        lbl_adults_next.Text = "Not counted above: " + CountText(totalAdults, "person", "people") + " in the Adult grade. "
            + OneOrMany(totalAdults, "That person stays", "They stay") + " in the Adult grade, in the same building.";
        lbl_adults_next.Visible = totalAdults > 0;
        lbl_numbers_catch_up.Text = H("Also adding " + CountText(totalCatchUp, "new student", "new students")
            + " who enrolled after " + NamesText(catchUpBuildings) + " moved up.");
        lbl_numbers_catch_up.Visible = totalCatchUp > 0;
        // Shown only for a partial stage, listing the buildings left on this year.
        lbl_numbers_waiting.Text = H("Waiting for later: " + ListText(stage.StillToMove) + ".");
        lbl_numbers_waiting.Visible = stage.Partial;
        List<string> addedNonAdult = new List<string>();
        // Lists non-senior grade questions answered "stay" that belong to this run; seniors
        // staying are not described as a new grade.
        foreach (WhereQuestion kept in GradeQuestions((Dictionary<string, string>)Session["MoveUp_GradeAnswers"]))
        {
            if (kept.Answer == Grade_Stay && !kept.Seniors && QuestionInRun(stage, kept))
            {
                addedNonAdult.Add(kept.ToGradeText + " at " + kept.BuildingText);
            }
        }
        lbl_grades_added.Text = "New next year: " + H(JoinWithAnd(addedNonAdult)) + ".";
        lbl_grades_added.Visible = addedNonAdult.Count > 0;
        List<string> groupLines = new List<string>();
        // Builds one line per group in this run. A group answered none is not with us, a group
        // answered with its own grade repeats, and any other non-empty answer is described with
        // its choice words. An empty answer adds no line.
        foreach (WhereQuestion group in GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], false))
        {
            if (!QuestionInRun(stage, group)) { continue; }
            string head = group.GroupText + " at " + group.BuildingText + " (" + group.StudentsText + "): ";
            if (group.Answer == Group_None)
            {
                groupLines.Add(head + "not with us next year.");
            }
            else if (group.Answer == group.FromGrade)
            {
                groupLines.Add(head + group.GroupText + " again next year.");
            }
            else if (group.Answer.Length > 0)
            {
                groupLines.Add(head + ScreenChoiceWords(group, group.Answer) + GroupMoveText(group) + " next year.");
            }
        }
        lbl_groups_next.Text = LinesHtml(groupLines);
        lbl_groups_next.Visible = groupLines.Count > 0;
        lbl_modules_title.Text = "Would you like to add anything in " + yearAfter + "?";
        List<ModuleBuilding> addOnBuildings = new List<ModuleBuilding>();
        // Only buildings with at least one module available are offered; with none, the no-modules
        // placeholder is shown instead.
        foreach (ModuleBuilding building in ModuleBuildings())
        {
            if (building.Available.Count > 0) { addOnBuildings.Add(building); }
        }
        rpt_modules.DataSource = addOnBuildings;
        rpt_modules.DataBind();
        ph_modules_offer.Visible = addOnBuildings.Count > 0;
        ph_modules_none.Visible = addOnBuildings.Count == 0;
        // Without saved district requests, an empty set is shown.
        ShowDistrictRequests((MoveUpDistrictRequests)Session["MoveUp_DistrictRequests"] ?? new MoveUpDistrictRequests());
        // Duplicate Student IDs in the starting school.
        List<string> idsUsedTwice = DuplicateStudentIDsThisYear();
        if (idsUsedTwice.Count > 0)
        {
            // Up to 10 IDs are listed by name. For 13 IDs, the first 10 are shown, followed by
            // "and 3 more".
            string namesOrCount = idsUsedTwice.Count <= 10
                ? JoinWithAnd(idsUsedTwice)
                : string.Join(", ", idsUsedTwice.GetRange(0, 10).ToArray()) + " and " + (idsUsedTwice.Count - 10).ToString() + " more";
            warnings.Add((idsUsedTwice.Count == 1 ? "A Student ID is" : "Some Student IDs are") + " used by more than one student: "
                + namesOrCount + ". These students still move up. Afterward, please give each of them their own Student ID in " + yearAfter + ".");
        }
        string lastDay = LastDayOfSchoolText();
        // With no last-day text, no warning is added. For a partial stage, the warning names only
        // this stage's buildings.
        if (lastDay.Length > 0 && stage.Partial)
        {
            warnings.Add("Today is before your last day of school (" + lastDay + "). For students going to "
                + NamesText(NamedBuildings(stage.Buildings)) + " next year, anything you change in "
                + thisYear + " after you move up won't be copied to " + yearAfter + ".");
        }
        else if (lastDay.Length > 0)
        {
            warnings.Add("Today is before your last day of school (" + lastDay + "). Anything you add or change in " + thisYear + " after you move up won't be copied to " + yearAfter + ".");
        }
        // Each warning becomes a checkbox item with an empty value, and the panel's class is reset
        // on every showing.
        cbl_warnings.Items.Clear();
        foreach (string line in warnings)
        {
            cbl_warnings.Items.Add(new ListItem(H(line), ""));
        }
        pnl_warnings.Visible = warnings.Count > 0;
        pnl_warnings.CssClass = "mw_card mw_question";
        pnl_numbers_ok.CssClass = "mw_agree";
        // The agreement box and its error are cleared each time the step is shown, so the numbers
        // must be agreed to again after any Back.
        cb_numbers_ok.Checked = false;
        lbl_numbers_error.Visible = false;
        lbl_numbers_error.Attributes.Remove("data-mw-missing");
        // Saves the signature of the reviewed grid, along with the totals that later steps read:
        // moving excludes repeaters, and graduating comes from the this-year total row.
        ViewState["MoveUp_NumbersSignature"] = GridSignature();
        ViewState["MoveUp_StudentsMoving"] = totalMovingUp - totalRepeated;
        ViewState["MoveUp_CatchUp"] = totalCatchUp;
        ViewState["MoveUp_AdultsMoving"] = totalAdults;
        ViewState["MoveUp_Graduating"] = thisYearTotal.Graduating;
        ShowStep(2, 3);
    }
    // ------------------------------------------------------------
    // THE RUN.
    // ------------------------------------------------------------

    protected void RunMoveUp(MoveUpSignature signature, List<MoveUpModuleRequest> moduleRequests,
        MoveUpDistrictRequests districtRequests,
        List<WhereQuestion> gradeQuestions, List<WhereQuestion> groupQuestions)
    {
        // The grid and the current year come from the session; the next year is worked out from
        // them.
        DataTable ui = (DataTable)Session["MoveUp_UI"];
        string yearBefore = HttpContext.Current.Session["currentSQLYear"].ToString();
        string yearAfter = NextYearText();
        string root; string logsFolder;
        MoveUpBilling.LogFolderForThisRequest(out root, out logsFolder);
        // Clears the output schema, the cached year-exists check and movedBuildings before the
        // plan is made for this run.
        pOutputSchema = "";
        pOutputSchemaPlusDot = "";
        SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();
        movedBuildings = null;

        // The stage plan is worked out again here instead of reusing the one from review. Nothing
        // runs if the stage has no building or any of its buildings already has admin info rows
        // for next year.
        StagePlan stage = PlanForToday();
        List<int> alreadyMovedUp = BuildingsWithAdminInfoRows(stage.Buildings);
        if (stage.Buildings.Count == 0 || alreadyMovedUp.Count > 0)
        {
            WriteRunLog("NOT STARTED", stage.Buildings.Count == 0 ? "no building to move up" : "already moved up: " + NumbersText(alreadyMovedUp));
            ShowReadyStep();
            return;
        }
        // Per-run state is reset only after the start checks pass.
        runPlan = stage;
        studentsAdded = new System.Collections.Generic.List<long>();
        catchUpAdded = 0;
        familiesAdded = new System.Collections.Generic.List<long>();

        Dictionary<int, int> studentsByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> studentsPointedBeyond = new Dictionary<int, int>();
        int catchUpHereThisRun = 0;
        int copiedHereThisRun = 0;
        // Pre-counts expected students per source building (for billing and run buildings) and per
        // destination building (the next-year expected figure). Adult rows and rows that neither
        // move nor catch up are skipped.
        foreach (DataRow checkRow in ui.Rows)
        {
            if (checkRow["FromGrade"].ToString() == "Adult") { continue; }
            int fromBldg = Convert.ToInt32(checkRow["FromBuildingNum"]);
            int toBldg = Convert.ToInt32(checkRow["ToBuildingNum"]);
            bool movesThisTime = MovesInRun(stage, toBldg);
            bool catchingUp = CatchesUp(stage, toBldg);
            if (!movesThisTime && !catchingUp) { continue; }
            // Uses the later-stage flag exactly as ShowNumbersStep does for catch-up and adults.
            // Rows not set to move up add 0, but their keys are still created.
            int expectedHere = Convert.ToBoolean(checkRow["MoveUp"]) ? CountStudentsForRow(fromBldg, checkRow["FromGrade"].ToString(), stage.Later) : 0;
            studentsByBuilding[fromBldg] = (studentsByBuilding.ContainsKey(fromBldg) ? studentsByBuilding[fromBldg] : 0) + expectedHere;
            studentsPointedBeyond[toBldg] = (studentsPointedBeyond.ContainsKey(toBldg) ? studentsPointedBeyond[toBldg] : 0) + expectedHere;
            if (catchingUp) { catchUpHereThisRun += expectedHere; } else { copiedHereThisRun += expectedHere; }
        }
        MoveUpRunRecord record = MoveUpRunRecord.StartNew("selfserve", Request.ServerVariables["SERVER_NAME"],
            CurrentUserSettings.GetCurrentUserSettings().UserName, yearBefore, NextYearXXYY());
        record.StudentsMoving = copiedHereThisRun + catchUpHereThisRun;
        // Later stages record no rule name; only a first-stage run records one.
        record.Day45Rule = stage.Later ? "" : "calendar-schoolday-v1";
        record.SignedBy = signature;
        record.ModuleRequests = moduleRequests;
        record.DistrictRequests = districtRequests;
        record.Answers = RecordAnswers(groupQuestions, gradeQuestions);
        record.StateBuildings = StateBuildingCounts(StateBuildingProblems());
        // The first stage is 1; later stages take the next number.
        record.Stage = stage.Later ? NextStageNumber() : 1;
        record.Billed = !stage.Later;   // a catch-up stage adds no new billing lines
        record.Appended = stage.Later;
        record.BuildingsThisRun = StageBuildingsOf(stage.Buildings);
        record.BuildingsMovedBefore = StageBuildingsOf(stage.MovedBefore);
        record.BuildingsStillToMove = StageBuildingsOf(stage.StillToMove);
        record.CatchUpStudents = catchUpHereThisRun;

        // Billing is computed only in the first stage. If it fails, the run goes on with buildings
        // built as in a later stage, or with an empty list if that also throws.
        VellaRio.MoveUpBilling billing = null;
        if (stage.Later)
        {
            record.Buildings = LaterStageRunBuildings(ui, studentsByBuilding);
        }
        else
        {
            try
            {
                billing = VellaRio.MoveUpBilling.Compute(ui, yearBefore);
                record.Buildings = billing.ToRunBuildings(ui, studentsByBuilding);
            }
            catch (Exception ex)
            {
                // The run goes on without the billing lines.
                billing = null;
                record.BillingError = "The billing numbers could not be worked out.";
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                    "Move up (self-serve) billing numbers failed: " + ex.Message);
                try { record.Buildings = LaterStageRunBuildings(ui, studentsByBuilding); }
                catch (Exception) { record.Buildings = new List<MoveUpRunBuilding>(); }
            }
        }
        // Only the questions whose building is on this run.
        List<WhereQuestion> askedThisRun = new List<WhereQuestion>();
        // Grade notes are attached only for questions whose building is in this run, but every
        // grade question is logged below.
        foreach (WhereQuestion question in gradeQuestions)
        {
            if (QuestionInRun(stage, question)) { askedThisRun.Add(question); }
        }
        AddGradeNotes(record.Buildings, askedThisRun);
        // Expected next-year counts are looked up by destination number, so a building that only
        // sends students elsewhere gets 0.
        foreach (MoveUpRunBuilding b in record.Buildings)
        {
            int number = Convert.ToInt32(b.Number);
            b.NextYearExpected = studentsPointedBeyond.ContainsKey(number) ? studentsPointedBeyond[number] : 0;
        }
        // The snapshot must exist before anything changes, because the failure path passes it to
        // UndoFailedRun to put next year back.
        MoveUpSnapshot before;
        try { before = TakeSnapshot(); }
        catch (Exception ex)
        {
            // If next year cannot be looked at, the run does not start.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not look at next year before starting, so it did not start: " + ex.Message);
            ShowFailed(null);
            return;
        }
        // The run record is saved before anything changes.
        try { record.Save(logsFolder); }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not save its run record, so it did not start: " + ex.Message);
            ShowFailed(null);
            return;
        }
        // Everything logged from here describes the run that is about to change data.
        WriteRunLog("STARTED", "next year " + yearAfter);
        if (stage.Partial || stage.Later)
        {
            WriteRunLog("STAGE", record.Stage + ": moving up " + NumbersText(stage.Buildings) + "; moved up before " + (stage.Later ? NumbersText(stage.MovedBefore) : "none")
                + "; still on this year after " + (stage.Partial ? NumbersText(stage.StillToMove) : "none") + "; " + (record.Billed ? "billed" : "not billed (billed at stage 1)"));
        }
        // This is the pre-run estimate; for a later stage, the actual catch-up count is logged
        // after the copy.
        if (catchUpHereThisRun > 0) { WriteRunLog("CATCH-UP", CountText(catchUpHereThisRun, "student", "students") + " expected for " + NumbersText(stage.MovedBefore)); }
        WriteRunLog("SIGNED", SignedByText(signature));
        // A confirmation address is logged only when one was given.
        if (signature.NotifyEmail.Length > 0) { WriteRunLog("CONFIRMATION TO", signature.NotifyEmail); }
        foreach (MoveUpModuleRequest module in moduleRequests)
        {
            WriteRunLog("MODULES REQUESTED", module.Number + " " + ModuleNamesText(module));
        }
        // The note's text is not logged, only its length in characters.
        if (districtRequests.Any())
        {
            WriteRunLog("DISTRICT REQUESTS", "new buildings " + districtRequests.NewBuildings.Count.ToString()
                + ", sandbox " + (districtRequests.Sandbox ? "yes" : "no")
                + ", Online Payments " + (districtRequests.OnlinePayments ? "yes" : districtRequests.OnlinePaymentsOffered ? "no" : "not offered")
                + ", note " + CountText(districtRequests.Note.Length, "character", "characters"));
        }
        // All grade questions are logged, including ones outside this run's buildings. The
        // building number is padded to three digits, so 7 becomes 007.
        foreach (WhereQuestion answer in gradeQuestions)
        {
            string head = answer.BuildingNum.ToString().PadLeft(3, '0') + " " + answer.BuildingText + ", " + answer.FromGradesText + ", " + answer.StudentsText;
            if (answer.Seniors)
            {
                WriteRunLog(answer.Answer == Grade_Stay ? "SENIORS STAY" : "SENIORS GRADUATE", head + (answer.Answer == Grade_Stay ? ": stay in " + answer.ToGradeText + "; copied to next year" : ": graduate; not copied to next year"));
            }
            else if (answer.Answer == Grade_Stay)
            {
                WriteRunLog("GRADE ADDED", head + ": stay as " + answer.ToGradeText + "; the run doesn't change next year's grade range for the building");
            }
            else
            {
                WriteRunLog("NOT CARRIED FORWARD - LEAVING", head + ": leave the district; not copied to next year");
            }
        }
        foreach (WhereQuestion group in groupQuestions)
        {
            string where = group.BuildingNum.ToString().PadLeft(3, '0') + " " + group.BuildingText + ", " + group.FromGrade + " (" + group.GroupText + "), " + group.StudentsText;
            if (group.Answer == Group_None)
            {
                WriteRunLog("NOT CARRIED FORWARD - NOT WITH US", where + ": not with us next year; not copied to next year");
            }
            else
            {
                WriteRunLog("GROUP NEXT YEAR", where + ": " + group.Answer + " (" + group.ChoiceWords[group.Answer] + GroupMoveText(group) + ")");
            }
        }
        // Of the recorded answers, only whole-grade sharing and per-building placement are written
        // to the log.
        foreach (MoveUpAnswer answer in record.Answers)
        {
            if (answer.Question == "whole_grade_sharing") { WriteRunLog("WHOLE GRADE SHARING", answer.AnswerText); }
            else if (answer.Question == Scope_Building) { WriteRunLog("WHERE NEXT YEAR", answer.Number + " " + answer.Name + ", " + answer.FromText + ", " + CountText(answer.Students, "student", "students") + ": " + answer.ToText + ", " + answer.AnswerText + " (" + answer.Answer + ")"); }
        }
        // Only state reporting buildings with missing or unlisted entries are logged.
        foreach (MoveUpStateBuildingCheck check in record.StateBuildings ?? new List<MoveUpStateBuildingCheck>())
        {
            if (check.Missing > 0 || check.NotListed > 0)
            {
                WriteRunLog("STATE REPORTING BUILDING", check.Number + " " + check.Name + ": " + check.Missing + " with none, " + check.NotListed + " not on the list of buildings; copied as they are");
            }
        }
        // Both logs have the same table shape; rows in the progress log are written as GRADE RANGE
        // lines after success.
        DataTable erroLog = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable progresLog = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // runStep always names the step that was under way, so a failure is recorded against that
        // step.
        string runStep = "creating next year";
        try
        {
            CreateNextYearNugget(true);
            runStep = "copying this year into next year";
            DoTheWork(ref erroLog, ref progresLog);
            runStep = "turning on next year's modules";
            TurnOnNextYearModules(moduleRequests);
        }
        catch (Exception ex)
        {
            record.MarkFinished("failed", runStep);
            SaveRunRecord(record, logsFolder);
            WriteRunLog("FAILED", ex.Message.Replace("\r", " ").Replace("\n", " "));
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) to " + yearAfter + " failed: " + ex.Message);
            record.Undo = UndoFailedRun(before) ? "done" : "partial";
            SaveRunRecord(record, logsFolder);
            ShowFailed(record);
            return;
        }

        // Billing files are written only after the copy succeeds. A failure here is noted in the
        // record and does not fail the run.
        string billingFolder = "";
        if (billing != null)
        {
            try { billingFolder = billing.WriteCsvFiles(ui, "(same database)", yearAfter, record.RunId, root, logsFolder); }
            catch (Exception ex)
            {
                record.BillingError = "The billing files could not be written.";
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                    "Move up (self-serve) billing files failed: " + ex.Message);
            }
        }
        try
        {
            // In a later stage, the count is limited to the students this run added. A failed
            // count is only logged, and found counts keep their earlier values.
            Dictionary<int, int> foundNextYear = NextYearStudentCounts(stage.Later ? studentsAdded : null);
            foreach (MoveUpRunBuilding b in record.Buildings)
            {
                int number = Convert.ToInt32(b.Number);
                b.NextYearFound = foundNextYear.ContainsKey(number) ? foundNextYear[number] : 0;
                WriteRunLog("NEXT YEAR COUNT", b.Number + " " + b.Name + ": expected " + b.NextYearExpected + ", found " + b.NextYearFound);
            }
        }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not count next year's students after the run: " + ex.GetType().Name);
        }
        // Replaces the pre-run catch-up estimate with the number actually added.
        if (stage.Later)
        {
            record.CatchUpStudents = catchUpAdded;
            WriteRunLog("CATCH-UP", CountText(catchUpAdded, "student", "students") + " added for " + NumbersText(stage.MovedBefore));
        }
        record.MarkFinished("succeeded", "");
        SaveRunRecord(record, logsFolder);
        WriteRunLog("SUCCEEDED", "next year " + yearAfter + "; billing files " + (billingFolder.Length > 0 ? billingFolder : "none"));
        // Progress log rows are written after SUCCEEDED as grade range notes.
        foreach (DataRow errorRow in progresLog.Rows)
        {
            WriteRunLog("GRADE RANGE", errorRow["ERROR_STU"].ToString() + " " + errorRow["ERROR"].ToString());
        }

        // Clears the session's reviewed signature for this run once it has succeeded.
        Session["MoveUp_ReviewedSignature"] = null;
        finishedRun = new FinishedRun();
        finishedRun.Record = record;
        // Unlike record.StudentsMoving, this counts only the students copied in this run, not
        // catch-up students.
        finishedRun.StudentsMoving = copiedHereThisRun;
        // Takes the duplicates list from the repeater's data source when it is an ArrayList;
        // otherwise this is null.
        finishedRun.Duplicates = rpt_duplicates.DataSource as System.Collections.ArrayList;
        finishedRun.FinishedUtc = DateTime.UtcNow;
        Session["MoveUp_Finished"] = finishedRun;
    }
}
