/*
 * Runs the readiness step and the start of the "where students go" step of a self-serve move-up of
 * a district's students into the next school year. ReadinessChecks combines access, year, student
 * counts, state reporting problems, earlier run records, next-year tables and the time of day into
 * check lines plus a blocked flag. ShowScope and ReadScopeAnswer share the Session keys
 * MoveUp_Scope and MoveUp_ScopePicks and the ViewState flags MoveUp_ScopeShown and
 * MoveUp_ScopeListShown, which record what was drawn so the next postback reads only those
 * answers. The Ready buttons always read the sharing and scope answers before checking or
 * redrawing. btn_ready_next_Click then runs the checks, builds a StagePlan, may prefill answers
 * from an earlier succeeded run, and moves to the where step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class moveup_selfserve : System.Web.UI.Page
{
    protected List<int> ScopePicks()
    {
        // When nothing is stored, a new empty list is returned but not saved to Session, so adding
        // to it changes nothing kept.
        return (List<int>)Session["MoveUp_ScopePicks"] ?? new List<int>();
    }

    // Which buildings move up on this run, and which are left for a later one.
    protected StagePlan PlanForToday()
    {
        // MovedBefore is a copy, so later changes to the plan leave the MovedBuildings result
        // alone.
        StagePlan plan = new StagePlan();
        plan.MovedBefore = new List<int>(MovedBuildings());
        plan.Buildings = new List<int>();
        plan.StillToMove = new List<int>();
        // Only the "some" scope answer limits the run; any other answer, including none, moves
        // every building still on this year.
        bool someOnly = ScopeAnswer() == Scope_Some;
        bool anyWaitingPicked = false;
        // A spare building has no box of its own, so it goes whenever at least one waiting
        // building was picked.
        foreach (int bldgNum in WaitingToMoveUp())
        {
            if (ScopePicks().Contains(bldgNum))
            {
                anyWaitingPicked = true;
            }
        }
        foreach (int bldgNum in StillOnThisYear())
        {
            // Example: StillOnThisYear {1, 2, 9} with 9 spare, scope "some", picks {2}: 1 goes to
            // StillToMove, while 2 and 9 go to Buildings because a waiting building was picked.
            bool picked = IsSpareBuilding(bldgNum) ? anyWaitingPicked : ScopePicks().Contains(bldgNum);
            if (!someOnly || picked)
            {
                plan.Buildings.Add(bldgNum);
            }
            else
            {
                plan.StillToMove.Add(bldgNum);
            }
        }
        return plan;
    }

    protected bool MovesInRun(StagePlan plan, int toBldgNum)
    {
        // A building in this run's list always counts as moving.
        if (plan.Buildings.Contains(toBldgNum))
        {
            return true;
        }
        // Outside the list, a building counts only when the plan isn't Partial and the building is
        // neither in MovedBefore nor among StageBuildings().
        return !plan.Partial && !plan.MovedBefore.Contains(toBldgNum) && !StageBuildings().Contains(toBldgNum);
    }

    protected static bool CatchesUp(StagePlan plan, int toBldgNum)
    {
        // True only when the plan is Later and the building was already moved, so the same
        // building in a first run never counts.
        return plan.Later && plan.MovedBefore.Contains(toBldgNum);
    }

    protected static string NamesText(List<int> buildings)
    {
        List<string> names = new List<string>();
        foreach (int bldgNum in buildings)
        {
            names.Add(BuildingName(bldgNum));
        }
        return JoinWithAnd(names);
    }

    protected static string NumbersText(List<int> buildings)
    {
        List<string> numbers = new List<string>();
        foreach (int bldgNum in buildings)
        {
            // Numbers are zero-padded to three digits, so {7, 12} gives "007,012"; the same
            // padding is used for stage buildings and stored answers.
            numbers.Add(bldgNum.ToString().PadLeft(3, '0'));
        }
        return string.Join(",", numbers.ToArray());
    }

    protected void ShowScope(bool blocked)
    {
        List<int> waiting = WaitingToMoveUp();
        bool anyMoved = MovedBuildings().Count > 0;
        bool offered = ScopeOffered();
        // The question shows only when nothing blocks the step, the sharing answer isn't yes, at
        // least one building is waiting, and either the question is offered or some buildings have
        // already moved.
        bool shown = !blocked && SharingAnswer() != Sharing_Yes && waiting.Count > 0 && (offered || anyMoved);
        string scope = ScopeAnswer();
        pnl_scope.Visible = shown;
        pnl_scope.CssClass = "mw_card mw_question";
        // Each redraw clears the missing marker; callers that need it back call KeepReadyMissing
        // or ShowReadyMissing afterwards.
        lbl_scope_missing.Visible = false;
        ph_scope_moved.Visible = anyMoved;
        if (anyMoved)
        {
            lbl_scope_moved.Text = H(MovedText());
            List<string> names = new List<string>();
            foreach (int bldgNum in waiting)
            {
                names.Add(BuildingName(bldgNum));
            }
            lbl_scope_still.Text = H(string.Join(", ", names.ToArray()));
        }
        ph_scope_question.Visible = offered;
        // Once some buildings have moved, the first choice lists the waiting buildings by name, so
        // "everything" means only what's left.
        rbl_scope.Items[0].Text = anyMoved ? "Everything that's left: " + H(NamesText(waiting)) : "Every building (most districts do this)";
        rbl_scope.SelectedValue = scope;
        pnl_scope_some.Visible = offered && scope == Scope_Some;
        cbl_scope.Items.Clear();
        foreach (int bldgNum in waiting)
        {
            // Each box keeps the building number as its value, which ReadScopeAnswer parses and
            // checks against the waiting list.
            ListItem item = new ListItem(H(BuildingName(bldgNum)), bldgNum.ToString());
            item.Selected = ScopePicks().Contains(bldgNum);
            cbl_scope.Items.Add(item);
        }
        // Storing null clears the flag, so ReadScopeAnswer takes posted values only from controls
        // that were actually drawn last time.
        ViewState["MoveUp_ScopeShown"] = shown && offered ? (object)true : null;
        ViewState["MoveUp_ScopeListShown"] = shown && offered && scope == Scope_Some ? (object)true : null;
        // The button says "Move up the rest" only when some buildings have moved and the user
        // isn't choosing buildings one by one.
        btn_ready_next.Text = anyMoved && scope != Scope_Some ? "Move up the rest" : "Next: Where students go";
    }

    protected void ReadScopeAnswer()
    {
        // No flag means the scope question wasn't drawn, so any posted value is ignored and the
        // stored answer stays as it was.
        if (ViewState["MoveUp_ScopeShown"] == null)
        {
            return;
        }
        // The raw form value is read and checked against the two known choices. Anything else is
        // logged, with a length limit, and leaves the stored answer unchanged.
        string answer = Request.Form[rbl_scope.UniqueID] ?? "";
        if (answer != Scope_All && answer != Scope_Some)
        {
            if (answer.Length > 0)
            {
                WriteRunLog("SCOPE ANSWER LEFT OUT", VellaRio.MoveUpSignature.Clean(answer, 20) + ": not one of the choices of What are you moving up today");
            }
            return;
        }
        Session["MoveUp_Scope"] = answer;
        // Picks are replaced only when "some" was chosen and the box list was drawn. Switching to
        // "all" keeps the earlier picks in Session.
        if (answer != Scope_Some || ViewState["MoveUp_ScopeListShown"] == null)
        {
            return;
        }
        List<int> waiting = WaitingToMoveUp();
        List<int> picks = new List<int>();
        foreach (ListItem item in cbl_scope.Items)
        {
            if (!item.Selected)
            {
                continue;
            }
            int bldgNum;
            // A checked value is kept only if it parses and names a building still waiting.
            // Anything else is logged and dropped.
            if (int.TryParse(item.Value, out bldgNum) && waiting.Contains(bldgNum))
            {
                picks.Add(bldgNum);
            }
            else
            {
                WriteRunLog("SCOPE PICK LEFT OUT", VellaRio.MoveUpSignature.Clean(item.Value, 10) + ": not a building waiting to move up");
            }
        }
        // The saved list replaces the earlier picks completely, so unchecking every box stores an
        // empty list.
        Session["MoveUp_ScopePicks"] = picks;
    }

    protected void rbl_scope_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The handler acts only when the postback came from one of this list's own items (the
        // target starts with its UniqueID plus "$"). A change event raised on any other postback
        // is ignored.
        if (!(Request.Form["__EVENTTARGET"] ?? "").StartsWith(rbl_scope.UniqueID + "$", StringComparison.Ordinal))
        {
            return;
        }
        if (!StillAllowed())
        {
            return;
        }
        // Both missing markers are captured before the redraw, because ShowScope hides the scope
        // marker and KeepReadyMissing needs the earlier state.
        bool sharingWasMissing = lbl_sharing_missing.Visible;
        bool scopeWasMissing = lbl_scope_missing.Visible;
        ReadSharingAnswer();
        ReadScopeAnswer();
        ShowSharing(pnl_ready_stop.Visible);
        ShowScope(pnl_ready_stop.Visible);
        KeepReadyMissing(sharingWasMissing, scopeWasMissing);
        update_panel_controls.Update();
        // The focus script is queued on the update panel and run after a zero delay, so it runs
        // after the partial update has replaced the markup.
        ScriptManager.RegisterStartupScript(update_panel_controls, typeof(Page), "MoveUpKeepFocus", "setTimeout(function () { MoveUpPicked(\"" + rbl_scope.UniqueID + "\", ''); }, 0);", true);
    }

    protected List<VellaRio.MoveUpRunRecord> RunsToNextYear()
    {
        return RunsToYear(NextYearXXYY());
    }

    protected List<VellaRio.MoveUpRunRecord> RunsToYear(string toYearXXYY)
    {
        List<VellaRio.MoveUpRunRecord> runs = new List<VellaRio.MoveUpRunRecord>();
        string logRoot, logFolder;
        VellaRio.MoveUpBilling.LogFolderForThisRequest(out logRoot, out logFolder);
        // Only records for the given target year and for this database are kept, in the order
        // LoadRecent returns them; ReadinessChecks treats runs[0] as the last run.
        foreach (VellaRio.MoveUpRunRecord run in VellaRio.MoveUpRunRecord.LoadRecent(logFolder, 400, 50))
        {
            if (run.ToYear == toYearXXYY && !run.OtherDatabase)
            {
                runs.Add(run);
            }
        }
        return runs;
    }

    protected static VellaRio.MoveUpRunRecord LastSucceeded(List<VellaRio.MoveUpRunRecord> runs)
    {
        foreach (VellaRio.MoveUpRunRecord run in runs)
        {
            // Returns the first succeeded record in list order, or null when none succeeded.
            if (run.Status == "succeeded")
            {
                return run;
            }
        }
        return null;
    }

    protected static string BuildingsText(List<int> buildings)
    {
        // Five or more buildings are shown as a count; up to four are named, e.g. three buildings
        // give their three names joined by JoinWithAnd.
        if (buildings.Count > 4)
        {
            return CountText(buildings.Count, "building", "buildings");
        }
        return NamesText(buildings);
    }

    // Each building already moved up, with the date of the run that moved it when that is known.
    protected string MovedText()
    {
        List<VellaRio.MoveUpRunRecord> runs = RunsToNextYear();
        List<string> parts = new List<string>();
        foreach (int bldgNum in MovedBuildings())
        {
            string when = "";
            // The date comes from the first succeeded run that moved this building. A run with no
            // BuildingsThisRun list counts as covering every building.
            foreach (VellaRio.MoveUpRunRecord run in runs)
            {
                if (run.Status != "succeeded")
                {
                    continue;
                }
                if (run.BuildingsThisRun == null || HasStageBuilding(run.BuildingsThisRun, bldgNum))
                {
                    DateTime started;
                    // If StartedUtc doesn't parse, the search still stops at that run and the
                    // building is listed without a date.
                    if (VellaRio.MoveUpRunRecord.TryParseUtc(run.StartedUtc, out started))
                    {
                        when = " (" + started.ToLocalTime().ToString("MMMM d, yyyy") + ")";
                    }
                    break;
                }
            }
            parts.Add(BuildingName(bldgNum) + when);
        }
        return string.Join(", ", parts.ToArray());
    }

    protected static bool HasStageBuilding(List<VellaRio.MoveUpStageBuilding> buildings, int bldgNum)
    {
        foreach (VellaRio.MoveUpStageBuilding building in buildings)
        {
            int number;
            // Numbers are compared as integers, so a stored "007" matches building 7; entries that
            // don't parse never match.
            if (int.TryParse(building.Number, out number) && number == bldgNum)
            {
                return true;
            }
        }
        return false;
    }

    protected static List<VellaRio.MoveUpStageBuilding> StageBuildingsOf(List<int> buildings)
    {
        List<VellaRio.MoveUpStageBuilding> stageBuildings = new List<VellaRio.MoveUpStageBuilding>();
        foreach (int bldgNum in buildings)
        {
            VellaRio.MoveUpStageBuilding building = new VellaRio.MoveUpStageBuilding();
            building.Number = bldgNum.ToString().PadLeft(3, '0');
            // Names go through MoveUpSignature.Clean with a 120 limit, the same as in
            // StateBuildingCounts.
            building.Name = VellaRio.MoveUpSignature.Clean(BuildingName(bldgNum), 120);
            stageBuildings.Add(building);
        }
        return stageBuildings;
    }

    protected static string StageNamesText(List<VellaRio.MoveUpStageBuilding> buildings)
    {
        List<string> names = new List<string>();
        // A null list is treated as empty.
        foreach (VellaRio.MoveUpStageBuilding building in buildings ?? new List<VellaRio.MoveUpStageBuilding>())
        {
            names.Add(building.Name);
        }
        return JoinWithAnd(names);
    }

    protected List<ReadyCheck> ReadinessChecks(out bool blocked, out VellaRio.MoveUpRunRecord already)
    {
        List<ReadyCheck> checks = new List<ReadyCheck>();
        // already stays null unless a branch below finds a succeeded run that already covers the
        // next year.
        already = null;
        string nextYear = YearLongText(NextYearAsOfFall());
        string thisYear = YearLongText(ThisYearAsOfFall());
        MoveUpAccess access = GetAccess();
        if (!access.CanRun)
        {
            // Without run rights the user still sees every check; this line is a note, so it
            // doesn't block by itself.
            checks.Add(ReadyCheck.NoteLine("You can look through every step, but you can't move up.", access.WhyNot));
        }
        else if (access.Kind == "zenretix")
        {
            checks.Add(new ReadyCheck(false, "You came in through zenretix Auth as " + ZENRETIXTechName() + ", so you can move up " + DistrictName() + " for them.", ""));
        }
        else if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
        {
            // UserID -1 is the signed-in case this message calls JMCADMIN, which asks the signer
            // to type their own name.
            checks.Add(new ReadyCheck(false, "You signed in as JMCADMIN, so you can move up " + DistrictName() + ".", "JMCADMIN isn't one person's sign-in, so when you sign, type your own name. That's how zenretix knows who moved up."));
        }
        else
        {
            checks.Add(new ReadyCheck(false, "You have permission to move up " + DistrictName() + ".", ""));
        }
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            checks.Add(ReadyCheck.FixLine("Moving up is done from the district, and you're in " + Lic_Specs.CurrentBuildingSpecs().lic_Name + " now.", "On the right side of the page, under Switch Building, choose " + DistrictName() + ". This page will open again."));
        }
        if (IsPastYear(ThisYearAsOfFall()))
        {
            checks.Add(ReadyCheck.FixLine("You're working in " + thisYear + ", a past school year.", "Moving up isn't done from a past school year."));
        }
        // While the next year isn't open, the Site Monitor isn't asked at all.
        if (NextYearNotOpenYet())
        {
            checks.Add(new ReadyCheck(true, "Moving up to " + nextYear + " opens after zenretix's update for " + nextYear + ", usually in December.", "Please check back then, or call zenretix."));
        }
        else
        {
            string switchReason;
            // Access of kind zenretix skips the Site Monitor check.
            if (access.Kind != "zenretix" && !SiteMonitorSaysOpen(out switchReason))
            {
                // The Site Monitor reason is added only for users who can't run, inside a note
                // meant for zenretix.
                checks.Add(new ReadyCheck(true, "zenretix hasn't opened move-ups to " + nextYear + " yet.", "Please check back, or call zenretix." + (access.CanRun ? "" : " (For zenretix: Site Monitor says " + SwitchReasonText(switchReason) + ".)")));
            }
        }

        // Counts come from the table kept in Session under MoveUp_UI. If it's missing, students
        // stays 0 and the step blocks below.
        DataTable moveUpRows = (DataTable)Session["MoveUp_UI"];
        int students = 0;
        int adults = 0;
        if (moveUpRows != null)
        {
            foreach (DataRow row in moveUpRows.Rows)
            {
                // Rows with FromGrade "Adult" are added to a separate count and never make up for
                // a zero student count.
                if (row["FromGrade"].ToString() == "Adult")
                {
                    adults += Convert.ToInt32(row["Enroll"]);
                }
                else
                {
                    students += Convert.ToInt32(row["Enroll"]);
                }
            }
        }
        if (students == 0)
        {
            checks.Add(new ReadyCheck(true, "zenretix didn't find any students in " + thisYear + ".", "Please call zenretix."));
        }
        else
        {
            checks.Add(new ReadyCheck(false, "zenretix found " + CountText(students, "student", "students") + " in " + thisYear + ".", adults > 0 ? "zenretix also found " + CountText(adults, "person", "people") + " in the Adult grade. " + OneOrMany(adults, "That person is", "They're") + " counted separately from students." : ""));
        }

        List<StateBuildingProblem> problems = StateBuildingProblems();
        // Null means the check wasn't run (other state, no buildings table or a failed query). It
        // is not the same as an empty list.
        if (problems != null)
        {
            foreach (StateBuildingProblem problem in problems)
            {
                checks.Add(StateBuildingNote(problem));
            }
        }

        List<VellaRio.MoveUpRunRecord> runs = RunsToNextYear();
        string lastStatus = runs.Count > 0 ? runs[0].EffectiveStatus(DateTime.UtcNow) : "";
        // partlyMoved is true only when some buildings moved and others are still waiting, the
        // state in which a second run is allowed.
        bool partlyMoved = MovedBuildings().Count > 0 && WaitingToMoveUp().Count > 0;
        bool failedAndUndone = lastStatus == "failed" && runs[0].Undo == "done";
        int nextYearStudents = 0;
        string nextStudentsTable = SqlTableDefinitions.GetANextYearTablename("Students");
        // Without a next-year Students table, the next-year count stays 0.
        if (SqlGenericFunctions.TableExists("", nextStudentsTable))
        {
            nextYearStudents = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS N FROM " + nextStudentsTable + ";").Rows[0]["N"]);
        }

        // Branch order matters; the first match wins. A run in progress blocks before any other
        // state is looked at.
        if (lastStatus == "running" || RunInProgress)
        {
            string startedText = "";
            if (runs.Count > 0 && lastStatus == "running" && RunStartedText(runs[0]).Length > 0)
            {
                startedText = "It started " + RunStartedText(runs[0]) + (RunByText(runs[0]).Length > 0 ? ", by " + RunByText(runs[0]) : "") + ". ";
            }
            checks.Add(new ReadyCheck(true, "Someone is moving up right now.", startedText + "Please wait a few minutes, then press Check again."));
        }
        else if (lastStatus == "succeeded" && nextYearStudents > 0 && !partlyMoved)
        {
            // A finished, complete move-up sets already instead of adding a line, and already
            // alone makes blocked true.
            already = runs[0];
        }
        else if (failedAndUndone && nextYearStudents > 0 && MovedBuildings().Count > 0 && !partlyMoved && LastSucceeded(runs) != null)
        {
            already = LastSucceeded(runs);
        }
        else if (partlyMoved && (lastStatus == "succeeded" || failedAndUndone))
        {
            if (failedAndUndone)
            {
                checks.Add(ReadyCheck.NoteLine("The last move-up, on " + RunStartedText(runs[0]) + ", didn't work, so everything it changed was put back.", "If you haven't talked to zenretix about it yet, please call before you try again."));
            }
            List<int> moved = MovedBuildings();
            List<int> waiting = WaitingToMoveUp();
            checks.Add(new ReadyCheck(false, BuildingsText(moved) + (moved.Count == 1 ? " has" : " have") + " already moved up to " + nextYear + ".", BuildingsText(waiting) + (waiting.Count == 1 ? " is" : " are") + " still on " + thisYear + " and can move up whenever " + (waiting.Count == 1 ? "it's" : "they're") + " ready."));
        }
        else if ((lastStatus == "failed" || lastStatus == "interrupted") && NextYearTablesLeft() > 0)
        {
            checks.Add(new ReadyCheck(true, "The last move-up to " + nextYear + " didn't finish. It started " + RunStartedText(runs[0]) + ".", "Please call zenretix before you try again. " + nextYear + " is only partly set up, and zenretix needs to clean it up first."));
        }
        else if (nextYearStudents > 0)
        {
            checks.Add(new ReadyCheck(true, nextYear + " already has students in it.", "It may have been set up already. " + SwitchYearText(NextYearAsOfFall()) + " If you're not sure, call zenretix."));
        }
        else
        {
            if (lastStatus == "failed" && runs[0].Undo == "done")
            {
                checks.Add(ReadyCheck.NoteLine("The last move-up, on " + RunStartedText(runs[0]) + ", didn't work, so everything was put back.", "If you haven't talked to zenretix about it yet, please call before you try again."));
            }
            checks.Add(new ReadyCheck(false, nextYear + " is empty and ready to be set up.", ""));
        }

        // Uses the server's local clock. Minutes 90 to 149 are 1:30 to 2:29 AM; for example 1:45
        // gives 105 and blocks.
        int minuteOfDay = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
        if (minuteOfDay >= 90 && minuteOfDay < 150)
        {
            checks.Add(new ReadyCheck(true, "zenretix does nightly maintenance from 1:30 to 2:30 AM.", "Please come back after 2:30 AM."));
        }
        // blocked becomes true when already is set or any check line has Stop; note lines alone
        // leave it false.
        blocked = already != null;
        foreach (ReadyCheck check in checks)
        {
            if (check.Stop)
            {
                blocked = true;
            }
        }
        return checks;
    }

    // Next-year tables still there, apart from the Nugget table.
    protected int NextYearTablesLeft()
    {
        // GetANextYearTablename with an empty name is used as the prefix shared by every next-year
        // table.
        string prefix = SqlTableDefinitions.GetANextYearTablename("");
        string nuggetTable = SqlTableDefinitions.GetANextYearTablename("Nugget");
        // SHOW TABLES LIKE lists the names that start with the prefix. The Nugget table is
        // compared without regard to case and left out of the count.
        DataTable tables = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + prefix + "%';");
        int left = 0;
        foreach (DataRow row in tables.Rows)
        {
            if (!row[0].ToString().Equals(nuggetTable, StringComparison.OrdinalIgnoreCase))
            {
                left++;
            }
        }
        return left;
    }

    protected List<StateBuildingProblem> StateBuildingProblems()
    {
        // The state is taken from the building at license index 1; other states skip the check and
        // return null.
        string state = Lic_Specs.GetABuildingSpecsByIndex(1).lic_State;
        if (state != "IA" && state != "MN" && state != "WI" && state != "NE" && state != "IL")
        {
            return null;
        }
        List<StateBuildingProblem> found = new List<StateBuildingProblem>();
        try
        {
            string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string buildingsTable = SqlTableDefinitions.GetAYearTablename("static_buildings");
            // A year without a static_buildings table returns null, so no state reporting lines
            // are shown.
            if (!SqlGenericFunctions.TableExists("", buildingsTable))
            {
                return null;
            }
            // The left join with IS NULL keeps member students in grades 0 to 12 whose state
            // building number has no row in the year's building list.
            DataTable rows = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.DbBuildingNumber, CAST(s.BuildingNumber AS CHAR) AS StateBuilding, s.Grade, s.KindergartenGroup, s.LastName, s.FirstName FROM " + studentsTable + " s LEFT JOIN " + buildingsTable + " b ON b.BuildingNumber = s.BuildingNumber WHERE s.IsMember = 1 AND s.Grade BETWEEN 0 AND 12 AND b.BuildingNumber IS NULL ORDER BY s.DbBuildingNumber, s.LastName, s.FirstName;");
            Dictionary<string, StateBuildingProblem> byKey = new Dictionary<string, StateBuildingProblem>();
            foreach (DataRow row in rows.Rows)
            {
                int bldgNum = Convert.ToInt32(row["DbBuildingNumber"]);
                // Buildings whose license turns state reporting off are skipped.
                if (Lic_Specs.GetABuildingSpecsByBldgNum(bldgNum).lic_StateRpting == 0)
                {
                    continue;
                }
                string stateBuilding = row["StateBuilding"] == DBNull.Value ? "" : row["StateBuilding"].ToString().Trim();
                // An empty value or "0" counts as missing; any other unmatched value counts as not
                // on the list. Each building gets at most one problem of each kind.
                bool missing = stateBuilding.Length == 0 || stateBuilding == "0";
                string key = bldgNum.ToString() + (missing ? "|missing" : "|notlisted");
                if (!byKey.ContainsKey(key))
                {
                    StateBuildingProblem problem = new StateBuildingProblem();
                    problem.BuildingNum = bldgNum;
                    problem.Missing = missing;
                    problem.Students = new List<StateBuildingStudent>();
                    byKey[key] = problem;
                    found.Add(problem);
                }
                int grade = Convert.ToInt32(row["Grade"]);
                int group = row["KindergartenGroup"] == DBNull.Value ? 0 : Convert.ToInt32(row["KindergartenGroup"]);
                // Grades above 0 use the number. Grade 0 uses GroupLabels for a group index in
                // range, and "KG" otherwise, including for a null group read as 0 when GroupLabels
                // is empty.
                string gradeText = grade > 0 ? grade.ToString() : group >= 0 && group < GroupLabels.Length ? GroupLabels[group] : "KG";
                StateBuildingStudent student = new StateBuildingStudent();
                // Spaces and commas are trimmed from the ends, so last "Lee" with an empty first
                // name gives "Lee" and not "Lee, ".
                student.Name = (row["LastName"].ToString().Trim() + ", " + row["FirstName"].ToString().Trim()).Trim(new char[] { ' ', ',' });
                student.Grade = ScreenGradeOrGroupName(gradeText, bldgNum);
                student.Number = missing ? "None" : stateBuilding;
                byKey[key].Students.Add(student);
            }
        }
        catch (Exception ex)
        {
            // Only the exception type name is written to the warning log. Returning null hides the
            // check rather than blocking the move-up.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not check state reporting buildings: " + ex.GetType().Name);
            return null;
        }
        List<StateBuildingProblem> ordered = new List<StateBuildingProblem>();
        // Problems are ordered by license building order, missing before not listed, then problems
        // for buildings outside that order in the order they were found.
        foreach (int bldgNum in BuildingsInLicenseOrder())
        {
            foreach (bool missing in new bool[] { true, false })
            {
                foreach (StateBuildingProblem problem in found)
                {
                    if (problem.BuildingNum == bldgNum && problem.Missing == missing)
                    {
                        ordered.Add(problem);
                    }
                }
            }
        }
        foreach (StateBuildingProblem problem in found)
        {
            if (!ordered.Contains(problem))
            {
                ordered.Add(problem);
            }
        }
        return ordered;
    }

    protected static ReadyCheck StateBuildingNote(StateBuildingProblem problem)
    {
        // The count picks the verb forms, e.g. 1 gives "1 student ... has" and 3 gives "3 students
        // ... have".
        int count = problem.Students.Count;
        string who = CountText(count, "student", "students") + " at " + BuildingName(problem.BuildingNum);
        string said;
        if (!problem.Missing)
        {
            said = who + (count == 1 ? " has" : " have") + " a state reporting building that isn't on your list of buildings.";
        }
        else
        {
            said = who + (count == 1 ? " doesn't" : " don't") + " have a state reporting building.";
        }
        string fix = "This won't affect your move-up, but the state will need it. You can fix it in Edit > Student Data (State Reporting Building), or for many students at once in Edit > Mass Change Fields." + (problem.Missing ? "" : " If the right building isn't on the list there, please call zenretix.");
        ReadyCheck check = ReadyCheck.NoteLine(said, fix);
        // The student list is attached so the note can show who is affected.
        check.Students = problem.Students;
        return check;
    }

    protected List<VellaRio.MoveUpStateBuildingCheck> StateBuildingCounts(List<StateBuildingProblem> problems)
    {
        // Null in gives null out, matching "check not run" from StateBuildingProblems.
        if (problems == null)
        {
            return null;
        }
        List<VellaRio.MoveUpStateBuildingCheck> counts = new List<VellaRio.MoveUpStateBuildingCheck>();
        // Each state-reporting building gets an entry, even with no problems, so zero counts are
        // recorded as well.
        foreach (int bldgNum in BuildingsInLicenseOrder())
        {
            if (Lic_Specs.GetABuildingSpecsByBldgNum(bldgNum).lic_StateRpting == 0)
            {
                continue;
            }
            VellaRio.MoveUpStateBuildingCheck count = new VellaRio.MoveUpStateBuildingCheck();
            count.Number = bldgNum.ToString().PadLeft(3, '0');
            count.Name = VellaRio.MoveUpSignature.Clean(BuildingName(bldgNum), 120);
            foreach (StateBuildingProblem problem in problems)
            {
                if (problem.BuildingNum == bldgNum)
                {
                    if (problem.Missing)
                    {
                        count.Missing = problem.Students.Count;
                    }
                    else
                    {
                        count.NotListed = problem.Students.Count;
                    }
                }
            }
            counts.Add(count);
        }
        return counts;
    }

    protected void btn_ready_again_Click(object sender, EventArgs e)
    {
        if (!StillAllowed())
        {
            return;
        }
        // The answers are read first so that the redraw shows what the user just chose.
        ReadSharingAnswer();
        ReadScopeAnswer();
        ShowReadyStep();
    }

    protected void btn_ready_next_Click(object sender, EventArgs e)
    {
        if (!StillAllowed())
        {
            return;
        }
        ReadSharingAnswer();
        ReadScopeAnswer();
        bool blocked;
        VellaRio.MoveUpRunRecord already;
        ReadinessChecks(out blocked, out already);
        // The step stays on Ready while anything blocks or the sharing answer isn't "no". If still
        // on the first view with no sharing answer, that question is marked missing.
        if (blocked || SharingAnswer() != Sharing_No)
        {
            ShowReadyStep();
            if (mv_steps.ActiveViewIndex == 0 && SharingAnswer().Length == 0)
            {
                ShowReadyMissing(true, ScopeStillMissing());
            }
            return;
        }
        StagePlan plan = PlanForToday();
        // An empty plan means "some" was chosen with nothing picked, so the scope question is
        // marked missing.
        if (plan.Buildings.Count == 0)
        {
            ShowReadyStep();
            if (mv_steps.ActiveViewIndex == 0)
            {
                ShowReadyMissing(false, true);
            }
            return;
        }
        // Prefill runs once per session for a Later plan. Its result is never null, even when
        // empty, so the guard holds after the first run.
        if (plan.Later && Session["MoveUp_Prefilled"] == null)
        {
            Session["MoveUp_Prefilled"] = PrefillEarlierAnswers();
        }
        ShowWhereStep();
    }

    // Fills in questions still without an answer from the last run that moved up, where that
    // answer is still one of the choices. Returns what was filled in.
    protected Dictionary<string, string> PrefillEarlierAnswers()
    {
        Dictionary<string, string> filled = new Dictionary<string, string>();
        VellaRio.MoveUpRunRecord earlier = null;
        // The earlier run is the first succeeded record that has stored answers.
        foreach (VellaRio.MoveUpRunRecord run in RunsToNextYear())
        {
            if (run.Status == "succeeded" && run.Answers != null)
            {
                earlier = run;
                break;
            }
        }
        if (earlier == null)
        {
            return filled;
        }
        // The session dictionaries are copied, changed and stored back, so a failure partway
        // leaves the stored ones as they were.
        Dictionary<string, string> groupAnswers = new Dictionary<string, string>((Dictionary<string, string>)Session["MoveUp_GroupAnswers"] ?? new Dictionary<string, string>());
        foreach (WhereQuestion question in GroupQuestions(groupAnswers, false))
        {
            VellaRio.MoveUpAnswer answer = EarlierAnswer(earlier, "group", question);
            // A group answer is filled only when the question has none and the stored value is
            // still one of its choices.
            if (question.Answer.Length == 0 && answer != null && question.HasChoice(answer.Answer))
            {
                groupAnswers[question.Key] = answer.Answer;
                filled[question.Key] = answer.Answer;
            }
        }
        Session["MoveUp_GroupAnswers"] = groupAnswers;
        Dictionary<string, int> buildingAnswers = new Dictionary<string, int>((Dictionary<string, int>)Session["MoveUp_Answers"] ?? new Dictionary<string, int>());
        Dictionary<string, string> gradeAnswers = new Dictionary<string, string>((Dictionary<string, string>)Session["MoveUp_GradeAnswers"] ?? new Dictionary<string, string>());
        foreach (WhereQuestion question in BuildWhereQuestions())
        {
            if (question.Group)
            {
                continue;
            }
            if (question.NewGrade)
            {
                VellaRio.MoveUpAnswer answer = EarlierAnswer(earlier, "new_grade", question);
                // Grade and building answers are filled only when no key exists yet, so an answer
                // the user already gave is never replaced.
                if (!gradeAnswers.ContainsKey(question.Key) && answer != null && question.HasChoice(answer.Answer))
                {
                    gradeAnswers[question.Key] = answer.Answer;
                    filled[question.Key] = answer.Answer;
                }
            }
            else
            {
                VellaRio.MoveUpAnswer answer = EarlierAnswer(earlier, "building", question);
                int bldgNum;
                // Building answers must parse as integers and still be a choice, checked against
                // the parsed number's text.
                if (!buildingAnswers.ContainsKey(question.Key) && answer != null && int.TryParse(answer.Answer, out bldgNum) && question.HasChoice(bldgNum.ToString()))
                {
                    buildingAnswers[question.Key] = bldgNum;
                    filled[question.Key] = bldgNum.ToString();
                }
            }
        }
        Session["MoveUp_Answers"] = buildingAnswers;
        Session["MoveUp_GradeAnswers"] = gradeAnswers;
        return filled;
    }

    protected static VellaRio.MoveUpAnswer EarlierAnswer(VellaRio.MoveUpRunRecord record, string kind, WhereQuestion question)
    {
        // Answers are matched on the three-digit padded building number, the same form NumbersText
        // produces.
        string number = question.BuildingNum.ToString().PadLeft(3, '0');
        foreach (VellaRio.MoveUpAnswer answer in record.Answers)
        {
            if (answer.Question != kind || answer.Number != number)
            {
                continue;
            }
            // Building answers must match the target grade, and every other kind the source grade.
            // The first match wins.
            if (kind == "building" ? answer.To == question.ToGrade : answer.From == question.FromGrade)
            {
                return answer;
            }
        }
        return null;
    }

    protected void ShowWhereStep()
    {
        BindWhereStep();
        lbl_where_error.Visible = false;
        // The where error is cleared on each entry before the step is shown.
        ShowStep(1, 2);
    }

    protected void BindWhereStep()
    {
        Dictionary<string, string> gradeAnswers = (Dictionary<string, string>)Session["MoveUp_GradeAnswers"] ?? new Dictionary<string, string>();
        foreach (WhereQuestion question in BuildWhereQuestions())
        {
            // Senior questions without an answer default to Grade_Leave, and this default is saved
            // to Session before anything is shown.
            if (question.Seniors && !gradeAnswers.ContainsKey(question.Key))
            {
                gradeAnswers[question.Key] = Grade_Leave;
            }
        }
        Session["MoveUp_GradeAnswers"] = gradeAnswers;
        List<WhereQuestion> shown = ShownWhereQuestions();
        rpt_questions.DataSource = shown;
        rpt_questions.DataBind();
        pnl_questions.Visible = shown.Count > 0;
        int answered = 0;
        foreach (WhereQuestion question in shown)
        {
            // An answer counts when KeptAnswer returns non-empty text, whatever the question kind.
            if (KeptAnswer(question).Length > 0)
            {
                answered++;
            }
        }
        int unanswered = shown.Count - answered;
        // Example: 3 shown with 1 answered gives "2 questions below still need an answer" and "1
        // of 3 questions answered".
        if (unanswered == 0)
        {
            lbl_question_count.Text = "Every question below has an answer. Please read each one. If one isn't right, press Change next to it.";
        }
        else if (answered == 0)
        {
            lbl_question_count.Text = unanswered == 1 ? "Please answer the question below." : "Please answer the " + unanswered.ToString() + " questions below.";
        }
        else
        {
            lbl_question_count.Text = unanswered == 1 ? "One question below still needs an answer. Please answer it." : unanswered.ToString() + " questions below still need an answer. Please answer them.";
        }
        lbl_where_answered.Text = answered.ToString() + " of " + shown.Count.ToString() + (shown.Count == 1 ? " question" : " questions") + " answered";
        lbl_where_answered.Visible = shown.Count > 0;
        // The building summary is built from every where question, including settled ones that
        // aren't shown.
        rpt_where_buildings.DataSource = WherePlans(BuildWhereQuestions());
        rpt_where_buildings.DataBind();
    }

    protected List<WhereQuestion> ShownWhereQuestions()
    {
        List<WhereQuestion> shown = new List<WhereQuestion>();
        foreach (WhereQuestion question in BuildWhereQuestions())
        {
            // Only questions that aren't Settled are shown; the rest still feed WherePlans.
            if (!Settled(question))
            {
                shown.Add(question);
            }
        }
        return shown;
    }
}
