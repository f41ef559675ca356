using TelmeLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// The WHERE step of the self-serve move-up tool. Each answer is an
/// autopostback that rebinds the step inside its update panel and keeps the
/// answered question in view. The step asks about ungraded groups (where the
/// group goes next year), grades whose next grade the building doesn't offer
/// or that other buildings offer (where the students go), and each
/// building's 12th grade (graduate or stay).
/// </summary>
public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// True once a question's stored answer is one of its choices, the
    /// question's building (or, for a building choice, the chosen building) is
    /// one of the moved buildings, and the answer agrees with the prefilled
    /// answer (senior questions need no prefilled match).
    /// </summary>
    protected bool Settled(WhereQuestion question)
    {
        // With no moved buildings, no question counts as settled.
        List<int> moved = MovedBuildings();
        if (moved.Count == 0)
        {
            return false;
        }
        // Missing session entries count as empty, so an unanswered question reads as not settled.
        Dictionary<string, int> answers = (Dictionary<string, int>)Session["MoveUp_Answers"] ?? new Dictionary<string, int>();
        Dictionary<string, string> gradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"] ?? new Dictionary<string, string>();
        string defaultAnswer;
        Dictionary<string, string> prefilled = Session["MoveUp_Prefilled"] as Dictionary<string, string> ?? new Dictionary<string, string>();
        // Without a prefilled entry, defaultAnswer stays null, and only a senior question can
        // still be settled.
        prefilled.TryGetValue(question.Key, out defaultAnswer);
        if (question.Group)
        {
            return question.Answer.Length > 0 && moved.Contains(question.BuildingNum)
                && question.Answer == defaultAnswer;
        }
        if (question.NewGrade)
        {
            return gradeAnswers.ContainsKey(question.Key) && question.HasChoice(gradeAnswers[question.Key])
                && moved.Contains(question.BuildingNum)
                && (question.Seniors || gradeAnswers[question.Key] == defaultAnswer);
        }
        if (answers.ContainsKey(question.Key))
        {
            // The stored answer is a building number, so the chosen building itself must be a
            // moved building, not the question's building.
            if (question.HasChoice(answers[question.Key].ToString()) && moved.Contains(answers[question.Key]))
            {
                return answers[question.Key].ToString() == defaultAnswer;
            }
        }
        return false;
    }

    /// <summary>
    /// An answer changed (every change is an autopostback). Reads the answers,
    /// rebinds the step, and asks the page script to keep focus on the
    /// answered question and its buildings in view.
    /// </summary>
    protected void rbl_answer_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList answer = (RadioButtonList)sender;
        string control_id = answer.UniqueID;
        string question_key = ((HiddenField)answer.NamingContainer.FindControl("hdn_question_key")).Value;
        //postEventSourceID is the control whose autopostback is running now
        string event_target = Request.Form[postEventSourceID] ?? "";
        // Each radio button's id is the list's UniqueID, then $, then its item index, which the
        // prefix test relies on.
        if (!answer.AutoPostBack || !event_target.StartsWith(control_id + "$", StringComparison.Ordinal))
        {
            return;//only an autopostback from one of this list's radio buttons counts
        }
        if (!StillAllowed())
        {
            return;
        }
        // This is read before the rebind, so the unanswered questions are marked again only when
        // the error was already showing as the answer came in.
        bool fixing = lbl_where_error.Visible;
        ReadWhereAnswers();
        BindWhereStep();
        if (fixing)
        {
            ShowUnansweredQuestions(false);
        }
        // The startup script below is registered on this panel. ScriptManager sends such a script
        // in a partial postback only when the panel is being updated.
        update_panel_controls.Update();
        //The rebound repeater gives the answered question a new control, so
        //look it up by its question key and hand its id to the page script.
        string update_name = "";
        foreach (RepeaterItem item in rpt_questions.Items)
        {
            if (((HiddenField)item.FindControl("hdn_question_key")).Value == question_key)
            {
                // If no item carries the key, update_name stays "" and the script gets an empty
                // id.
                update_name = item.FindControl("rbl_answer").UniqueID;
            }
        }
        List<string> visible_building_nums = new List<string>();
        foreach (WhereQuestion shown in ShownWhereQuestions())
        {
            if (shown.Key == question_key)
            {
                visible_building_nums.Add(shown.BuildingNum.ToString());
                //A building choice's kept answer is the chosen building's number.
                string kept = KeptAnswer(shown);
                // Group and new-grade answers are codes, not building numbers, so only
                // building-choice answers add a building. For such a question at building 3
                // answered 7, the list is [3,7].
                if (!shown.Group && !shown.NewGrade && kept.Length > 0 && !visible_building_nums.Contains(kept))
                {
                    visible_building_nums.Add(kept);
                }
            }
        }
        // The zero timeout runs the call only after the current script run ends.
        ScriptManager.RegisterStartupScript(update_panel_controls, typeof(Page), "MoveUpKeepFocus",
            "setTimeout(function () { MoveUpAnswered(\"" + update_name + "\", [" + string.Join(",", visible_building_nums.ToArray()) + "]); }, 0);", true);
    }

    /// <summary>
    /// Logs an answer posted back that is not one of the choices of the
    /// question it was posted for.
    /// </summary>
    protected void LogMadeUpGroupClick()
    {
        string event_target = Request.Form[postEventSourceID] ?? "";
        foreach (RepeaterItem item in rpt_questions.Items)
        {
            RadioButtonList answer = (RadioButtonList)item.FindControl("rbl_answer");
            if (answer.AutoPostBack && event_target.StartsWith(answer.UniqueID + "$", StringComparison.Ordinal))
            {
                string posted = Request.Form[answer.UniqueID] ?? "";
                // An empty post means no radio button was picked; that isn't logged.
                if (posted.Length > 0 && answer.Items.FindByValue(posted) == null)
                {
                    string question_key = ((HiddenField)item.FindControl("hdn_question_key")).Value;
                    WriteRunLog("WHERE ANSWER LEFT OUT", VellaRio.MoveUpSignature.Clean(question_key, 20) + " = "
                        + VellaRio.MoveUpSignature.Clean(posted, 20) + ": not one of the choices of a question this step asks");
                }
            }
        }
    }

    /// <summary>
    /// Fills a question's radio choices, selects its stored answer, and shows
    /// the kept answer's sentence and labels when there is one.
    /// </summary>
    protected void rpt_questions_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no question.
        if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
        {
            return;
        }
        WhereQuestion question = (WhereQuestion)e.Item.DataItem;
        RadioButtonList answer = (RadioButtonList)e.Item.FindControl("rbl_answer");
        foreach (ListItem choice in question.Choices)
        {
            answer.Items.Add(choice);
        }
        Dictionary<string, int> answers = (Dictionary<string, int>)Session["MoveUp_Answers"];
        Dictionary<string, string> gradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"];
        if (question.Group)
        {
            answer.AutoPostBack = true;
            if (question.Answer.Length > 0)
            {
                // Group answers were already checked against the choices in GroupQuestions. The
                // other branches check the list first, because setting SelectedValue to a value
                // the list lacks throws.
                answer.SelectedValue = question.Answer;
            }
        }
        else if (question.NewGrade)
        {
            answer.AutoPostBack = true;
            if (gradeAnswers != null && gradeAnswers.ContainsKey(question.Key)
                && answer.Items.FindByValue(gradeAnswers[question.Key]) != null)
            {
                answer.SelectedValue = gradeAnswers[question.Key];
            }
        }
        else
        {
            answer.AutoPostBack = true;
            if (answers != null && answers.ContainsKey(question.Key)
                && answer.Items.FindByValue(answers[question.Key].ToString()) != null)
            {
                answer.SelectedValue = answers[question.Key].ToString();
            }
        }
        // KeptAnswer returns "" for a stored answer outside the choices, so such a question shows
        // as fresh with its kept-answer parts hidden.
        string kept = KeptAnswer(question);
        e.Item.FindControl("ph_question_answered").Visible = kept.Length > 0;
        e.Item.FindControl("ph_question_keep").Visible = kept.Length > 0;
        if (kept.Length > 0)
        {
            ((Label)e.Item.FindControl("lbl_question_answer")).Text = H(AnswerSentence(question, kept));
            ((Label)e.Item.FindControl("lbl_question_change")).Text = H(" the answer for " + AnswerWho(question));
            ((Label)e.Item.FindControl("lbl_question_keep")).Text = H(" for " + AnswerWho(question));
        }
    }

    /// <summary>
    /// The stored answer to a question if it's one of the question's choices,
    /// else "" (in which case the question shows as a fresh one).
    /// </summary>
    protected string KeptAnswer(WhereQuestion question)
    {
        if (question.Group)
        {
            return question.Answer;
        }
        if (question.NewGrade)
        {
            Dictionary<string, string> gradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"];
            return gradeAnswers != null && gradeAnswers.ContainsKey(question.Key) && question.HasChoice(gradeAnswers[question.Key])
                ? gradeAnswers[question.Key] : "";
        }
        Dictionary<string, int> answers = (Dictionary<string, int>)Session["MoveUp_Answers"];
        if (answers != null && answers.ContainsKey(question.Key))
        {
            return question.HasChoice(answers[question.Key].ToString()) ? answers[question.Key].ToString() : "";
        }
        return "";
    }

    /// <summary>
    /// The "the answer for ..." words: the group's children, the seniors, or
    /// the sending grades, at the building.
    /// </summary>
    protected static string AnswerWho(WhereQuestion question)
    {
        if (question.Group)
        {
            return OneOrMany(question.Students, "the " + question.GroupText + " child", question.GroupText + " children") + " at " + question.BuildingText;
        }
        if (question.Seniors)
        {
            // "the " is added only for one student, since GradersText is already singular or
            // plural.
            return OneOrMany(question.Students, "the ", "") + question.GradersText + " at " + question.BuildingText;
        }
        return question.ScreenFromGradesText + " at " + question.BuildingText;
    }

    /// <summary>
    /// The sentence telling what the stored answer means for the question's
    /// students next year.
    /// </summary>
    protected string AnswerSentence(WhereQuestion question, string answer)
    {
        if (question.Group)
        {
            string who = OneOrMany(question.Students, "The " + question.GroupText + " child", Capitalized(question.GroupText) + " children") + " at " + question.BuildingText;
            if (answer == Group_None)
            {
                return who + " won't be with us next year.";
            }
            // The stay choice's value is the group's own code, so matching FromGrade means
            // staying.
            if (answer == question.FromGrade)
            {
                return who + " will stay in " + question.GroupText + " for another year.";
            }
            //Destination group or grade name
            return who + " will be in " + ScreenChoiceWords(question, answer) + GroupMoveText(question) + " next year.";
        }
        // Senior questions also have NewGrade set, so this check must come before the NewGrade
        // one. Otherwise a senior Grade_Leave answer would read as leaving the district instead of
        // graduating.
        if (question.Seniors)
        {
            string who = OneOrMany(question.Students, "The " + question.GradersText, Capitalized(question.GradersText)) + " at " + question.BuildingText;
            return who + (answer == Grade_Stay
                ? " will stay in " + question.ToGradeText + " for another year."
                : " will graduate.");
        }
        // A single student reads "The one student in ..."; other counts use StudentsText.
        string cohort = "The " + (question.Students == 1 ? "one student" : question.StudentsText) + " in " + question.ScreenFromGradesText + " at " + question.BuildingText;
        if (question.NewGrade)
        {
            return cohort + (answer == Grade_Stay
                ? " will stay at " + question.BuildingText + " for " + question.ToGradeText + "."
                : " will leave the district.");
        }
        // An answer equal to the question's own building number means staying. Any other number is
        // named as the receiving building.
        return cohort + (answer == question.BuildingNum.ToString()
            ? " will stay at " + question.BuildingText + " for " + question.ToGradeText + "."
            : " will go to " + BuildingName(Convert.ToInt32(answer)) + " for " + question.ToGradeText + ".");
    }

    //Upper-cases the first letter of the text.
    protected static string Capitalized(string text)
    {
        // Null or empty text comes back unchanged, so text[0] is never read on an empty string.
        return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
    }

    /// <summary>
    /// A sending row's moves-up flag: its DefaultMoveUp value when the table
    /// has one and it's set, else its MoveUp value.
    /// </summary>
    protected static bool MovesUpByDefault(DataRow dr)
    {
        // Rows without the DefaultMoveUp column, or with a null in it, fall back to MoveUp.
        return dr.Table.Columns.Contains("DefaultMoveUp") && dr["DefaultMoveUp"] != DBNull.Value
            ? Convert.ToBoolean(dr["DefaultMoveUp"]) : Convert.ToBoolean(dr["MoveUp"]);
    }

    /// <summary>
    /// The WHERE step questions: the group questions first, then for each
    /// building a question per next grade its moving students are bound for
    /// when the building doesn't offer that grade (leave the district or stay
    /// while the grade is added; only grades 1 and up) or when only other
    /// buildings offer it (which building, or stay), then a senior question
    /// for each 12th grade row.
    /// </summary>
    protected List<WhereQuestion> BuildWhereQuestions()
    {
        DataTable ui = (DataTable)Session["MoveUp_UI"];
        //The group answers decide where group students go, so the groups are
        //asked first.
        List<WhereQuestion> questions = GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], false);
        // Only answered groups whose destination isn't Group_None appear here. NextGradeOf returns
        // null for the rest, so they get no grade question.
        Dictionary<string, string> group_to = GroupDestinations(questions);
        //The buildings that have each grade number now.
        Dictionary<int, List<int>> building_grades = new Dictionary<int, List<int>>();
        foreach (DataRow import_row in ui.Rows)
        {
            string grade = import_row["FromGrade"].ToString();
            // Group and Adult rows are left out, so building_grades holds only grade rows.
            if (!IsGroupGrade(grade) && grade != "Adult")
            {
                int grade_num = GradeNumberOf(grade);
                int bldg_num = Convert.ToInt32(import_row["FromBuildingNum"]);
                if (!building_grades.ContainsKey(grade_num))
                {
                    building_grades[grade_num] = new List<int>();
                }
                if (!building_grades[grade_num].Contains(bldg_num))
                {
                    building_grades[grade_num].Add(bldg_num);
                }
            }
        }
        foreach (int bldg_num in BuildingsInLicenseOrder())
        {
            List<string> seen_dests = new List<string>();
            foreach (DataRow dr in SortedRowsFor(bldg_num))
            {
                string dest_grade = NextGradeOf(dr, group_to);
                if (dest_grade == null || IsGroupGrade(dest_grade))
                {
                    continue;//a group with no answered destination, or one bound for another group
                }
                int dest_num = GradeNumberOf(dest_grade);
                // Rows bound past 12th grade or for Adult get no question here; each 12th grade
                // row gets the senior question below instead. seen_dests keeps it to one question
                // per destination grade per building.
                if (MovesUpByDefault(dr) && dest_grade != "Adult" && dest_num <= 12 && !seen_dests.Contains(dest_grade))
                {
                    // A grade no building has now gets leave-or-stay choices. A grade only other
                    // buildings have gets a building choice. A grade this building already has
                    // gets no question.
                    bool not_offered = !building_grades.ContainsKey(dest_num);
                    // A grade no building offers is asked about only when its number is 1 or more.
                    // A grade some building offers is asked about at any number.
                    if (!not_offered || dest_num >= 1)
                    {
                        if (not_offered || !building_grades[dest_num].Contains(bldg_num))
                        {
                            seen_dests.Add(dest_grade);
                            //All of the building's moving students bound for this grade.
                            int students = 0;
                            List<string> from_words = new List<string>();
                            List<string> screen_from_words = new List<string>();
                            List<string> source_grades = new List<string>();
                            // For example, kindergarten and a group at building 3 both bound for
                            // grade 1 give one question keyed 3|1. Its student count is the sum of
                            // both rows' Enroll.
                            foreach (DataRow src in SortedRowsFor(bldg_num))
                            {
                                if (MovesUpByDefault(src) && NextGradeOf(src, group_to) == dest_grade)
                                {
                                    students += Convert.ToInt32(src["Enroll"]);
                                    from_words.Add(GradeOrGroupName(src["FromGrade"].ToString(), bldg_num));
                                    screen_from_words.Add(ScreenGradeOrGroupName(src["FromGrade"].ToString(), bldg_num));
                                    source_grades.Add(src["FromGrade"].ToString());
                                }
                            }
                            WhereQuestion question = new WhereQuestion();
                            question.Key = bldg_num + "|" + dest_grade;
                            question.NewGrade = not_offered;
                            question.Group = false;
                            question.FromGrade = string.Join(",", source_grades.ToArray());
                            question.GroupText = "";
                            question.Students = students;
                            question.BuildingNum = bldg_num;
                            question.ToGrade = dest_grade;
                            question.StudentsText = CountText(students, "student", "students");
                            question.FromGradesText = JoinWithAnd(from_words);
                            question.ScreenFromGradesText = JoinWithAnd(screen_from_words);
                            question.GradersText = not_offered ? OneOrMany(students, GraderName(dest_num - 1), GradersName(dest_num - 1)) : "";
                            question.BuildingText = BuildingName(bldg_num);
                            question.ToGradeText = GradeName(dest_grade);
                            question.Answer = "";
                            question.Choices = new List<ListItem>();
                            if (not_offered)
                            {
                                question.Choices.Add(new ListItem(OneOrMany(students,
                                        "<b>The student leaves the district</b>, like a graduating senior.<br />The student won't be copied into ",
                                        "<b>They leave the district</b>, like graduating seniors.<br />They won't be copied into ")
                                    + YearLongText(NextYearAsOfFall()) + ".", Grade_Leave));
                                question.Choices.Add(new ListItem(OneOrMany(students,
                                        "<b>The student stays at ", "<b>They stay at ") + H(BuildingName(bldg_num))
                                    + " as " + H(OneOrMany(students, AGraderName(dest_num), GradersName(dest_num))) + ".</b><br />We're adding "
                                    + H(GradeName(dest_grade)) + ".", Grade_Stay));
                                questions.Add(question);
                            }
                            else
                            {
                                // For example, building 3's 5th graders bound for 6th grade, which
                                // buildings 4 and 7 have now, get choices 4, 7 and 3 (stay). The
                                // stored answer is the chosen building number. This building never
                                // comes up in the loop, since the question exists only when it
                                // lacks the grade.
                                foreach (int dest_bldg in BuildingsInLicenseOrder())
                                {
                                    if (building_grades[dest_num].Contains(dest_bldg))
                                    {
                                        question.Choices.Add(new ListItem(OneOrMany(students, "<b>The student goes to ", "<b>They go to ")
                                            + H(BuildingName(dest_bldg)) + ".</b>", dest_bldg.ToString()));
                                    }
                                }
                                question.Choices.Add(new ListItem(OneOrMany(students, "<b>The student stays at ", "<b>They stay at ")
                                    + H(BuildingName(bldg_num)) + "</b> as " + H(OneOrMany(students, AGraderName(dest_num), GradersName(dest_num))) + ".", bldg_num.ToString()));
                                questions.Add(question);
                            }
                        }
                    }
                }
            }
            //Each 12th grade row gets the graduate-or-stay question.
            foreach (DataRow dr in SortedRowsFor(bldg_num))
            {
                if (dr["FromGrade"].ToString() == "12")
                {
                    questions.Add(SeniorsQuestion(bldg_num, Convert.ToInt32(dr["Enroll"])));
                }
            }
        }
        return questions;
    }

    /// <summary>
    /// The question key of a building's 12th grade question: the building
    /// number with an s in front, then |12.
    /// </summary>
    protected static string SeniorsKey(int bldgNum)
    {
        // The s prefix keeps this key apart from the key of a not-offered grade question bound for
        // 12th grade at the same building. For building 5 that gives s5|12 against 5|12.
        return "s" + bldgNum.ToString() + "|12";
    }

    /// <summary>
    /// A senior-class question: the building's 12th graders graduate
    /// (Grade_Leave) or stay in 12th grade another year (Grade_Stay).
    /// </summary>
    protected WhereQuestion SeniorsQuestion(int bldgNum, int students)
    {
        string count_text = CountText(students, "student", "students");
        string next_year = YearLongText(NextYearAsOfFall());

        WhereQuestion question = new WhereQuestion();
        question.Key = SeniorsKey(bldgNum);
        // NewGrade puts the senior question among the grade questions. GradeQuestions keeps it,
        // and its answer is stored with the grade answers, not the building answers.
        question.NewGrade = true;
        question.Seniors = true;//keyed by building, not by a sending grade
        question.Group = false;
        question.FromGrade = "12";
        question.GroupText = "";
        question.Students = students;
        question.BuildingNum = bldgNum;
        question.ToGrade = "12";
        question.StudentsText = count_text;
        question.FromGradesText = GradeName("12");
        question.ScreenFromGradesText = GradeName("12");
        question.GradersText = OneOrMany(students, GraderName(12), GradersName(12));
        question.BuildingText = BuildingName(bldgNum);
        question.ToGradeText = GradeName("12");
        question.Answer = "";
        question.Choices = new List<ListItem>();
        question.Choices.Add(new ListItem(OneOrMany(students,
                "<b>The student graduates.</b><br />The student won't be copied into ",
                "<b>They graduate.</b><br />They won't be copied into ")
            + next_year + ".", Grade_Leave));
        question.Choices.Add(new ListItem(OneOrMany(students,
                "<b>The student stays at ", "<b>They stay at ") + H(BuildingName(bldgNum))
            + " as " + H(OneOrMany(students, AGraderName(12), GradersName(12))) + ".</b><br />"
            + OneOrMany(students, "The student will be in ", "They'll be in ")
            + H(GradeName("12")) + " again in " + next_year + ".", Grade_Stay));
        return question;
    }

    /// <summary>
    /// A question for every moving group row of each building, in building
    /// license order: move to kindergarten, to another group in use, up to
    /// grade 1, stay another year (not for preschool), or leave. The answer is
    /// prefilled from groupAnswers when it's one of the choices; with
    /// logLeftOut, each saved answer that matches no question is logged.
    /// </summary>
    protected List<WhereQuestion> GroupQuestions(Dictionary<string, string> groupAnswers, bool logLeftOut)
    {
        string one_year_away = YearLongText(NextYearAsOfFall());
        List<WhereQuestion> questions = new List<WhereQuestion>();
        foreach (int bldg_num in BuildingsInLicenseOrder())
        {
            Dictionary<string, string> names = GroupNames(bldg_num);
            foreach (DataRow dr in SortedRowsFor(bldg_num))
            {
                string group = dr["FromGrade"].ToString();
                if (IsGroupGrade(group) && MovesUpByDefault(dr))
                {
                    int students = Convert.ToInt32(dr["Enroll"]);
                    WhereQuestion question = new WhereQuestion();
                    // The g prefix keeps group keys apart from grade keys in the prefilled
                    // answers, which Settled looks up by key for every kind of question.
                    question.Key = "g" + bldg_num + "|" + group;
                    question.NewGrade = false;
                    question.Group = true;
                    question.FromGrade = group;
                    question.GroupText = names[group];
                    question.Students = students;
                    question.BuildingNum = bldg_num;
                    question.ToGrade = "";
                    question.StudentsText = CountText(students, "student", "students");
                    question.FromGradesText = names[group];
                    question.ScreenFromGradesText = names[group];
                    question.GradersText = "";
                    question.BuildingText = BuildingName(bldg_num);
                    question.ToGradeText = "";
                    question.Answer = "";
                    question.Choices = new List<ListItem>();
                    question.ChoiceWords = new Dictionary<string, string>();
                    //The choice words use the summary names, even where the
                    //kindergarten choice shows its screen name.
                    string moves = OneOrMany(students, "<b>The child moves to ", "<b>They move to ");
                    AddGroupChoice(question, "KG", moves + H(ScreenGroupNames(bldg_num)["KG"]) + ".</b>", names["KG"]);
                    foreach (string other in GroupsInUse(bldg_num))
                    {
                        if (other != group)
                        {
                            AddGroupChoice(question, other, moves + H(names[other]) + ".</b>", names[other]);
                        }
                    }
                    // These choice values ("KG", another group's code, "1") become the group's
                    // destination through GroupDestinations. A destination that is a group code
                    // makes BuildWhereQuestions skip the row.
                    AddGroupChoice(question, "1", OneOrMany(students, "<b>The child moves up to ", "<b>They move up to ")
                        + H(GradeName("1")) + ".</b>", GradeName("1"));
                    // Preschool gets no stay choice. The stay value is the group's own code, which
                    // AnswerSentence reads as staying.
                    if (group != "PS")
                    {
                        AddGroupChoice(question, group, OneOrMany(students, "<b>The child stays in ", "<b>They stay in ")
                            + H(names[group]) + "</b> for another year.", "another year in " + names[group]);
                    }
                    AddGroupChoice(question, Group_None, OneOrMany(students,
                            "<b>The child won't be with us next year.</b><br />The child won't be copied into ",
                            "<b>They won't be with us next year.</b><br />They won't be copied into ")
                        + one_year_away + ".", "not with us next year");
                    // A saved answer that is no longer one of the choices is dropped, leaving the
                    // question unanswered.
                    if (groupAnswers != null && groupAnswers.ContainsKey(question.Key) && question.HasChoice(groupAnswers[question.Key]))
                    {
                        question.Answer = groupAnswers[question.Key];
                    }
                    questions.Add(question);
                }
            }
        }
        if (logLeftOut && groupAnswers != null)
        {
            foreach (KeyValuePair<string, string> saved in groupAnswers)
            {
                bool matched = false;
                foreach (WhereQuestion question in questions)
                {
                    // A saved answer counts as matched only when its question exists and kept that
                    // value. So a value dropped by the choices check is logged too.
                    if (question.Key == saved.Key && question.Answer == saved.Value)
                    {
                        matched = true;
                    }
                }
                if (!matched)
                {
                    WriteRunLog("GROUP ANSWER LEFT OUT", VellaRio.MoveUpSignature.Clean(saved.Key, 20) + " = " + VellaRio.MoveUpSignature.Clean(saved.Value, 20) + ": not one of the choices of a question this step asks");
                }
            }
        }
        return questions;
    }

    /// <summary>
    /// Adds one of a group question's choices with its words.
    /// </summary>
    protected static void AddGroupChoice(WhereQuestion question, string value, string html, string words)
    {
        question.Choices.Add(new ListItem(html, value));
        question.ChoiceWords[value] = words;
    }

    /// <summary>
    /// The answered destination of each group question (keyed building|group
    /// code). Groups answered Group_None or not answered get no key.
    /// </summary>
    protected static Dictionary<string, string> GroupDestinations(List<WhereQuestion> questions)
    {
        Dictionary<string, string> destinations = new Dictionary<string, string>();
        foreach (WhereQuestion question in questions)
        {
            if (question.Group && question.Answer.Length > 0 && question.Answer != Group_None)
            {
                // This key has no g prefix because NextGradeOf builds its lookup from the sending
                // row's building number and grade. The two formats must stay the same.
                destinations[question.BuildingNum + "|" + question.FromGrade] = question.Answer;
            }
        }
        return destinations;
    }

    /// <summary>
    /// A sending row's next grade: the row's ToGrade for a grade, the group's
    /// answered destination for a group, or null when the group has none.
    /// </summary>
    protected static string NextGradeOf(DataRow dr, Dictionary<string, string> groupTo)
    {
        string fromGrade = dr["FromGrade"].ToString();
        if (!IsGroupGrade(fromGrade))
        {
            return dr["ToGrade"].ToString();
        }
        string group_key = dr["FromBuildingNum"].ToString() + "|" + fromGrade;
        return groupTo.ContainsKey(group_key) ? groupTo[group_key] : null;
    }

    /// <summary>
    /// The building's own level names for the built-in group labels, read from
    /// its school data lines and the state's placement code table (WI, NE, and
    /// MN or IA; other states have none). Any error reading them leaves the
    /// names out. Cached per building.
    /// </summary>
    protected Dictionary<string, string> GroupLevelNames(int bldgNum)
    {
        if (groupLevelsByBuilding.ContainsKey(bldgNum))
        {
            return groupLevelsByBuilding[bldgNum];
        }
        Dictionary<string, string> names = new Dictionary<string, string>();
        groupLevelsByBuilding[bldgNum] = names;//cached even when empty, so a building with none isn't re-asked
        // The state comes from the building at index 1 and applies to every building number asked
        // for, including 0 for the district.
        string license_code = Lic_Specs.GetABuildingSpecsByIndex(1).lic_State;
        string placement_code_table;
        // Only WI adds a year filter; the other tables are joined without one.
        string active_grade_clause = "";
        if (license_code == "WI")
        {
            placement_code_table = "Static_GradeLevelPlacementCodes_WI";
            //only the codes in use this school year
            active_grade_clause = " AND (sg.StartYearAsOfFall IS NULL OR sg.StartYearAsOfFall <= " + ThisYearAsOfFall()
                + ") AND (sg.EndYearAsOfFall IS NULL OR sg.EndYearAsOfFall >= " + ThisYearAsOfFall() + ")";
        }
        else if (license_code == "NE")
        {
            placement_code_table = "Static_GradeLevelPlacementCodes_NE";
        }
        else if (license_code == "MN" || license_code == "IA")
        {
            placement_code_table = "Static_GradeLevelPlacementCodes_IA";
        }
        else
        {
            return names;
        }
        // The building's empty entry is already cached, so a failed read leaves it without names.
        try
        {
            // Only GradeLevel '0' lines whose LineNumber indexes into GroupLabels are read, so the
            // GroupLabels lookup below stays in range.
            DataTable rows = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.LineNumber, sg.GradeDescription FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", bldgNum) + " s"
                + " JOIN " + placement_code_table + " sg ON sg.GradeCode = s.SchoolGradeData01" + active_grade_clause
                + " WHERE s.GradeLevel = '0' AND s.LineNumber >= 0 AND s.LineNumber < " + GroupLabels.Length + ";");
            foreach (DataRow line in rows.Rows)
            {
                string name = VellaRio.MoveUpSignature.Clean(line["GradeDescription"].ToString(), 60);
                // Blank descriptions are skipped, so the fallback names apply instead.
                if (name.Length > 0)
                {
                    names[GroupLabels[Convert.ToInt32(line["LineNumber"])]] = name;
                }
            }
        }
        catch //the names can't be read; the fallback names show instead
        {
        }
        return names;
    }

    /// <summary>
    /// The built-in group labels other than KG that the building or the
    /// district names, or that any sending row has, in grade order.
    /// </summary>
    protected List<string> GroupsInUse(int bldgNum)
    {
        DataTable ui = (DataTable)Session["MoveUp_UI"];
        Dictionary<string, string> own_names = GroupLevelNames(bldgNum);
        Dictionary<string, string> district_names = GroupLevelNames(0);
        List<string> in_use = new List<string>();
        foreach (string label in GroupLabels)
        {
            // The sending-row test reads the whole table, not just this building's rows. A group
            // any building sends counts as in use here.
            if (label != "KG" && (own_names.ContainsKey(label) || district_names.ContainsKey(label)
                || ui.Select("FromGrade='" + label + "'").Length > 0))
            {
                in_use.Add(label);
            }
        }
        // The result follows GradeSortKey, not the order of GroupLabels.
        in_use.Sort((a, b) => GradeSortKey(a).CompareTo(GradeSortKey(b)));
        return in_use;
    }

    /// <summary>
    /// The name each built-in group label goes by at the building: the
    /// building's own level name, else the district's, else another
    /// building's, else a built-in name. Two groups left with the same name
    /// are told apart with their codes. Cached per building.
    /// </summary>
    protected Dictionary<string, string> GroupNames(int bldgNum)
    {
        if (groupNamesByBuilding.ContainsKey(bldgNum))
        {
            return groupNamesByBuilding[bldgNum];
        }
        Dictionary<string, string> own_names = GroupLevelNames(bldgNum);
        Dictionary<string, string> district_names = GroupLevelNames(0);
        Dictionary<string, string> names = new Dictionary<string, string>();
        names["KG"] = "Kindergarten";
        names["PS"] = "Preschool";
        foreach (string label in GroupLabels)
        {
            if (label != "KG")
            {
                if (own_names.ContainsKey(label))
                {
                    names[label] = own_names[label];
                }
                else if (district_names.ContainsKey(label))
                {
                    names[label] = district_names[label];
                }
                else
                {
                    // This applies when neither the building nor the district names the label. EC
                    // gets "Early childhood" and any other label "Kindergarten", unless a building
                    // earlier in license order has its own name for it.
                    names[label] = label == "EC" ? "Early childhood" : "Kindergarten";
                    foreach (int other_bldg in BuildingsInLicenseOrder())
                    {
                        if (GroupLevelNames(other_bldg).ContainsKey(label))
                        {
                            names[label] = GroupLevelNames(other_bldg)[label];
                            break;
                        }
                    }
                }
            }
        }
        List<string> codes = new List<string>();
        codes.Add("KG");
        codes.AddRange(GroupsInUse(bldgNum));
        // PS joins the clash check only when some sending row is PS.
        if (((DataTable)Session["MoveUp_UI"]).Select("FromGrade='PS'").Length > 0)
        {
            codes.Add("PS");
        }
        Dictionary<string, string> result = new Dictionary<string, string>(names);
        foreach (string code in codes)
        {
            foreach (string other in codes)
            {
                // KG always keeps its name. Any other code whose name equals another's, ignoring
                // case, gets its code added. For example, a building naming EC "Kindergarten"
                // shows "Kindergarten (EC)" while KG stays "Kindergarten". Names are compared and
                // suffixed from the unsuffixed names, so a code with several clashes gets one
                // suffix.
                if (code != "KG" && other != code && string.Equals(names[other], names[code], StringComparison.OrdinalIgnoreCase))
                {
                    result[code] = names[code] + " (" + code + ")";
                }
            }
        }
        groupNamesByBuilding[bldgNum] = result;
        return result;
    }

    /// <summary>
    /// The name of a sending grade: the building's group name (GroupNames) for
    /// kindergarten or a group, else the built-in GradeName.
    /// </summary>
    protected string GradeOrGroupName(string gradeLabel, int bldgNum)
    {
        if (gradeLabel == "KG" || IsGroupGrade(gradeLabel))
        {
            return GroupNames(bldgNum)[gradeLabel];
        }
        return GradeName(gradeLabel);
    }

    /// <summary>
    /// The group names the WHERE step shows: GroupNames, with kindergarten
    /// called RegularKindergartenName when the building has other groups in
    /// use. Cached per building.
    /// </summary>
    protected Dictionary<string, string> ScreenGroupNames(int bldgNum)
    {
        if (screenGroupNamesByBuilding.ContainsKey(bldgNum))
        {
            return screenGroupNamesByBuilding[bldgNum];
        }
        Dictionary<string, string> names = new Dictionary<string, string>(GroupNames(bldgNum));
        if (GroupsInUse(bldgNum).Count > 0)
        {
            names["KG"] = RegularKindergartenName;
        }
        screenGroupNamesByBuilding[bldgNum] = names;
        return names;
    }

    /// <summary>
    /// The screen name of a sending grade: ScreenGroupNames for kindergarten or
    /// a group, else the built-in GradeName.
    /// </summary>
    protected string ScreenGradeOrGroupName(string gradeLabel, int bldgNum)
    {
        if (gradeLabel == "KG" || IsGroupGrade(gradeLabel))
        {
            return ScreenGroupNames(bldgNum)[gradeLabel];
        }
        return GradeName(gradeLabel);
    }

    /// <summary>
    /// The words for a group answer on the screen: kindergarten by its screen
    /// name, any other choice by its stored choice words.
    /// </summary>
    protected string ScreenChoiceWords(WhereQuestion question, string answer)
    {
        // Kindergarten's stored choice words hold the summary name, so the screen name is looked
        // up here instead.
        return answer == "KG" ? ScreenGroupNames(question.BuildingNum)["KG"] : question.ChoiceWords[answer];
    }

    /// <summary>
    /// The senior-class and not-offered-grade questions, each with its stored
    /// answer from gradeAnswers when that is one of its choices.
    /// </summary>
    protected List<WhereQuestion> GradeQuestions(Dictionary<string, string> gradeAnswers)
    {
        List<WhereQuestion> kept = new List<WhereQuestion>();
        foreach (WhereQuestion question in BuildWhereQuestions())
        {
            // Only senior and not-offered questions are kept; building-choice answers are stored
            // as numbers with the building answers.
            if (question.NewGrade)
            {
                if (gradeAnswers != null && gradeAnswers.ContainsKey(question.Key) && question.HasChoice(gradeAnswers[question.Key]))
                {
                    question.Answer = gradeAnswers[question.Key];
                }
                kept.Add(question);
            }
        }
        //Log each saved answer matching no question the step asks.
        if (gradeAnswers != null)
        {
            foreach (KeyValuePair<string, string> saved in gradeAnswers)
            {
                bool matched = false;
                foreach (WhereQuestion question in kept)
                {
                    if (question.Key == saved.Key && question.Answer == saved.Value)
                    {
                        matched = true;
                    }
                }
                if (!matched)
                {
                    WriteRunLog("GRADE ANSWER LEFT OUT", VellaRio.MoveUpSignature.Clean(saved.Key, 20) + " = " + VellaRio.MoveUpSignature.Clean(saved.Value, 20) + ": not one of the choices of a question this step asks");
                }
            }
        }
        return kept;
    }
}
