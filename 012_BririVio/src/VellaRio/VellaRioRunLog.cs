using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VellaRio
{
    /// <summary>
    /// One move-up run's record, saved as a JSON file in the database's log folder.
    /// </summary>
    public class MoveUpRunRecord
    {
        public const int CurrentSchema = 1;

        public const string FilePrefix = "MoveUp_Run_";
        public const string FileExtension = ".json";

        public const string Status_Running = "running";
        public const string Status_Succeeded = "succeeded";
        public const string Status_Failed = "failed";
        public const string Status_Interrupted = "interrupted";

        public const string Page_SelfServe = "selfserve";
        public const string Page_ZENRETIX = "zenretix";

        // Done means every step of the undo ran; partial means something failed part-way through.
        public const string Undo_Done = "done";
        public const string Undo_Partial = "partial";

        // A run still flagged running after this long is reported as interrupted rather than left
        // looking live forever.
        public const int MinutesBeforeInterrupted = 20;

        // Written as "schema" so a reader can tell a future layout from this one.
        [JsonProperty("schema")] public int Schema { get; set; }
        [JsonProperty("runId")] public string RunId { get; set; }
        [JsonProperty("host")] public string Host { get; set; }
        [JsonProperty("page")] public string Page { get; set; }
        // Who ran it.
        [JsonProperty("user")] public string User { get; set; }
        // This run's rows come FROM FromYear and land in ToYear.
        [JsonProperty("fromYear")] public string FromYear { get; set; }
        [JsonProperty("toYear")] public string ToYear { get; set; }
        [JsonProperty("otherDatabase")] public bool OtherDatabase { get; set; }
        [JsonProperty("appended")] public bool Appended { get; set; }
        [JsonProperty("startedUtc")] public string StartedUtc { get; set; }
        [JsonProperty("finishedUtc")] public string FinishedUtc { get; set; }
        [JsonProperty("status")] public string Status { get; set; }
        // Which step failed - blank on success.
        [JsonProperty("failedStep")] public string FailedStep { get; set; }
        // Nullable so older log records (which lack StudentsMoving) decode as null instead of
        // defaulting to 0.
        [JsonProperty("studentsMoving")] public int? StudentsMoving { get; set; }
        [JsonProperty("day45Rule")] public string Day45Rule { get; set; }
        [JsonProperty("buildings")] public List<MoveUpRunBuilding> Buildings { get; set; }
        [JsonProperty("billingError")] public string BillingError { get; set; }
        // When this run was itself an undo: "done" or "partial". Blank for every run that was
        // not an undo.
        [JsonProperty("undo")] public string Undo { get; set; }
        [JsonProperty("notCarriedForward")] public List<string> NotCarriedForward { get; set; }
        [JsonProperty("signedBy")] public MoveUpSignature SignedBy { get; set; }
        [JsonProperty("moduleRequests")] public List<MoveUpModuleRequest> ModuleRequests { get; set; }
        [JsonProperty("answers")] public List<MoveUpAnswer> Answers { get; set; }
        [JsonProperty("stateBuildings")] public List<MoveUpStateBuildingCheck> StateBuildings { get; set; }
        [JsonProperty("districtRequests")] public MoveUpDistrictRequests DistrictRequests { get; set; }
        [JsonProperty("feedback")] public MoveUpFeedback Feedback { get; set; }

        // Which page of the move-up a run reached.
        [JsonProperty("stage")] public int Stage { get; set; }

        // Whether this run placed attendance months; true unless a run flips it.
        [JsonProperty("billed")] public bool Billed { get; set; }

        [JsonProperty("buildingsThisRun")]
        public List<MoveUpStageBuilding> BuildingsThisRun { get; set; }

        [JsonProperty("buildingsMovedBefore")]
        public List<MoveUpStageBuilding> BuildingsMovedBefore { get; set; }

        [JsonProperty("buildingsStillToMove")]
        public List<MoveUpStageBuilding> BuildingsStillToMove { get; set; }
        [JsonProperty("catchUpStudents")] public int CatchUpStudents { get; set; }
        // Identifies the app process that wrote this file. A "running" record whose instance
        // differs from the current one was interrupted mid-flight, so it is never seen as live.
        [JsonProperty("appInstance")] public string AppInstance { get; set; }

        /// <summary>
        /// Random per process, so every app restart or recycle yields a new value and orphans the
        /// "running" records the old process wrote.
        /// </summary>
        private static readonly string ThisAppInstance = Guid.NewGuid().ToString("N");

        public MoveUpRunRecord()
        {
            Schema = CurrentSchema;
            // Stage counts pages from 1, so a fresh record already sits on the first page.
            Stage = 1;    // a run begins at page 1
            Billed = true; // a run begins billed
            Buildings = new List<MoveUpRunBuilding>();
            FailedStep = "";
            BillingError = "";
            FinishedUtc = "";
            Undo = "";   // a run begins as nothing; a run that was itself an undo writes done / partial
            NotCarriedForward = new List<string>();
            ModuleRequests = new List<MoveUpModuleRequest>();
            Answers = new List<MoveUpAnswer>();
        }

        public static MoveUpRunRecord StartNew(string page, string host, string user,
            string fromYear, string toYear)
        {
            MoveUpRunRecord r = new MoveUpRunRecord();
            // Second resolution, local time: two runs started in the same second get the same
            // RunId and so the same file name, and the later Save replaces the earlier record.
            r.RunId = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
            r.Page = page;
            // Trailing dots are dropped so "host.example." and "host.example" record the same
            // host.
            r.Host = host == null ? null : host.TrimEnd('.');
            r.User = user;
            r.FromYear = fromYear;
            r.ToYear = toYear;
            r.StartedUtc = UtcText(DateTime.UtcNow);
            r.Status = Status_Running;
            r.AppInstance = ThisAppInstance;
            return r;
        }

        public void MarkFinished(string status, string failedStep)
        {
            Status = status;
            // A null failedStep is stored as blank, the same as a success.
            FailedStep = failedStep ?? "";
            // FinishedUtc is set on every call, so calling again overwrites the earlier finish
            // time.
            FinishedUtc = UtcText(DateTime.UtcNow);
        }

        /// <summary>
        /// The readable status for reports and the log page: a record still marked running
        /// after the copy should have ended belonged to a process that died, so it shows
        /// Status_Interrupted rather than looking live forever. A record from a DIFFERENT
        /// process instance is no one's - the restart killed its process - so it is
        /// interrupted whatever its age.
        /// </summary>
        public string EffectiveStatus(DateTime nowUtc)
        {
            if (Status != Status_Running) return Status;
            // Checked before age: a record from another process is interrupted even one minute
            // after it started.
            if (AppInstance != ThisAppInstance) return Status_Interrupted;
            DateTime started;
            // An unparsable or missing StartedUtc cannot be aged, so it is treated as interrupted
            // rather than live.
            if (!TryParseUtc(StartedUtc, out started)) return Status_Interrupted;
            // Strictly greater than: a run exactly 20 minutes old still reads running; at 20
            // minutes and 1 second it reads interrupted.
            if (nowUtc - started > TimeSpan.FromMinutes(MinutesBeforeInterrupted)) return Status_Interrupted;
            return Status_Running;
        }

        /// <summary>
        /// The record as written, with the process-instance bookkeeping key removed and Status
        /// shown as EffectiveStatus gives it - so a record killed mid-copy reads "interrupted",
        /// not "running" forever.
        /// </summary>
        public JObject ToReport(DateTime nowUtc)
        {
            // Serializes through the same JsonProperty names as Save, so report keys match the
            // file's keys.
            JObject report = JObject.FromObject(this);
            report.Remove("appInstance");
            // Only the report changes; the record's own Status stays as written.
            report["status"] = EffectiveStatus(nowUtc);
            // Host is trimmed again here for records written before StartedNew trimmed it, or set
            // directly.
            if (Host != null) report["host"] = Host.TrimEnd('.');
            return report;
        }

        public string FileName()
        {
            return FilePrefix + RunId + FileExtension;
        }

        /// <summary>writes atomically: a reader never sees a half-written file</summary>
        public void Save(string logFolderFull)
        {
            Directory.CreateDirectory(logFolderFull);
            string final = Path.Combine(logFolderFull, FileName());
            // The temp file sits in the same folder as the target, so the Replace or Move stays
            // within one volume.
            string temp = final + ".tmp";
            // UTF8Encoding(false) writes no byte-order mark.
            File.WriteAllText(temp, JsonConvert.SerializeObject(this, Formatting.Indented),
                new UTF8Encoding(false));
            // File.Move throws if the target exists, so an existing record is swapped in with
            // File.Replace instead; passing null keeps no backup copy.
            if (File.Exists(final))
            {
                // A crash after WriteAllText but before this leaves a stray .tmp file; the
                // "*.json" pattern in LoadRecent does not pick it up.
                File.Replace(temp, final, null);
            }
            else
            {
                File.Move(temp, final);
            }
        }

        public static MoveUpRunRecord Load(string path)
        {
            // Throws on malformed JSON; LoadRecent catches that per file.
            MoveUpRunRecord run = JsonConvert.DeserializeObject<MoveUpRunRecord>(File.ReadAllText(path, Encoding.UTF8));
            // A file without a RunId is treated as not a record at all and yields null.
            if (run == null || string.IsNullOrEmpty(run.RunId)) return null;
            // Lists and Undo are refilled because a JSON null, or a missing key in an older file,
            // can leave them null despite the constructor.
            if (run.Buildings == null) run.Buildings = new List<MoveUpRunBuilding>();
            if (run.Undo == null) run.Undo = "";
            if (run.NotCarriedForward == null) run.NotCarriedForward = new List<string>();
            if (run.ModuleRequests == null) run.ModuleRequests = new List<MoveUpModuleRequest>();
            if (run.Answers == null) run.Answers = new List<MoveUpAnswer>();
            return run;
        }

        /// <summary>
        /// Newest runs first, at most maxCount, from the last maxAgeDays. File names sort in
        /// date order, so file names are enough - no file times to trust.
        /// </summary>
        public static List<MoveUpRunRecord> LoadRecent(string logFolderFull, int maxAgeDays, int maxCount)
        {
            List<MoveUpRunRecord> runs = new List<MoveUpRunRecord>();
            if (String.IsNullOrEmpty(logFolderFull) || !Directory.Exists(logFolderFull)) return runs;
            // Only files named MoveUp_Run_*.json are read; other files in the folder are ignored.
            string[] files = Directory.GetFiles(logFolderFull, FilePrefix + "*" + FileExtension);
            // RunId is yyyyMMdd_HHmmss, fixed width with the largest unit first, so an ordinal
            // sort of the names is a date sort; reversing puts the newest first.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            Array.Reverse(files);
            // A negative maxAgeDays moves the cutoff into the future and excludes every record.
            DateTime cutoff = DateTime.UtcNow.AddDays(-maxAgeDays);
            foreach (string file in files)
            {
                // maxCount of zero or less returns an empty list; only successfully loaded records
                // within the age window count toward it.
                if (runs.Count >= maxCount) break;
                MoveUpRunRecord run;
                try
                {
                    run = Load(file);
                }
                catch (Exception)
                {
                    continue; // one unreadable file must not empty the log page
                }
                DateTime started;
                // The age test uses StartedUtc from inside the file, not the name, so a file whose
                // StartedUtc cannot be parsed is skipped.
                if (run != null && TryParseUtc(run.StartedUtc, out started) && started >= cutoff)
                {
                    runs.Add(run);
                }
            }
            return runs;
        }

        /// <summary>folder is passed WITHOUT a trailing slash: ~/App_Data/Logs/&lt;Database&gt;</summary>
        public static string LogFolderForDatabase(string databaseName)
        {
            // The database name is appended as a path segment, e.g. "Springfield" maps to the
            // site's App_Data/Logs/Springfield folder.
            return HostingEnvironment.MapPath("~/App_Data/Logs/" + databaseName);
        }

        public static string UtcText(DateTime utc)
        {
            // Whole seconds only; for example 2024-09-01 13:05:07.900 UTC becomes
            // "2024-09-01T13:05:07Z".
            return utc.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        }

        public static bool TryParseUtc(string text, out DateTime utc)
        {
            // Must stay the same format as UtcText; any other layout, including fractional
            // seconds, fails to parse.
            return DateTime.TryParseExact(text, "yyyy-MM-ddTHH:mm:ssZ",
                CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utc);
        }
    }

    /// <summary>
    /// One building's row of what a run did.
    /// </summary>
    public class MoveUpRunBuilding
    {
        public const string Note_PsInGrade0 = "ps_in_grade0";
        public const string Note_NoDay45 = "no_day45";
        public const string Note_NoCalendar = "no_calendar";
        /// <summary>
        /// The prefix is followed by a grade, giving notes such as adds_grade_N.
        /// </summary>
        public const string Note_AddsGradePrefix = "adds_grade_";
        public const string Note_LeavesAfterGradePrefix = "leaves_after_grade_";

        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("day45Date")] public string Day45Date { get; set; }
        [JsonProperty("day45Membership")] public int? Day45Membership { get; set; }
        [JsonProperty("roster")] public int Roster { get; set; }
        [JsonProperty("moving")] public int? Moving { get; set; }
        [JsonProperty("nextYearExpected")] public int? NextYearExpected { get; set; }
        [JsonProperty("nextYearFound")] public int? NextYearFound { get; set; }
        // Building notes: ps_in_grade0, no_day45, no_calendar, adds_grade_N, leaves_after_grade_N.
        [JsonProperty("notes")] public List<string> Notes { get; set; }

        public MoveUpRunBuilding()
        {
            Day45Date = "";
            Notes = new List<string>();
        }
    }

    /// <summary>
    /// A building as listed on a run's stage pages: its number and name.
    /// </summary>
    public class MoveUpStageBuilding
    {
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        public MoveUpStageBuilding() { }
    }

    /// <summary>
    /// One answered question: which building, what was picked (code and label), and the
    /// student count.
    /// </summary>
    public class MoveUpAnswer
    {
        public const string Question_Building = "building";
        public const string Question_NewGrade = "new_grade";
        public const string Question_Group = "group";
        public const string Question_WholeGradeSharing = "whole_grade_sharing";

        [JsonProperty("question")] public string Question { get; set; }
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("from")] public string From { get; set; }
        [JsonProperty("fromText")] public string FromText { get; set; }
        [JsonProperty("to")] public string To { get; set; }
        [JsonProperty("toText")] public string ToText { get; set; }
        [JsonProperty("answer")] public string Answer { get; set; }
        [JsonProperty("answerText")] public string AnswerText { get; set; }
        [JsonProperty("students")] public int Students { get; set; }

        public MoveUpAnswer()
        {
            Question = "";
            Number = "";
            Name = "";
            From = "";
            FromText = "";
            To = "";
            ToText = "";
            Answer = "";
            AnswerText = "";
        }
    }

    /// <summary>
    /// What the district asked for: new building names, the sandbox and online-payments
    /// switches, and a note.
    /// </summary>
    public class MoveUpDistrictRequests
    {
        public const int MaxNewBuildings = 5;
        public const int MaxBuildingNameLength = 60;
        public const int MaxNoteLength = 1000;

        [JsonProperty("newBuildings")] public List<string> NewBuildings { get; set; }
        [JsonProperty("sandbox")] public bool Sandbox { get; set; }
        [JsonProperty("onlinePayments")] public bool OnlinePayments { get; set; }
        [JsonProperty("onlinePaymentsOffered")] public bool OnlinePaymentsOffered { get; set; }
        [JsonProperty("note")] public string Note { get; set; }

        public MoveUpDistrictRequests()
        {
            NewBuildings = new List<string>();
            Note = "";
        }

        /// <summary>Anything asked for at all - the caller skips its whole block when nothing.</summary>
        public bool Any()
        {
            // OnlinePaymentsOffered is not counted: offering the switch alone is not a request.
            return (NewBuildings != null && NewBuildings.Count > 0) || Sandbox || OnlinePayments
                || !string.IsNullOrEmpty(Note);
        }
    }

    /// <summary>
    /// The reader's feedback on a run: an optional rating and text, and when it was sent.
    /// </summary>
    public class MoveUpFeedback
    {
        public const int MaxTextLength = 1000;

        [JsonProperty("rating")] public int? Rating { get; set; }
        [JsonProperty("text")] public string Text { get; set; }
        [JsonProperty("submittedUtc")] public string SubmittedUtc { get; set; }

        public MoveUpFeedback()
        {
            Text = "";
            SubmittedUtc = "";
        }
    }

    /// <summary>
    /// One building found by the state-building check, with its counts.
    /// </summary>
    public class MoveUpStateBuildingCheck
    {
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("missing")] public int Missing { get; set; }
        [JsonProperty("notListed")] public int NotListed { get; set; }
        public MoveUpStateBuildingCheck() { }
    }

    /// <summary>
    /// What a building asked for on the module question, with the modules it requested.
    /// </summary>
    public class MoveUpModuleRequest
    {
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("modules")] public List<MoveUpModule> Modules { get; set; }
        public MoveUpModuleRequest() { Modules = new List<MoveUpModule>(); }
    }

    public class MoveUpModule
    {
        [JsonProperty("key")] public string Key { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        public MoveUpModule() { }
    }

    /// <summary>
    /// The "I'm the authorized user" attestation: who signed, whether they work for the
    /// district or for ZENRETIX, whose authority they were acting under, and a plain-words
    /// statement of that.
    /// </summary>
    public class MoveUpSignature
    {
        public const string Kind_District = "district";
        public const string Kind_ZENRETIX = "zenretix";

        // Maximum lengths for the signature fields.
        public const int MaxNameLength = 100;
        public const int MaxHowLength = 120;
        /// <summary>
        /// 254 characters is the longest e-mail address usable in an SMTP path.
        /// </summary>
        public const int MaxEmailLength = 254;
        public const int MaxNotifyEmailLength = 120;
        public const int MaxPhoneLength = 30;
        public const int MaxStatementLength = 400;
        /// <summary>
        /// 45 characters fits the longest textual IPv6 address, including an embedded IPv4 tail.
        /// </summary>
        public const int MaxIpLength = 45;

        // Who this attestation is FROM: "district" or "zenretix".
        [JsonProperty("kind")] public string Kind { get; set; }
        [JsonProperty("userId")] public int UserId { get; set; }
        [JsonProperty("userName")] public string UserName { get; set; }
        [JsonProperty("email")] public string Email { get; set; }
        // Optional second address.
        [JsonProperty("notifyEmail")] public string NotifyEmail { get; set; }
        // Optional.
        [JsonProperty("phone")] public string Phone { get; set; }
        // What they typed.
        [JsonProperty("typedName")] public string TypedName { get; set; }
        // Optional role the signer affirmed they hold.
        [JsonProperty("title")] public string Title { get; set; }
        // Whose authority, and the relationship.
        [JsonProperty("requestedBy")] public string RequestedBy { get; set; }
        // Optional: the requester's own title, kept apart from the signer's Title above.
        [JsonProperty("requestedByTitle")] public string RequestedByTitle { get; set; }
        [JsonProperty("requestedHow")] public string RequestedHow { get; set; }
        // The readable sentence of the attestation.
        [JsonProperty("statement")] public string Statement { get; set; }
        // When the attestation was captured.
        [JsonProperty("signedUtc")] public string SignedUtc { get; set; }
        [JsonProperty("ip")] public string Ip { get; set; }
        [JsonProperty("passwordChecked")] public bool PasswordChecked { get; set; }

        public MoveUpSignature()
        {
            Kind = "";
            UserName = "";
            Email = "";
            NotifyEmail = "";
            Phone = "";
            Title = "";
            TypedName = "";
            RequestedBy = "";
            RequestedByTitle = "";
            RequestedHow = "";
            Statement = "";
            SignedUtc = "";
            Ip = "";
        }

        /// <summary>
        /// One-line, length-capped, control-characters-removed cleaning for anything that will
        /// be logged or emailed.
        /// </summary>
        public static string Clean(string text, int maxLength)
        {
            // Null and empty both give an empty string, never null.
            if (String.IsNullOrEmpty(text)) return "";
            StringBuilder one = new StringBuilder();
            foreach (char c in text)
            {
                // Tabs, newlines and other control characters become spaces, so the result is
                // always one line.
                char ch = (char.IsControl(c) || char.IsWhiteSpace(c)) ? ' ' : c;
                // collapses runs of spaces and cannot lead with one
                if (ch == ' ' && (one.Length == 0 || one[one.Length - 1] == ' ')) continue;
                one.Append(ch);
            }
            string clean = one.ToString().Trim();
            // Cutting may end on a space, so the result is trimmed again and can be shorter than
            // maxLength; a maxLength below zero makes Substring throw.
            return clean.Length <= maxLength ? clean : clean.Substring(0, maxLength).Trim();
        }
    }
}
