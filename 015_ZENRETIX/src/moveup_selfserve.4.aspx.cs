/*
 * Runs the "where" step of a move-up wizard and the numbers step that follows it. The where step
 * collects answers about which building, grade or group students go to next year. ReadWhereAnswers
 * copies settled answers from BuildWhereQuestions and reads the posted radio choices for the rest,
 * storing three dictionaries in Session under MoveUp_Answers, MoveUp_GradeAnswers and
 * MoveUp_GroupAnswers. ShowUnansweredQuestions and ApplyAnswers read those dictionaries, so
 * ReadWhereAnswers has to run first. ApplyAnswers rewrites ToGrade, ToBuildingNum, ToBuildingName
 * and MoveUp on each row of the MoveUp_UI table. ShowNumbersStep then totals the rows per
 * building, binds this year's and next year's tables, and keeps the moving counts in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using VellaRio;
using ZENRETIX;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Builds one preview plan per building that has rows, with one line per grade row saying where
    /// those students go next year. It first sorts the questions into lookup tables keyed by
    /// "building|grade" strings, then walks each building's rows and picks the wording from those
    /// tables in a fixed order of precedence. Saved answers are read from Session, so questions not
    /// yet answered show "you choose above" style text instead of a building.
    /// </summary>
    protected List<BuildingPlan> WherePlans(List<WhereQuestion> questions)
    {
        // Sort the questions by kind and by whether they already have a saved answer.
        List<string> keepAnswers = new List<string>();
        // keepAnswers and gradeNewAnswers hold the keys of building and new-grade questions that
        // are not settled yet; chosenBuildings and gradeAnswers hold the saved answers of the
        // settled ones.
        List<string> gradeNewAnswers = new List<string>();
        Dictionary<string, WhereQuestion> groupQuestions = new Dictionary<string, WhereQuestion>();
        Dictionary<string, int> chosenBuildings = new Dictionary<string, int>();
        Dictionary<string, string> gradeAnswers = new Dictionary<string, string>();
        // A missing Session entry is treated as an empty dictionary, so the preview can be built
        // before anything has been answered.
        Dictionary<string, int> savedAnswers = (Dictionary<string, int>)Session["MoveUp_Answers"] ?? new Dictionary<string, int>();
        Dictionary<string, string> savedGradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"] ?? new Dictionary<string, string>();
        // Senior questions are keyed by building number alone, because there is at most one grade
        // 12 question per building in these tables; a later question for the same building
        // replaces the earlier one.
        Dictionary<int, WhereQuestion> seniorQuestions = new Dictionary<int, WhereQuestion>();
        Dictionary<int, bool> seniorsLeaving = new Dictionary<int, bool>();
        Dictionary<string, WhereQuestion> questionsByKey = new Dictionary<string, WhereQuestion>();
        foreach (WhereQuestion question in questions)
        {
            // Lets the row loop below fetch the full question for a "building|grade" key it builds
            // itself.
            questionsByKey[question.Key] = question;
            bool done = Settled(question);

            if (question.Group)
            {
                // Group questions are keyed by the grade they start from, for example "3|K" for
                // building 3, not by their own Key, because rows are looked up by FromGrade.
                groupQuestions[question.BuildingNum + "|" + question.FromGrade] = question;
            }
            else if (question.Seniors)
            {
                seniorQuestions[question.BuildingNum] = question;
                seniorsLeaving[question.BuildingNum] = done;
            }
            else if (question.NewGrade & done)
            {
                // A settled new-grade question must have its answer in the saved grade answers;
                // otherwise the dictionary indexer throws KeyNotFoundException.
                gradeAnswers[question.Key] = savedGradeAnswers[question.Key];
            }
            else if (question.NewGrade)
            {
                gradeNewAnswers.Add(question.Key);
            }
            else if (done)
            {
                // Same precondition for settled building questions: their answer must be present
                // in MoveUp_Answers.
                chosenBuildings[question.Key] = savedAnswers[question.Key];
            }
            else
            {
                keepAnswers.Add(question.Key);
            }
        }

        // Buildings listed here get ", already moved up" on lines that fall through to the default
        // wording.
        List<int> moved = MovedBuildings();
        List<BuildingPlan> plans = new List<BuildingPlan>();

        foreach (int buildingNum in BuildingsInLicenseOrder())
        {
            List<DataRow> rows = SortedRowsFor(buildingNum);
            // A building with no rows gets no plan at all, not an empty one.
            if (rows.Count == 0) continue;

            BuildingPlan plan = new BuildingPlan();
            plan.Number = buildingNum;
            plan.Name = BuildingName(buildingNum);
            plan.Rows = new List<PlanRow>();
            // Running total for the summary line; Adult rows are shown but left out of it.
            int thisYear = 0;

            foreach (DataRow row in rows)
            {
                string from = row["FromGrade"].ToString();
                string to = row["ToGrade"].ToString();
                int enroll = Convert.ToInt32(row["Enroll"]);
                bool moveUp = Convert.ToBoolean(row["MoveUp"]);

                // The Adult grade is not counted in the building's total.
                if (from != "Adult") thisYear += enroll;

                PlanRow line = new PlanRow();
                line.Now = ScreenGradeOrGroupName(from, buildingNum);
                line.HowMany = CountText(enroll, "student", "students");

                // Adult rows always get their own wording and skip every question lookup below.
                if (from == "Adult")
                {
                    line.Now = "Adult grade";
                    line.Next = moveUp ? "Adult grade, same building" : "Not copied to next year";
                    line.HowMany = CountText(enroll, "person", "people");
                    plan.Rows.Add(line);
                    continue;
                }

                // Prefix for every lookup in this building; with building 4 and grade "5" the key
                // becomes "4|5".
                string keyOfBuilding = buildingNum + "|";

                // Group rows are described by the group answer first. The chosen grade is then
                // looked up like an ordinary grade to find out where it goes.
                if (groupQuestions.ContainsKey(keyOfBuilding + from))
                {
                    string choice = groupQuestions[keyOfBuilding + from].Answer;
                    // The destination key uses the chosen grade, not the row's ToGrade, since the
                    // group answer replaces ToGrade when answers are applied.
                    string buildingGroup = keyOfBuilding + choice;

                    // Order matters here: an empty answer, none, and staying in the same group are
                    // decided before any destination question is consulted.
                    if (choice.Length == 0)
                        line.Next = "You choose above";
                    else if (choice == Group_None)
                        line.Next = "Not with us next year";
                    else if (choice == from)
                        line.Next = ScreenGradeOrGroupName(choice, buildingNum) + ", another year";
                    else if (gradeNewAnswers.Contains(buildingGroup))
                        line.Next = NewGradeNextText(ScreenGradeOrGroupName(choice, buildingNum), questionsByKey[buildingGroup], savedGradeAnswers, enroll);
                    else if (gradeAnswers.ContainsKey(buildingGroup))
                        line.Next = gradeAnswers[buildingGroup] == Grade_Stay
                            ? ScreenGradeOrGroupName(choice, buildingNum) + " here, already moved up"
                            : OneOrMany(enroll, "The student leaves the district", "They leave the district");
                    else if (keepAnswers.Contains(buildingGroup))
                        line.Next = PickedBuildingText(ScreenGradeOrGroupName(choice, buildingNum), questionsByKey[buildingGroup], savedAnswers);
                    else if (chosenBuildings.ContainsKey(buildingGroup))
                        line.Next = ScreenGradeOrGroupName(choice, buildingNum) + " at " + BuildingName(chosenBuildings[buildingGroup]) + ", already moved up";
                    else
                        line.Next = ScreenGradeOrGroupName(choice, buildingNum) + (moved.Contains(buildingNum) ? ", already moved up" : "");
                }
                else if (from == "12" && seniorQuestions.ContainsKey(buildingNum))
                {
                    // The line says grade 12 again only when this building's senior question has
                    // the Grade_Stay answer saved; any other answer, or none, shows "Graduate".
                    string questionKey = seniorQuestions[buildingNum].Key;
                    bool leaving = savedGradeAnswers.ContainsKey(questionKey) && savedGradeAnswers[questionKey] == Grade_Stay;
                    line.Next = leaving
                        ? GradeName("12") + ", another year" + (seniorsLeaving[buildingNum] ? ", already moved up" : "")
                        : "Graduate";
                }
                else if (gradeNewAnswers.Contains(keyOfBuilding + to))
                    line.Next = NewGradeNextText(GradeName(to), questionsByKey[keyOfBuilding + to], savedGradeAnswers, enroll);
                else if (gradeAnswers.ContainsKey(keyOfBuilding + to))
                    line.Next = gradeAnswers[keyOfBuilding + to] == Grade_Stay
                        ? GradeName(to) + " here, already moved up"
                        : OneOrMany(enroll, "The student leaves the district", "They leave the district");
                // Not moved to next year: seniors graduate, other grades say so.
                else if (!moveUp)
                    line.Next = from == "12" ? "Graduate" : "Not moved to next year";
                else if (keepAnswers.Contains(keyOfBuilding + to))
                    line.Next = PickedBuildingText(ScreenGradeOrGroupName(to, buildingNum), questionsByKey[keyOfBuilding + to], savedAnswers);
                else if (chosenBuildings.ContainsKey(keyOfBuilding + to))
                    line.Next = ScreenGradeOrGroupName(to, buildingNum) + " at " + BuildingName(chosenBuildings[keyOfBuilding + to]) + ", already moved up";
                else
                    line.Next = ScreenGradeOrGroupName(to, buildingNum) + (moved.Contains(buildingNum) ? ", already moved up" : "");

                plan.Rows.Add(line);
            }

            // For example 120 counted students in building "North" give "North: 120 students this
            // year", assuming CountText joins the number and the plural.
            plan.Summary = plan.Name + ": " + CountText(thisYear, "student", "students") + " this year";
            plans.Add(plan);
        }
        return plans;
    }

    /// <summary>
    /// Describes a destination building for a grade from a building question's saved answer.
    /// Returns "here" when the answer is the question's own building and the building's name
    /// otherwise.
    /// </summary>
    protected string PickedBuildingText(string gradeName, WhereQuestion question, Dictionary<string, int> answers)
    {
        // If this question is not being asked at this step, or its saved choice is not a building
        // listed for it, say "a building you choose above" instead of a wrong building number.
        bool missing = !answers.ContainsKey(question.Key) || !question.HasChoice(answers[question.Key].ToString());

        if (missing) return gradeName + ", at the building you choose above";
        // Answers are building numbers, so equality with BuildingNum means the students stay in
        // the same building.
        if (answers[question.Key] == question.BuildingNum) return gradeName + " here";
        return gradeName + " at " + BuildingName(answers[question.Key]);
    }

    /// <summary>
    /// Describes where students go when their next grade is a new one the building must decide to
    /// offer: Grade_Stay keeps them, Grade_Leave sends them out of the district, and anything else,
    /// including no answer, shows both options.
    /// </summary>
    protected static string NewGradeNextText(string gradeName, WhereQuestion question, Dictionary<string, string> gradeAnswers, int students)
    {
        string studentsLeave = OneOrMany(students, "The student leaves the district", "They leave the district");
        // An absent answer is read as the empty string, which matches neither Grade_Stay nor
        // Grade_Leave and falls through to the undecided text.
        string answer = gradeAnswers.ContainsKey(question.Key) ? gradeAnswers[question.Key] : "";

        if (answer == Grade_Stay) return gradeName + " here";
        if (answer == Grade_Leave) return studentsLeave;
        return gradeName + " here, or " + OneOrMany(students, "the student leaves", "they leave") + " the district (you choose above)";
    }

    /// <summary>
    /// Saves whatever was answered on this step before going back, without checking that all
    /// questions were answered, so partial answers survive the trip back.
    /// </summary>
    protected void btn_where_back_Click(object sender, EventArgs e)
    {
        if (!StillAllowed()) return;

        // Its return value is ignored here; a mismatched question list only matters when moving
        // forward.
        ReadWhereAnswers();
        ShowReadyStep();
    }

    /// <summary>
    /// Moves from the where step to the numbers step once every shown question has an answer.
    /// </summary>
    protected void btn_where_next_Click(object sender, EventArgs e)
    {
        // Same guard as the Back button: nothing is read or saved when StillAllowed returns false.
        if (!StillAllowed()) return;

        // When the list on screen is not the one this step asks, rebuild it first.
        if (!ReadWhereAnswers() || !SameQuestionsShown()) ShowWhereStep();
        // This reads the Session dictionaries ReadWhereAnswers has just written. After a rebuild
        // the repeater holds the current questions, so the check runs against the right list.
        if (ShowUnansweredQuestions(true)) return;  // shows a box around the unanswered question

        lbl_where_error.Visible = false;
        // Answers are applied from Session rather than the form, so settled answers copied in by
        // ReadWhereAnswers are applied too.
        ApplyAnswers((Dictionary<string, int>)Session["MoveUp_Answers"],
            GradeQuestions((Dictionary<string, string>)Session["MoveUp_GradeAnswers"]),
            GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], true));
        ShowNumbersStep();
    }

    /// <summary>
    /// True only when the repeater shows the same question keys as ShownWhereQuestions, in the same
    /// order and with the same count.
    /// </summary>
    protected bool SameQuestionsShown()
    {
        List<WhereQuestion> shown = ShownWhereQuestions();
        if (shown.Count != rpt_questions.Items.Count) return false;

        for (int i = 0; i < shown.Count; i++)
        {
            // Each repeater item carries its question key in a hidden field; the comparison is by
            // position, so a reordered list counts as different.
            string key = ((HiddenField)rpt_questions.Items[i].FindControl("hdn_question_key")).Value;
            if (key != shown[i].Key) return false;
        }
        return true;
    }

    /// <summary>
    /// Rebuilds the three answer dictionaries from scratch and stores them in Session. Returns
    /// false when the repeater does not match the unsettled questions or when a posted key or value
    /// is rejected.
    /// </summary>
    protected bool ReadWhereAnswers()
    {
        // Keep every answer already on file, and read the ones this step asks.
        Dictionary<string, int> answers = new Dictionary<string, int>();
        Dictionary<string, string> gradeAnswers = new Dictionary<string, string>();
        Dictionary<string, string> groupAnswers = new Dictionary<string, string>();
        List<WhereQuestion> questions = new List<WhereQuestion>();
        bool complete = true;

        foreach (WhereQuestion question in BuildWhereQuestions())
        {
            // Unsettled questions are the ones read from the form, in BuildWhereQuestions order;
            // settled ones keep their answer by kind.
            if (!Settled(question)) { questions.Add(question); continue; }
            if (question.Group) { groupAnswers[question.Key] = question.Answer; continue; }
            // A settled new-grade question must already have its answer in the Session grade
            // dictionary; the indexer throws otherwise.
            if (question.NewGrade) { gradeAnswers[question.Key] = ((Dictionary<string, string>)Session["MoveUp_GradeAnswers"])[question.Key]; continue; }
            answers[question.Key] = ((Dictionary<string, int>)Session["MoveUp_Answers"])[question.Key];
        }

        // The page must show exactly the questions this step asks.
        if (rpt_questions.Items.Count != questions.Count) complete = false;

        // Keys that already have a saved answer.
        List<string> known = new List<string>(answers.Keys);
        // Settled keys from all three kinds are pooled, so a repeater item for any of them is
        // skipped.
        known.AddRange(gradeAnswers.Keys);
        known.AddRange(groupAnswers.Keys);

        // Counts skipped items so that i - skipped stays aligned with the unsettled list. For
        // example, with items [A settled, B, C] and questions [B, C], item 0 is skipped, then item
        // 1 reads questions[0] and item 2 reads questions[1].
        int skipped = 0;
        for (int i = 0; i < rpt_questions.Items.Count && i - skipped < questions.Count; i++)
        {
            string answeredKey = ((HiddenField)rpt_questions.Items[i].FindControl("hdn_question_key")).Value;

            // This question already has a saved answer, so it is skipped rather than overwritten.
            if (known.Contains(answeredKey)) { skipped++; continue; }

            // The loop bound guarantees i - skipped is a valid index into questions.
            WhereQuestion question = questions[i - skipped];
            RadioButtonList choices = (RadioButtonList)rpt_questions.Items[i].FindControl("rbl_answer");
            // The value is read from the raw posted form under the list's UniqueID, so an
            // unchecked list yields null, which becomes "".
            string answer = Request.Form[choices.UniqueID] ?? "";

            // An unanswered question posts no value. A key that is not this question's, or a
            // value that is not one of its choices, is left out.
            if (answeredKey != question.Key || (answer.Length > 0 && !question.HasChoice(answer)))
            {
                // Key and value are logged after passing through MoveUpSignature.Clean with a
                // limit of 20, never as posted.
                WriteRunLog("WHERE ANSWER LEFT OUT", MoveUpSignature.Clean(answeredKey, 20) + " = " + MoveUpSignature.Clean(answer, 20)
                    + ": not one of the choices of a question this step asks");
                complete = false;
                continue;
            }

            // Only non-empty answers are stored; an empty one stays out of every dictionary, which
            // is how ShowUnansweredQuestions finds it. Building answers are parsed as integers
            // only after HasChoice accepted them.
            if (answer.Length > 0 && question.Group) groupAnswers[question.Key] = answer;
            else if (answer.Length > 0 && question.NewGrade) gradeAnswers[question.Key] = answer;
            else if (answer.Length > 0) answers[question.Key] = Convert.ToInt32(answer);
        }

        // These replace the previous dictionaries outright, so an earlier answer to an unsettled
        // question survives only if it is posted again.
        Session["MoveUp_Answers"] = answers;
        Session["MoveUp_GradeAnswers"] = gradeAnswers;
        Session["MoveUp_GroupAnswers"] = groupAnswers;
        return complete;
    }

    /// <summary>
    /// Marks each repeater question that has no answer in any of the three Session dictionaries and
    /// shows a count-aware error. Returns true when at least one is missing; with scroll set, it
    /// brings the first missing question into view.
    /// </summary>
    protected bool ShowUnansweredQuestions(bool scroll)
    {
        // A question is answered when it is in one of the three answer lists below.
        Dictionary<string, int> answers = (Dictionary<string, int>)Session["MoveUp_Answers"];
        Dictionary<string, string> gradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"];
        Dictionary<string, string> groupAnswers = (Dictionary<string, string>)Session["MoveUp_GroupAnswers"];

        Panel firstPanel = null;
        string firstChoice = "";
        int unanswered = 0;

        foreach (RepeaterItem item in rpt_questions.Items)
        {
            string key = ((HiddenField)item.FindControl("hdn_question_key")).Value;
            Panel panel = (Panel)item.FindControl("pnl_question");
            // A key counts as answered if it appears in any one of the dictionaries, so the kind
            // of question does not matter here.
            bool missing = !answers.ContainsKey(key) && !gradeAnswers.ContainsKey(key) && !groupAnswers.ContainsKey(key);

            panel.CssClass = missing ? "mw_card mw_question mw_missing" : "mw_card mw_question";
            item.FindControl("lbl_question_missing").Visible = missing;

            if (missing)
            {
                unanswered++;
                if (firstPanel == null)
                {
                    firstPanel = panel;
                    // ASP.NET gives the first radio button of a RadioButtonList the list's
                    // ClientID followed by "_0", so this targets the first choice of the first
                    // missing question.
                    firstChoice = item.FindControl("rbl_answer").ClientID + "_0";
                }
            }
        }

        // With nothing missing the error label is hidden again, clearing an error from an earlier
        // attempt.
        if (firstPanel == null)
        {
            lbl_where_error.Visible = false;
            return false;
        }

        lbl_where_error.Text = unanswered == 1
            ? "Please answer the question in the red box."
            : "Please answer the questions in the red boxes.";
        lbl_where_error.Visible = true;
        // The error label sits in an update panel, which has to be refreshed explicitly for it to
        // show on a partial postback.
        update_panel_controls.Update();

        if (scroll) ShowMissing(firstPanel, firstChoice);
        return true;
    }

    /// <summary>
    /// Writes the answers into every row of the MoveUp_UI table. The group answer may change
    /// ToGrade, the building answer for that grade sets ToBuildingNum and ToBuildingName, and the
    /// grade and senior answers may clear or set MoveUp.
    /// </summary>
    protected void ApplyAnswers(Dictionary<string, int> answers, List<WhereQuestion> gradeQuestions, List<WhereQuestion> groupQuestions)
    {
        Dictionary<string, string> grades = new Dictionary<string, string>();
        Dictionary<int, string> seniors = new Dictionary<int, string>();

        foreach (WhereQuestion question in gradeQuestions)
        {
            // Senior answers are kept per building, because they are applied to grade 12 rows by
            // building number rather than by key.
            if (question.Seniors) seniors[question.BuildingNum] = question.Answer;
            else grades[question.Key] = question.Answer;
        }

        Dictionary<string, string> groups = new Dictionary<string, string>();
        // Group answers are keyed by "building|FromGrade" so each row finds its own group by where
        // it starts.
        foreach (WhereQuestion question in groupQuestions) groups[question.BuildingNum + "|" + question.FromGrade] = question.Answer;

        DataTable dt = (DataTable)Session["MoveUp_UI"];

        foreach (DataRow row in dt.Rows)
        {
            int fromBuilding = Convert.ToInt32(row["FromBuildingNum"]);
            // MoveUp starts from the row's default on every call, so applying changed answers
            // again does not keep stale flags.
            bool moveUp = MovesUpByDefault(row);

            // A group answer either keeps the row from moving up or sets the grade it moves to.
            string fromKey = fromBuilding + "|" + row["FromGrade"];
            if (groups.ContainsKey(fromKey) && groups[fromKey] == Group_None)
            {
                moveUp = false;
            }
            else if (groups.ContainsKey(fromKey) && groups[fromKey].Length > 0)
            {
                // The new ToGrade is used for the key below, so the building answer is looked up
                // for the grade the group moves into.
                row["ToGrade"] = groups[fromKey];
            }

            // For example, a building 2 row moving to grade "6" uses key "2|6".
            string key = fromBuilding + "|" + row["ToGrade"];
            // Without a building answer the students stay in their current building.
            int toBuilding = answers.ContainsKey(key) ? answers[key] : fromBuilding;
            row["ToBuildingNum"] = toBuilding;
            // The display name is the building's license number and name joined by " - ".
            row["ToBuildingName"] = Lic_Specs.GetABuildingSpecsByBldgNum(toBuilding).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByBldgNum(toBuilding).lic_Name;

            // Students whose next grade was answered with "leave" are not coming back next year.
            if (grades.ContainsKey(key) && grades[key] == Grade_Leave) moveUp = false;

            // The senior answer is applied last and overrides the earlier MoveUp decisions for
            // grade 12: Grade_Stay keeps them moving, and any other answer stops them.
            if (row["FromGrade"].ToString() == "12" && seniors.ContainsKey(fromBuilding))
                moveUp = seniors[fromBuilding] == Grade_Stay;

            row["MoveUp"] = moveUp;
        }

        // Writes back the table whose rows were just changed in place.
        Session["MoveUp_UI"] = dt;
    }

    /// <summary>
    /// Set by ShowNumbersStep when any building has students leaving the district; the same value
    /// shows the leaving note.
    /// </summary>
    protected bool ShowLeavingColumn { get; set; }

    /// <summary>
    /// Builds the numbers step from the applied rows and today's stage plan. One pass over every
    /// building's rows fills per-building counts and warning notes. Those counts then become this
    /// year's table, next year's table and the extra notes, and the totals the next step needs are
    /// kept in ViewState.
    /// </summary>
    protected void ShowNumbersStep()
    {
        string nextYear = YearLongText(NextYearAsOfFall());
        string thisYear = YearLongText(ThisYearAsOfFall());

        Dictionary<int, int> nowByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> movingByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> keepingByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> graduatingByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> leavingByBuilding = new Dictionary<int, int>();
        Dictionary<int, List<string>> nowGrades = new Dictionary<int, List<string>>();
        List<string> carryNotes = new List<string>();

        // The Adult grade only shows up here as a note.
        int adultsNow = 0;
        int adultsMoving = 0;

        // The totals follow how far the move-up goes today.
        StagePlan plan = PlanForToday();
        // enrolledByBuilding counts every non-Adult student in the run or not; plannedByBuilding
        // counts students arriving in each destination building next year.
        Dictionary<int, int> enrolledByBuilding = new Dictionary<int, int>();
        Dictionary<int, int> plannedByBuilding = new Dictionary<int, int>();
        Dictionary<int, List<string>> plannedGrades = new Dictionary<int, List<string>>();
        List<int> already = new List<int>();
        List<int> newlyOpen = new List<int>();
        int move = 0;
        int catchUp = 0;
        int stayingInGrade = 0;
        int excluded = 0;

        // Every licensed building starts at zero so the += updates below never hit a missing key.
        foreach (int buildingNum in BuildingsInLicenseOrder())
        {
            nowByBuilding[buildingNum] = 0;
            enrolledByBuilding[buildingNum] = 0;
            nowGrades[buildingNum] = new List<string>();
            movingByBuilding[buildingNum] = 0;
            keepingByBuilding[buildingNum] = 0;
            graduatingByBuilding[buildingNum] = 0;
            leavingByBuilding[buildingNum] = 0;
            plannedByBuilding[buildingNum] = 0;
            plannedGrades[buildingNum] = new List<string>();
        }

        foreach (int fromBuilding in BuildingsInLicenseOrder())
        {
            foreach (DataRow row in SortedRowsFor(fromBuilding))
            {
                string from = row["FromGrade"].ToString();
                string to = row["ToGrade"].ToString();
                int enroll = Convert.ToInt32(row["Enroll"]);
                int toBuilding = Convert.ToInt32(row["ToBuildingNum"]);
                // inRun and addedEarly depend on the destination building, not on the building the
                // row starts in.
                bool inRun = MovesInRun(plan, toBuilding);
                bool addedEarly = CatchesUp(plan, toBuilding);

                if (from == "Adult")
                {
                    // Adult rows are counted only when their destination is in today's run or
                    // catching up, and they never enter the student totals.
                    if (inRun || addedEarly)
                    {
                        int moving = Convert.ToBoolean(row["MoveUp"]) ? CountStudentsForRow(fromBuilding, from, plan.Later) : 0;
                        adultsMoving += moving;
                        // Catching-up adults count as moving but not as present now, and get no
                        // note.
                        if (!addedEarly)
                        {
                            adultsNow += enroll;
                            if (!Convert.ToBoolean(row["MoveUp"]) && enroll > 0)
                                carryNotes.Add(BuildingName(fromBuilding) + ", Adult grade: " + CountText(enroll, "person", "people")
                                    + " won't be copied to next year, because this move-up is set up to leave " + OneOrMany(enroll, "that person", "them")
                                    + " out. If " + OneOrMany(enroll, "that person", "they") + " should be copied, please call zenretix.");
                        }
                    }
                    continue;
                }

                // Counted before the run checks, so a licensed building can be reported empty next
                // year even when none of its rows are in today's run.
                enrolledByBuilding[fromBuilding] += enroll;

                // Students added after their destination building already moved up are counted
                // separately, and that building is named in the catch-up note.
                if (addedEarly)
                {
                    int early = Convert.ToBoolean(row["MoveUp"]) ? CountStudentsForRow(fromBuilding, from, true) : 0;
                    catchUp += early;
                    if (early > 0 && !newlyOpen.Contains(toBuilding)) newlyOpen.Add(toBuilding);
                }

                // Rows outside today's run mark their building. Such buildings get their in-run
                // grades listed in parentheses in this year's table.
                if (!inRun)
                {
                    if (!already.Contains(fromBuilding)) already.Add(fromBuilding);
                    continue;
                }

                nowByBuilding[fromBuilding] += enroll;
                nowGrades[fromBuilding].Add(from);

                // A row that is not moving is either grade 12 graduating, or a row that would move
                // by default and was answered as leaving; any other such row is only part of
                // NotMoving.
                if (!Convert.ToBoolean(row["MoveUp"]))
                {
                    // Seniors who don't move up graduate; others who would move up by default leave.
                    if (from == "12")
                        graduatingByBuilding[fromBuilding] += enroll;
                    else if (MovesUpByDefault(row))
                        leavingByBuilding[fromBuilding] += enroll;
                    continue;
                }

                // sent is what CountStudentsForRow returns for the row; for a later run, share is
                // its count with true as the third argument, and only share goes into next year's
                // totals.
                int sent = CountStudentsForRow(fromBuilding, from);
                int share = plan.Later ? CountStudentsForRow(fromBuilding, from, true) : sent;

                movingByBuilding[fromBuilding] += sent;
                move += share;
                // The difference between sent and share is reported in the note below about
                // students already in next year.
                excluded += sent - share;
                if (to == from)
                {
                    keepingByBuilding[fromBuilding] += sent;
                    stayingInGrade += share;
                }

                // The destination may not be a licensed building, so its entry is created on first
                // use.
                if (!plannedByBuilding.ContainsKey(toBuilding))
                {
                    plannedByBuilding[toBuilding] = 0;
                    plannedGrades[toBuilding] = new List<string>();
                }
                plannedByBuilding[toBuilding] += share;
                if (share > 0 && !plannedGrades[toBuilding].Contains(to)) plannedGrades[toBuilding].Add(to);

                // For example enroll 30 and sent 28 give "2 of 30 students won't move up".
                if (sent < enroll)
                    carryNotes.Add(BuildingName(fromBuilding) + ", " + ScreenGradeOrGroupName(from, fromBuilding) + ": " + (enroll - sent).ToString("N0") + " of " + CountText(enroll, "student", "students")
                        + " won't move up, because " + OneOrMany(enroll - sent, "that student's record says the student", "their records say they") + " won't be back (graduated, aged out, passed away, or never showed up).");
            }
        }

        // Added only when a later run leaves out students who already appear in next year.
        if (excluded > 0)
            carryNotes.Add(CountText(excluded, "student", "students") + " moving up today " + (excluded == 1 ? "is" : "are") + " in " + nextYear
                + " already, because someone added " + OneOrMany(excluded, "that student there. The student is left as is", "them there. They're left as they are") + ", and the numbers for " + nextYear + " below don't count " + OneOrMany(excluded, "that student", "them") + ".");

        // A partial or later run calls its total row "Total"; a full run says "All buildings".
        bool partialWanted = plan.Partial || plan.Later;
        List<NumbersRow> thisYearRows = new List<NumbersRow>();
        NumbersRow thisYearTotal = new NumbersRow();
        thisYearTotal.Building = partialWanted ? "Total" : "All buildings";
        thisYearTotal.IsTotal = true;
        int moveCheck = 0;

        foreach (int buildingNum in BuildingsInLicenseOrder())
        {
            // Buildings with nothing in today's run are left out of this year's table.
            if (nowByBuilding[buildingNum] == 0) continue;

            NumbersRow thisYearRow = new NumbersRow();
            thisYearRow.Building = BuildingName(buildingNum) + (already.Contains(buildingNum) ? " (" + GradesText(nowGrades[buildingNum], ScreenGroupNames(buildingNum)) + ")" : "");
            thisYearRow.Now = nowByBuilding[buildingNum];
            // Students staying in the same grade are taken out of Moving and left in NotMoving.
            // For example now 100, sent 90 with 5 kept, 0 graduating and 3 leaving give Moving 85
            // and NotMoving 12.
            thisYearRow.Moving = movingByBuilding[buildingNum] - keepingByBuilding[buildingNum];
            thisYearRow.Graduating = graduatingByBuilding[buildingNum];
            thisYearRow.Leaving = leavingByBuilding[buildingNum];
            thisYearRow.NotMoving = nowByBuilding[buildingNum] - thisYearRow.Moving - graduatingByBuilding[buildingNum] - leavingByBuilding[buildingNum];
            // moveCheck totals the kept students, so the note below can tell them apart from
            // students whose records say they won't be back.
            moveCheck += keepingByBuilding[buildingNum];
            thisYearRows.Add(thisYearRow);

            thisYearTotal.Now += thisYearRow.Now;
            thisYearTotal.Moving += thisYearRow.Moving;
            thisYearTotal.Graduating += thisYearRow.Graduating;
            thisYearTotal.Leaving += thisYearRow.Leaving;
            thisYearTotal.NotMoving += thisYearRow.NotMoving;
        }

        thisYearRows.Add(thisYearTotal);
        lbl_this_year_title.Text = "This year (" + thisYear + ")";
        ShowLeavingColumn = thisYearTotal.Leaving > 0;
        rpt_this_year.DataSource = thisYearRows;
        rpt_this_year.DataBind();
        lbl_leaving_note.Text = "Leaving the district: you said these students won't be with us next year. They won't be copied into " + nextYear + ".";
        lbl_leaving_note.Visible = ShowLeavingColumn;

        // Not moving up covers two different things: students staying put, and students whose records say they won't be back.
        int notMovedNow = thisYearTotal.NotMoving - moveCheck;

        // notMovedNow is the part of NotMoving that is not students kept in the same grade; its
        // sign picks which of the three texts applies.
        if (moveCheck > 0 && notMovedNow > 0)
            lbl_not_moving_note.Text = "Not moving up: students staying in the same grade next year (they're still copied into " + nextYear + "), and students whose records say they won't be back.";
        else if (moveCheck > 0)
            lbl_not_moving_note.Text = "Not moving up: students staying in the same grade next year. They're still copied into " + nextYear + ".";
        else
            lbl_not_moving_note.Text = "Not moving up: students whose records say they won't be back next year.";
        lbl_not_moving_note.Visible = thisYearTotal.NotMoving > 0;

        lbl_adults_now.Text = "Not counted above: " + CountText(adultsNow, "person", "people") + " in the Adult grade.";
        lbl_adults_now.Visible = adultsNow > 0;

        List<NumbersRow> nextYearRows = new List<NumbersRow>();
        NumbersRow nextYearTotal = new NumbersRow();
        nextYearTotal.Building = partialWanted ? "Total" : "All buildings";
        nextYearTotal.Grades = "";
        nextYearTotal.IsTotal = true;

        foreach (int buildingNum in BuildingsInLicenseOrder())
        {
            // Only licensed buildings are listed, in license order, and only those with students
            // arriving.
            if (plannedByBuilding[buildingNum] == 0)
            {
                // Warns when a building had students this year and is in today's run, yet nobody
                // is planned there.
                if (enrolledByBuilding[buildingNum] > 0 && MovesInRun(plan, buildingNum))
                    carryNotes.Add("No students will be in " + BuildingName(buildingNum) + " next year. If that's not right, press Back and check your answers, or call zenretix.");
                continue;
            }

            NumbersRow nextYearRow = new NumbersRow();
            nextYearRow.Building = BuildingName(buildingNum);
            nextYearRow.Grades = GradesText(plannedGrades[buildingNum], ScreenGroupNames(buildingNum));
            nextYearRow.Students = plannedByBuilding[buildingNum];
            nextYearRows.Add(nextYearRow);

            nextYearTotal.Students += nextYearRow.Students;
        }

        nextYearRows.Add(nextYearTotal);
        lbl_next_year_title.Text = "Next year (" + nextYear + ")";
        rpt_next_year.DataSource = nextYearRows;
        rpt_next_year.DataBind();

        lbl_adults_next.Text = "Not counted above: " + CountText(adultsMoving, "person", "people") + " in the Adult grade. "
            + OneOrMany(adultsMoving, "That person stays", "They stay") + " in the Adult grade, in the same building.";
        lbl_adults_next.Visible = adultsMoving > 0;

        // newlyOpen holds only destination buildings that actually received catch-up students.
        lbl_numbers_catch_up.Text = H("Also adding " + CountText(catchUp, "new student", "new students") + " who enrolled after " + NamesText(newlyOpen) + " moved up.");
        lbl_numbers_catch_up.Visible = catchUp > 0;

        lbl_numbers_waiting.Text = H("Waiting for later: " + ListText(plan.StillToMove) + ".");
        lbl_numbers_waiting.Visible = plan.Partial;

        // New grades that were chosen to be offered next year.
        List<string> newGradeLines = new List<string>();
        foreach (WhereQuestion question in GradeQuestions((Dictionary<string, string>)Session["MoveUp_GradeAnswers"]))
        {
            // Only answers offering the new grade are listed, excluding senior questions and
            // questions with no grade in today's run.
            if (question.Answer != Grade_Stay || question.Seniors || !QuestionInRun(plan, question)) continue;
            newGradeLines.Add(question.ToGradeText + " at " + question.BuildingText);
        }
        lbl_grades_added.Text = "New next year: " + H(JoinWithAnd(newGradeLines)) + ".";
        lbl_grades_added.Visible = newGradeLines.Count > 0;

        // Where each group goes next year.
        List<string> movingGroupLines = new List<string>();
        foreach (WhereQuestion question in GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], false))
        {
            if (!QuestionInRun(plan, question)) continue;

            // Each line starts with the group, its building and its students, and the answer
            // decides the rest.
            string groups = question.GroupText + " at " + question.BuildingText + " (" + question.StudentsText + "): ";
            // An empty group answer adds no line at all.
            if (question.Answer == Group_None) movingGroupLines.Add(groups + "not with us next year.");
            else if (question.Answer == question.FromGrade) movingGroupLines.Add(groups + question.GroupText + " again next year.");
            else if (question.Answer.Length > 0) movingGroupLines.Add(groups + ScreenChoiceWords(question, question.Answer) + GroupMoveText(question) + " next year.");
        }
        lbl_groups_next.Text = LinesHtml(movingGroupLines);
        lbl_groups_next.Visible = movingGroupLines.Count > 0;

        lbl_modules_title.Text = "Would you like to add anything in " + nextYear + "?";

        // Only buildings with something available are offered.
        List<ModuleBuilding> moduleBuildings = new List<ModuleBuilding>();
        foreach (ModuleBuilding building in ModuleBuildings())
        {
            if (building.Available.Count > 0) moduleBuildings.Add(building);
        }
        rpt_modules.DataSource = moduleBuildings;
        rpt_modules.DataBind();
        ph_modules_offer.Visible = moduleBuildings.Count > 0;
        ph_modules_none.Visible = moduleBuildings.Count == 0;

        // A missing Session entry shows as an empty set of district requests.
        ShowDistrictRequests((MoveUpDistrictRequests)Session["MoveUp_DistrictRequests"] ?? new MoveUpDistrictRequests());

        // A Student ID used by more than one student. Those students still move up; at most ten IDs are named.
        List<string> sharedIDsNow = DuplicateStudentIDsThisYear();
        if (sharedIDsNow.Count > 0)
        {
            // At most ten IDs are named: with 13 IDs the first 10 are joined with commas, followed
            // by " and 3 more".
            string shown = sharedIDsNow.Count <= 10 ? JoinWithAnd(sharedIDsNow) : string.Join(", ", sharedIDsNow.GetRange(0, 10).ToArray()) + " and " + (sharedIDsNow.Count - 10) + " more";
            carryNotes.Add((sharedIDsNow.Count == 1 ? "A Student ID is" : "Some Student IDs are") + " used by more than one student: " + shown + ". These students still move up. Afterward, please give each of them their own Student ID in " + nextYear + ".");
        }

        // Before the last day of school, changes made after the move-up won't be copied.
        string lastDay = LastDayOfSchoolText();
        // A partial run names only the buildings in today's plan; otherwise the note covers the
        // whole year.
        if (lastDay.Length > 0 && plan.Partial) carryNotes.Add("Today is before your last day of school (" + lastDay + "). For students going to " + NamesText(NamedBuildings(plan.Buildings)) + " next year, anything you change in " + thisYear + " after you move up won't be copied to " + nextYear + ".");
        else if (lastDay.Length > 0) carryNotes.Add("Today is before your last day of school (" + lastDay + "). Anything you add or change in " + thisYear + " after you move up won't be copied to " + nextYear + ".");

        // One combined box, only if something needs to be said.
        cbl_warnings.Items.Clear();
        // Each note becomes a checkbox item whose text is passed through H and whose value is
        // empty.
        foreach (string note in carryNotes) cbl_warnings.Items.Add(new ListItem(H(note), ""));
        pnl_warnings.Visible = carryNotes.Count > 0;
        pnl_warnings.CssClass = "mw_card mw_question";

        // The numbers check starts unchecked, without its red box.
        pnl_numbers_ok.CssClass = "mw_agree";
        cb_numbers_ok.Checked = false;
        lbl_numbers_error.Visible = false;
        lbl_numbers_error.Attributes.Remove("data-mw-missing");

        ViewState["MoveUp_NumbersSignature"] = GridSignature();
        // Students kept in the same grade are taken out of the moving count. For example move 120
        // with 5 staying in grade stores 115.
        ViewState["MoveUp_StudentsMoving"] = move - stayingInGrade;
        ViewState["MoveUp_CatchUp"] = catchUp;
        ViewState["MoveUp_AdultsMoving"] = adultsMoving;
        ViewState["MoveUp_Graduating"] = thisYearTotal.Graduating;

        // Shown only after all controls and ViewState values above are set.
        ShowStep(2, 3);
    }

    /// <summary>
    /// True when any row of the question's building starts in one of its grades and goes to a
    /// building in today's run.
    /// </summary>
    protected bool QuestionInRun(StagePlan plan, WhereQuestion question)
    {
        // The question counts when some grade it asks about moves into the run.
        DataTable dt = (DataTable)Session["MoveUp_UI"];
        // FromGrade may list several grades separated by commas, as group questions can cover more
        // than one grade.
        List<string> grades = new List<string>(question.FromGrade.Split(','));

        // The filter is built from the building number, so only that building's rows are checked.
        foreach (DataRow row in dt.Select("FromBuildingNum=" + question.BuildingNum))
        {
            if (grades.Contains(row["FromGrade"].ToString()) && MovesInRun(plan, Convert.ToInt32(row["ToBuildingNum"]))) return true;
        }
        return false;
    }

    /// <summary>
    /// Joins the buildings' names with ", " in the list's order; an empty list gives an empty
    /// string.
    /// </summary>
    protected static string ListText(List<int> buildings)
    {
        List<string> names = new List<string>();
        foreach (int building in buildings) names.Add(BuildingName(building));
        return string.Join(", ", names.ToArray());
    }
}
