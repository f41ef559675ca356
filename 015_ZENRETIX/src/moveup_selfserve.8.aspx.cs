/*
 * Builds the user-facing text for a self-serve move-up between school years and handles the
 * optional feedback question that follows a district's own successful run. The first-step state
 * lives in the session: StillAllowed rebuilds the "MoveUp_UI" table and every answer store when
 * they are lost, and BuildingsInLicenseOrder and SortedRowsFor read that table. ShowFeedback must
 * run before btn_feedback_send_Click, because it stores the run ID in ViewState and the click
 * handler reads it back to find the run record file. The grade helpers turn labels into sort keys
 * and readable names. WriteRunLog appends one tab-separated line per event to a text log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using VellaRio;

public partial class moveup_selfserve : System.Web.UI.Page
{
    // Text for a district that has already moved up into the current year.
    // Buildings still on last year are handed back to the caller.
    protected string MovedUpToThisYearText(out List<MoveUpStageBuilding> stillOnLastYear)
    {
        // Assigned before any return so every path hands back a non-null list; only the
        // partly-moved case replaces it.
        stillOnLastYear = new List<MoveUpStageBuilding>();
        int thisYear = ThisYearAsOfFall();
        string thisYearText = YearLongText(thisYear);
        string lastYearText = YearLongText(thisYear - 1);
        // Runs are looked up by the year's two-digit code, for example thisYear 2024 gives "2425".
        // The loop returns at the first succeeded record, so no record after it is examined.
        foreach (MoveUpRunRecord record in RunsToYear(String.Format("{0:00}{1:00}", thisYear % 100, (thisYear + 1) % 100)))
        {
            // Failed or unfinished runs say nothing about whether the year moved up.
            if (record.Status != "succeeded")
            {
                continue;
            }
            string runDate = RunDateText(record);
            string onDate = runDate.Length > 0 ? " on " + runDate : "";
            // Last year's code, for example 2024 gives "2324", is what HasAdminInfoRow is asked
            // about.
            string lastYearXXYY = String.Format("{0:00}{1:00}", (thisYear - 1) % 100, thisYear % 100);
            List<MoveUpStageBuilding> stillToMove = new List<MoveUpStageBuilding>();
            // A record with no list is treated as having nothing left to move.
            foreach (MoveUpStageBuilding building in record.BuildingsStillToMove ?? new List<MoveUpStageBuilding>())
            {
                int buildingNumber;
                // A building stays on the list when its number does not parse or when
                // HasAdminInfoRow reports a row for last year's code. Unparseable numbers are kept
                // rather than silently dropped.
                if (!Int32.TryParse(building.Number, out buildingNumber) || HasAdminInfoRow(buildingNumber, lastYearXXYY))
                {
                    stillToMove.Add(building);
                }
            }
            if (stillToMove.Count > 0)
            {
                stillOnLastYear = stillToMove;
                // Picks the verb so one building reads "is" and several read "are".
                bool onlyOne = stillToMove.Count == 1;
                return "Part of " + DistrictName() + " moved up from " + lastYearText + " to " + thisYearText + onDate + ". "
                       + StageNamesText(stillToMove) + (onlyOne ? " is" : " are") + " still on " + lastYearText + ".";
            }
            // A Page of "zenretix" means the run was done for the district rather than by it.
            return (record.Page == "zenretix" ? "zenretix moved you up" : "You already moved up")
                   + " from " + lastYearText + " to " + thisYearText + onDate + ".";
        }
        // With no succeeded run on record, a fallback message is still given. For thisYear 2024 it
        // is shown only before July 1, 2024, and only when school-year data for 2023 exists.
        if (DateTime.Today < new DateTime(thisYear, 7, 1)
            && SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(thisYear - 1)))
        {
            return "The move-up from " + lastYearText + " to " + thisYearText + " is already done.";
        }
        // An empty string means there is nothing to report.
        return "";
    }

    /// <summary>
    /// Returns "" when StartedUtc does not parse, so callers such as the " on " text above drop the
    /// date entirely instead of printing a broken one.
    /// </summary>
    protected static string RunDateText(MoveUpRunRecord record)
    {
        DateTime startedUtc;
        if (!MoveUpRunRecord.TryParseUtc(record.StartedUtc, out startedUtc))
        {
            return "";
        }
        // Converted to the server's local time zone before formatting as the full month, day and
        // year.
        return startedUtc.ToLocalTime().ToString("MMMM d, yyyy");
    }

    protected static string SwitchYearText(int yearAsOfFall)
    {
        return "To work in the " + SwitchYearItemText(yearAsOfFall)
               + " school year, go to Switch Year on the right side of this page and choose "
               + SwitchYearItemText(yearAsOfFall) + " from the list.";
    }

    /// <summary>
    /// Gives the full four-digit span, 2024 giving "2024-2025", to match the Switch Year list.
    /// YearLongText uses the short form "2024-25" instead.
    /// </summary>
    protected static string SwitchYearItemText(int yearAsOfFall)
    {
        return yearAsOfFall.ToString() + "-" + (yearAsOfFall + 1).ToString();
    }

    // Offers the optional feedback question after a district's own successful run.
    protected void ShowFeedback(MoveUpRunRecord record)
    {
        // Shown only for a succeeded run that has no answer yet, and only to a user who can run
        // the move-up at district scope.
        MoveUpAccess access = GetAccess();
        if (record == null || record.Status != "succeeded" || record.Feedback != null
            || !access.CanRun || access.Kind != Scope_District)
        {
            return;
        }
        // The run ID is kept in ViewState so that the send button's postback knows which run
        // record to update.
        ViewState["MoveUp_FeedbackRunId"] = record.RunId;
        rbl_feedback.ClearSelection();
        txt_feedback_text.Text = "";
        lbl_feedback_error.Visible = false;
        pnl_feedback.Visible = true;
    }

    protected void btn_feedback_send_Click(object sender, EventArgs e)
    {
        MoveUpAccess access = GetAccess();
        // A missing ViewState entry becomes "", which then fails the pattern check below.
        string runId = ((ViewState["MoveUp_FeedbackRunId"] ?? "").ToString());
        // The ID must be exactly eight digits, an underscore and six digits, anchored at both
        // ends. It is later joined into a file name, so only those characters can reach the path.
        if (!access.CanRun || access.Kind != Scope_District
            || !System.Text.RegularExpressions.Regex.IsMatch(runId, "\\A[0-9]{8}_[0-9]{6}\\z"))
        {
            pnl_feedback.Visible = false;
            update_panel_controls.Update();
            return;
        }

        // Optional question: a rating of 1 to 5, or typed text. Never both empty.
        int ratingNumber;
        // A missing, non-numeric or out-of-range selection counts as no rating rather than an
        // error.
        bool haveRating = Int32.TryParse(rbl_feedback.SelectedValue, out ratingNumber)
                          && ratingNumber >= 1 && ratingNumber <= 5;
        // Only the length of the cleaned text is checked here. Text that cleans down to nothing
        // counts as empty.
        string typedText = MoveUpSignature.Clean(txt_feedback_text.Text, 1000);
        if (!haveRating && typedText.Length == 0)
        {
            lbl_feedback_error.Text = "Pick an answer or type something first. Or just skip this: it's optional.";
            lbl_feedback_error.Visible = true;
            update_panel_controls.Update();
            return;
        }

        string stamp;
        string logFolder;
        // Gives the folder where run records are kept. The run file is found there by its ID.
        MoveUpBilling.LogFolderForThisRequest(out stamp, out logFolder);
        try
        {
            // Load can give null, which the check below handles by writing nothing.
            MoveUpRunRecord record = MoveUpRunRecord.Load(
                Path.Combine(logFolder, "MoveUp_Run_" + runId + ".json"));
            // Only the answer to a real, successful run, once: a second click
            // never overwrites the first answer.
            if (record != null && record.Status == "succeeded" && record.Feedback == null)
            {
                MoveUpFeedback feedback = new MoveUpFeedback();
                // When only text was given, the rating is stored as null.
                feedback.Rating = haveRating ? (int?)ratingNumber : null;
                feedback.Text = typedText;
                feedback.SubmittedUtc = MoveUpRunRecord.UtcText(DateTime.UtcNow);
                record.Feedback = feedback;
                record.Save(logFolder);
                // The log records the rating and its label, such as "4 (label)", or "no rating",
                // plus the text length, such as "12 characters". The typed text itself is not
                // logged.
                WriteRunLog("FEEDBACK", "run " + runId + ": "
                    + (haveRating ? ratingNumber.ToString() + " ("
                       + rbl_feedback.SelectedItem.Text + ")" : "no rating")
                    + ", " + CountText(typedText.Length, "character", "characters"));
            }
        }
        catch (Exception ex)
        {
            // Only the exception's type name goes to the warning log. The panel stays open with an
            // error so the user can retry.
            SqlGenericFunctions.WriteToErrorLogFile(
                SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not save the district's feedback: " + ex.GetType().Name);
            lbl_feedback_error.Text = "Sorry, that didn't go through. You can try again, or skip it.";
            lbl_feedback_error.Visible = true;
            update_panel_controls.Update();
            return;
        }

        // This is also reached when the record was missing or already answered. In that case
        // nothing was saved, but the thanks panel still shows.
        pnl_feedback.Visible = false;
        pnl_feedback_thanks.Visible = true;
        update_panel_controls.Update();
        // The focus call is deferred with a zero timeout and registered on the update panel, so it
        // runs after the partial update has put the thanks element on the page.
        ScriptManager.RegisterStartupScript(
            update_panel_controls, typeof(Page), "MoveUpFeedbackThanks",
            "setTimeout(function () { var t = document.getElementById('mw_feedback_thanks'); if (t) t.focus(); }, 0);", true);
    }

    // "" when we have nowhere to send it: no fake email address.
    protected static string CopyText(MoveUpRunRecord record)
    {
        // The address is HTML-encoded by H because the returned text is markup.
        if (record.SignedBy == null || String.IsNullOrEmpty(record.SignedBy.NotifyEmail))
        {
            return "";
        }
        return "zenretix will email a copy to " + H(record.SignedBy.NotifyEmail)
               + " within about 15 minutes.";
    }

    protected static string RepeatGradeText(int nextYearAsOfFall)
    {
        return "Is anyone staying in the same grade next year? Change their grade in "
               + "Edit > Student Data while you're working in " + YearLongText(nextYearAsOfFall)
               + ". To get there, choose " + SwitchYearItemText(nextYearAsOfFall)
               + " under Switch Year on the right side of the page.";
    }

    /// <summary>
    /// Produces one of two sentence shapes: a zenretix run made at someone's request, or a run
    /// signed by the district's own user. The time part is omitted when SignedUtc does not parse.
    /// </summary>
    protected static string SignedByText(MoveUpSignature signature)
    {
        if (signature == null)
        {
            return "";
        }
        string when = "";
        DateTime signedWhen;
        if (MoveUpRunRecord.TryParseUtc(signature.SignedUtc, out signedWhen))
        {
            // Formatted as the month name and day, then the hour and minute with AM or PM, both in
            // server local time.
            when = ", on " + signedWhen.ToLocalTime().ToString("MMMM d") + " at "
                   + signedWhen.ToLocalTime().ToString("h:mm tt");
        }
        if (signature.Kind == "zenretix")
        {
            return "Moved up by zenretix (" + signature.TypedName + ") at the request of "
                   + signature.RequestedBy + ", " + signature.RequestedByTitle
                   + " (" + signature.RequestedHow + ")" + when + ".";
        }
        // A UserId of -1 adds the JMCADMIN marker after the title.
        return "Signed by " + signature.TypedName + ", " + signature.Title
               + (signature.UserId == -1 ? " (signed in as JMCADMIN)" : "")
               + when + ".";
    }

    /// <summary>
    /// Any reason code other than "held" or "not_open", including null, falls through to the Web
    /// Services text.
    /// </summary>
    protected static string SwitchReasonText(string reason)
    {
        if (reason == "held")
        {
            return "held for this site";
        }
        if (reason == "not_open")
        {
            return "not open for this site";
        }
        return "no recent answer from Web Services";
    }

    // True when the page may carry on with the current session's data. When the
    // session's data is gone but access is still there, starts over at the first step.
    protected bool StillAllowed()
    {
        // Both access and the session table must be present to carry on. Access alone means the
        // session expired or was cleared.
        MoveUpAccess access = GetAccess();
        if (access.CanOpen && Session["MoveUp_UI"] != null)
        {
            return true;
        }
        if (access.CanOpen)
        {
            // Rebuilds the table first, then resets every answer store, the scope and the prefill
            // and signature markers. This keeps the first step from seeing choices left over from
            // before.
            BuildDataTable();
            PopulateMyDataTable();
            Session["MoveUp_Answers"] = new Dictionary<string, int>();
            Session["MoveUp_GradeAnswers"] = new Dictionary<string, string>();
            Session["MoveUp_GroupAnswers"] = new Dictionary<string, string>();
            Session["MoveUp_ModulePicks"] = new Dictionary<string, List<string>>();
            Session["MoveUp_DistrictRequests"] = new MoveUpDistrictRequests();
            Session["MoveUp_Sharing"] = "";
            Session["MoveUp_Scope"] = Scope_All;
            Session["MoveUp_ScopePicks"] = new List<int>();
            Session["MoveUp_Prefilled"] = null;
            Session["MoveUp_ReviewedSignature"] = null;
            ShowReadyStep();
            return false;
        }
        // With no access at all, the reason from WhyNot is shown as a line the user can act on.
        List<ReadyCheck> checks = new List<ReadyCheck>();
        checks.Add(ReadyCheck.FixLine("Your access changed while this page was open.", access.WhyNot));
        ShowChecks(checks, true);
        return false;
    }

    protected static string H(string text)
    {
        return HttpUtility.HtmlEncode(text);
    }

    protected int ThisYearAsOfFall()
    {
        // The fall year comes from the session. Convert.ToInt16 returns 0 for a missing (null)
        // value.
        return Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    }

    protected int NextYearAsOfFall()
    {
        return ThisYearAsOfFall() + 1;
    }

    protected string NextYearXXYY()
    {
        int nextYear = NextYearAsOfFall();
        // Wraps with % 100, for example next year 2025 gives "2526" and 2099 gives "9900".
        return String.Format("{0:00}{1:00}", nextYear % 100, (nextYear + 1) % 100);
    }

    protected static string YearLongText(int yearAsOfFall)
    {
        // For example 2024 gives "2024-25", and 2099 gives "2099-00" through % 100.
        return yearAsOfFall.ToString() + "-" + String.Format("{0:00}", (yearAsOfFall + 1) % 100);
    }

    protected static string DistrictName()
    {
        // The name of the licence entry at index 0 is used as the district name.
        return Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
    }

    protected static string BuildingName(int bldgNum)
    {
        return MoveUpBilling.BuildingName(bldgNum);
    }

    // Licensed buildings first, in licence order, then any other building that has rows.
    protected List<int> BuildingsInLicenseOrder()
    {
        List<int> buildings = new List<int>();
        // The count comes from the session. Entries numbered 0 and repeated numbers are skipped.
        int buildingCount = Convert.ToInt32(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
        for (int index = 0; index < buildingCount; index++)
        {
            int buildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(index).lic_Number);
            if (buildingNumber != 0 && !buildings.Contains(buildingNumber))
            {
                buildings.Add(buildingNumber);
            }
        }
        // Buildings that appear only in the session table are appended after the licensed ones so
        // their rows still show. This needs Session["MoveUp_UI"] to be set.
        foreach (DataRow row in ((DataTable)Session["MoveUp_UI"]).Rows)
        {
            int fromBuilding = Convert.ToInt32(row["FromBuildingNum"]);
            if (!buildings.Contains(fromBuilding))
            {
                buildings.Add(fromBuilding);
            }
        }
        return buildings;
    }

    protected List<DataRow> SortedRowsFor(int bldgNum)
    {
        // Rows are filtered by source building and then ordered by GradeSortKey. List.Sort is not
        // stable, so rows with equal keys may come out in any order.
        List<DataRow> rows = new List<DataRow>(
            ((DataTable)Session["MoveUp_UI"]).Select("FromBuildingNum=" + bldgNum.ToString()));
        rows.Sort((a, b) => GradeSortKey(a["FromGrade"].ToString()).CompareTo(GradeSortKey(b["FromGrade"].ToString())));
        return rows;
    }

    protected static int GradeNumberOf(string gradeLabel)
    {
        int gradeNumber;
        int groupNumber;
        MoveUpBilling.GradeAndGroupFromLabel(gradeLabel, out gradeNumber, out groupNumber);
        return gradeNumber;
    }

    /// <summary>
    /// Keys put PS (0) and EC (1) first, then the kindergarten variants HK, KA to KD and KG (2 to
    /// 7), grades 1 to 12 as 11 to 22, Adult as 50 and anything else as 60. For example, "KB" gets
    /// 4 and grade 3 gets 13.
    /// </summary>
    protected static int GradeSortKey(string gradeLabel)
    {
        switch (gradeLabel)
        {
            case "PS": return 0;
            case "EC": return 1;
            case "HK": return 2;
            case "KA": return 3;
            case "KB": return 4;
            case "KC": return 5;
            case "KD": return 6;
            case "KG": return 7;
            case "Adult": return 50;
            default:
                int gradeNumber = GradeNumberOf(gradeLabel);
                if (gradeNumber < 1 || gradeNumber > 12)
                {
                    return 60;
                }
                return 10 + gradeNumber;
        }
    }

    protected static string GradeName(string gradeLabel)
    {
        switch (gradeLabel)
        {
            case "KG":
                return "Kindergarten";
            case "KA":
            case "KB":
            case "KC":
            case "KD":
            case "HK":
                return "Kindergarten (" + gradeLabel + ")";
            case "EC":
                return "Early childhood (EC)";
            case "PS":
                return "Preschool (PS)";
            case "Adult":
                return "Adults";
            default:
                int gradeNumber = GradeNumberOf(gradeLabel);
                if (gradeNumber >= 1 && gradeNumber <= 12)
                {
                    // Only 1, 2 and 3 get special suffixes, so 11, 12 and 13 correctly read
                    // "11th", "12th" and "13th".
                    string suffix = "th";
                    if (gradeNumber == 1)
                    {
                        suffix = "st";
                    }
                    else if (gradeNumber == 2)
                    {
                        suffix = "nd";
                    }
                    else if (gradeNumber == 3)
                    {
                        suffix = "rd";
                    }
                    return gradeNumber.ToString() + suffix + " grade";
                }
                // Labels with no grade number from 1 to 12 are returned unchanged.
                return gradeLabel;
        }
    }

    protected static string GradersName(int gradeNumber)
    {
        if (gradeNumber == 0)
        {
            return "kindergartners";
        }
        // Relies on GradeName's " grade" ending, so 5 gives "5th graders". Numbers outside 1 to 12
        // come back as the bare label, with no replacement.
        return GradeName(gradeNumber.ToString()).Replace(" grade", " graders");
    }

    protected static string GraderName(int gradeNumber)
    {
        if (gradeNumber == 0)
        {
            return "kindergartner";
        }
        return GradeName(gradeNumber.ToString()).Replace(" grade", " grader");
    }

    protected static string AGraderName(int gradeNumber)
    {
        // "an" goes before 8 and 11 because "8th" and "11th" are read aloud starting with a vowel
        // sound.
        string article = (gradeNumber == 8 || gradeNumber == 11) ? "an " : "a ";
        return article + GraderName(gradeNumber);
    }

    protected static string OneOrMany(int count, string one, string many)
    {
        return count == 1 ? one : many;
    }

    protected static string LinesHtml(List<string> lines)
    {
        List<string> encoded = new List<string>();
        foreach (string line in lines)
        {
            // Each line is encoded before joining, so the only markup in the result is the <br />
            // separators.
            encoded.Add(H(line));
        }
        return String.Join("<br />", encoded.ToArray());
    }

    protected static string JoinWithAnd(List<string> items)
    {
        if (items.Count <= 1)
        {
            return String.Join("", items.ToArray());
        }
        // For example ["a", "b", "c"] gives "a, b and c" with no comma before "and". An empty list
        // gives "" and a single item gives itself.
        return String.Join(", ", items.GetRange(0, items.Count - 1).ToArray()) + " and " + items[items.Count - 1];
    }

    protected static string CountText(int count, string one, string many)
    {
        // "N0" adds the culture's digit grouping, so 1234 gives "1,234 characters".
        return count.ToString("N0") + " " + (count == 1 ? one : many);
    }

    protected static string GradesText(List<string> gradeLabels)
    {
        return GradesText(gradeLabels, null);
    }

    // "Kindergarten to 5th grade" for three or more grades in a row, else a list.
    protected static string GradesText(List<string> gradeLabels, Dictionary<string, string> groupNames)
    {
        // Labels are sorted by GradeSortKey before the range test, so input order does not matter.
        List<string> sortedLabels = new List<string>(gradeLabels);
        sortedLabels.Sort((a, b) => GradeSortKey(a).CompareTo(GradeSortKey(b)));
        List<int> gradeNumbers = new List<int>();
        bool isRange = true;
        foreach (string label in sortedLabels)
        {
            int gradeNumber = GradeNumberOf(label);
            // A group grade with its own name that does not start with "Kindergarten" must be
            // shown by that name, so it breaks the range form.
            bool namedGroup = groupNames != null && IsGroupGrade(label) && groupNames.ContainsKey(label)
                              && !groupNames[label].StartsWith("Kindergarten", StringComparison.OrdinalIgnoreCase);
            if (label == "PS" || label == "EC" || label == "HK" || gradeNumber > 12 || namedGroup)
            {
                isRange = false;
            }
            else
            {
                // A repeated grade number is skipped without breaking the range, so several labels
                // with the same number count once.
                if (gradeNumbers.Count > 0 && gradeNumber == gradeNumbers[gradeNumbers.Count - 1])
                {
                    continue;
                }
                // A gap breaks the range. Labels whose grade numbers are 3, 4 and 5 give "3rd
                // grade to 5th grade", while 3 and 5 fall back to the list "3rd grade and 5th
                // grade".
                if (gradeNumbers.Count > 0 && gradeNumber != gradeNumbers[gradeNumbers.Count - 1] + 1)
                {
                    isRange = false;
                }
            }
            gradeNumbers.Add(gradeNumber);
        }
        // Two grades are listed rather than written as a range. A first number of 0 is written as
        // "Kindergarten".
        if (isRange && gradeNumbers.Count >= 3)
        {
            return (gradeNumbers[0] == 0 ? "Kindergarten" : GradeName(gradeNumbers[0].ToString()))
                   + " to " + GradeName(gradeNumbers[gradeNumbers.Count - 1].ToString());
        }
        List<string> names = new List<string>();
        foreach (string label in sortedLabels)
        {
            // The list form uses the group's own name where one is given and the grade name
            // otherwise.
            names.Add(groupNames != null && groupNames.ContainsKey(label) ? groupNames[label] : GradeName(label));
        }
        return JoinWithAnd(names);
    }

    /// <summary>
    /// Like RunDateText, but it gives the month, day and clock time without the year, and "" when
    /// the start time does not parse.
    /// </summary>
    protected static string RunStartedText(MoveUpRunRecord record)
    {
        DateTime startedUtc;
        if (!MoveUpRunRecord.TryParseUtc(record.StartedUtc, out startedUtc))
        {
            return "";
        }
        DateTime startedLocal = startedUtc.ToLocalTime();
        return startedLocal.ToString("MMMM d") + " at " + startedLocal.ToString("h:mm tt");
    }

    protected static string RunByText(MoveUpRunRecord record)
    {
        // An zenretix run is credited to zenretix even when a typed name is present.
        if (record.Page == "zenretix" || (record.SignedBy != null && record.SignedBy.Kind == "zenretix"))
        {
            return "zenretix";
        }
        // A district run is credited to the typed name. With neither a zenretix marker nor a typed
        // name, the result is "".
        if (record.SignedBy != null && !String.IsNullOrEmpty(record.SignedBy.TypedName))
        {
            return record.SignedBy.TypedName;
        }
        return "";
    }

    // The last school day of the current year, or "" once it has passed or is unknown.
    protected string LastDayOfSchoolText()
    {
        // Both table names are built from the session's SQL year. The admin-info table uses
        // building 0.
        string sqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string adminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", sqlYear, 0);
        string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", sqlYear);
        DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(d.DayDate,'%Y-%m-%d') AS LastDay FROM " + adminInfoTable
            + " a JOIN " + dayNamesTable + " d ON d.DayNumber = a.LastSchoolDayNumber;");
        DateTime lastDay;
        // Only the first row is read. No row, or a date that does not parse as yyyy-MM-dd, gives
        // "".
        if (result.Rows.Count == 0
            || !DateTime.TryParseExact(result.Rows[0]["LastDay"].ToString(), "yyyy-MM-dd",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out lastDay))
        {
            return "";
        }
        // The last day itself already counts as passed, so on that day the result is "".
        if (DateTime.Today >= lastDay)
        {
            return "";
        }
        return lastDay.ToString("MMMM d");
    }

    protected void WriteRunLog(string status, string detail)
    {
        try
        {
            string warningDownload = SqlGenericFunctions.BuildWarningLogPath();
            // The folder is the warning log path up to its last '/', mapped to disk. A path with
            // no '/' throws here and is handled by the catch.
            string warningFolder = HttpContext.Current.Server.MapPath(
                warningDownload.Substring(0, warningDownload.LastIndexOf('/')));
            Directory.CreateDirectory(warningFolder);
            string login = CurrentUserSettings.GetCurrentUserSettings().UserName;
            // Each line holds the local time, login, status and detail, separated by tabs and
            // ended with CRLF, appended in UTF-8.
            string line = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + login
                          + "\t" + status + "\t" + detail;
            File.AppendAllText(Path.Combine(warningFolder, "MoveUp_SelfServe_RunLog.txt"), line + "\r\n", Encoding.UTF8);
        }
        catch (Exception ex)
        {
            try
            {
                // The failure itself is reported by exception type only, to the warning log.
                SqlGenericFunctions.WriteToErrorLogFile(
                    SqlGenericFunctions.BuildWarningLogPath(),
                    "Move up (self-serve) run log line " + status + " could not be written: " + ex.GetType().Name);
            }
            catch (Exception) { /* a failed log line must never fail a run */ }
        }
    }
}
