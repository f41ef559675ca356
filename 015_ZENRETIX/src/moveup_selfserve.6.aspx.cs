/*
 * Runs the sign-and-run end of the self-serve move-up wizard: it checks the signing form, guards
 * the run, performs it, and shows the results once. SignAsDistrict or SignAsZENRETIX checks the
 * form and builds a MoveUpSignature, choosing by the access kind, and NewSignature fills the
 * fields both kinds share. btn_run_Click re-checks the wizard's session state, claims the
 * RunInProgress flag under RunLock and calls RunMoveUp. RunMoveUp counts students, builds and
 * saves a run record, creates next year and undoes a failed run from a snapshot. On success it
 * leaves a FinishedRun in session, which the page reload hands to ShowJustFinished to show once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using VellaRio;
using System.Text.RegularExpressions;
using GalmeNia;
using TelmeLio;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// SIGN AS THE DISTRICT. Returns null and tells the user what to do
    /// when something is wrong.
    /// </summary>
    protected MoveUpSignature SignAsDistrict()
    {
        // Access is read before the lockout check because ShowSignBoxes needs it even when the
        // attempt is refused.
        MoveUpAccess access = GetAccess();
        // Clears the missing-field marker from an earlier postback, so a stale list doesn't stay
        // on the label when this attempt fails for another reason or succeeds.
        lbl_confirm_error.Attributes.Remove("data-mw-missing");

        // Lockout after five wrong passwords: the boxes are shown again, the error label is
        // hidden, and nothing typed is looked at. The counter is written to session on each wrong
        // try and reset to 0 on success.
        if (SignPasswordFailures() >= 5)
        {
            ShowSignBoxes(access);
            lbl_confirm_error.Visible = false;
            return null;
        }

        // Name, title and phone pass through Clean with a maximum length. Email is only trimmed,
        // because PlausibleEmail checks it later. The password is used exactly as typed.
        string name = MoveUpSignature.Clean(txt_sign_name.Text, 100);
        string title = MoveUpSignature.Clean(txt_sign_title.Text, 100);
        string email = txt_sign_email.Text.Trim();
        string phone = MoveUpSignature.Clean(txt_sign_phone.Text, 30);
        string password = txt_sign_password.Text;

        // Two parallel lists kept in the same order: readable phrases for the message, and short
        // ids that go into the data-mw-missing attribute.
        List<string> missing = new List<string>();
        List<string> missing_ids = new List<string>();
        if (name.Length == 0)
        {
            missing.Add("your full name");
            missing_ids.Add("name");
        }

        if (title.Length == 0)
        {
            missing.Add("your job title");
            missing_ids.Add("title");
        }

        if (email.Length == 0)
        {
            missing.Add("your email");
            missing_ids.Add("email");
        }

        CurrentUserSettings usr;

        if (password.Length == 0)
        {
            // UserID -1 only changes the wording and the id for the admin password. The password
            // itself goes through the same PasswordMatches call below.
            bool adminpassword = CurrentUserSettings.GetCurrentUserSettings().UserID == -1;
            missing.Add(adminpassword ? "the JMCADMIN password" : "your zenretix password");
            missing_ids.Add(adminpassword ? "admin_password" : "password");
        }

        // Every field is marked or unmarked on each attempt, so a highlight left from an earlier
        // postback goes away once the field is filled. Phone is never required.
        MarkMissing(pnl_field_sign_name, name.Length == 0);
        MarkMissing(pnl_field_sign_title, title.Length == 0);

        MarkMissing(pnl_field_sign_email, email.Length == 0);
        MarkMissing(pnl_field_sign_password, password.Length == 0);
        if (missing.Count > 0)
        {
            // With name and email blank, the attribute becomes "name email" and the message lists
            // both phrases.
            lbl_confirm_error.Text = "Please type " + JoinWithAnd(missing) + ".";
            lbl_confirm_error.Visible = true;
            lbl_confirm_error.Attributes["data-mw-missing"] = string.Join(" ", missing_ids.ToArray());
            return null;
        }

        // The format check runs only once every required field is present, so the user sees one
        // kind of error at a time.
        if (!PlausibleEmail(email))
        {
            MarkMissing(pnl_field_sign_email, true);
            lbl_confirm_error.Text = "That email address doesn't look right. Please type one address, like pat@school.example.";
            lbl_confirm_error.Visible = true;
            lbl_confirm_error.Attributes["data-mw-missing"] = "email_format";
            return null;
        }

        usr = CurrentUserSettings.GetCurrentUserSettings();
        // A wrong password raises the session counter before the message is built. On the third
        // wrong try badtries is 3 and left is 2. On the fifth, "SIGN LOCKED" is logged, left is 0
        // and the label is hidden, matching the lockout at the top.
        if (!PasswordMatches(usr.UserID, password))
        {
            int badtries = SignPasswordFailures() + 1;
            Session["MoveUp_SignPasswordFailures"] = badtries;
            WriteRunLog(badtries >= 5 ? "SIGN LOCKED" : "SIGN PASSWORD WRONG", "try " + badtries + " of " + 5);
            MarkMissing(pnl_field_sign_password, true);
            ShowSignBoxes(access);

            int left = 5 - badtries;
            lbl_confirm_error.Text = "That password isn't right. Please type the password you used to sign in to zenretix today. You can try " + CountText(left, "more time", "more times") + ".";
            lbl_confirm_error.Visible = left > 0;
            return null;
        }

        // A right password resets the counter, so earlier mistakes don't add up toward a later
        // lockout.
        Session["MoveUp_SignPasswordFailures"] = 0;

        MoveUpSignature s = NewSignature(Scope_District, usr);
        // Email holds the signed-in user's own address, capped at 254 characters. NotifyEmail is
        // the address typed for the confirmation. PasswordChecked is set only on this path.
        s.Email = MoveUpSignature.Clean(usr.EmailAddress, 254);
        s.NotifyEmail = email;
        s.Phone = phone;
        s.TypedName = name;
        s.Title = title;
        s.PasswordChecked = true;
        return s;
    }

    /// <summary>
    /// One plausible address: short enough for the signature and a valid
    /// email address.
    /// </summary>
    protected static bool PlausibleEmail(string email)
    {
        // The length test comes first, so IsValidEmailAddress is only called on strings of 120
        // characters or fewer.
        return email.Length <= 120 &&
               Common_thread_safe.IsValidEmailAddress(email);
    }

    /// <summary>
    /// SIGN AS ZENRETIX. Records who asked for the move up and how, with the
    /// name of whoever signed into zenretix. Returns null and tells the user
    /// what to do when something is wrong.
    /// </summary>
    protected MoveUpSignature SignAsZENRETIX()
    {
        string who = MoveUpSignature.Clean(txt_req_name.Text, 100);
        string title = MoveUpSignature.Clean(txt_req_title.Text, 100);
        string how = rbl_req_how.SelectedValue;
        // The cap leaves room for the "Ticket " prefix added below: 120 minus 7 gives 113, so the
        // final text is at most 120 characters.
        string ticket = MoveUpSignature.Clean(txt_req_ticket.Text, 120 - "Ticket ".Length);
        // This email is optional. It is checked for format only when something was typed.
        string email = txt_req_email.Text.Trim();
        lbl_confirm_error.Attributes.Remove("data-mw-missing");

        List<string> missing = new List<string>();
        List<string> missing_ids = new List<string>();
        if (who.Length == 0)
        {
            missing.Add("who asked");
            missing_ids.Add("who");
        }

        if (title.Length == 0)
        {
            missing.Add("their job title");
            missing_ids.Add("their_title");
        }

        if (how.Length == 0)
        {
            missing.Add("how they asked");
            missing_ids.Add("how");
        }
        else if (how == "ticket" && ticket.Length == 0)
        {
            missing.Add("the ticket number");
            missing_ids.Add("ticket");
        }

        MarkMissing(pnl_field_req_name, who.Length == 0);
        MarkMissing(pnl_field_req_title, title.Length == 0);

        MarkMissing(pnl_field_req_how, how.Length == 0);
        MarkMissing(pnl_field_req_ticket, how == "ticket" && ticket.Length == 0);
        // The optional email panel is always cleared here. Only the format check below can mark
        // it.
        MarkMissing(pnl_field_req_email, false);
        if (missing.Count > 0)
        {
            lbl_confirm_error.Text = "Please fill in " + JoinWithAnd(missing) + ".";
            lbl_confirm_error.Visible = true;
            lbl_confirm_error.Attributes["data-mw-missing"] = string.Join(" ", missing_ids.ToArray());
            return null;
        }

        if (email.Length > 0 && !PlausibleEmail(email))
        {
            MarkMissing(pnl_field_req_email, true);
            lbl_confirm_error.Text = "The email for the district's copy doesn't look right. Please type one address, like pat@school.example, or leave it blank.";
            lbl_confirm_error.Visible = true;
            lbl_confirm_error.Attributes["data-mw-missing"] = "req_email_format";
            return null;
        }

        CurrentUserSettings usr = CurrentUserSettings.GetCurrentUserSettings();

        MoveUpSignature s = NewSignature("zenretix", usr);
        // For this kind there is no password check. The name of whoever signed into zenretix fills
        // both Email and TypedName, and the person who asked is kept in RequestedBy.
        s.Email = MoveUpSignature.Clean(ZENRETIXTechName(), 100); // whoever signed into zenretix
        s.TypedName = s.Email;
        s.NotifyEmail = email;
        s.RequestedBy = who;
        s.RequestedByTitle = title;
        // Any selected value other than "phone" or "email" is recorded as a ticket.
        if (how == "phone")
        {
            s.RequestedHow = "Phone call";
        }
        else if (how == "email")
        {
            s.RequestedHow = "Email";
        }
        else
        {
            s.RequestedHow = "Ticket " + ticket;
        }

        return s;
    }

    /// <summary>
    /// One signature, whichever way the district signed.
    /// </summary>
    protected MoveUpSignature NewSignature(string kind, CurrentUserSettings usr)
    {
        // The statement text comes from SignStatement for this kind. The timestamp is the current
        // UTC time as text. The client address is capped at 45 characters, the longest textual
        // form of an IPv6 address.
        return new MoveUpSignature
        {
            Kind = kind,
            UserId = usr.UserID,
            UserName = MoveUpSignature.Clean(usr.UserName, 100),
            Statement = MoveUpSignature.Clean(SignStatement(kind), 400),
            SignedUtc = MoveUpRunRecord.UtcText(System.DateTime.UtcNow),
            Ip = MoveUpSignature.Clean(Request.UserHostAddress, 45),
        };
    }

    /// <summary>
    /// Confirm step -> check the numbers step.
    /// </summary>
    protected void btn_confirm_back_Click(object sender, EventArgs e)
    {
        // Every wizard button first asks StillAllowed; when that fails the handler does nothing
        // more.
        if (!StillAllowed())
        {
            return;
        }

        ShowNumbersStep();
    }

    /// <summary>
    /// RUN step -> results step: do the move up.
    /// </summary>
    protected void btn_run_Click(object sender, EventArgs e)
    {
        if (!StillAllowed())
        {
            return;
        }

        MoveUpAccess access = GetAccess();
        // Without run permission the user goes back to the confirm step before any signing is
        // attempted.
        if (!access.CanRun)
        {
            ShowConfirmStep();
            return;
        }

        // The whole grade sharing answer must be exactly No. Any other answer, blank included, is
        // logged as NOT STARTED and the user goes to Get ready. The blank field is highlighted
        // only when that view is the first one.
        if (SharingAnswer() != Sharing_No)
        {
            WriteRunLog("NOT STARTED", "Move up now was pressed, but the whole grade sharing question on Get ready wasn't answered No");
            ShowReadyStep();
            if (mv_steps.ActiveViewIndex == 0 && SharingAnswer().Length == 0)
            {
                ShowReadyMissing(true, false);
            }
            return;
        }

        // The access kind chooses the form to check. Each signer returns null after showing its
        // own error.
        MoveUpSignature signature = access.Kind == "zenretix" ? SignAsZENRETIX() : SignAsDistrict();
        if (signature == null)
        {
            // Refreshes the update panel so the error label set by the signer appears after a
            // partial postback.
            update_panel_controls.Update();
            return;
        }

        // The stored answers are rebuilt into questions, and AnswersOf keeps only the answered
        // ones. With four grade questions and three answers, the count check fails. Session is
        // then trimmed to the answered set and the user is sent back to answer the rest.
        List<WhereQuestion> run_wheres = GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], true);
        List<WhereQuestion> run_grades = GradeQuestions((Dictionary<string, string>)Session["MoveUp_GradeAnswers"]);
        Dictionary<string, string> runroomanswers = AnswersOf(run_wheres);
        Dictionary<string, string> rungradeanswers = AnswersOf(run_grades);
        if (runroomanswers.Count < run_wheres.Count || rungradeanswers.Count < run_grades.Count)
        {
            Session["MoveUp_GroupAnswers"] = runroomanswers;
            Session["MoveUp_GradeAnswers"] = rungradeanswers;
            ShowWhereStep();
            ShowUnansweredQuestions(true);
            return;
        }

        // The answers are applied before GridSignature is compared with the one saved when the
        // numbers were last reviewed.
        ApplyAnswers((Dictionary<string, int>)Session["MoveUp_Answers"], run_grades, run_wheres);

        // An unreviewed grid, or one that changed since the review, sends the user back to check
        // the numbers again.
        if (Session["MoveUp_UI"] == null || Session["MoveUp_ReviewedSignature"] == null ||
            Session["MoveUp_ReviewedSignature"].ToString() != GridSignature())
        {
            ShowNumbersStep();
            lbl_numbers_error.Text = "Something changed since you checked the numbers. Please check them again.";
            lbl_numbers_error.Visible = true;
            return;
        }

        bool readiness_has_featured;
        MoveUpRunRecord pending;
        ReadinessChecks(out readiness_has_featured, out pending);
        // A readiness problem to show stops the run and returns to Get ready.
        if (readiness_has_featured)
        {
            ShowReadyStep();
            return;
        }
        // Module picks and district requests are taken from session and passed through the Allowed
        // filters before they reach the run.
        List<MoveUpModuleRequest> runming = AllowedModuleRequests((Dictionary<string, List<string>>)Session["MoveUp_ModulePicks"]);
        MoveUpDistrictRequests runaskedforthis = AllowedDistrictRequests((MoveUpDistrictRequests)Session["MoveUp_DistrictRequests"]);

        // The test and the set happen together inside the lock, so among requests sharing RunLock
        // only one can claim the run. A request that loses goes back to Get ready without running.
        bool claimed = false;
        lock (RunLock)
        {
            if (!RunInProgress)
            {
                RunInProgress = true;
                claimed = true;
            }
        }

        if (!claimed)
        {
            ShowReadyStep();
            return;
        }

        // The finally block releases the flag even when RunMoveUp throws, so one failed run can't
        // block every later one.
        try
        {
            RunMoveUp(signature, runming, runaskedforthis, run_grades, run_wheres);
        }
        finally
        {
            lock (RunLock)
            {
                RunInProgress = false;
            }
        }

        // finishedRun is set only at the end of a successful RunMoveUp. The script drops the
        // leave-page prompt, shows the working panel and replaces the URL, so the reload is a GET
        // and the back button cannot resubmit the run. RawUrl is encoded for use inside a
        // JavaScript string.
        if (finishedRun != null)
        {
            ScriptManager.RegisterStartupScript(Page, typeof(Page), "MoveUpFinished",
                "window.onbeforeunload = null; document.getElementById('mw_working').style.display = 'block'; window.location.replace('" + HttpUtility.JavaScriptStringEncode(Request.RawUrl) +
                "');", true); // re-open the same URL with a GET request
        }
    }

    /// <summary>
    /// Shows the results of a run that just finished in this session and
    /// has not been shown yet. Returns false when there is none.
    /// </summary>
    protected bool ShowJustFinished()
    {
        FinishedRun run = Session["MoveUp_Finished"] as FinishedRun;
        // Cleared before any checks, so a finished run is shown at most once, even when it is
        // rejected below.
        Session["MoveUp_Finished"] = null; // the payload is read once, by this load
        // A record for another school year, or one that finished more than an hour ago, is
        // dropped. A run finished 70 minutes earlier returns false.
        if (run == null || run.Record == null ||
            run.Record.ToYear != NextYearXXYY() ||
            DateTime.UtcNow - run.FinishedUtc > TimeSpan.FromHours(1))
        {
            return false;
        }

        // The duplicates list is the repeater's data source saved at the end of the run; when none
        // was saved, an empty list is bound.
        rpt_duplicates.DataSource = run.Duplicates ?? new ArrayList();
        rpt_duplicates.DataBind();
        // StudentsMoving excludes catch-up students; RunMoveUp stores moving_n there.
        ShowDone(run.StudentsMoving, run.Record);
        return true;
    }

    protected void RunMoveUp(MoveUpSignature signature, List<MoveUpModuleRequest> moduleRequests,
        MoveUpDistrictRequests districtRequests, List<WhereQuestion> gradeQuestions,
        List<WhereQuestion> groupQuestions)
    {
        // The grid the user reviewed, read from session, drives all the counting below.
        DataTable dt_main = (DataTable)Session["MoveUp_UI"];
        string sqlschoolyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string nextyear = NextYearText();
        string log_folder, runsfolder;
        MoveUpBilling.LogFolderForThisRequest(out log_folder, out runsfolder);
        // Resets per-run state left by any earlier run in this page instance: the output schema,
        // the cached check for whether school-year data exists, and movedBuildings.
        pOutputSchema = "";
        pOutputSchemaPlusDot = "";
        SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();
        movedBuildings = null;

        // What this run is allowed to move up comes from the school's calendar.
        StagePlan stage = PlanForToday();

        List<int> district_alreadymoved = BuildingsWithAdminInfoRows(stage.Buildings);
        // Nothing is changed when the stage has no buildings, or when any of its buildings already
        // has admin info rows. The reason is logged as NOT STARTED.
        if (stage.Buildings.Count == 0 || district_alreadymoved.Count > 0)
        {
            WriteRunLog("NOT STARTED", stage.Buildings.Count == 0 ? "no building to move up"
                : "already moved up: " + NumbersText(district_alreadymoved));
            ShowReadyStep();
            return;
        }

        // These fields are reset before the copy. studentsAdded and catchUpAdded are read after
        // it, for later-stage counts.
        runPlan = stage;
        studentsAdded = new List<long>();
        catchUpAdded = 0;
        familiesAdded = new List<long>();

        // to_this_building is keyed by the source building and feeds the record's Moving counts.
        // from_this_building is keyed by the destination building and feeds NextYearExpected.
        Dictionary<int, int> to_this_building = new Dictionary<int, int>();
        Dictionary<int, int> from_this_building = new Dictionary<int, int>();
        int moving_n = 0;
        int catchup_n = 0;
        // Adult rows are skipped. So is any row whose destination neither moves in this stage nor
        // catches up. An unticked row adds 0.
        foreach (DataRow r in dt_main.Rows)
        {
            if (r["FromGrade"].ToString() == "Adult")
            {
                continue;
            }

            int fbuilding = Convert.ToInt32(r["FromBuildingNum"]);
            int tbuilding = Convert.ToInt32(r["ToBuildingNum"]);
            bool catchesup = CatchesUp(stage, tbuilding);
            if (!(MovesInRun(stage, tbuilding) || catchesup))
            {
                continue;
            }

            // A ticked row from building 3 to building 7 with 20 students adds 20 to
            // to_this_building[3] and 20 to from_this_building[7]. The 20 go to catchup_n or to
            // moving_n.
            int n = Convert.ToBoolean(r["MoveUp"]) ? CountStudentsForRow(fbuilding, r["FromGrade"].ToString(), stage.Later) : 0;
            to_this_building[fbuilding] = (to_this_building.ContainsKey(fbuilding) ? to_this_building[fbuilding] : 0) + n;
            from_this_building[tbuilding] = (from_this_building.ContainsKey(tbuilding) ? from_this_building[tbuilding] : 0) + n;
            if (catchesup)
            {
                catchup_n += n;
            }
            else
            {
                moving_n += n;
            }
        }

        MoveUpRunRecord rec = MoveUpRunRecord.StartNew("selfserve", Request.ServerVariables["SERVER_NAME"],
            CurrentUserSettings.GetCurrentUserSettings().UserName, sqlschoolyear, NextYearXXYY());
        rec.StudentsMoving = moving_n + catchup_n;
        // The first stage uses "calendar-schoolday-v1"; a later stage records an empty string.
        rec.Day45Rule = stage.Later ? "" : "calendar-schoolday-v1";
        rec.SignedBy = signature;
        rec.ModuleRequests = moduleRequests;
        rec.DistrictRequests = districtRequests;
        rec.Answers = RecordAnswers(groupQuestions, gradeQuestions);
        rec.StateBuildings = StateBuildingCounts(StateBuildingProblems());
        // The first stage is numbered 1 and billed. A later stage takes its number from earlier
        // successful runs and appends to their data.
        rec.Stage = stage.Later ? NextStageNumber() : 1;
        rec.Billed = !stage.Later;               // a later stage is not billed again
        rec.Appended = stage.Later;              // later stages append to the first stage's data
        rec.BuildingsThisRun = StageBuildingsOf(stage.Buildings);
        rec.BuildingsMovedBefore = StageBuildingsOf(stage.MovedBefore);
        rec.BuildingsStillToMove = StageBuildingsOf(stage.StillToMove);
        rec.CatchUpStudents = catchup_n;
        MoveUpBilling billing = null;
        // If the billing numbers cannot be worked out the run still goes ahead
        // and says so on the results.
        if (stage.Later)
        {
            rec.Buildings = LaterStageRunBuildings(dt_main, to_this_building);
        }
        else
        {
            try
            {
                billing = MoveUpBilling.Compute(dt_main, sqlschoolyear);
                rec.Buildings = billing.ToRunBuildings(dt_main, to_this_building);
            }
            catch (Exception ex)
            {
                billing = null;
                rec.BillingError = "The billing numbers could not be worked out.";
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) billing numbers failed: " + ex.Message);
                // even with no numbers the moving buildings themselves are still on the record
                try
                {
                    rec.Buildings = LaterStageRunBuildings(dt_main, to_this_building);
                }
                catch (Exception)
                {
                    rec.Buildings = new List<MoveUpRunBuilding>();
                }
            }
        }

        // Only grade questions in this stage add notes to the buildings; every grade question is
        // still logged further down.
        List<WhereQuestion> stageanswers = new List<WhereQuestion>();
        foreach (WhereQuestion q in gradeQuestions)
        {
            if (QuestionInRun(stage, q))
            {
                stageanswers.Add(q);
            }
        }
        AddGradeNotes(rec.Buildings, stageanswers);

        // What each building should have in next year's student list.
        foreach (MoveUpRunBuilding b in rec.Buildings)
        {
            // A building with no students arriving gets 0 expected.
            int number = Convert.ToInt32(b.Number);
            b.NextYearExpected = from_this_building.ContainsKey(number) ? from_this_building[number] : 0;
        }

        // What this school had before the run starts, used to undo a failed run.
        MoveUpSnapshot before;
        // The snapshot comes before the record is saved and before any change. If it cannot be
        // taken, nothing starts and no record is written.
        try
        {
            before = TakeSnapshot();
        }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not look at next year before starting, so it did not start: " + ex.Message);
            ShowFailed(null);
            return;
        }

        // If the run record cannot be saved the run does not start.
        try
        {
            rec.Save(runsfolder);
        }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not save its run record, so it did not start: " + ex.Message);
            ShowFailed(null);
            return;
        }

        WriteRunLog("STARTED", "next year " + nextyear);
        // The stage line is logged only for a partial or later stage; a single full run skips it.
        if (stage.Partial || stage.Later)
        {
            WriteRunLog("STAGE", rec.Stage + ": moving up " + NumbersText(stage.Buildings) +
                "; moved up before " + (stage.Later ? NumbersText(stage.MovedBefore) : Group_None) +
                "; still on this year after " + (stage.Partial ? NumbersText(stage.StillToMove) : Group_None) +
                "; " + (rec.Billed ? "billed" : "not billed (billed at stage 1)"));
        }

        if (catchup_n > 0)
        {
            WriteRunLog("CATCH-UP", CountText(catchup_n, "student", "students") +
                " expected for " + NumbersText(stage.MovedBefore));
        }

        WriteRunLog("SIGNED", SignedByText(signature));
        if (signature.NotifyEmail.Length > 0)
        {
            WriteRunLog("CONFIRMATION TO", signature.NotifyEmail);
        }

        foreach (MoveUpModuleRequest asked in moduleRequests)
        {
            WriteRunLog("MODULES REQUESTED", asked.Number + " " + ModuleNamesText(asked));
        }

        if (districtRequests.Any())
        {
            WriteRunLog("DISTRICT REQUESTS", "new buildings " + districtRequests.NewBuildings.Count +
                ", sandbox " + (districtRequests.Sandbox ? Sharing_Yes : Sharing_No) +
                ", Online Payments " + (districtRequests.OnlinePayments ? Sharing_Yes : districtRequests.OnlinePaymentsOffered ? Sharing_No : "not offered") +
                ", note " + CountText(districtRequests.Note.Length, "character", "characters"));
        }

        foreach (WhereQuestion q in gradeQuestions)
        {
            // Building numbers are padded to three digits, so 7 becomes "007", matching the run
            // record.
            string part = q.BuildingNum.ToString().PadLeft(3, '0') + " " + q.BuildingText + ", " + q.FromGradesText + ", " + q.StudentsText;
            if (q.Seniors)
            {
                // Seniors who stay are copied to next year in the same grade; seniors who graduate
                // are not copied.
                WriteRunLog(q.Answer == Grade_Stay ? "SENIORS STAY" : "SENIORS GRADUATE",
                    part + (q.Answer == Grade_Stay ? ": stay in " + q.ToGradeText + "; copied to next year" : ": graduate; not copied to next year"));
            }
            else if (q.Answer == Grade_Stay)
            {
                WriteRunLog("GRADE ADDED", part + ": stay as " + q.ToGradeText + "; the run doesn't change next year's grade range for the building");
            }
            else
            {
                WriteRunLog("NOT CARRIED FORWARD - LEAVING", part + ": leave the district; not copied to next year");
            }
        }

        foreach (WhereQuestion q in groupQuestions)
        {
            string part = q.BuildingNum.ToString().PadLeft(3, '0') + " " + q.BuildingText + ", " + q.FromGrade + " (" + q.GroupText + "), " + q.StudentsText;
            if (q.Answer == Group_None)
            {
                WriteRunLog("NOT CARRIED FORWARD - NOT WITH US", part + ": not with us next year; not copied to next year");
            }
            else
            {
                WriteRunLog("GROUP NEXT YEAR", part + ": " + q.Answer + " (" + q.ChoiceWords[q.Answer] + GroupMoveText(q) + ")");
            }
        }

        // Only the whole grade sharing answer and the per-building answers are logged here; group
        // and new-grade answers were logged above.
        foreach (MoveUpAnswer a in rec.Answers)
        {
            if (a.Question == "whole_grade_sharing")
            {
                WriteRunLog("WHOLE GRADE SHARING", a.AnswerText);
            }
            else if (a.Question == Scope_Building)
            {
                WriteRunLog("WHERE NEXT YEAR", a.Number + " " + a.Name + ", " + a.FromText + ", " + CountText(a.Students, "student", "students") + ": " + a.ToText + ", " + a.AnswerText + " (" + a.Answer + ")");
            }
        }

        // StateBuildings may be null, so an empty list stands in to keep the loop safe.
        foreach (MoveUpStateBuildingCheck state in rec.StateBuildings ?? new List<MoveUpStateBuildingCheck>())
        {
            if (state.Missing > 0 || state.NotListed > 0)
            {
                WriteRunLog("STATE REPORTING BUILDING", state.Number + " " + state.Name + ": " + state.Missing + " with none, " + state.NotListed + " not on the list of buildings; copied as they are");
            }
        }

        // --- Create next year ----
        DataTable rungradeproblems = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable runnextrange = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // runstep is advanced before each stage, so a failure records which of the three steps was
        // running.
        string runstep = "creating next year";
        try
        {
            CreateNextYearNugget(true);
            runstep = "copying this year into next year";
            DoTheWork(ref rungradeproblems, ref runnextrange);
            runstep = "turning on next year's modules";
            TurnOnNextYearModules(moduleRequests);
        }
        catch (Exception ex)
        {
            // The record is saved as failed before the undo, then saved again with the undo
            // result: "done" when UndoFailedRun returns true, otherwise "partial".
            rec.MarkFinished("failed", runstep);
            SaveRunRecord(rec, runsfolder);

            // Line breaks are replaced with spaces so the message stays on one log line.
            WriteRunLog("FAILED", ex.Message.Replace("\r", " ").Replace("\n", " "));
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) to " + nextyear + " failed: " + ex.Message);

            bool cleanup = UndoFailedRun(before);

            rec.Undo = cleanup ? "done" : "partial";
            SaveRunRecord(rec, runsfolder);
            ShowFailed(rec);
            return;
        }

        // The billing files
        string billed = "";
        // Billing files are written only when the first-stage billing computed. A write failure
        // sets BillingError but does not fail the run.
        if (billing != null)
        {
            try
            {
                billed = billing.WriteCsvFiles(dt_main, "(same database)", nextyear, rec.RunId, log_folder, runsfolder);
            }
            catch (Exception ex)
            {
                rec.BillingError = "The billing files could not be written.";
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) billing files failed: " + ex.Message);
            }
        }

        try
        {
            // A later stage counts only the students it added; the first stage counts the whole
            // table. If counting throws, only the exception type is logged and the run still
            // succeeds.
            Dictionary<int, int> found = NextYearStudentCounts(stage.Later ? studentsAdded : null);
            foreach (MoveUpRunBuilding rib in rec.Buildings)
            {
                int n = Convert.ToInt32(rib.Number);
                rib.NextYearFound = found.ContainsKey(n) ? found[n] : 0;
                WriteRunLog("NEXT YEAR COUNT", rib.Number + " " + rib.Name + ": expected " + rib.NextYearExpected + ", found " + rib.NextYearFound);
            }
        }
        catch (Exception ex)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not count next year's students after the run: " + ex.GetType().Name);
        }

        if (stage.Later)
        {
            // For a later stage, the estimated catch-up count is replaced by the number the copy
            // actually added.
            rec.CatchUpStudents = catchUpAdded;
            WriteRunLog("CATCH-UP", CountText(catchUpAdded, "student", "students") + " added for " + NumbersText(stage.MovedBefore));
        }

        rec.MarkFinished("succeeded", "");
        SaveRunRecord(rec, runsfolder);
        WriteRunLog("SUCCEEDED", "next year " + nextyear + "; billing files " + (billed.Length > 0 ? billed : Group_None));
        foreach (DataRow pr in runnextrange.Rows)
        {
            WriteRunLog("GRADE RANGE", pr["ERROR_STU"].ToString() + " " + pr["ERROR"].ToString());
        }

        // Clearing the reviewed signature makes the check in btn_run_Click fail, so another run
        // needs the numbers reviewed again.
        Session["MoveUp_ReviewedSignature"] = null;

        // Setting this field makes btn_run_Click reload the page. The session copy is what
        // ShowJustFinished reads on that load.
        finishedRun = new FinishedRun();
        finishedRun.Record = rec;
        finishedRun.StudentsMoving = moving_n;
        finishedRun.Duplicates = rpt_duplicates.DataSource as ArrayList;
        finishedRun.FinishedUtc = System.DateTime.UtcNow;
        Session["MoveUp_Finished"] = finishedRun;
    }

    /// <summary>
    /// Next year's student count for each building, read from the next
    /// year's Students table, leaving out adults. When onlyThese is given
    /// only those students are counted.
    /// </summary>
    protected Dictionary<int, int> NextYearStudentCounts(List<long> onlyThese)
    {
        Dictionary<int, int> counts = new Dictionary<int, int>();
        // An empty list returns no counts without querying, because "IN ()" is not valid SQL.
        if (onlyThese != null && onlyThese.Count == 0)
        {
            return counts;
        }

        string students = SqlTableDefinitions.GetANextYearTablename("Students");
        // One row per building in next year's table with its student count. The optional IN list
        // limits the count to the given students.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, COUNT(*) AS N FROM " +
            students + " WHERE Grade <> 98" +
            (onlyThese != null ? " AND StuRefNum IN (" + IdList(onlyThese) + ")" : "") + " GROUP BY DbBuildingNumber;");
        foreach (DataRow r in dt.Rows)
        {
            counts[Convert.ToInt32(r["DbBuildingNumber"])] = Convert.ToInt32(r["N"]);
        }

        return counts;
    }

    /// <summary>
    /// The number of the next stage: one more than the first succeeded run
    /// to next year, or 2 when there is none.
    /// </summary>
    protected int NextStageNumber()
    {
        // Takes the first succeeded run in the order RunsToNextYear returns. A stage of 1 gives 2,
        // and a stored stage of 0 is raised to 1 by Math.Max, which also gives 2.
        foreach (MoveUpRunRecord r in RunsToNextYear())
        {
            if (r.Status == "succeeded")
            {
                return Math.Max(r.Stage, 1) + 1;
            }
        }

        return 2;
    }

    /// <summary>
    /// The buildings going into the run record without billing numbers:
    /// each building, the roster it had here, and the students moving.
    /// </summary>
    protected static List<MoveUpRunBuilding> LaterStageRunBuildings(DataTable dt_main, Dictionary<int, int> movingByBuilding)
    {
        List<MoveUpRunBuilding> out_buildings = new List<MoveUpRunBuilding>();
        // One entry per distinct source building. The roster sums Enroll over its non-adult rows,
        // and Moving comes from the map keyed by source building, or 0.
        foreach (DataRow r in dt_main.DefaultView.ToTable(true, "FromBuildingNum").Rows)
        {
            int building = Convert.ToInt32(r["FromBuildingNum"]);
            MoveUpRunBuilding b = new MoveUpRunBuilding();
            b.Number = building.ToString().PadLeft(3, '0');
            b.Name = MoveUpSignature.Clean(BuildingName(building), 120);
            foreach (DataRow n in dt_main.Select("FromBuildingNum=" + building + " AND FromGrade<>'Adult'"))
            {
                b.Roster += Convert.ToInt32(n["Enroll"]);
            }

            b.Moving = movingByBuilding.ContainsKey(building) ? movingByBuilding[building] : 0;
            out_buildings.Add(b);
        }

        return out_buildings;
    }

    /// <summary>
    /// Notes each building's new grade answer: adds_grade_&lt;n&gt; when it
    /// stays, leaves_after_grade_&lt;n-1&gt; when it leaves. Seniors are skipped.
    /// </summary>
    protected static void AddGradeNotes(List<MoveUpRunBuilding> buildings, List<WhereQuestion> gradeQuestions)
    {
        foreach (WhereQuestion q in gradeQuestions)
        {
            if (q.Seniors)
            {
                continue;
            }

            // With a ToGrade of 6, staying gives "adds_grade_6" and leaving gives
            // "leaves_after_grade_5". A note already on a building is not added again.
            int number = GradeNumberOf(q.ToGrade);
            string note = q.Answer == Grade_Stay ? "adds_grade_" + number : "leaves_after_grade_" + (number - 1);
            foreach (MoveUpRunBuilding b in buildings)
            {
                if (b.Number == q.BuildingNum.ToString().PadLeft(3, '0') && !b.Notes.Contains(note))
                {
                    b.Notes.Add(note);
                }
            }
        }
    }

    /// <summary>
    /// Every answer the school made, for the run record.
    /// </summary>
    protected List<MoveUpAnswer> RecordAnswers(List<WhereQuestion> groupQuestions, List<WhereQuestion> gradeQuestions)
    {
        // Built from four sources: the whole grade sharing answer, group answers, per-building
        // answers from session, and new-grade answers.
        List<MoveUpAnswer> answers = new List<MoveUpAnswer>();

        // The whole grade sharing choice
        MoveUpAnswer whole = new MoveUpAnswer();
        whole.Question = "whole_grade_sharing";
        whole.Number = "000";
        whole.Name = MoveUpSignature.Clean(DistrictName(), 120);
        whole.Answer = SharingAnswer();
        // AnswerText is "No" only for the No answer and empty otherwise; the run only starts after
        // a No.
        whole.AnswerText = whole.Answer == Sharing_No ? "No" : "";
        answers.Add(whole);

        foreach (WhereQuestion q in groupQuestions)
        {
            MoveUpAnswer a = NewRecordAnswer("group", q);
            // Group_None means the group is not with the district next year, so To and ToText stay
            // empty.
            bool stays = q.Answer != Group_None;
            a.To = stays ? q.Answer : "";
            a.ToText = stays ? MoveUpSignature.Clean(GradeOrGroupName(q.Answer, q.BuildingNum), 120) : "";
            a.Answer = q.Answer;
            a.AnswerText = MoveUpSignature.Clean(q.ChoiceWords[q.Answer] + GroupMoveText(q), 120);
            answers.Add(a);
        }

        Dictionary<string, int> buildinganswers = (Dictionary<string, int>)Session["MoveUp_Answers"];
        foreach (WhereQuestion q in BuildWhereQuestions())
        {
            // Group and new-grade questions are recorded by the other loops, and unanswered
            // questions are skipped, so each answer is recorded once.
            if (q.Group || q.NewGrade || !buildinganswers.ContainsKey(q.Key))
            {
                continue;
            }

            int that_answer = buildinganswers[q.Key];
            MoveUpAnswer a = NewRecordAnswer(Scope_Building, q);
            a.To = q.ToGrade;
            a.ToText = MoveUpSignature.Clean(GradeOrGroupName(q.ToGrade, q.BuildingNum), 120);
            a.Answer = that_answer.ToString().PadLeft(3, '0');
            // An answer equal to the question's own building is recorded as "stays here"; any
            // other number is recorded with that building's name.
            a.AnswerText = that_answer == q.BuildingNum ? "stays here" : MoveUpSignature.Clean(BuildingName(that_answer), 120);
            answers.Add(a);
        }

        foreach (WhereQuestion q in gradeQuestions)
        {
            MoveUpAnswer a = NewRecordAnswer("new_grade", q);
            bool stays = q.Answer == Grade_Stay;
            a.To = stays ? q.ToGrade : "";
            a.ToText = stays ? MoveUpSignature.Clean(q.ToGradeText, 120) : "";
            a.Answer = q.Answer;
            a.AnswerText = stays ? "stays here; adds " + q.ToGradeText : "leaves the district";
            // For seniors, ToText is cleared and the wording describes staying another year or
            // graduating.
            if (q.Seniors)
            {
                a.ToText = "";
                a.AnswerText = stays ? "stays in " + q.ToGradeText + " another year" : "graduates";
            }

            answers.Add(a);
        }

        return answers;
    }

    /// <summary>
    /// One wizard question -> the start of its recorded answer.
    /// </summary>
    protected static MoveUpAnswer NewRecordAnswer(string kind, WhereQuestion question)
    {
        return new MoveUpAnswer
        {
            Question = kind,
            Number = question.BuildingNum.ToString().PadLeft(3, '0'),
            Name = MoveUpSignature.Clean(question.BuildingText, 120),
            From = question.FromGrade,
            FromText = MoveUpSignature.Clean(question.FromGradesText, 120),
            Students = question.Students,
        };
    }

    /// <summary>
    /// " at " and the other building the group moves to, or nothing when it
    /// stays in its own building.
    /// </summary>
    protected string GroupMoveText(WhereQuestion question)
    {
        // Rows with this building and grade are scanned, and the first one whose destination is
        // another building supplies the name.
        DataRow[] rows = ((DataTable)Session["MoveUp_UI"]).Select("FromBuildingNum=" + question.BuildingNum + " AND FromGrade='" + question.FromGrade + "'");
        foreach (DataRow r in rows)
        {
            int there = Convert.ToInt32(r["ToBuildingNum"]);
            if (there != question.BuildingNum)
            {
                return " at " + BuildingName(there);
            }
        }

        return "";
    }
}
