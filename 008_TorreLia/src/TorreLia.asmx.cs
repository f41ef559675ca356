using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;

using System.Threading;

using MySql.Data.MySqlClient;

using SolviVex;

namespace TorreLia
{
    /// <summary>
    /// Summary description for TorreLia
    /// </summary>
    [WebService(Namespace = "http://jmcinc.com/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class TorreLia : System.Web.Services.WebService
    {
        /// <summary>
        /// Highest period number a mask can mark: periodMask arrays hold MAX_PERIODS + 1 = 10
        /// entries, indexed 0..9 by period number, so a block that runs past period 9 is cut off at
        /// 9.
        /// </summary>
        public const int MAX_PERIODS = 9;

        /// <summary>
        /// Upper bound on requests per student. The course_reqs arrays have TOTAL_STU_COURSES + 1 =
        /// 61 slots, and BuildCrsReqs stops filling at 60, so slot 60 always keeps course_req 0.
        /// The search loops and the combination recursion rely on that zero entry to know where the
        /// list ends.
        /// </summary>
        public const int TOTAL_STU_COURSES = 60;

        /// <summary>
        /// Sentinel -1 used for "no section chosen" in save_sec_index, for empty tp slots and for
        /// padding entries' refBackIndex; find_schedule reads save_sec_index[0] == NOT_SCHEDULED as
        /// "no solution saved".
        /// </summary>
        public const int NOT_SCHEDULED = -1;

        /// <summary>
        /// Passed as the use_prereq and use_caps arguments of find_schedule and score_it, so
        /// capacity and prerequisite checks always take part in scheduling.
        /// </summary>
        public const bool USE_PREREQS = true;
        public const bool USE_CAPS = true;
        public const bool CHK_OVERLOADED = false;

        public const bool USE_ALTERNATE_SCHGRADE_TABLE = false;

        /// <summary>
        /// Per-student search time budgets in seconds. Both entry points choose one by batch size:
        /// more than 12 students gives MANY_TIME_OUT_SECS (180), fewer than 4 gives
        /// INDIV_TIME_OUT_SECS (600), anything else gives FEW_TIME_OUT_SECS (300). The choice is
        /// copied into TIME_OUT_SECS, which is measured from gOldTime.
        /// </summary>
        protected int MANY_TIME_OUT_SECS = 180;
        protected int FEW_TIME_OUT_SECS = 300;
        protected int INDIV_TIME_OUT_SECS = 600;

        protected int TIME_OUT_SECS = 180;

        /// <summary>
        /// While true and the schedule choice is unchanged, LoadCourseData keeps the existing
        /// crsdata. Both entry points call it with force_reload set, which clears this flag first.
        /// </summary>
        protected bool data_is_current = false;

        // In the web service, the scheduling base unit is designated as ScheduleChoice
        // and the allowable values are:
        // 0 = Calendar Year
        // 1 = Second Semester
        // 2 = Trimesters 2 and 3
        // 3 = Trimester 3
        protected int schoolSpecsDaysInWeek;
        /// <summary>
        /// Highest period number; period loops in this class run 0..schoolSpecsPeriods inclusive,
        /// while day loops run 1..schoolSpecsDaysInWeek.
        /// </summary>
        protected int schoolSpecsPeriods;
        /// <summary>
        /// Prerequisite lookups use schoolSpecsYear + 1 as TranscriptYear. From 2021 on, output
        /// rows show UserCourseID instead of the internal CourseNum.
        /// </summary>
        protected int schoolSpecsYear;

        // This is a shared data Table reference
        protected DataTable dt_course_master = null;

        protected int OverloadedTotal = 0;

        /// <summary>
        /// Optional placement rules read from the Settings row. check_conflicts rejects a placement
        /// when an enabled rule fails: QtrsBackToBack, FourQtrsBackToBackSameTeacherAndOrPeriod and
        /// TrisNotSameTerm.
        /// </summary>
        private bool sQtrsBackToBack = false;
        private bool sFourQtrsBackToBackSamePeriodTeacher = false;
        private bool sFourQtrsBackToBackSamePeriod = false;
        private bool sTrisNotSameTerm = false;

        /// <summary>
        /// wantAllCourses is read from the ConflictsOnly setting; when set, every request of a
        /// flagged student is listed, not only the ones marked isInConflict. wantSummaryOnly skips
        /// the per-subset search, so only the student-level result is reported.
        /// </summary>
        private bool wantAllCourses = false;
        private bool wantSummaryOnly = false;

        /// <summary>
        /// Table names taken from Settings and wrapped by QuoteIdentifier before they are placed
        /// into SQL text; admininfo_table_name is stored as given.
        /// </summary>
        protected string course_table_name;
        protected string coursesections_table_name;
        protected string coursesectionsdays_table_name;
        protected string admininfo_table_name;
        private bool isSIFEnabledClient;
        protected string student_table_name;
        protected string schgrade_table_name;
        protected string prereq_table_name;
        protected string transcript_table_name;
        protected string days_cycle_table;

        /// <summary>
        /// Schedule choice used by the last course load; a different choice makes LoadCourseData
        /// rebuild, and -1 guarantees the first call does.
        /// </summary>
        protected int prev_passSchedChoice = -1;
        /// <summary>
        /// Parallel arrays: crsnum[k] holds the course number stored in crsdata[k], and -1 marks a
        /// free slot. Slot 0 is never assigned a course; GetCourseData returns it for unknown
        /// courses, so it carries wide limits and arrdex -1.
        /// </summary>
        protected int[] crsnum = new int[2000];
        protected courseData[] crsdata = new courseData[2000];

        /// <summary>
        /// Per-grade tallies indexed by the student's Grade value; BuildAnalysisArrays reports
        /// grades 0 through 12.
        /// </summary>
        private int[] gradeTotals = new int[256];
        private int[] gradeConflicts = new int[256];
        private int[] gradeSkips = new int[256];

        /// <summary>
        /// Index stack for the combination recursion: loop[k] is the course_reqs (or
        /// course_reqs_remaining) index chosen at level k. Subset sizes stay below 7, well inside
        /// its 10 entries.
        /// </summary>
        private int[] loop = new int[10];

        /// <summary>
        /// One candidate placement for a request: a term column, a section slot inside that column,
        /// and a random key used only to break ties when candidates are sorted by load.
        /// </summary>
        public struct tp_struct
        {
            public int tp_term;
            public int tp_period;
            public int tp_rand;
            public tp_struct(byte tp_term, byte tp_period, int tp_rand)
            {
                this.tp_term = tp_term;
                this.tp_period = tp_period;
                this.tp_rand = tp_rand;
            }
        }

        /// <summary>
        /// One course request of the current student. The request may use term columns start_term
        /// up to but excluding end_term, and within term column t the section slots start_period[t]
        /// up to but excluding end_period[t]. term_index and period_index hold the search's current
        /// position, and tp lists the candidates for find_schedule. A record with course_req 0
        /// marks the end of an array.
        /// </summary>
        public struct courseReqsRec
        {
            public int start_term;
            public int term_index;
            public int end_term;
            public int[] start_period;
            public int period_index;
            public int[] end_period;
            public int course_req;
            public int src_arr_dex;
            /// <summary>
            /// 0 means the request is not tied to one term column; otherwise the value minus one
            /// names the crs_sections_by_term bucket and the term column the request must use.
            /// </summary>
            public int forceIntoASemTri;
            public tp_struct[] tp;

            /// <summary>
            /// Number of usable entries in tp and the cursor find_schedule advances through them;
            /// padding records get tp_count 1 so the search loop runs once and meets course_req 0.
            /// </summary>
            public int tp_count;
            public int tp_index;
            /// <summary>
            /// isInConflict marks the request for the output lists. removedFromPot takes it out of
            /// later scheduling attempts, and such requests are written back without a section.
            /// </summary>
            public bool isInConflict;
            public bool removedFromPot;
            public bool isElective;
            public bool resetTermLock;
            public bool resetPeriodLock;
            /// <summary>
            /// Section ID and term code of a kept lock, written back with requests that end up
            /// removed.
            /// </summary>
            public int theLckdPeriod;
            public int theLckdTerm;

            /// <summary>
            /// Index in course_reqs that a course_reqs_remaining entry was copied from, so flags
            /// set on the working copies reach the real record; NOT_SCHEDULED on padding.
            /// </summary>
            public int refBackIndex;

            /// <summary>
            /// Set by PreReq_DetermineCourseReqPreReqs when the course has prerequisite rows for
            /// the next year; score_it checks prerequisites only for requests with this flag.
            /// </summary>
            public bool checkPrereqs;

            /// <summary>
            /// Allocates 200 candidate slots and 7 period bounds; BuildCrsReqs instead uses the
            /// parameterless form, which leaves the arrays null, and then allocates them itself.
            /// </summary>
            public courseReqsRec(int i)
            {
                src_arr_dex = -1;
                start_term = 0;
                end_term = 0;
                term_index = 0;
                period_index = 0;
                course_req = 0;
                tp_count = 0;
                tp_index = 0;
                tp = new tp_struct[200];
                start_period = new int[7];
                end_period = new int[7];
                forceIntoASemTri = 0;
                isInConflict = false;
                removedFromPot = false;
                isElective = false;
                resetTermLock = false;
                resetPeriodLock = false;
                checkPrereqs = false;
                theLckdPeriod = 0;
                theLckdTerm = 0;
                refBackIndex = 0;
            }
        };

        /// <summary>
        /// Padding template copied into every unused slot of course_reqs_copy and
        /// course_reqs_remaining. Being a struct it is copied by value, but its start_period and
        /// end_period arrays are shared by all copies. Its tp array is never allocated, which holds
        /// because the search handles course_req 0 before it reads tp.
        /// </summary>
        private courseReqsRec zeroCourseReq;

        /// <summary>
        /// Section tables for one course, indexed first by term column (0..5) and then by section
        /// slot (0..199) within that column. Term columns are filled in the order the course's term
        /// codes appear in the load query.
        /// </summary>
        protected struct courseData
        {
            public int arrdex;
            public int coursenum;
            /// <summary>
            /// course_sections counts sections in the terms being scheduled; crs_sections_by_term
            /// splits the same count into buckets 0..3 for requests with forceIntoASemTri set.
            /// </summary>
            public int course_sections;
            public int[] crs_sections_by_term;
            /// <summary>
            /// max_term_index is the number of term columns filled; max_sec_index[t] is the number
            /// of section slots filled in column t, and also the exclusive upper bound for
            /// period_index.
            /// </summary>
            public int max_term_index;
            public int course_term_type;
            public int[] max_sec_index;
            /// <summary>
            /// theOfferedPeriod holds the section's starting period number, while periodMask marks
            /// every period the section occupies including its block.
            /// </summary>
            public int[,] theOfferedPeriod;
            // also load the teacher id so that teacher-based CR's can
            //  be correctly checked.
            public int[,] theOfferedTeacher;
            public int[,] theOfferedSectionID;
            /// <summary>
            /// theOfferedTerm[t] holds the mapped column value from MapTermToArrayColumn;
            /// MapArrayColumnToTerm_CrsType turns it back into a term code.
            /// </summary>
            public int[] theOfferedTerm;
            /// <summary>
            /// Entry q is true when the course has a section with term code 4 + q; the quarter
            /// rules read it.
            /// </summary>
            public bool[] qtrCrsOfferedQtr;
            /// <summary>
            /// termMask[t] has 13 flags, with entries 1..12 copied from the IsPart1..IsPart12
            /// columns; two sections collide in time only when their term masks share a true entry.
            /// </summary>
            public bool[][] termMask;
            public bool[,][] periodMask;
            /// <summary>
            /// Day flags indexed 1..DaysInWeek, taken from the summed IsDayMet values; entry 0 is
            /// always false.
            /// </summary>
            public bool[,][] daysMask;
            public int[,] theOfferedSectionCap;
            /// <summary>
            /// Current number of enrolled students in each section. LoadCourseCounts fills it,
            /// scheduling adds one for each section it assigns, and capacity and load ordering read
            /// it.
            /// </summary>
            public int[,] class_load;
            /// <summary>
            /// RequiredStatus from the course table; "E" makes BuildCrsReqs mark requests as
            /// electives, which are dropped first on conflicts.
            /// </summary>
            public string requiredStatus;
        };

        /**************************FOR THE HEURISTIC VERSION ****************************/
        // All long-lived
        private int[,] course_caps = new int[2000, 2];
        /// <summary>
        /// Course whose loads funcSortByLoadCompare reads. The comparer only receives two
        /// candidates, so find_schedule must set this field before each Array.Sort call.
        /// </summary>
        private int currentSortCrs;
        /// <summary>
        /// sSamePerAllYear and sBalanceBySem are set per pass of ScheduleIntoClasses from its pass
        /// tables; sKeepSamePeriod decides whether there are 2 passes or 4.
        /// </summary>
        private bool sSamePerAllYear = false;
        private bool sBalanceBySem = false;
        private bool sKeepSamePeriod = false;
        /// <summary>
        /// Course number of the last capacity or prerequisite failure seen by score_it. Cleared
        /// before each find_schedule call and read afterward to explain why a student failed.
        /// </summary>
        private int capacityIssueCrsNum = 0;
        private int preReqIssueCrsNum = 0;

        /// <summary>
        /// score_it_counter counts complete solutions that passed every score_it check; it is reset
        /// per student.
        /// </summary>
        private int score_it_counter = 0;
        private int max_depth;
        private int total_course_ave;
        /// <summary>
        /// Lowest load score saved so far; it starts at 10000 for each student, and lower is
        /// better.
        /// </summary>
        private int best_score;
        /// <summary>
        /// Start of the current student's search; both search loops compare elapsed time against
        /// TIME_OUT_SECS.
        /// </summary>
        private DateTime gOldTime;

        /// <summary>
        /// Working copy the search loops mutate (term_index, period_index, tp_index). Padding and
        /// sorting happen here so that course_reqs keeps the student's real records.
        /// </summary>
        private courseReqsRec[] course_reqs_copy = new courseReqsRec[61];
        /// <summary>
        /// Requests built by BuildCrsReqs for the current student, in row order until the analysis
        /// sorts them; flags set by the search end up here.
        /// </summary>
        private courseReqsRec[] course_reqs = new courseReqsRec[61];
        /// <summary>
        /// Requests not yet removed from scheduling, gathered afresh before every attempt;
        /// refBackIndex points each one back to course_reqs.
        /// </summary>
        private courseReqsRec[] course_reqs_remaining = new courseReqsRec[61];

        /// <summary>
        /// Indexed by source row rather than by request: true for each schedule row that produced a
        /// request.
        /// </summary>
        private bool[] whichOnesToSched = new bool[61];

        /// <summary>
        /// Indexed by course number, so only course numbers below 3000 fit; true when the
        /// prerequisite table lists the course as a master course for the next year.
        /// </summary>
        private bool[] sCourseRequiresCurrentYearPres = new bool[3000];

        /// <summary>
        /// Best solution found by score_it, by position in course_reqs_copy: term column and
        /// section slot. save_terms and save_sectionIDs hold the same choices turned into stored
        /// values.
        /// </summary>
        private int[] save_term_index = new int[61];
        private int[] save_sec_index = new int[61];
        private int[] save_terms = new int[61];
        private int[] save_sectionIDs = new int[61];
        /********************************************************************************/

        private bool CheckedStuIsOverloaded = false;

        public TorreLia()
        {
        }

        #region async objects
        /// <summary>
        /// Responds to client polling for the progress of the current operation.
        /// </summary> 
        [WebMethod]
        public ProgressValues GetProgressValues(string UID)
        {
            // The cache holds the same ProgressValues object the running analysis keeps updating,
            // so each poll sees the latest step; an unknown or expired UID returns null.
            if (Context.Cache[UID] == null)
                return null;
            else
                return (ProgressValues)Context.Cache[UID];
        }

        [WebMethod]
        public void Abort(string UID)
        {
            // Both search loops read AbortPressed on every outer pass and return 2; the
            // per-student loops then stop at their next student.
            if (Context.Cache[UID] != null)
                ((ProgressValues)Context.Cache[UID]).AbortPressed = true;
            RecordToDB("Aborted");
        }

        [WebMethod]
        public void Cancel(string UID, int stu_id)
        {
            // The value is matched against ProgressValues.CurrentStep, the 1-based position of the
            // student in the running batch, so only that student's search returns 3.
            if (Context.Cache[UID] != null)
                ((ProgressValues)Context.Cache[UID]).CancelRequest = stu_id;
            RecordToDB("Cancelled " + stu_id.ToString());
        }

        [WebMethod]
        public void FlagCompleted(string UID)
        {
            // Clears IsActive on the cached progress entry; the analysis methods themselves never
            // do this.
            if (Context.Cache[UID] != null)
                ((ProgressValues)Context.Cache[UID]).IsActive = false;
        }

        [WebMethod(EnableSession = true)]
        public bool InitializeSession(string yr, string bldg)
        {
            // LoadCourseCounts and Insert_SIF_Student_Schedule_Event read this building value from
            // the session; the yr argument is not stored.
            Session["CurrentBldg"] = bldg;
            return true;
        }
        #endregion

        #region load course info

        /// <summary>
        /// Rebuilds crsdata only when forced, when no data is loaded yet, or when the schedule
        /// choice differs from the last load. Each row of the query is one section. Rows come
        /// sorted by course, term code and section, so a course's sections are contiguous and
        /// sections of the same term are adjacent, which the term-column bookkeeping below depends
        /// on.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void LoadCourseData(bool force_reload, int schedchc, int numdays, int numperiods, string connection_string)
        {
            MySqlConnection conn = new MySqlConnection(connection_string);

            if (force_reload)
                data_is_current = false;

            // Reused for every row, but each row's values are copied into a fresh 13-entry array,
            // so no course keeps a reference to it.
            bool[] term_mask = new bool[13];

            if (!data_is_current || schedchc != prev_passSchedChoice)
            {
                schoolSpecsDaysInWeek = numdays;
                schoolSpecsPeriods = numperiods;

                // Every slot gets 6 term columns of 200 section slots; a course with more than 6
                // term codes or more than 200 sections in one term would overflow these arrays.
                for (int j = 0; j < 2000; j++)
                {
                    crsnum[j] = -1;
                    crsdata[j].coursenum = -1;
                    crsdata[j].arrdex = -1;
                    crsdata[j].course_sections = 0;
                    crsdata[j].crs_sections_by_term = new int[4];
                    for (int ti = 0; ti <= 3; ti++)
                        crsdata[j].crs_sections_by_term[ti] = 0;
                    crsdata[j].max_sec_index = new int[6];
                    crsdata[j].daysMask = new bool[6, 200][];
                    crsdata[j].termMask = new bool[6][];
                    crsdata[j].periodMask = new bool[6, 200][];
                    crsdata[j].theOfferedPeriod = new int[6, 200];
                    crsdata[j].theOfferedTeacher = new int[6, 200];
                    crsdata[j].theOfferedSectionID = new int[6, 200];
                    crsdata[j].theOfferedSectionCap = new int[6, 200];
                    crsdata[j].theOfferedTerm = new int[6];
                    crsdata[j].qtrCrsOfferedQtr = new bool[4];
                    crsdata[j].class_load = new int[6, 200];
                    crsdata[j].requiredStatus = ""; // for use with Electives
                }
                // Slot 0 is what GetCourseData returns for unknown course numbers, so it gets the
                // widest limits; its coursenum and arrdex stay -1, which callers test to skip it.
                for (int i = 0; i < 6; i++)
                    crsdata[0].max_sec_index[i] = 200;

                crsdata[0].max_term_index = 6;

                // crs_count only moves forward; because rows are sorted by course, the matching
                // loop never has to search backward.
                string s = "";
                int crs_count = 1;
                // this_cmp_terms is the term column the current row goes into; current_crs holds
                // the previous row's term code, not a course.
                int this_cmp_terms = 0;
                int current_crs = 0;

                // One row per section, with DayN = the summed IsDayMet for day N; the IsPart flags
                // come from the joined static_terms row.
                s = "SELECT c.CourseNum, cs.SectionID, cs.TermCode, cs.Period, IFNULL(cs.Teacher,0) AS Teacher, cs.Capacity, c.CourseTermType, c.BlockLength, c.RequiredStatus, t.IsSemester2, t.IsTrimester2or3, t.IsTrimester3, IsPart1, IsPart2, IsPart3, IsPart4, IsPart5, IsPart6, IsPart7, IsPart8, IsPart9, IsPart10, IsPart11, IsPart12, ";
                for (int x = 1; x <= schoolSpecsDaysInWeek; x++) { s += "SUM(IF(csd.DayNumber=" + x.ToString() + ", csd.IsDayMet,0)) AS Day" + x.ToString() + ", "; }
                // Sections with no period, period 255, no term code or term code 0 are excluded
                // from the load, so they can never be chosen.
                s += " c.CourseNum FROM " + coursesections_table_name + " cs LEFT JOIN " + course_table_name + " c ON cs.CourseNum = c.CourseNum JOIN static_terms t ON cs.TermCode = t.TermCode LEFT JOIN " + coursesectionsdays_table_name + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID WHERE cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 GROUP BY c.CourseNum, cs.SectionID ORDER BY c.CourseNum, cs.TermCode, cs.SectionID;";

                DataTable dt_sortie = DataAccess_thread_safe.RunSqlQuerywithDataTable(s, conn);

                foreach (DataRow dr in dt_sortie.Rows)
                {
                    // grab current record data
                    int row_coursenum = Convert.ToInt16(dr["CourseNum"].ToString());
                    int row_coursetermtype = Convert.ToInt16(dr["CourseTermType"].ToString());
                    int row_termofferedcd = Convert.ToInt16(dr["TermCode"].ToString());
                    int row_block_length = Convert.ToInt16(dr["BlockLength"].ToString());
                    int row_stu_period = Convert.ToInt16(dr["Period"].ToString());
                    int row_teacher = Convert.ToInt16(dr["Teacher"].ToString());
                    int row_sectionID = Convert.ToInt16(dr["SectionID"].ToString());
                    int row_capacity = Convert.ToInt16(dr["Capacity"].ToString());

                    // Indexed 1..DaysInWeek to match the DayN columns; entry 0 is left false.
                    bool[] this_days = new bool[schoolSpecsDaysInWeek + 1];
                    for (int x = 1; x <= schoolSpecsDaysInWeek; x++)
                    {
                        this_days[x] = (Convert.ToInt16(dr["Day" + x.ToString()].ToString()) == 1);
                    }

                    for (int x = 1; x <= 12; x++)
                    {
                        term_mask[x] = Convert.ToBoolean(dr["IsPart" + x.ToString()].ToString());
                    }

                    string req_status = dr["RequiredStatus"].ToString();

                    // seek a match
                    while (crsnum[crs_count] != row_coursenum && crsnum[crs_count] >= 0) crs_count++;

                    // First row of a new course: term columns restart at 0.
                    if (crsnum[crs_count] < 0)
                    {
                        crsnum[crs_count] = row_coursenum;
                        crsdata[crs_count].coursenum = row_coursenum;
                        this_cmp_terms = 0;

                        current_crs = row_termofferedcd;
                    }
                    else
                    {
                        // A row with the same term code as the previous one steps back one column,
                        // because each row advances the column at the end. Example: term codes 2,
                        // 2, 3 go to columns 0, 0, 1, and max_term_index ends at 2.
                        if (row_termofferedcd == current_crs)
                        {
                            this_cmp_terms--;
                        }
                        current_crs = row_termofferedcd;
                    }

                    crsdata[crs_count].arrdex = crs_count;
                    crsdata[crs_count].course_term_type = row_coursetermtype;

                    // Stored per column below; reverse lookups later turn it back into a term code
                    // together with the course term type.
                    int mappedterm = ScheduleUtils_thread_safe.MapTermToArrayColumn(row_termofferedcd);

                    int valid_term = 0;
                    // Rewritten for every section row, but sections in one column share a term
                    // code and so store the same mask.
                    crsdata[crs_count].termMask[this_cmp_terms] = new bool[13];
                    Array.Copy(term_mask, crsdata[crs_count].termMask[this_cmp_terms], 13);
                    // Only sections in the part of the year being scheduled add to course_sections
                    // and the buckets, but every section still goes into the masks and offer
                    // tables.
                    switch (schedchc)
                    {
                        case 0:
                            valid_term = 1;
                            break;
                        case 1:
                            valid_term = (Convert.ToBoolean(dr["IsSemester2"].ToString()) == true) ? 1 : 0;
                            break;
                        case 2:
                            valid_term = (Convert.ToBoolean(dr["IsTrimester2or3"].ToString()) == true) ? 1 : 0;
                            break;
                        case 3:
                            valid_term = (Convert.ToBoolean(dr["IsTrimester3"].ToString()) == true) ? 1 : 0;
                            break;
                    }

                    // Selects the crs_sections_by_term bucket: course type 1 with term code 3 uses
                    // bucket 1, type 17 with term codes 9 or 10 uses buckets 1 or 2, and
                    // everything else uses bucket 0. funcCompareCourseReqs reads bucket
                    // forceIntoASemTri - 1.
                    int handle_crs_sections_in_term = 0;
                    if (row_coursetermtype == 1 && row_termofferedcd == 3) { handle_crs_sections_in_term = 1; }
                    if (row_coursetermtype == 17)
                    {
                        if (row_termofferedcd == 9) handle_crs_sections_in_term = 1;
                        if (row_termofferedcd == 10) handle_crs_sections_in_term = 2;
                    }

                    // A section whose period lies outside 0..Periods gets no section slot, but its
                    // term column is still recorded and counted below.
                    if (row_stu_period >= 0 && row_stu_period <= schoolSpecsPeriods)
                    {
                        // BlockLength outside 0..8 counts as 0; termblock is the last period
                        // covered. Example: period 3 with BlockLength 1 sets mask entries 3 and 4.
                        if (row_block_length < 0 || row_block_length >= 9) row_block_length = 0;
                        int termblock = row_stu_period + row_block_length;
                        crsdata[crs_count].periodMask[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = new bool[MAX_PERIODS + 1];

                        for (int j = 0; j <= MAX_PERIODS; j++)
                        {
                            if (j >= row_stu_period && j <= termblock)
                            { crsdata[crs_count].periodMask[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]][j] = true; }
                            else
                            { crsdata[crs_count].periodMask[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]][j] = false; }
                        }

                        // All offer tables use the same slot, the column's current max_sec_index
                        // value, which is then advanced.
                        crsdata[crs_count].theOfferedPeriod[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = row_stu_period;
                        crsdata[crs_count].theOfferedSectionID[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = row_sectionID;
                        crsdata[crs_count].theOfferedTeacher[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = row_teacher;
                        crsdata[crs_count].theOfferedSectionCap[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = row_capacity;
                        crsdata[crs_count].daysMask[this_cmp_terms, crsdata[crs_count].max_sec_index[this_cmp_terms]] = this_days;

                        crsdata[crs_count].max_sec_index[this_cmp_terms]++;

                        crsdata[crs_count].course_sections += valid_term;

                        crsdata[crs_count].crs_sections_by_term[handle_crs_sections_in_term] += valid_term;
                    }

                    // Set for every row, so a column whose only rows were skipped for their period
                    // still gets a term value but no sections.
                    crsdata[crs_count].theOfferedTerm[this_cmp_terms] = mappedterm;

                    this_cmp_terms++;
                    crsdata[crs_count].max_term_index = this_cmp_terms;
                    // Term codes 4 through 7 map to qtrCrsOfferedQtr entries 0 through 3.
                    if (row_termofferedcd >= 4 && row_termofferedcd <= 7)
                        crsdata[crs_count].qtrCrsOfferedQtr[row_termofferedcd - 4] = true;

                    // The last row of a course decides requiredStatus; every row of a course
                    // carries the same course columns.
                    crsdata[crs_count].requiredStatus = req_status;
                }

                // Remembering the choice lets later calls skip the reload when it has not changed.
                prev_passSchedChoice = schedchc;
                data_is_current = true;
            }
        }

        /// <summary>
        /// Loads the current section enrolment counts (excluding the students being scheduled)
        /// into the class_load arrays.
        /// </summary>
        protected void LoadCourseCounts(DataTable dt_student_list, string connection_string)
        {
            // Opens no session data of its own: the building number comes from Session, and
            // Convert.ToInt16 of a missing session value gives 0. crsdata must already be loaded,
            // because the loops below walk its offer tables.
            MySqlConnection conn = new MySqlConnection(connection_string);

            int ti, si;
            short bldg = Convert.ToInt16(Session["CurrentBldg"]);

            try
            {
                string sref;
                int sched_count, total_count;

                // cd is a copy of the struct, but class_load is an array reference, so writes
                // through cd land in crsdata.
                foreach (courseData cd in crsdata)
                {
                    if (cd.coursenum > 0)
                    {
                        // Returns one row per enrolled student in a section of this course within
                        // the building; RecCount starts at 1 on every row.
                        string query_str = "SELECT sg.StuRefNum, sg.Sections, 1 AS RecCount FROM " + schgrade_table_name +
                                           " sg JOIN " + student_table_name +
                                           " s ON sg.StuRefNum = s.StuRefNum WHERE s.DbBuildingNumber = " + bldg.ToString() +
                                           " AND sg.Courses = " + cd.coursenum.ToString() +
                                           " AND sg.Sections > 0;";
                        DataTable dt_counts = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);

                        // students being scheduled now do not count toward the load
                        foreach (DataRow drs in dt_student_list.Rows)
                        {
                            // Students in the current batch get RecCount 0, so their existing
                            // enrolments do not count against the load the batch is placed into.
                            sref = drs["StuRefNum"].ToString();
                            foreach (DataRow drc in dt_counts.Select("StuRefNum=" + sref))
                            {
                                drc["RecCount"] = 0;
                            }
                        }

                        // Walks one past the filled columns and slots; slots never filled have
                        // SectionID 0 and are skipped by the test below.
                        for (ti = 0; ti <= cd.max_term_index; ti++)
                        {
                            for (si = 0; si <= cd.max_sec_index[ti]; si++)
                            {
                                if (cd.theOfferedSectionID[ti, si] > 0)
                                {
                                    // sched_count excludes batch students and becomes the load;
                                    // total_count includes them and is only passed to RecordToDB.
                                    sched_count = Convert.ToInt32(dt_counts.Compute("COUNT(StuRefNum)", "RecCount>0 AND Sections=" + cd.theOfferedSectionID[ti, si].ToString()));
                                    total_count = Convert.ToInt32(dt_counts.Compute("COUNT(StuRefNum)", "Sections=" + cd.theOfferedSectionID[ti, si].ToString()));

                                    RecordToDB("SchedCount=" + cd.coursenum.ToString() + " " + cd.theOfferedSectionID[ti, si].ToString() + " " + total_count.ToString() + " " + sched_count.ToString());

                                    cd.class_load[ti, si] = sched_count;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the counting for the remaining courses; loads already written
                // stay in place.
                RecordToDB(ex.Message);
            }
        }
        #endregion

        #region initialize and run conflict analysis

        /// <summary>
        /// Runs the conflict analysis for every student in ds_in's Students table. Returns three
        /// tables: students with problems, their course rows, and per-grade totals, linked by
        /// StuRefNum.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet BuildAnalysisArrays(string UID, DataSet ds_in, string connection_string)
        {
            MySqlConnection conn = new MySqlConnection(connection_string);

            int crscnt;
            int loopcnt;
            int stu_year;
            int num_found;
            int course;
            bool abort_press = false;

            int res;

            int current_grade;

            int in_conflict;
            DataView dv;

            // The progress object goes into the cache before any work starts, so polling, Abort
            // and Cancel can reach it while the loop runs.
            ProgressValues pv = new ProgressValues();
            pv.IsActive = true;
            pv.MaxStep = 1;
            pv.CurrentProgress = "Preparation: Establishing Analysis Parameters";
            RecordToDB(pv.CurrentProgress);
            pv.CurrentStep = 0;
            Context.Cache[UID] = pv;

            // Settings must hold at least one row; only the first row is read.
            DataRow dr = ds_in.Tables["Settings"].Rows[0];

            course_table_name = QuoteIdentifier(dr["CourseTable"].ToString());
            coursesections_table_name = QuoteIdentifier(dr["CourseSectionTable"].ToString());
            coursesectionsdays_table_name = QuoteIdentifier(dr["CourseSectionDaysTable"].ToString());
            // Stored without QuoteIdentifier.
            admininfo_table_name = dr["AdminInfoTable"].ToString();
            isSIFEnabledClient = dr["IsSIFEnabledClient"].ToString().Equals("1");
            student_table_name = QuoteIdentifier(dr["StudentTable"].ToString());
            schgrade_table_name = QuoteIdentifier(dr["ScheduleGradesTable"].ToString());
            days_cycle_table = QuoteIdentifier(dr["DaysCycleTable"].ToString());
            // ScheduleChoice selects the part of the year analysed: 0 whole year, 1 to 3 later
            // parts, as the field comment on schoolSpecsDaysInWeek lists.
            int schedchc = Convert.ToInt16(dr["ScheduleChoice"].ToString());

            int prev_schedchc = schedchc;
            schoolSpecsDaysInWeek = Convert.ToInt16(dr["DaysInWeek"].ToString());
            schoolSpecsPeriods = Convert.ToInt16(dr["Periods"].ToString());
            schoolSpecsYear = Convert.ToInt16(dr["SchoolYear"].ToString());

            // Each flag is parsed as a number and then as a boolean, so "0" is false, any other
            // number is true, and non-numeric text throws.
            sQtrsBackToBack = Convert.ToBoolean(Convert.ToInt16(dr["QtrsBackToBack"].ToString()));
            sFourQtrsBackToBackSamePeriodTeacher = Convert.ToBoolean(Convert.ToInt16(dr["FourQtrsBackToBackSamePeriodAndTeacher"].ToString()));
            sFourQtrsBackToBackSamePeriod = Convert.ToBoolean(Convert.ToInt16(dr["FourQtrsBackToBackSamePeriod"].ToString()));
            sTrisNotSameTerm = Convert.ToBoolean(Convert.ToInt16(dr["TrisNotSameTerm"].ToString()));

            wantAllCourses = Convert.ToBoolean(Convert.ToInt16(dr["ConflictsOnly"].ToString()));
            wantSummaryOnly = Convert.ToBoolean(Convert.ToInt16(dr["SummaryOnly"].ToString()));

            // Day labels default to their numbers; an index outside 0..DaysInWeek in the table's
            // LineNumber column throws, and a blank label falls back to the number.
            string[] days = new string[schoolSpecsDaysInWeek + 1];

            // setup the array of days info
            for (int i = 0; i <= schoolSpecsDaysInWeek; i++)
            {
                days[i] = i.ToString();
            }

            DataTable dtDaysLabelTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + days_cycle_table + " ORDER BY LineNumber ASC;", conn);
            int ld = 0;
            foreach (DataRow row in dtDaysLabelTable.Rows)
            {
                ld = Convert.ToInt16(row["LineNumber"].ToString());
                days[ld] = row["DayLabels"].ToString();
                if (days[ld].Trim().Length <= 0)
                    days[ld] = ld.ToString();  // if a days label is empty then insert a default label
            }

            // Lets the polling client know whether detailed course rows will follow.
            if (Context.Cache[UID] != null)
                ((ProgressValues)Context.Cache[UID]).SummaryOnly = wantSummaryOnly;

            // Tallies are cleared per call; grade values above 255 would fall outside these
            // arrays.
            for (int i = 0; i < 256; i++)
            {
                gradeTotals[i] = 0;
                gradeConflicts[i] = 0;
                gradeSkips[i] = 0;
            }

            // Padding record for this run: course_req 0 ends the list, and the full term and
            // section ranges keep find_conflicts' bounds valid when it reads a padding entry.
            zeroCourseReq.course_req = 0;
            zeroCourseReq.forceIntoASemTri = 0;
            zeroCourseReq.isInConflict = false;
            zeroCourseReq.resetTermLock = false;
            zeroCourseReq.start_term = 0;
            zeroCourseReq.end_term = 6;
            zeroCourseReq.resetPeriodLock = false;
            zeroCourseReq.start_period = new int[7];
            zeroCourseReq.end_period = new int[7];
            for (int i = 0; i < 7; i++)
            {
                zeroCourseReq.start_period[i] = 0;
                zeroCourseReq.end_period[i] = 200;
            }
            zeroCourseReq.removedFromPot = false;
            zeroCourseReq.isElective = false;
            zeroCourseReq.theLckdPeriod = 0;
            zeroCourseReq.theLckdTerm = 0;
            zeroCourseReq.checkPrereqs = false;
            zeroCourseReq.tp_count = 1;

            DataTable dt_students = ds_in.Tables["Students"];

            int num_stus = dt_students.Rows.Count;
            // Example: 20 students get 180 s each, 2 students get 600 s, 8 students get 300 s.
            if (num_stus > 12) TIME_OUT_SECS = MANY_TIME_OUT_SECS;
            else if (num_stus < 4) TIME_OUT_SECS = INDIV_TIME_OUT_SECS;
            else TIME_OUT_SECS = FEW_TIME_OUT_SECS;

            pv.MaxStep = dt_students.Rows.Count;

            pv.CurrentProgress = "Preparation: Refreshing Course Summary Data";
            pv.CurrentStep = 0;
            RecordToDB(pv.CurrentProgress);

            // Forced reload, so the masks always match the current section tables.
            LoadCourseData(true, schedchc, schoolSpecsDaysInWeek, schoolSpecsPeriods, connection_string);

            pv.CurrentProgress = "Preparation: Loading Course-Term data combinations";
            pv.CurrentStep = 0;
            RecordToDB(pv.CurrentProgress);

            string query_str = "SELECT c.CourseNum, c.UserCourseID, c.CourseName, cs.TermCode, c.BlockLength, c.RequiredStatus ";
            // PerN is N when any of the course's sections in that term starts at period N, else
            // -1; DayN sums IsDayMet. One row per course and term code, used only for display and
            // for BlockLength.
            for (int z = 0; z <= schoolSpecsPeriods; z++) { query_str += ", MAX(IF(cs.Period=" + z.ToString() + "," + z.ToString() + ",-1)) as Per" + z.ToString() + " "; }
            for (int z = 1; z <= schoolSpecsDaysInWeek; z++) { query_str += ", SUM(IF(csd.DayNumber=" + z.ToString() + ",IsDayMet,0)) as Day" + z.ToString() + " "; }
            query_str += "FROM " + course_table_name + " c JOIN " + coursesections_table_name + " cs ON c.CourseNum = cs.CourseNum JOIN " + coursesectionsdays_table_name + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID WHERE cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 GROUP BY c.CourseNum, cs.TermCode;";

            // Shared with the display code below and with ScheduleIntoClasses' failure messages;
            // both look rows up with a CourseNum and TermCode filter.
            dt_course_master = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);

            DataTable dt_crs_pass_fail = new DataTable();
            // WHERE StuRefNum = -1 returns no rows; the query only supplies the column layout of
            // the failing-students table.
            dt_crs_pass_fail = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , LastName , FirstName , Grade , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName FROM " + student_table_name + " WHERE StuRefNum = -1;", conn);

            // create the table of conflicting courses
            DataTable dt_conf = new DataTable();
            // Also returns no rows; the CASTs fix the column types and widths of the
            // conflict-listing table.
            dt_conf = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(9999999999 AS SIGNED) AS StuRefNum, c.UserCourseID AS CourseNum , c.CourseName , CAST(0 AS SIGNED) AS TermNum , CAST(SPACE(10) AS CHAR(10)) AS Offered , CAST(SPACE(25) AS CHAR(25)) AS Periods , CAST(SPACE(20) AS CHAR(20)) AS DaysMet , CAST(SPACE(2) AS CHAR(2)) AS ReqElec , CAST(SPACE(30) AS CHAR(30)) AS Notation , false AS InConflict FROM " + course_table_name + " c WHERE c.CourseNum = -1;", conn);

            string s1 = "";
            stu_year = 0;
            // Each student is handled on its own: requests are rebuilt, searched and reported
            // before the next row is read.
            foreach (DataRow drw in dt_students.Rows)
            {
                CheckedStuIsOverloaded = true;
                // Checked once per student; on abort the method still builds the summary and
                // returns what was gathered so far.
                if (pv.AbortPressed)
                {
                    abort_press = true;
                    break;
                }

                current_grade = Convert.ToInt16(drw["Grade"].ToString());
                // stu_year is the 1-based position matched by Cancel, and it also becomes
                // pv.CurrentStep.
                stu_year++;

                s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString();

                pv.CurrentProgress = s1;
                pv.CurrentStep = stu_year;
                RecordToDB(pv.CurrentProgress);
                System.Threading.Thread.Sleep(10);

                // identify this student's set of courses

                query_str = "SELECT sg.Courses, sg.SectionLock, sg.Sections, c.CourseTermType, c.CourseName, cs.TermCode ";
                // Joins the student's request rows to their course and, when a section is
                // recorded, to that section's term code; TermCode is empty for rows without a
                // matching section.
                query_str += "FROM " + schgrade_table_name + " sg ";
                query_str += "INNER JOIN " + course_table_name + " c ";
                query_str += "ON sg.Courses=c.CourseNum ";
                query_str += "LEFT OUTER JOIN " + coursesections_table_name + " cs ";
                query_str += "ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID ";
                query_str += "WHERE StuRefNum=" + Convert.ToInt64(drw["StuRefNum"]).ToString();
                DataTable dt_crs_lst = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);
                // Resets the clock so each student gets the full time budget.
                gOldTime = DateTime.Now;

                res = 0;

                // bScheduling false: prerequisite flags are not needed for conflict analysis.
                crscnt = BuildCrsReqs(dt_crs_lst, prev_schedchc, false, connection_string);

                // Look for conflicts
                if (crscnt > 1)
                {
                    // Initial sorting, most constrained courses first.
                    Array.Sort(course_reqs, funcCompareCourseReqs);
                    // Copies all 61 slots, including the zero terminator, into the working array
                    // find_conflicts mutates.
                    Array.Copy(course_reqs, 0, course_reqs_copy, 0, TOTAL_STU_COURSES + 1);

                    s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString() + "... initial conflict analysis.";
                    pv.CurrentProgress = s1;
                    RecordToDB(pv.CurrentProgress);
                    System.Threading.Thread.Sleep(10);

                    // Searches the whole request list at once; 0 means a conflict-free arrangement
                    // exists.
                    res = find_conflicts(UID, prev_schedchc, pv, s1);

                    // Abort: no rows are added for this student, and the next pass of the loop
                    // sees AbortPressed and stops.
                    if (res == 2) continue;

                    if (res == 3)
                    {
                        //  res == 3 means we aborted outright for a single-student cancel.
                        DataRow drp = dt_crs_pass_fail.NewRow();
                        // A cancelled student gets one marker row named "Skipped" with a dash for
                        // each period and day; gradeSkips counts it, and because of the continue
                        // below gradeTotals does not.
                        drp["LastName"] = drw["LastName"];
                        drp["FirstName"] = drw["FirstName"];
                        drp["FullName"] = drw["FullName"];
                        drp["Grade"] = drw["Grade"];
                        drp["StuRefNum"] = drw["StuRefNum"];
                        drp["StudentID"] = drw["StudentID"];
                        dt_crs_pass_fail.Rows.Add(drp);

                        DataRow dr1 = dt_conf.NewRow();
                        dr1["StuRefNum"] = drw["StuRefNum"];
                        dr1["CourseNum"] = "0";
                        dr1["InConflict"] = true;
                        dr1["TermNum"] = "0";
                        dr1["CourseName"] = "Skipped";
                        string sPers = "";
                        for (int i = 0; i <= schoolSpecsPeriods; i++)
                            sPers += "- ";
                        dr1["Periods"] = sPers;
                        string sDayCns = "";
                        for (int i = 1; i <= schoolSpecsDaysInWeek; i++)
                            sDayCns += "- ";
                        dr1["DaysMet"] = sDayCns;
                        dr1["ReqElec"] = "0";
                        dr1["Offered"] = " ";
                        dr1["Notation"] = " ";
                        gradeSkips[current_grade]++;
                        dt_conf.Rows.Add(dr1);
                        continue;
                    }
                    // Timeout gets the same marker row as a cancel, named "Timed Out", and is also
                    // counted as a skip.
                    if (res == 5)
                    {
                        //  res == 5 means we timed out.
                        DataRow drp = dt_crs_pass_fail.NewRow();
                        drp["LastName"] = drw["LastName"];
                        drp["FirstName"] = drw["FirstName"];
                        drp["FullName"] = drw["FullName"];
                        drp["Grade"] = drw["Grade"];
                        drp["StuRefNum"] = drw["StuRefNum"];
                        drp["StudentID"] = drw["StudentID"];
                        dt_crs_pass_fail.Rows.Add(drp);

                        DataRow dr1 = dt_conf.NewRow();
                        dr1["StuRefNum"] = drw["StuRefNum"];
                        dr1["CourseNum"] = "0";
                        dr1["InConflict"] = true;
                        dr1["TermNum"] = "0";
                        dr1["CourseName"] = "Timed Out";
                        string sPers = "";
                        for (int i = 0; i <= schoolSpecsPeriods; i++)
                            sPers += "- ";
                        dr1["Periods"] = sPers;
                        string sDayCns = "";
                        for (int i = 1; i <= schoolSpecsDaysInWeek; i++)
                            sDayCns += "- ";
                        dr1["DaysMet"] = sDayCns;
                        dr1["ReqElec"] = "0";
                        dr1["Offered"] = " ";
                        dr1["Notation"] = " ";
                        gradeSkips[current_grade]++;
                        dt_conf.Rows.Add(dr1);
                        continue;
                    }
                    // Marks the student "Overloaded" and lists the requests as the conflict path
                    // below does, without touching the grade tallies.
                    if (res == 4)
                    {
                        DataRow drp = dt_crs_pass_fail.NewRow();
                        drp["LastName"] = drw["LastName"];
                        drp["FirstName"] = drw["FirstName"];
                        drp["FullName"] = drw["FullName"];
                        drp["Grade"] = drw["Grade"];
                        drp["StuRefNum"] = drw["StuRefNum"];
                        drp["StudentID"] = drw["StudentID"];
                        dt_crs_pass_fail.Rows.Add(drp);

                        DataRow dr1 = dt_conf.NewRow();
                        dr1["StuRefNum"] = drw["StuRefNum"];
                        dr1["CourseNum"] = "0";
                        dr1["InConflict"] = true;
                        dr1["TermNum"] = "0";
                        if (res == 4) { dr1["CourseName"] = "Overloaded"; }
                        string sPers = "";
                        for (int i = 0; i <= schoolSpecsPeriods; i++)
                            sPers += "- ";
                        dr1["Periods"] = sPers;
                        string sDayCns = "";
                        for (int i = 1; i <= schoolSpecsDaysInWeek; i++)
                            sDayCns += "- ";
                        dr1["DaysMet"] = sDayCns;
                        dr1["ReqElec"] = "0";
                        dr1["Offered"] = " ";
                        dr1["Notation"] = " ";
                        dt_conf.Rows.Add(dr1);

                        // Lists flagged requests, or every request when wantAllCourses is set.
                        for (int k = 0; k < crscnt; k++)
                        {
                            if (course_reqs[k].isInConflict || wantAllCourses)
                            {
                                course = course_reqs[k].course_req;
                                courseData cd = GetCourseData(course);

                                // If it is a semester request, stuff it in at the appropriate point
                                // and go on to the next record.
                                if (prev_schedchc > 0 && course_reqs[k].forceIntoASemTri > 0)
                                {
                                    // Forced requests show only their own term column;
                                    // forceIntoASemTri - 1 is the column index.
                                    int ix = course_reqs[k].forceIntoASemTri - 1;

                                    if (cd.max_sec_index[ix] > 0)
                                    {
                                        DataRow dr2 = dt_conf.NewRow();
                                        dr2["StuRefNum"] = drw["StuRefNum"];
                                        dr2["InConflict"] = true;
                                        int i = cd.theOfferedTerm[ix];
                                        int cto = cd.course_term_type;
                                        int cor = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cto, i);
                                        dr2["TermNum"] = i;
                                        string filterstr = "CourseNum=" +
                                                       course_reqs[k].course_req.ToString() +
                                                       " AND TermCode=" + cor.ToString();
                                        // The first master row for this course and term code
                                        // supplies name and display columns; if no row matches,
                                        // indexing dtr2[0] throws and the call fails.
                                        DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                        dr2["CourseName"] = dtr2[0]["CourseName"];

                                        // From school year 2021 on, the user-facing course ID is
                                        // shown instead of the internal number.
                                        if (schoolSpecsYear >= 2021)
                                            dr2["CourseNum"] = Convert.ToInt32(dtr2[0]["UserCourseID"]);
                                        else
                                            dr2["CourseNum"] = course_reqs[k].course_req;

                                        string stuPers = "";
                                        // Example with Periods = 3 and a course starting in
                                        // periods 1 and 2: the string is ". 1 2 . ".
                                        for (int j = 0; j <= schoolSpecsPeriods; j++)
                                        {
                                            in_conflict = Convert.ToInt16(dtr2[0]["Per" + j.ToString()].ToString());
                                            if (in_conflict < 0)
                                                stuPers += ". ";
                                            else
                                                stuPers += in_conflict.ToString() + " ";
                                        }
                                        dr2["Periods"] = stuPers;
                                        string sDays = "";
                                        for (int j = 1; j <= schoolSpecsDaysInWeek; j++)
                                        {
                                            in_conflict = Convert.ToInt16(dtr2[0]["Day" + j.ToString()].ToString());
                                            if (in_conflict > 0)
                                                sDays += days[j] + " ";
                                            else
                                                sDays += ". ";
                                        }
                                        dr2["DaysMet"] = sDays;
                                        // "R" shows as 2, "E" as 0, and any other status,
                                        // including empty, as 1.
                                        switch (dtr2[0]["RequiredStatus"].ToString())
                                        {
                                            case "R": dr2["ReqElec"] = "2"; break;
                                            case "E": dr2["ReqElec"] = "0"; break;
                                            case "": default: dr2["ReqElec"] = "1"; break;
                                        }
                                        string text1 = ScheduleUtils_thread_safe.GenerateTermDisplayName(cto, cor);
                                        dr2["Offered"] = text1;
                                        in_conflict = Convert.ToInt16(dtr2[0]["BlockLength"].ToString());
                                        string ht = "";
                                        // Example: BlockLength 1 shows "2 Period Block"; 0 leaves
                                        // the notation empty.
                                        if (in_conflict > 0)
                                            ht = (in_conflict + 1).ToString() + " Period Block";
                                        dr2["Notation"] = ht;

                                        dt_conf.Rows.Add(dr2);
                                    }
                                }
                                else
                                {
                                    // Unforced requests list each term column in their range that
                                    // has sections, filtered to the part of the year being
                                    // analysed.
                                    for (int t = course_reqs[k].start_term; t < course_reqs[k].end_term; t++)
                                    {
                                        if (cd.max_sec_index[t] > 0)
                                        {
                                            {
                                                int i = cd.theOfferedTerm[t];
                                                int cto = cd.course_term_type;
                                                int cor = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cto, i);

                                                bool add_this_rec = false;
                                                switch (prev_schedchc)
                                                {
                                                    case 0:
                                                        add_this_rec = true;
                                                        break;
                                                    case 1:
                                                        add_this_rec = (ScheduleUtils_thread_safe.IsSem2Term(cor));
                                                        break;
                                                    case 2:
                                                        add_this_rec = (ScheduleUtils_thread_safe.IsTri2orTri3Term(cor));
                                                        break;
                                                    case 3:
                                                        add_this_rec = (ScheduleUtils_thread_safe.IsTri3Term(cor));
                                                        break;
                                                }
                                                if (add_this_rec)
                                                {
                                                    DataRow dr2 = dt_conf.NewRow();
                                                    dr2["StuRefNum"] = drw["StuRefNum"];
                                                    // Conflict flag is carried per request here, while
                                                    // forced rows in the overloaded branch are always
                                                    // shown as in conflict.
                                                    dr2["InConflict"] = course_reqs[k].isInConflict;
                                                    dr2["TermNum"] = i;
                                                    string filterstr = "CourseNum=" +
                                                                   course_reqs[k].course_req.ToString() +
                                                                   " AND TermCode=" + cor.ToString();
                                                    DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                                    dr2["CourseName"] = dtr2[0]["CourseName"];

                                                    if (schoolSpecsYear >= 2021)
                                                        dr2["CourseNum"] = Convert.ToInt32(dtr2[0]["UserCourseID"]);
                                                    else
                                                        dr2["CourseNum"] = course_reqs[k].course_req;

                                                    string stuPers = "";
                                                    for (int j = 0; j <= schoolSpecsPeriods; j++)
                                                    {
                                                        in_conflict = Convert.ToInt16(dtr2[0]["Per" + j.ToString()].ToString());
                                                        if (in_conflict < 0)
                                                            stuPers += ". ";
                                                        else
                                                            stuPers += in_conflict.ToString() + " ";
                                                    }
                                                    dr2["Periods"] = stuPers;
                                                    string sDays = "";
                                                    for (int j = 1; j <= schoolSpecsDaysInWeek; j++)
                                                    {
                                                        in_conflict = Convert.ToInt16(dtr2[0]["Day" + j.ToString()].ToString());
                                                        if (in_conflict > 0)
                                                            sDays += days[j] + " ";
                                                        else
                                                            sDays += ". ";
                                                    }
                                                    dr2["DaysMet"] = sDays;
                                                    switch (dtr2[0]["RequiredStatus"].ToString())
                                                    {
                                                        case "R": dr2["ReqElec"] = "2"; break;
                                                        case "E": dr2["ReqElec"] = "0"; break;
                                                        case "": default: dr2["ReqElec"] = "1"; break;
                                                    }
                                                    string text1 = ScheduleUtils_thread_safe.GenerateTermDisplayName(cto, cor);
                                                    dr2["Offered"] = text1;
                                                    in_conflict = Convert.ToInt16(dtr2[0]["BlockLength"].ToString());
                                                    string ht = "";
                                                    if (in_conflict > 0)
                                                        ht = (in_conflict + 1).ToString() + " Period Block";
                                                    dr2["Notation"] = ht;

                                                    dt_conf.Rows.Add(dr2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Overloaded students skip the tally and the detailed search below.
                        continue;
                    }

                    // If more courses exist, then we need to go further in attempting an assignment
                    if (res == 1 && !wantSummaryOnly)
                    {
                        // Because of the price of overhead we need to begin by testing combinations of length-2.
                        // If we identify issues, we broaden to a full depth.
                        s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString() + "... identifying specific conflicts.";
                        pv.CurrentProgress = s1;
                        System.Threading.Thread.Sleep(10);

                        // Subset probing needs at least three requests; with two, the whole list
                        // already is the only pair.
                        if (crscnt > 2)
                        {
                            // Flags from the full search are cleared so only subsets that really
                            // conflict get marked.
                            for (int k = 0; k < crscnt; k++) course_reqs[k].isInConflict = false;

                            // Subset sizes run from 2 to one less than min(crscnt, 7). Example: 5
                            // requests try sizes 2, 3, 4; 10 requests try 2 through 6.
                            int max_combo_len = (crscnt > 7) ? 7 : crscnt;
                            int fc = 2;
                            int combout = 0;
                            // Stops at the first size where some subset conflicts, since
                            // CheckPartialConfs_Conflicts has already flagged that subset's
                            // requests.
                            for (; fc < max_combo_len && combout == 0; fc++)
                            {
                                combout = AnyXWayConflicts_Conflicts(UID, fc, prev_schedchc, 0, pv, s1);
                            }

                            // Abort during probing: the student is skipped without rows.
                            if (combout == 2)
                            {
                                continue;
                            }

                            if (combout == 3)
                            {
                                //  res == 3 means we aborted outright for a single-student cancel.
                                DataRow drp = dt_crs_pass_fail.NewRow();
                                drp["LastName"] = drw["LastName"];
                                drp["FirstName"] = drw["FirstName"];
                                drp["FullName"] = drw["FullName"];
                                drp["Grade"] = drw["Grade"];
                                drp["StuRefNum"] = drw["StuRefNum"];
                                drp["StudentID"] = drw["StudentID"];
                                dt_crs_pass_fail.Rows.Add(drp);

                                DataRow dr1 = dt_conf.NewRow();
                                dr1["StuRefNum"] = drw["StuRefNum"];
                                dr1["CourseNum"] = "0";
                                dr1["InConflict"] = true;
                                dr1["TermNum"] = "0";
                                dr1["CourseName"] = "Skipped";
                                string sPers = "";
                                for (int i = 0; i <= schoolSpecsPeriods; i++)
                                    sPers += "- ";
                                dr1["Periods"] = sPers;
                                string sDayCns = "";
                                for (int i = 1; i <= schoolSpecsDaysInWeek; i++)
                                    sDayCns += "- ";
                                dr1["DaysMet"] = sDayCns;
                                dr1["ReqElec"] = "0";
                                dr1["Offered"] = " ";
                                dr1["Notation"] = " ";
                                dt_conf.Rows.Add(dr1);
                                gradeSkips[current_grade]++;
                                continue;
                            }

                            // No subset up to the largest size conflicts, yet the whole set does,
                            // so every request is flagged.
                            if (combout == 0)
                            {
                                res = 1;
                                for (int k = 0; k <= crscnt; k++) course_reqs[k].isInConflict = true;
                            }
                        }
                    }
                }
                else
                {
                    // Zero or one request cannot clash: check_conflicts accepts anything at depth
                    // 0.
                    res = 0;
                }
                // Counts every student that reached this point, with or without conflicts.
                gradeTotals[current_grade]++;

                if (res > 0)
                {
                    // Only res 1 arrives here with a value above 0; the other nonzero results left
                    // the loop earlier.
                    gradeConflicts[current_grade]++;
                    DataRow drp = dt_crs_pass_fail.NewRow();
                    drp["LastName"] = drw["LastName"];
                    drp["FirstName"] = drw["FirstName"];
                    drp["FullName"] = drw["FullName"];
                    drp["Grade"] = drw["Grade"];
                    drp["StuRefNum"] = drw["StuRefNum"];
                    drp["StudentID"] = drw["StudentID"];
                    dt_crs_pass_fail.Rows.Add(drp);

                    // Same listing rules as the overloaded branch: forced requests show their one
                    // column, others every column in range that falls in the analysed part of the
                    // year.
                    for (int k = 0; k < crscnt; k++)
                    {
                        if (course_reqs[k].isInConflict || wantAllCourses)
                        {
                            course = course_reqs[k].course_req;
                            courseData cd = GetCourseData(course);

                            // If it is a semester request, stuff it in at the appropriate point
                            // and go on to the next record.
                            if (prev_schedchc > 0 && course_reqs[k].forceIntoASemTri > 0)
                            {
                                int ix = course_reqs[k].forceIntoASemTri - 1;

                                if (cd.max_sec_index[ix] > 0)
                                {
                                    DataRow dr2 = dt_conf.NewRow();
                                    dr2["StuRefNum"] = drw["StuRefNum"];
                                    dr2["InConflict"] = course_reqs[k].isInConflict;
                                    int i = cd.theOfferedTerm[ix];
                                    int cto = cd.course_term_type;
                                    int cor = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cto, i);
                                    dr2["TermNum"] = i;
                                    string filterstr = "CourseNum=" +
                                                   course_reqs[k].course_req.ToString() +
                                                   " AND TermCode=" + cor.ToString();
                                    DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                    dr2["CourseName"] = dtr2[0]["CourseName"];

                                    if (schoolSpecsYear >= 2021)
                                        dr2["CourseNum"] = Convert.ToInt32(dtr2[0]["UserCourseID"]);
                                    else
                                        dr2["CourseNum"] = course_reqs[k].course_req;

                                    string stuPers = "";
                                    for (int j = 0; j <= schoolSpecsPeriods; j++)
                                    {
                                        in_conflict = Convert.ToInt16(dtr2[0]["Per" + j.ToString()].ToString());
                                        if (in_conflict < 0)
                                            stuPers += ". ";
                                        else
                                            stuPers += in_conflict.ToString() + " ";
                                    }
                                    dr2["Periods"] = stuPers;
                                    string sDays = "";
                                    for (int j = 1; j <= schoolSpecsDaysInWeek; j++)
                                    {
                                        in_conflict = Convert.ToInt16(dtr2[0]["Day" + j.ToString()].ToString());
                                        if (in_conflict > 0)
                                            sDays += days[j] + " ";
                                        else
                                            sDays += ". ";
                                    }
                                    dr2["DaysMet"] = sDays;
                                    switch (dtr2[0]["RequiredStatus"].ToString())
                                    {
                                        case "R": dr2["ReqElec"] = "2"; break;
                                        case "E": dr2["ReqElec"] = "0"; break;
                                        case "": default: dr2["ReqElec"] = "1"; break;
                                    }
                                    string text1 = ScheduleUtils_thread_safe.GenerateTermDisplayName(cto, cor);
                                    dr2["Offered"] = text1;
                                    in_conflict = Convert.ToInt16(dtr2[0]["BlockLength"].ToString());
                                    string ht = "";
                                    if (in_conflict > 0)
                                        ht = (in_conflict + 1).ToString() + " Period Block";
                                    dr2["Notation"] = ht;
                                    dt_conf.Rows.Add(dr2);
                                }
                            }
                            else
                            {
                                for (int t = course_reqs[k].start_term; t < course_reqs[k].end_term; t++)
                                {
                                    if (cd.max_sec_index[t] > 0)
                                    {
                                        {
                                            int i = cd.theOfferedTerm[t];
                                            int cto = cd.course_term_type;
                                            int cor = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cto, i);

                                            bool add_this_rec = false;
                                            switch (prev_schedchc)
                                            {
                                                case 0:
                                                    add_this_rec = true;
                                                    break;
                                                case 1:
                                                    add_this_rec = (ScheduleUtils_thread_safe.IsSem2Term(cor));
                                                    break;
                                                case 2:
                                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri2orTri3Term(cor));
                                                    break;
                                                case 3:
                                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri3Term(cor));
                                                    break;
                                            }
                                            if (add_this_rec)
                                            {
                                                DataRow dr2 = dt_conf.NewRow();
                                                dr2["StuRefNum"] = drw["StuRefNum"];
                                                dr2["InConflict"] = course_reqs[k].isInConflict;
                                                dr2["TermNum"] = i;
                                                string filterstr = "CourseNum=" +
                                                               course_reqs[k].course_req.ToString() +
                                                               " AND TermCode=" + cor.ToString();
                                                DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                                dr2["CourseName"] = dtr2[0]["CourseName"];

                                                if (schoolSpecsYear >= 2021)
                                                    dr2["CourseNum"] = Convert.ToInt32(dtr2[0]["UserCourseID"]);
                                                else
                                                    dr2["CourseNum"] = course_reqs[k].course_req;

                                                string stuPers = "";
                                                for (int j = 0; j <= schoolSpecsPeriods; j++)
                                                {
                                                    in_conflict = Convert.ToInt16(dtr2[0]["Per" + j.ToString()].ToString());
                                                    if (in_conflict < 0)
                                                        stuPers += ". ";
                                                    else
                                                        stuPers += in_conflict.ToString() + " ";
                                                }
                                                dr2["Periods"] = stuPers;
                                                string sDays = "";
                                                for (int j = 1; j <= schoolSpecsDaysInWeek; j++)
                                                {
                                                    in_conflict = Convert.ToInt16(dtr2[0]["Day" + j.ToString()].ToString());
                                                    if (in_conflict > 0)
                                                        sDays += days[j] + " ";
                                                    else
                                                        sDays += ". ";
                                                }
                                                dr2["DaysMet"] = sDays;
                                                switch (dtr2[0]["RequiredStatus"].ToString())
                                                {
                                                    case "R": dr2["ReqElec"] = "2"; break;
                                                    case "E": dr2["ReqElec"] = "0"; break;
                                                    case "": default: dr2["ReqElec"] = "1"; break;
                                                }
                                                string text1 = ScheduleUtils_thread_safe.GenerateTermDisplayName(cto, cor);
                                                dr2["Offered"] = text1;
                                                in_conflict = Convert.ToInt16(dtr2[0]["BlockLength"].ToString());
                                                string ht = "";
                                                if (in_conflict > 0)
                                                    ht = (in_conflict + 1).ToString() + " Period Block";
                                                dr2["Notation"] = ht;

                                                dt_conf.Rows.Add(dr2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A short pause after each student keeps progress updates visible to polling
                // clients.
                System.Threading.Thread.Sleep(10);
            }

            /* Grade summary data table addition */

            DataTable dt_summary = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT 0 AS Grade, 0 AS StuCount, 0 AS ConfCount, 0 AS SkipCount", conn);
            // The query yields a single row that becomes grade 0; grades 1 through 12 are
            // appended, and higher grades are left out of the summary.
            dt_summary.Rows[0]["StuCount"] = gradeTotals[0];
            dt_summary.Rows[0]["ConfCount"] = gradeConflicts[0];
            dt_summary.Rows[0]["SkipCount"] = gradeSkips[0];
            for (int i = 1; i <= 12; i++)
            {
                DataRow dr1 = dt_summary.NewRow();
                dr1["Grade"] = i;
                dr1["StuCount"] = gradeTotals[i];
                dr1["ConfCount"] = gradeConflicts[i];
                dr1["SkipCount"] = gradeSkips[i];
                dt_summary.Rows.Add(dr1);
            }

            DataSet ds_outie = new DataSet();

            ds_outie.Tables.Add(dt_crs_pass_fail);
            ds_outie.Tables.Add(dt_conf);
            ds_outie.Tables.Add(dt_summary);

            // The relation adds constraints by default, so StuRefNum values in the
            // failing-students table must be unique and every course row needs a parent; the loop
            // always adds the student row before its course rows.
            ds_outie.Relations.Add("myrelation", ds_outie.Tables[0].Columns["StuRefNum"], ds_outie.Tables[1].Columns["StuRefNum"]);

            return ds_outie;
        }

        /// <summary>
        /// Looks a course up by number in crsnum; unknown numbers return slot 0, whose arrdex and
        /// coursenum are -1. The struct comes back as a copy, but its arrays are the shared ones.
        /// </summary>
        private courseData GetCourseData(int reqcourse)
        {
            // Linear scan over all 2000 slots on every lookup, which the search loops call at each
            // step.
            int IxCrs = Array.IndexOf(crsnum, reqcourse);
            if (IxCrs < 0) IxCrs = 0;
            return crsdata[IxCrs];
        }

        /// <summary>
        /// Splits on dots and backtick-quotes each part, doubling any backtick inside. Example:
        /// "db.sched" becomes "`db`.`sched`", and null or empty becomes "``".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string[] parts = (name ?? "").Trim().Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "`" + parts[i].Trim().Trim('`').Replace("`", "``") + "`";
            return string.Join(".", parts);
        }

        /// <summary>
        /// Sorts course requests by number of offered sections (most constrained first),
        /// then by course number, then by the forced semester/trimester.
        /// </summary>
        private int funcCompareCourseReqs(courseReqsRec c1, courseReqsRec c2)
        {
            // Example: a request with 3 sections sorts before one with 5. Equal counts fall back
            // to course number, so unforced requests for the same course end up next to each
            // other, which the quarter and trimester rules rely on.
            int CompareVal;

            int forced_c1, forced_c2, num_sections_c1, num_sections_c2;

            // Forced requests count only the sections in their bucket, so a semester half with 1
            // section ranks as more constrained than the course's total suggests.
            if (c1.course_req != 0)
            {
                forced_c1 = c1.forceIntoASemTri;
                courseData cd_1 = GetCourseData(c1.course_req);
                if (forced_c1 == 0)
                    num_sections_c1 = cd_1.course_sections;
                else
                    num_sections_c1 = cd_1.crs_sections_by_term[forced_c1 - 1];
            }
            else
            {
                // Padding counts as 200 sections and forced value 10, so the zero records sort
                // after real requests.
                forced_c1 = 10;
                num_sections_c1 = Convert.ToInt32((Int16)200);
            }

            if (c2.course_req != 0)
            {
                forced_c2 = c2.forceIntoASemTri;
                courseData cd_2 = GetCourseData(c2.course_req);
                if (forced_c2 == 0)
                    num_sections_c2 = cd_2.course_sections;
                else
                    num_sections_c2 = cd_2.crs_sections_by_term[forced_c2 - 1];
            }
            else
            {
                forced_c2 = 10;
                num_sections_c2 = Convert.ToInt32((Int16)200);
            }

            CompareVal = num_sections_c1 - num_sections_c2;

            if (CompareVal == 0)
            {
                CompareVal = c1.course_req - c2.course_req;
                if (CompareVal == 0)
                {
                    CompareVal = forced_c1 - forced_c2;
                }
            }

            return CompareVal;
        }

        /// <summary>
        /// Same section-count order as funcCompareCourseReqs, but ties on course number and forced
        /// term are reversed; ScheduleIntoClasses alternates between the two orders from one
        /// student to the next.
        /// </summary>
        private int funcCompareCourseReqs_Reverse(courseReqsRec c1, courseReqsRec c2)
        {
            int CompareVal;

            int forced_c1, forced_c2, num_sections_c1, num_sections_c2;

            if (c1.course_req != 0)
            {
                forced_c1 = c1.forceIntoASemTri;
                courseData cd_1 = GetCourseData(c1.course_req);
                if (forced_c1 == 0)
                    num_sections_c1 = cd_1.course_sections;
                else
                    num_sections_c1 = cd_1.crs_sections_by_term[forced_c1 - 1];
            }
            else
            {
                forced_c1 = 10;
                // Padding counts as 99 sections here, so a course with more than 99 sections would
                // sort behind the zero records.
                num_sections_c1 = 99;
            }

            if (c2.course_req != 0)
            {
                forced_c2 = c2.forceIntoASemTri;
                courseData cd_2 = GetCourseData(c2.course_req);
                if (forced_c2 == 0)
                    num_sections_c2 = cd_2.course_sections;
                else
                    num_sections_c2 = cd_2.crs_sections_by_term[forced_c2 - 1];
            }
            else
            {
                forced_c2 = 10;
                num_sections_c2 = 99;
            }

            CompareVal = num_sections_c1 - num_sections_c2;

            if (CompareVal == 0)
            {
                CompareVal = c2.course_req - c1.course_req;
                if (CompareVal == 0)
                {
                    CompareVal = forced_c2 - forced_c1;
                }
            }

            return CompareVal;
        }

        /// <summary>
        /// Orders term/period combinations by current section load (lightest first),
        /// ties broken randomly; unused slots go last.
        /// </summary>
        private int funcSortByLoadCompare(tp_struct tp1, tp_struct tp2)
        {
            // The course is not a parameter: find_schedule must set currentSortCrs before sorting
            // each request's candidates.
            int load1, load2, CompareVal;
            courseData cd = GetCourseData(currentSortCrs);

            // Empty candidate slots (tp_term -1) get load 30000 so they sort after every real
            // section.
            if (tp1.tp_term >= 0)
                load1 = cd.class_load[tp1.tp_term, tp1.tp_period];
            else
                load1 = 30000;

            if (tp2.tp_term >= 0)
                load2 = cd.class_load[tp2.tp_term, tp2.tp_period];
            else
                load2 = 30000;

            CompareVal = load1 - load2;
            // Equal loads are ordered by the random key, so equally loaded sections are tried in a
            // varying order.
            if (CompareVal == 0)
                CompareVal = tp1.tp_rand - tp2.tp_rand;

            return CompareVal;
        }

        /// <summary>
        /// Searches course_reqs_copy for a conflict-free arrangement.
        /// Returns 0 when one exists, 1 when none, 2 on abort, 3 on cancel, 5 on timeout.
        /// </summary>
        protected int find_conflicts(string UID, int schedchc, ProgressValues pv, string s1)
        {
            // Depth-first backtracking over course_reqs_copy: the request at each depth tries term
            // columns and section slots in order. If check_conflicts accepts a slot, the search
            // goes one depth deeper, otherwise it tries the next slot. When a depth runs out of
            // options, it resets and the depth above moves to its next slot.
            int depth = 0;

            // Every cursor starts at the first allowed term column and that column's first section
            // slot.
            for (int i = 0; i < TOTAL_STU_COURSES + 1; i++)
            {
                course_reqs_copy[i].term_index = course_reqs_copy[i].start_term;
                course_reqs_copy[i].period_index = course_reqs_copy[i].start_period[course_reqs_copy[i].term_index];
            }

            while (depth >= 0)
            {
                // Abort and cancel are read once per outer pass, that is after each backtrack, not
                // after every slot tried.
                if (Context.Cache[UID] != null)
                {
                    ProgressValues cache_pv = (ProgressValues)Context.Cache[UID];
                    if (cache_pv.AbortPressed)
                        return 2;
                    if (cache_pv.CancelRequest == cache_pv.CurrentStep)
                        return 3;
                }

                // The conditions are re-read after depth changes, so these loops continue with the
                // deeper request's own cursors.
                while (course_reqs_copy[depth].term_index < course_reqs_copy[depth].end_term)
                {
                    // Reaching a zero record means all requests above it hold compatible slots.
                    while (course_reqs_copy[depth].period_index < course_reqs_copy[depth].end_period[course_reqs_copy[depth].term_index])
                    {
                        // Reaching the end of the list means every course was placed.
                        if (course_reqs_copy[depth].course_req == 0) return 0;

                        // For partial-year analysis an unforced request may only use term columns
                        // in the analysed part; the break skips the whole column.
                        if (schedchc > 0 && course_reqs_copy[depth].forceIntoASemTri == 0)
                        {
                            courseData cd = GetCourseData(course_reqs_copy[depth].course_req);
                            int ncrstm = cd.theOfferedTerm[course_reqs_copy[depth].term_index];
                            int cur_term_1 = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                            bool add_this_rec = true;
                            switch (schedchc)
                            {
                                case 1:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsSem2Term(cur_term_1));
                                    break;
                                case 2:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri2orTri3Term(cur_term_1));
                                    break;
                                case 3:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri3Term(cur_term_1));
                                    break;
                            }
                            if (!add_this_rec)
                                break;
                        }

                        // A clash leaves depth unchanged and tries the next section slot.
                        if (!check_conflicts(depth))
                            depth++;
                        else
                            course_reqs_copy[depth].period_index += 1;
                    }

                    course_reqs_copy[depth].term_index++;
                    // start_period has 7 entries, so after term_index reaches end_term (at most 6)
                    // this read stays in bounds.
                    course_reqs_copy[depth].period_index = course_reqs_copy[depth].start_period[course_reqs_copy[depth].term_index];
                }

                // all options exhausted at this depth, back up one level
                course_reqs_copy[depth].term_index = course_reqs_copy[depth].start_term;
                course_reqs_copy[depth].period_index = course_reqs_copy[depth].start_period[course_reqs_copy[depth].term_index];
                depth--;
                // The request above resumes from its next section slot.
                if (depth >= 0) course_reqs_copy[depth].period_index += 1;

                // The timeout is only checked after a backtrack, so a long forward run can
                // overshoot TIME_OUT_SECS.
                TimeSpan ptm = DateTime.Now.Subtract(gOldTime);
                pv.CurrentProgress = s1 + " (" + Convert.ToInt32(ptm.TotalSeconds).ToString() + "s)";
                RecordToDB(pv.CurrentProgress);
                if (ptm.TotalSeconds > TIME_OUT_SECS)
                    return 5;
            }

            // Depth fell below 0: every option of the first request was tried without a full fit.
            return 1;
        }

        /// <summary>
        /// Builds the course_reqs array from the student's schedule rows and returns the number of requests.
        /// </summary>
        protected int BuildCrsReqs(DataTable dt_sched, int schedchc, bool bScheduling, string connection_string)
        {
            // Rebuilds course_reqs from one student's schedule rows and returns how many requests
            // were made. Term-locked rows keep their term and possibly their section. Unlocked
            // semester and trimester courses get one request per term. Other courses get their
            // full term and section range.
            int i, other_row, term_dex, course, locked_term, mapped_term;
            int crs_num, sec_lock, sec_id, crs_type, term_code;
            string term_str;
            int other_lock, other_term;
            bool in_sched_term = false;

            // All 61 records are rebuilt, so requests from the previous student or pass never leak
            // into this one.
            for (i = 0; i < 61; i++)
            {
                course_reqs[i] = new courseReqsRec();
                course_reqs[i].src_arr_dex = i;
                course_reqs[i].course_req = 0;
                course_reqs[i].forceIntoASemTri = 0;
                course_reqs[i].isInConflict = false;
                course_reqs[i].resetTermLock = false;
                course_reqs[i].start_term = 0;
                course_reqs[i].end_term = 6;
                course_reqs[i].resetPeriodLock = false;
                course_reqs[i].start_period = new int[7];
                course_reqs[i].end_period = new int[7];
                for (int j = 0; j < 7; j++)
                {
                    course_reqs[i].start_period[j] = 0;
                    course_reqs[i].end_period[j] = 200;
                }
                course_reqs[i].removedFromPot = false;
                course_reqs[i].isElective = false;
                course_reqs[i].theLckdTerm = 0;
                course_reqs[i].theLckdPeriod = 0;
                course_reqs[i].checkPrereqs = false;
                course_reqs[i].tp = new tp_struct[200];
                for (int j = 0; j < 200; j++)
                {
                    course_reqs[i].tp[j] = new tp_struct(0, 0, 0);
                }

                // For balance by semester work, need to flag what is scheduled and what isn't
                whichOnesToSched[i] = false;
            }

            int crs_count = 0;
            for (i = 0; i < dt_sched.Rows.Count; i++)
            {
                // Rows whose Courses value is 0 (including rows zeroed further down) fall through
                // the crs_num > 0 test and make no request.
                crs_num = Convert.ToInt16(dt_sched.Rows[i]["Courses"].ToString());
                sec_lock = Convert.ToInt16(dt_sched.Rows[i]["SectionLock"].ToString());
                sec_id = Convert.ToInt16(dt_sched.Rows[i]["Sections"].ToString());
                crs_type = Convert.ToInt16(dt_sched.Rows[i]["CourseTermType"].ToString());
                term_str = dt_sched.Rows[i]["TermCode"].ToString();
                // Rows without a matching section have an empty TermCode, which counts as 0.
                if (term_str.Length > 0)
                    term_code = Convert.ToInt16(term_str);
                else
                    term_code = 0;

                bool is_sem_tri, other_in_term;
                courseData cd = GetCourseData(crs_num);

                // arrdex -1 means the course has no loaded sections, so GetCourseData returned
                // slot 0.
                if (crs_num > 0 && cd.arrdex >= 0)
                {
                    // courses without sections in the scheduled terms are left out
                    if (cd.course_sections == 0) continue;

                    // In partial-year runs only rows whose current term code falls in the analysed
                    // part become requests.
                    if (schedchc > 0)
                    {
                        switch (schedchc)
                        {
                            case 1:
                                in_sched_term = ScheduleUtils_thread_safe.IsSem2Term(term_code);
                                break;
                            case 2:
                                in_sched_term = ScheduleUtils_thread_safe.IsTri2orTri3Term(term_code);
                                break;
                            case 3:
                                in_sched_term = ScheduleUtils_thread_safe.IsTri3Term(term_code);
                                break;
                        }
                        if (!in_sched_term) continue;
                    }

                    course_reqs[crs_count].course_req = crs_num;
                    course_reqs[crs_count].end_term = cd.max_term_index;
                    // Electives are the ones dropped first when a subset conflicts.
                    course_reqs[crs_count].isElective = cd.requiredStatus == "E";
                    whichOnesToSched[i] = true;

                    // Locked rows keep their term: when term and period are both locked, the term
                    // is looked up from the locked section; otherwise the lock value itself is the
                    // term code.
                    if (ScheduleUtils_thread_safe.StuTermIsLocked(sec_lock))
                    {
                        course = course_reqs[crs_count].course_req;
                        if (ScheduleUtils_thread_safe.StuTermAndPeriodAreLocked(sec_lock))
                            locked_term = ScheduleUtils_thread_safe.TermScheduledFor_Alt(coursesections_table_name, course, sec_id, 200, connection_string);
                        else
                            locked_term = sec_lock;

                        // Narrows the request to the one term column whose term code equals the
                        // locked term; if none matches, the full range stays.
                        for (term_dex = 0; term_dex < cd.max_term_index; term_dex++)
                        {
                            is_sem_tri = false;
                            mapped_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(crs_type, cd.theOfferedTerm[term_dex]);
                            if (crs_type == 1 || crs_type == 17)
                                is_sem_tri = true;

                            if (mapped_term == locked_term)
                            {
                                course_reqs[crs_count].start_term = term_dex;
                                course_reqs[crs_count].end_term = term_dex + 1;
                                course_reqs[crs_count].resetTermLock = true;
                                course_reqs[crs_count].theLckdTerm = locked_term;
                                // Semester or trimester courses in partial-year runs are tied to a
                                // column: 3 for term code 10, otherwise 2.
                                if (is_sem_tri && schedchc > 0)
                                    course_reqs[crs_count].forceIntoASemTri = (mapped_term == 10) ? 3 : 2;
                                break;
                            }
                        }
                        // Called after the term range is narrowed, so the section limits are set
                        // only for the kept column.
                        SetPeriodLimits(crs_count, sec_id, sec_lock);
                    }
                    else if (crs_type == 1 || crs_type == 17)
                    {
                        // semester (1) or trimester (17) course: one request per term
                        if (crs_type == 1 && schedchc == 3)
                        {
                            // Course type 1 is not requested when schedchc is 3; the slot is
                            // reused because crs_count is not advanced.
                            course_reqs[crs_count].course_req = 0;
                            continue;
                        }

                        // clear out the other unlocked rows of this course, they are generated here
                        for (other_row = 0; other_row < dt_sched.Rows.Count; other_row++)
                        {
                            // Unlocked rows of the same course in the analysed part are zeroed in
                            // dt_sched itself, because the requests for every term are generated
                            // from this first row; later rows of that course then make no request.
                            short other_crs = Convert.ToInt16(dt_sched.Rows[other_row]["Courses"].ToString());
                            other_lock = Convert.ToInt16(dt_sched.Rows[other_row]["SectionLock"].ToString());
                            term_str = dt_sched.Rows[i]["TermCode"].ToString();
                            if (term_str.Length > 0)
                                other_term = Convert.ToInt16(term_str);
                            else
                                other_term = 0;

                            if (other_crs == course_reqs[crs_count].course_req && other_row != i)
                            {
                                if (schedchc > 0)
                                {
                                    switch (schedchc)
                                    {
                                        case 1:
                                            in_sched_term = ScheduleUtils_thread_safe.IsSem2Term(other_term);
                                            break;
                                        case 2:
                                            in_sched_term = ScheduleUtils_thread_safe.IsTri2orTri3Term(other_term);
                                            break;
                                        case 3:
                                            in_sched_term = ScheduleUtils_thread_safe.IsTri3Term(other_term);
                                            break;
                                    }
                                    other_in_term = in_sched_term;
                                }
                                else
                                    other_in_term = true;

                                if (other_in_term && !ScheduleUtils_thread_safe.StuTermIsLocked(other_lock))
                                {
                                    // The change persists in the caller's table, so a later
                                    // BuildCrsReqs call on the same table sees those rows as
                                    // Courses 0.
                                    dt_sched.Rows[other_row]["Courses"] = 0;
                                    dt_sched.Rows[other_row]["Sections"] = 0;
                                    dt_sched.Rows[other_row]["SectionLock"] = 0;
                                }
                            }
                        }

                        // Picks the first term column for the generated request: for schedchc 0 it
                        // is column 0 with forced value 1, for the later parts column 1 or 2
                        // matching the part being scheduled.
                        switch (schedchc)
                        {
                            case 0:
                                course_reqs[crs_count].forceIntoASemTri = 1;
                                course_reqs[crs_count].start_term = 0;
                                course_reqs[crs_count].end_term = 1;
                                break;
                            case 1:
                                if (crs_type == 1)
                                {
                                    course_reqs[crs_count].forceIntoASemTri = 2;
                                    course_reqs[crs_count].start_term = 1;
                                    course_reqs[crs_count].end_term = 2;
                                }
                                else
                                {
                                    course_reqs[crs_count].forceIntoASemTri = 3;
                                    course_reqs[crs_count].start_term = 2;
                                    course_reqs[crs_count].end_term = 3;
                                }
                                break;
                            case 2:
                                course_reqs[crs_count].forceIntoASemTri = 2;
                                course_reqs[crs_count].start_term = 1;
                                course_reqs[crs_count].end_term = 2;
                                break;
                            case 3:
                                course_reqs[crs_count].forceIntoASemTri = 3;
                                course_reqs[crs_count].start_term = 2;
                                course_reqs[crs_count].end_term = 3;
                                break;
                        }
                        SetPeriodLimits(crs_count, sec_id, sec_lock);

                        // Whole-year runs add the second-term request; the crs_count < 59 guard
                        // keeps the list within 60 entries.
                        if (schedchc == 0 && crs_count < 59)
                        {
                            course_reqs[crs_count + 1].course_req = course_reqs[crs_count].course_req;
                            course_reqs[crs_count + 1].forceIntoASemTri = 2;
                            course_reqs[crs_count + 1].start_term = 1;
                            course_reqs[crs_count + 1].end_term = 2;
                            SetPeriodLimits(crs_count + 1, sec_id, sec_lock);
                            course_reqs[crs_count + 1].isElective = cd.requiredStatus == "E";
                            crs_count++;
                        }
                        // Trimester courses in whole-year or schedchc 2 runs also get a third-term
                        // request. Example: whole year gives columns 0, 1 and 2 with forced values
                        // 1, 2 and 3.
                        if (crs_type == 17 && (schedchc == 0 || schedchc == 2) && crs_count < 59)
                        {
                            course_reqs[crs_count + 1].course_req = course_reqs[crs_count].course_req;
                            course_reqs[crs_count + 1].forceIntoASemTri = 3;
                            course_reqs[crs_count + 1].start_term = 2;
                            course_reqs[crs_count + 1].end_term = 3;
                            SetPeriodLimits(crs_count + 1, sec_id, sec_lock);
                            course_reqs[crs_count + 1].isElective = cd.requiredStatus == "E";
                            crs_count++;
                        }
                    }
                    else
                    {
                        // Other course types keep every term column and get their section limits
                        // here.
                        SetPeriodLimits(crs_count, sec_id, sec_lock);
                    }
                    crs_count++;
                }
                // Stops once 60 requests exist, leaving slot 60 as the zero terminator.
                if (crs_count >= TOTAL_STU_COURSES) break;
            }

            if (schedchc == 0)
                Treat4QuartersAsForcedTerm(schedchc, crs_count);

            // Prerequisite flags are only needed when scheduling, where score_it reads them.
            if (bScheduling)
                PreReq_DetermineCourseReqPreReqs(course_reqs, crs_count);

            return crs_count;
        }

        /// <summary>
        /// A quarter course requested four times (without term locks) is spread over
        /// quarters 1 through 4, one request each.
        /// </summary>
        protected void Treat4QuartersAsForcedTerm(int sched_time_frame_choice, int numOfCrsReqs)
        {
            // In whole-year runs, a quarter course (term type 4) requested exactly four times
            // without term locks has each request tied to one quarter. The first request goes to
            // the column for term code 4, the second to 5, the third to 6 and the fourth to 7.
            if (sched_time_frame_choice != 0) return;

            int i;
            // Only course numbers 1000 through 2999 are examined, each through a full
            // GetCourseData scan.
            for (int crs = 1000; crs < 3000; crs++)
            {
                courseData cd = GetCourseData(crs);
                if (cd.course_term_type == 4)
                {
                    int qtr_count = 0;
                    for (i = 0; i < numOfCrsReqs; i++)
                    {
                        if (course_reqs[i].course_req == crs && !course_reqs[i].resetTermLock)
                            qtr_count++;
                    }

                    // Exactly four requests are needed; three or five are left untouched.
                    if (qtr_count == 4)
                    {
                        qtr_count = 0;
                        for (i = 0; i < numOfCrsReqs; i++)
                        {
                            if (course_reqs[i].course_req == crs && !course_reqs[i].resetTermLock)
                            {
                                qtr_count++;
                                int want_term = 0;
                                if (qtr_count == 1) want_term = 4;
                                else if (qtr_count == 2) want_term = 5;
                                else if (qtr_count == 3) want_term = 6;
                                else if (qtr_count == 4) want_term = 7;

                                // If no column maps to the wanted term code, the request keeps its
                                // full range.
                                for (int t = 0; t < cd.max_term_index; t++)
                                {
                                    if (ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, cd.theOfferedTerm[t]) == want_term)
                                    {
                                        course_reqs[i].start_term = t;
                                        course_reqs[i].end_term = t + 1;
                                        break;
                                    }
                                }
                                // Lock arguments 0 mean unlocked, so every section slot of the
                                // chosen column is allowed.
                                SetPeriodLimits(i, 0, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the range of section indexes to try for a course request, restricting it
        /// to the locked section when term and period are locked.
        /// </summary>
        protected void SetPeriodLimits(int depth, int in_sectionID, int in_sectionLock)
        {
            // For an unlocked request, each term column in range allows all its section slots. For
            // a period-locked request, the locked section's slot is searched for; if it is found,
            // each column allows only that slot, or nothing where the section is absent.
            int course = course_reqs[depth].course_req;
            int t, p;
            bool found;
            int sectionID;
            courseData cd = GetCourseData(course);
            bool period_locked = ScheduleUtils_thread_safe.StuTermAndPeriodAreLocked(in_sectionLock);
            sectionID = in_sectionID;

            // Unlocked: end_period[t] is the number of filled section slots in column t.
            if (!period_locked)
            {
                for (t = course_reqs[depth].start_term; t < course_reqs[depth].end_term; t++)
                    course_reqs[depth].end_period[t] = cd.max_sec_index[t];
                return;
            }

            // A locked section ID that exists in no column leaves the request unrestricted rather
            // than impossible.
            found = false;
            for (t = course_reqs[depth].start_term; t < course_reqs[depth].end_term; t++)
            {
                for (p = 0; p < cd.max_sec_index[t]; p++)
                {
                    if (cd.theOfferedSectionID[t, p] == sectionID)
                    {
                        found = true;
                        break;
                    }
                }
                if (found) break;
            }

            if (!found)
            {
                for (t = course_reqs[depth].start_term; t < course_reqs[depth].end_term; t++)
                    course_reqs[depth].end_period[t] = cd.max_sec_index[t];
                return;
            }

            // Example: section 12 at slot 3 of column 1, range columns 0 to 2: column 1 allows [3,
            // 4), and columns 0 and 2 get an empty range at their section count.
            for (t = course_reqs[depth].start_term; t < course_reqs[depth].end_term; t++)
            {
                for (p = 0; p < cd.max_sec_index[t]; p++)
                {
                    if (cd.theOfferedSectionID[t, p] == sectionID)
                    {
                        course_reqs[depth].start_period[t] = p;
                        course_reqs[depth].end_period[t] = p + 1;
                        course_reqs[depth].resetPeriodLock = true;
                        course_reqs[depth].theLckdPeriod = sectionID;
                        break;
                    }
                }
                // the section is not offered in this term, so the term offers nothing
                if (p == cd.max_sec_index[t])
                {
                    // After a full scan without a match, p equals the section count, so start and
                    // end equal each other and the column is empty.
                    course_reqs[depth].start_period[t] = p;
                    course_reqs[depth].end_period[t] = p;
                }
            }
        }

        /// <summary>
        /// Determine whether any course conflicts exist in combinatorial sets of length N via recursive call
        /// </summary>
        protected int AnyXWayConflicts_Conflicts(string UID, int dpth, int schedchc, int analysis_type, ProgressValues pv, string s1)
        {
            // Tries every subset of dpth requests from course_reqs through the
            // MyConflictLoop_Conflicts recursion; analysis_type is not used.
            int depth = dpth;
            // Starts at -1 because the recursion increments before the first use.
            loop[0] = -1;
            return MyConflictLoop_Conflicts(UID, 0, depth, schedchc, pv, s1);
        }

        protected int MyConflictLoop_Conflicts(string UID, int offset, int xDepth, int schedchc, ProgressValues pv, string s1)
        {
            // Each level takes indexes larger than the level before, so every subset is visited
            // once in increasing index order. Example with three requests and size 2: (0,1),
            // (0,2), (1,2). The zero terminator in course_reqs ends every level's loop.
            int res = 0;

            loop[offset]++;
            while (course_reqs[loop[offset]].course_req != 0)
            {
                // The last level runs the check; earlier levels start the next level at their own
                // index, and its increment makes the indexes strictly increasing.
                if (xDepth < offset + 2)
                {
                    // At the last level a later nonzero result replaces an earlier one; from
                    // deeper levels the first nonzero result is kept.
                    int y = CheckPartialConfs_Conflicts(UID, xDepth, schedchc, pv, s1);
                    if (y != 0) res = y;
                }
                else
                {
                    loop[offset + 1] = loop[offset];
                    int x = MyConflictLoop_Conflicts(UID, offset + 1, xDepth, schedchc, pv, s1);
                    if (res == 0) res = x;
                }

                loop[offset]++;
            }
            return res;
        }

        protected int CheckPartialConfs_Conflicts(string UID, int xDepth, int schedchc, ProgressValues pv, string s1)
        {
            int res_copy;

            // The chosen requests are copied by value into the working array and the rest is
            // padded with zero records; the search changes only the copies' cursors, not
            // course_reqs.
            for (int i = 0; i < TOTAL_STU_COURSES + 1; i++)
                if (i < xDepth) course_reqs_copy[i] = course_reqs[loop[i]];
                else course_reqs_copy[i] = zeroCourseReq;

            // Clean up the array and run the algorithm.
            Array.Sort(course_reqs_copy, funcCompareCourseReqs);
            // Sorting puts the chosen requests in constrained-first order ahead of the padding, as
            // in the full search.
            res_copy = find_conflicts(UID, schedchc, pv, s1);

            // On a conflict, flag the electives in the combination; if there are none, flag all of them.
            if (res_copy == 1)
            {
                // Electives in a conflicting subset carry the blame; only when it has none are all
                // its requests flagged.
                bool oneAtLeast = false;
                for (int i = 0; i < xDepth; i++)
                {
                    if (course_reqs[loop[i]].isElective)
                    {
                        course_reqs[loop[i]].isInConflict = true;
                        course_reqs[loop[i]].removedFromPot = true;
                        oneAtLeast = true;
                    }
                }

                if (!oneAtLeast)
                {
                    for (int i = 0; i < xDepth; i++)
                    {
                        course_reqs[loop[i]].isInConflict = true;
                        course_reqs[loop[i]].removedFromPot = true;
                    }
                }
            }

            return res_copy;
        }

        protected int AnyXWayConflicts_Scheduling(string UID, int dpth, int schedchc, int analysis_type, ProgressValues pv, string s1)
        {
            // Same subset enumeration as the analysis version, over course_reqs_remaining;
            // analysis_type is not used.
            int depth = dpth;
            loop[0] = NOT_SCHEDULED;
            return MyConflictLoop_Scheduling(UID, 0, depth, schedchc, pv, s1);
        }

        protected int MyConflictLoop_Scheduling(string UID, int offset, int xDepth, int schedchc, ProgressValues pv, string s1)
        {
            // Results combine as in MyConflictLoop_Conflicts, but a cancel (3) stops this level's
            // loop at once.
            int res = 0;

            // NOTE THIS ISN'T GENERAL PURPOSE, as we know that we only enter this method if course_reqs_remaining[loop[offset]].course_req != 0, etc.
            loop[offset]++;
            while (course_reqs_remaining[loop[offset]].course_req != 0)
            {
                if (xDepth < offset + 2)
                {
                    int y = CheckPartialConfs_Scheduling(UID, xDepth, schedchc, pv, s1);
                    if (y != 0) res = y;
                }
                else
                {
                    loop[offset + 1] = loop[offset];
                    int x = MyConflictLoop_Scheduling(UID, offset + 1, xDepth, schedchc, pv, s1);
                    if (res == 0) res = x;
                }
                // Take care of cancel requests break out loops here.
                if (res == 3)
                    break;

                loop[offset]++;
            }

            return res;
        }

        protected int CheckPartialConfs_Scheduling(string UID, int xDepth, int schedchc, ProgressValues pv, string s1)
        {
            int res_copy;

            // Subsets come from course_reqs_remaining, so only requests still in play are probed.
            for (int i = 0; i < TOTAL_STU_COURSES + 1; i++)
                if (i < xDepth) course_reqs_copy[i] = course_reqs_remaining[loop[i]];
                else course_reqs_copy[i] = zeroCourseReq;

            // Clean up the array and run the algorithm.
            Array.Sort(course_reqs_copy, funcCompareCourseReqs);
            res_copy = find_conflicts(UID, schedchc, pv, s1);

            if (res_copy == 1)
            {
                bool oneAtLeast = false;
                for (int i = 0; i < xDepth; i++)
                {
                    // Flags go to the source record through refBackIndex; padding has -1 and is
                    // skipped.
                    if (course_reqs_remaining[loop[i]].refBackIndex >= 0 && course_reqs[course_reqs_remaining[loop[i]].refBackIndex].isElective)
                    {
                        course_reqs[course_reqs_remaining[loop[i]].refBackIndex].isInConflict = true;
                        course_reqs[course_reqs_remaining[loop[i]].refBackIndex].removedFromPot = true;
                        oneAtLeast = true;
                    }
                }

                if (!oneAtLeast)
                {
                    for (int i = 0; i < xDepth; i++)
                    {
                        if (course_reqs_remaining[loop[i]].refBackIndex >= 0)
                        {
                            course_reqs[course_reqs_remaining[loop[i]].refBackIndex].isInConflict = true;
                            course_reqs[course_reqs_remaining[loop[i]].refBackIndex].removedFromPot = true;
                        }
                    }
                }
            }

            return res_copy;
        }

        /// <summary>
        /// Use arrays of true / false bits, to indicate whether the course
        /// is offered in the combinations of seasons (true / true MEANS CONFLICT)
        /// </summary>
        protected bool CompareMaskArrays(bool[] mask1, bool[] mask2)
        {
            // True when both masks are set at the same index within their common length. Example:
            // periods {2,3} against {3,4} share 3, so they conflict.
            int val = mask1.GetUpperBound(0);
            if (mask2.GetUpperBound(0) < val) val = mask2.GetUpperBound(0);

            for (int i = 0; i <= val; i++)
            {
                if (mask1[i] && mask2[i]) return true;
            }

            return false;
        }


        // Returns true when the first true position of mask1 comes before that of mask2.
        protected bool MaskArraysProperOrder(bool[] mask1, bool[] mask2)
        {
            // Compares the first set entry of each mask, scanning indexes below the shorter mask's
            // last index; the last index is not scanned. Example: first entries 1 and 7 give true.
            // A mask with no set entry keeps -1, so an empty mask1 beside a non-empty mask2 also
            // gives true.
            int pos1 = -1;
            int pos2 = -1;

            int val = mask1.GetUpperBound(0);
            if (mask2.GetUpperBound(0) < val) val = mask2.GetUpperBound(0);

            // Loop through the mask and get the position of the first instance of a true.
            for (int i = 0; i < val; i++)
            {
                if (mask1[i] && pos1 < 0)
                    pos1 = i;
                if (mask2[i] && pos2 < 0)
                    pos2 = i;
            }
            if (pos1 < pos2)
                return true;

            return false;
        }

        /// <summary>
        /// Check for various forms of conflicts.
        /// </summary>
        protected bool check_conflicts(int depth)
        {
            // The first request can always be placed.
            if (depth == 0) return false;

            // need pointers to the offered time flags
            courseData cd = GetCourseData(course_reqs_copy[depth].course_req);

            // Masks of the slot being tried at this depth; term_index and period_index must
            // already point at it.
            bool[] period_arr = cd.periodMask[course_reqs_copy[depth].term_index, course_reqs_copy[depth].period_index];
            bool[] term_arr = cd.termMask[course_reqs_copy[depth].term_index];
            bool[] days_arr = cd.daysMask[course_reqs_copy[depth].term_index, course_reqs_copy[depth].period_index];

            // do the rest of the check of the tester
            {
                bool[] d_arr;
                bool[] t_arr;
                bool[] p_arr;

                // Two sections clash only when they share a period, a term part and a day.
                // Example: same period and term but days 1 and 3 against days 2 and 4 do not
                // clash.
                for (short i = 0; i < depth; i++)
                {
                    courseData cda = GetCourseData(course_reqs_copy[i].course_req);

                    t_arr = cda.termMask[course_reqs_copy[i].term_index];
                    p_arr = cda.periodMask[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];
                    d_arr = cda.daysMask[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];

                    if (CompareMaskArrays(p_arr, period_arr) &&
                        CompareMaskArrays(t_arr, term_arr) &&
                        CompareMaskArrays(d_arr, days_arr))
                    {
                        return true;
                    }
                }
            }

            // The 4 Quarters in sequence constraint.
            if (sQtrsBackToBack)
            {
                // Each enabled rule is checked across all placed requests; a rule failure counts
                // as a conflict, so the slot is rejected.
                if (!QtrsBackToBack(depth)) return true;
            }

            if (sFourQtrsBackToBackSamePeriodTeacher)
            {
                if (!FourQtrsBackToBackSameTeacherAndOrPeriod(depth, true, true)) return true;
            }

            if (sFourQtrsBackToBackSamePeriod)
            {
                if (!FourQtrsBackToBackSameTeacherAndOrPeriod(depth, false, true)) return true;
            }

            if (sTrisNotSameTerm && !TrisNotSameTerm(depth)) return true;

            // Forced requests for the same course (its terms within one year) must all start in
            // the same period.
            if (sSamePerAllYear)
            {
                int crs1, crs2, prd;

                for (int i = 0; i < depth; i++)
                {
                    if (course_reqs_copy[i].forceIntoASemTri != 0)
                    {
                        crs1 = course_reqs_copy[i].course_req;
                        for (int j = i + 1; j <= depth; j++)
                        {
                            if (course_reqs_copy[j].forceIntoASemTri != 0)
                            {
                                crs2 = course_reqs_copy[j].course_req;

                                if (crs1 == crs2)
                                {
                                    prd = GetCourseData(crs1).theOfferedPeriod[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];
                                    if (GetCourseData(crs2).theOfferedPeriod[course_reqs_copy[j].term_index, course_reqs_copy[j].period_index] != prd)
                                        return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For quarter courses requested at most twice, two adjacent requests of the same course
        /// must sit in paired quarters, 4 with 5 or 6 with 7, whenever the partner quarter is
        /// offered. Example: first at term 4, next at term 6, with quarter 5 offered: the rule
        /// fails. Request counts come from course_reqs and adjacency from the sorted working array.
        /// </summary>
        protected bool QtrsBackToBack(int depth)
        {
            int i, j;

            bool wrapAround = false;

            for (i = 0; i < depth; i++)
            {
                if (course_reqs_copy[i].forceIntoASemTri == 0)
                {
                    courseData cd = GetCourseData(course_reqs_copy[i].course_req);
                    int ncrstm = cd.theOfferedTerm[course_reqs_copy[i].term_index];
                    int termType = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                    if (termType == 4 || termType == 5 || termType == 6 || termType == 7)
                    {
                        int thisQtrCourseNum = course_reqs_copy[i].course_req;
                        int qtrCourseCount = 0;
                        for (int iz = 0; iz < TOTAL_STU_COURSES; iz++)
                        {
                            if (course_reqs[iz].course_req == 0)
                                break;
                            if (course_reqs[iz].course_req == thisQtrCourseNum)
                                qtrCourseCount++;
                        }

                        if (qtrCourseCount <= 2)
                        {
                            j = i + 1;
                            if (course_reqs_copy[j].course_req == course_reqs_copy[i].course_req)
                            {
                                ncrstm = cd.theOfferedTerm[course_reqs_copy[j].term_index];
                                int termTypeNextCourse = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                                switch (termType)
                                {
                                    case 4:
                                        if (termTypeNextCourse != 5 && cd.qtrCrsOfferedQtr[1])
                                            wrapAround = true;
                                        break;
                                    case 5:
                                        if (termTypeNextCourse != 4 && cd.qtrCrsOfferedQtr[0])
                                            wrapAround = true;
                                        break;
                                    case 6:
                                        if (termTypeNextCourse != 7 && cd.qtrCrsOfferedQtr[3])
                                            wrapAround = true;
                                        break;
                                    case 7:
                                        if (termTypeNextCourse != 6 && cd.qtrCrsOfferedQtr[2])
                                            wrapAround = true;
                                        break;
                                }

                                if (wrapAround)
                                    return false;
                                // don't retest these courses (to avoid false fails on checking last course against first one on wrap around)

                                i++;
                            }
                        }
                    }
                }
            }

            return (!wrapAround);
        }


        /// <summary>
        /// For a quarter course requested exactly four times and offered in all four quarters, four
        /// adjacent requests must land in four different terms, and optionally in the same period
        /// and with the same teacher. Only entries up to depth - 3 start a check, so the rule
        /// applies once all four are placed.
        /// </summary>
        protected bool FourQtrsBackToBackSameTeacherAndOrPeriod(int depth, bool requireSameTeacher, bool requireSamePeriod)
        {
            int i, ncrstm;

            bool wrapAround = false;

            int crs1tm, crs2tm, crs3tm;

            for (i = 0; i <= depth - 3; i++)
            {
                if (course_reqs_copy[i].forceIntoASemTri == 0)
                {
                    courseData cd = GetCourseData(course_reqs_copy[i].course_req);
                    ncrstm = cd.theOfferedTerm[course_reqs_copy[i].term_index];
                    int cur_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);

                    // 4-quarter-back-to-back criterion only applies to quarter terms
                    if (cur_term == 4 || cur_term == 5 || cur_term == 6 || cur_term == 7)
                    {
                        {
                            int thisQtrCourseNum = course_reqs_copy[i].course_req;
                            int qtrCourseCount = 0;
                            for (int iz = 0; iz < TOTAL_STU_COURSES; iz++)
                            {
                                if (course_reqs[iz].course_req == 0)
                                    break;
                                if (course_reqs[iz].course_req == thisQtrCourseNum)
                                    qtrCourseCount++;
                            }

                            if (qtrCourseCount == 4)
                            {
                                // Also need to protect against course codes that can only be scheduled in three quarters here...
                                if (cd.qtrCrsOfferedQtr[0] && cd.qtrCrsOfferedQtr[1] && cd.qtrCrsOfferedQtr[2] && cd.qtrCrsOfferedQtr[3])
                                {
                                    if (course_reqs_copy[i + 1].course_req == course_reqs_copy[i].course_req &&
                                        course_reqs_copy[i + 2].course_req == course_reqs_copy[i].course_req &&
                                        course_reqs_copy[i + 3].course_req == course_reqs_copy[i].course_req)
                                    {
                                        ncrstm = cd.theOfferedTerm[course_reqs_copy[i + 1].term_index];
                                        crs1tm = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                                        ncrstm = cd.theOfferedTerm[course_reqs_copy[i + 2].term_index];
                                        crs2tm = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                                        ncrstm = cd.theOfferedTerm[course_reqs_copy[i + 3].term_index];
                                        crs3tm = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);

                                        // Any repeated term among the four placements fails the
                                        // rule.
                                        if (cur_term == crs1tm ||
                                            cur_term == crs2tm ||
                                            cur_term == crs3tm ||
                                            crs1tm == crs2tm ||
                                            crs1tm == crs3tm ||
                                            crs2tm == crs3tm)
                                        {
                                            return false;
                                        }
                                        if (requireSamePeriod)
                                        {
                                            if (cd.theOfferedPeriod[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedPeriod[course_reqs_copy[i + 1].term_index, course_reqs_copy[i + 1].period_index] ||
                                                cd.theOfferedPeriod[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedPeriod[course_reqs_copy[i + 2].term_index, course_reqs_copy[i + 2].period_index] ||
                                                cd.theOfferedPeriod[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedPeriod[course_reqs_copy[i + 3].term_index, course_reqs_copy[i + 3].period_index])
                                            {
                                                return false;
                                            }
                                        }
                                        if (requireSameTeacher)
                                        {
                                            if (cd.theOfferedTeacher[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedTeacher[course_reqs_copy[i + 1].term_index, course_reqs_copy[i + 1].period_index] ||
                                                cd.theOfferedTeacher[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedTeacher[course_reqs_copy[i + 2].term_index, course_reqs_copy[i + 2].period_index] ||
                                                cd.theOfferedTeacher[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] !=
                                                cd.theOfferedTeacher[course_reqs_copy[i + 3].term_index, course_reqs_copy[i + 3].period_index])
                                            {
                                                return false;
                                            }
                                        }
                                        // don't retest these courses (to avoid false fails on checking last course against first one on wrap around)
                                        i += 3;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return (!wrapAround);
        }


        /// <summary>
        /// Two adjacent requests of the same course with term codes 8, 9 or 10 must not use the
        /// same term code.
        /// </summary>
        protected bool TrisNotSameTerm(int depth)
        {
            int i, j, ncrstm;

            bool wrapAround = false;

            int cur_term, testcur_term;

            for (i = 0; i < depth; i++)
            {
                if (course_reqs_copy[i].forceIntoASemTri == 0)
                {
                    courseData cd = GetCourseData(course_reqs_copy[i].course_req);
                    ncrstm = cd.theOfferedTerm[course_reqs_copy[i].term_index];
                    cur_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);

                    if (cur_term == 8 || cur_term == 9 || cur_term == 10)
                    {
                        int thisQtrCourseNum = course_reqs_copy[i].course_req;

                        j = i + 1;
                        if (course_reqs_copy[j].course_req == thisQtrCourseNum)
                        {
                            courseData cdNextCourse = GetCourseData(course_reqs_copy[j].course_req);
                            ncrstm = cdNextCourse.theOfferedTerm[course_reqs_copy[j].term_index];
                            testcur_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cdNextCourse.course_term_type, ncrstm);

                            if (cur_term == testcur_term)
                            {
                                wrapAround = true;
                            }

                            if (wrapAround)
                                return false;
                            // don't retest these courses (to avoid false fails on checking last course against first one on wrap around)

                            i++;
                        }
                    }
                }
            }

            return (!wrapAround);
        }

        protected bool CurrentStuIsOverloaded()
        {
            bool[] sTermBits = new bool[12];
            bool[] tmask = new bool[schoolSpecsDaysInWeek];
            bool skip_it;
            int most_days;
            int num_periods;

            int cur_load;
            int maxload = schoolSpecsPeriods * schoolSpecsDaysInWeek * 36;

            OverloadedTotal = 0;
            for (int i = 0; i < TOTAL_STU_COURSES; i++)
            {
                num_periods = schoolSpecsDaysInWeek;

                if (course_reqs[i].course_req <= 0) break;
                courseData cd = GetCourseData(course_reqs[i].course_req);

                sTermBits = cd.termMask[course_reqs[i].start_term];

                // Use the arg from the shortest running section
                skip_it = false;
                for (int tm_ix = course_reqs[i].start_term; tm_ix < course_reqs[i].end_term; tm_ix++)
                {
                    for (int pd_ix = course_reqs[i].start_period[tm_ix]; pd_ix < course_reqs[i].end_period[tm_ix]; pd_ix++)
                    {
                        tmask = cd.daysMask[tm_ix, pd_ix];

                        most_days = CountTruesInArray(tmask);
                        if (most_days > 0)
                        {
                            if (!skip_it || most_days < num_periods)
                            {
                                num_periods = most_days;
                                skip_it = true;
                            }
                        }
                    }
                }

                string filterstr = "CourseNum=" + course_reqs[i].course_req.ToString();
                DataRow[] course_rows = dt_course_master.Select(filterstr);

                int num_blocks = Convert.ToInt16(course_rows[0]["BlockLength"].ToString()) + 1;

                int trms;
                if (sTermBits != null)
                {
                    trms = CountTruesInArray(sTermBits) * 3;
                }
                else
                    trms = 0;

                cur_load = num_blocks * num_periods * trms;
                OverloadedTotal += cur_load;
            }

            return (OverloadedTotal > maxload);
        }

        protected int CountTruesInArray(bool[] arr)
        {
            int res = 0;
            for (int i = 0; i < arr.Length; i++)
                if (arr[i]) res++;
            return res;
        }

        #endregion init analysis

        #region write analysis to database

        /// <summary>
        /// Copies a table by creating the destination with the source's structure and inserting
        /// every row, sent as one statement string. The destination must not exist yet for CREATE
        /// TABLE to succeed; the method returns true whenever no exception is thrown.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool BackupScheduleGrades(string UID, string source_table_name, string dest_table_name, string connection_string)
        {
            MySqlConnection conn = new MySqlConnection(connection_string);

            string dest_table = QuoteIdentifier(dest_table_name);
            string source_table = QuoteIdentifier(source_table_name);
            string query_str = "CREATE TABLE " + dest_table + " LIKE " + source_table + ";";
            query_str += "INSERT INTO " + dest_table + " SELECT * FROM " + source_table + ";";
            DataAccess_thread_safe.RunNonQueryTransaction(query_str, conn);
            return true;
        }


        /* Schedules each student into sections and writes the resulting records to the
         * schedule table; returns the students that could not be fully scheduled. */

        [WebMethod(EnableSession = true)]
        public DataSet ScheduleIntoClasses(string UID, DataSet ds_in, string connection_string, string login_user)
        {
            // Each student gets one or more passes with different balancing and same-period
            // settings. Within a pass the remaining requests are searched, and failing ones are
            // dropped until the rest fit or nothing is left. Chosen sections are then added to
            // class_load and written back with the dropped requests.
            MySqlConnection conn = new MySqlConnection(connection_string);

            int crscnt;
            int loopcnt;
            bool[] balanceBySem = new bool[4];
            bool[] allSamePerYear = new bool[4];
            int loopThru;
            int maxLoopThru;

            int stu_year;
            int num_found;
            int course;

            int res;

            int current_grade;

            string s1;
            int a;

            bool abort_press = false;

            ProgressValues pv = new ProgressValues();
            pv.IsActive = true;
            pv.MaxStep = 1;
            pv.CurrentProgress = "Preparation: Establishing Analysis Parameters";
            pv.CurrentStep = 0;
            RecordToDB(pv.CurrentProgress);
            Context.Cache[UID] = pv;

            DataRow dr = ds_in.Tables["Settings"].Rows[0];

            course_table_name = QuoteIdentifier(dr["CourseTable"].ToString());
            coursesections_table_name = QuoteIdentifier(dr["CourseSectionTable"].ToString());
            coursesectionsdays_table_name = QuoteIdentifier(dr["CourseSectionDaysTable"].ToString());
            admininfo_table_name = dr["AdminInfoTable"].ToString();
            isSIFEnabledClient = dr["IsSIFEnabledClient"].ToString().Equals("1");
            prereq_table_name = QuoteIdentifier(dr["PreReqTable"].ToString());
            student_table_name = QuoteIdentifier(dr["StudentTable"].ToString());
            schgrade_table_name = QuoteIdentifier(dr["ScheduleGradesTable"].ToString());

            // Returns no rows; it only fixes the columns of the failure report, one flag column
            // per failure kind.
            DataTable failing = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , LastName , FirstName , Grade , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , 0 AS Overloaded , 0 AS TimedOut , 0 AS Cancelled , 0 AS OverCap , 0 AS Prereq , CAST(SPACE(31) AS CHAR(31)) AS CourseName FROM " + student_table_name + " WHERE StuRefNum = -1;", conn);

            try
            {
                // Same settings parsing as BuildAnalysisArrays, plus KeepSamePeriod and
                // SaveExistingGrades.
                int schedchc = Convert.ToInt16(dr["ScheduleChoice"].ToString());
                schoolSpecsDaysInWeek = Convert.ToInt16(dr["DaysInWeek"].ToString());
                schoolSpecsPeriods = Convert.ToInt16(dr["Periods"].ToString());
                schoolSpecsYear = Convert.ToInt16(dr["SchoolYear"].ToString());
                sQtrsBackToBack = Convert.ToBoolean(Convert.ToInt16(dr["QtrsBackToBack"].ToString()));
                sFourQtrsBackToBackSamePeriodTeacher = Convert.ToBoolean(Convert.ToInt16(dr["FourQtrsBackToBackSamePeriodAndTeacher"].ToString()));
                sFourQtrsBackToBackSamePeriod = Convert.ToBoolean(Convert.ToInt16(dr["FourQtrsBackToBackSamePeriod"].ToString()));
                sTrisNotSameTerm = Convert.ToBoolean(Convert.ToInt16(dr["TrisNotSameTerm"].ToString()));
                sKeepSamePeriod = Convert.ToBoolean(Convert.ToInt16(dr["KeepSamePeriod"].ToString()));
                bool KeepExistingGrades = Convert.ToBoolean(Convert.ToInt16(dr["SaveExistingGrades"].ToString()));

                // Initialize the course_reqs data structure
                zeroCourseReq.course_req = 0;
                // Padding records carry src_arr_dex NOT_SCHEDULED here.
                zeroCourseReq.src_arr_dex = NOT_SCHEDULED;
                zeroCourseReq.forceIntoASemTri = 0;
                zeroCourseReq.isInConflict = false;
                zeroCourseReq.resetTermLock = false;
                zeroCourseReq.start_term = 0;
                zeroCourseReq.end_term = 6;
                zeroCourseReq.resetPeriodLock = false;
                zeroCourseReq.start_period = new int[7];
                zeroCourseReq.end_period = new int[7];
                for (int i = 0; i < 7; i++)
                {
                    zeroCourseReq.start_period[i] = 0;
                    zeroCourseReq.end_period[i] = 200;
                }
                zeroCourseReq.removedFromPot = false;
                zeroCourseReq.isElective = false;
                zeroCourseReq.theLckdPeriod = 0;
                zeroCourseReq.theLckdTerm = 0;
                zeroCourseReq.checkPrereqs = false;
                zeroCourseReq.tp_count = 1;

                DataTable dt_students = ds_in.Tables["Students"];

                int num_stus = dt_students.Rows.Count;
                // Same batch-size rule as the analysis: more than 12 students, 180 s; fewer than
                // 4, 600 s; otherwise 300 s.
                if (num_stus > 12) TIME_OUT_SECS = MANY_TIME_OUT_SECS;
                else if (num_stus < 4) TIME_OUT_SECS = INDIV_TIME_OUT_SECS;
                else TIME_OUT_SECS = FEW_TIME_OUT_SECS;

                pv.MaxStep = dt_students.Rows.Count;

                pv.CurrentProgress = "Preparation: Refreshing Course Summary Data";
                pv.CurrentStep = 0;
                RecordToDB(pv.CurrentProgress);
                // Order matters: LoadCourseData reallocates class_load, so the counts must be
                // loaded afterward.
                LoadCourseData(true, schedchc, schoolSpecsDaysInWeek, schoolSpecsPeriods, connection_string);
                LoadCourseCounts(dt_students, connection_string);

                pv.CurrentProgress = "Preparation: Loading Course-Term data combinations";
                pv.CurrentStep = 0;
                RecordToDB(pv.CurrentProgress);

                string query_str = "SELECT c.CourseNum, c.UserCourseID, c.CourseName, cs.TermCode, c.BlockLength, c.RequiredStatus ";
                for (int i = 0; i <= schoolSpecsPeriods; i++)
                {
                    query_str += ", MAX(IF(cs.Period=" + i.ToString() + "," + i.ToString() + ",-1)) as Per" + i.ToString() + " ";
                }
                for (int i = 1; i <= schoolSpecsDaysInWeek; i++)
                {
                    query_str += ", SUM(IF(csd.DayNumber=" + i.ToString() + ",IsDayMet,0)) as Day" + i.ToString() + " ";
                }
                query_str += "FROM " + course_table_name + " c JOIN " + coursesections_table_name + " cs ON c.CourseNum = cs.CourseNum JOIN " + coursesectionsdays_table_name + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID WHERE cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 GROUP BY c.CourseNum, cs.TermCode;";

                // Master rows keyed by course and term code; used here only to name courses in
                // failure messages.
                dt_course_master = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);

                // Visit pre-requisites, look for any that are present for the current year we're
                //   scheduling for.
                query_str = "SELECT MasterCourseNumber FROM " + prereq_table_name + " WHERE TranscriptYear = " + (schoolSpecsYear + 1).ToString() + " GROUP BY MasterCourseNumber;";
                // Marks every master course with prerequisites for the next year; course numbers
                // must be below 3000 to fit sCourseRequiresCurrentYearPres.
                DataTable dt_sk_crs_prq = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);
                int crs_masterCrsnum = 0;
                foreach (DataRow drw in dt_sk_crs_prq.Rows)
                {
                    crs_masterCrsnum = Convert.ToInt16(drw["MasterCourseNumber"].ToString());
                    sCourseRequiresCurrentYearPres[crs_masterCrsnum] = true;
                }

                // Pass settings indexed by loopThru. Without KeepSamePeriod: pass 0 balances
                // halves, pass 1 does not. With it: (balance, same period) = (on, on), (off, on),
                // (on, off), (off, off).
                if (!sKeepSamePeriod)
                {
                    balanceBySem[0] = true;
                    allSamePerYear[0] = false;
                    balanceBySem[1] = false;
                    allSamePerYear[1] = false;
                    maxLoopThru = 1;
                }
                else
                {
                    balanceBySem[0] = true;
                    allSamePerYear[0] = true;
                    balanceBySem[1] = false;
                    allSamePerYear[1] = true;
                    balanceBySem[2] = true;
                    allSamePerYear[2] = false;
                    balanceBySem[3] = false;
                    allSamePerYear[3] = false;
                    maxLoopThru = 3;
                }

                s1 = "";
                stu_year = 0;
                try
                {
                    // Each student is scheduled and written before the next one starts, so earlier
                    // students' placements raise the loads the later ones see.
                    foreach (DataRow drw in dt_students.Rows)
                    {

                        if (pv.AbortPressed)
                        {
                            abort_press = true;
                            break;
                        }

                        current_grade = Convert.ToInt16(drw["Grade"].ToString());
                        // Also the step number Cancel matches.
                        stu_year++;

                        s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString();
                        pv.CurrentProgress = s1;
                        pv.CurrentStep = stu_year;
                        RecordToDB(pv.CurrentProgress);
                        // allow the screen time to refresh...
                        System.Threading.Thread.Sleep(10);

                        // identify this student's set of courses
                        query_str = "SELECT c.CourseTermType, c.CourseName, cs.TermCode, sg.* ";
                        query_str += "FROM " + schgrade_table_name + " sg ";
                        query_str += "JOIN " + course_table_name + " c ";
                        query_str += "ON sg.Courses = c.CourseNum ";
                        query_str += "LEFT JOIN " + coursesections_table_name + " cs ";
                        query_str += "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID ";
                        query_str += "WHERE sg.StuRefNum = " + Convert.ToInt64(drw["StuRefNum"]).ToString();
                        DataTable dt_crs_lst = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);

                        // Taken before BuildCrsReqs zeroes duplicate rows: dt_pertinent_sg_rcds
                        // keeps the original rows for grade transfer, and dt_result_grid is an
                        // empty table with the same columns for the new records.
                        DataTable dt_pertinent_sg_rcds = dt_crs_lst.Copy();
                        DataTable dt_result_grid = dt_crs_lst.Clone();

                        // Scores and counters restart for every student; score_it_counter stays
                        // for all of the student's passes.
                        loopcnt = 0; score_it_counter = 0; best_score = 10000;

                        // Initialize the old_data array, and the searcher
                        max_depth = 0;
                        for (int i = 0; i <= TOTAL_STU_COURSES; i++)
                        {
                            save_sectionIDs[i] = 0;
                            save_terms[i] = 0;
                        }

                        // Declared per student; a pass that ends without success leaves it false
                        // so the next pass runs.
                        bool LoopWrapDone = false;

                        gOldTime = DateTime.Now;
                        res = 0;

                        // bScheduling true, so prerequisite flags are set.
                        crscnt = BuildCrsReqs(dt_crs_lst, schedchc, true, connection_string);

                        if (crscnt > 0)
                        {
                            loopThru = 0;
                            bool ReLoopWrapDone = false;
                            // alternate the sort direction from one student to the next
                            bool sortForward = (stu_year - 1) % 2 == 0;
                            /*
                             * The ReLoop is a new construct here, used because the first half of the loop can
                             * basically use an isElective candidate to satisfy a requirement.  If the
                             * isElective preference fails we need to have a fallback, which is that we
                             * check all of the remaining courses... once only, on a second run through
                             * */
                            while (!ReLoopWrapDone)
                            {
                                // Pass settings apply to find_schedule and score_it through these
                                // fields.
                                sBalanceBySem = balanceBySem[loopThru];
                                sSamePerAllYear = allSamePerYear[loopThru];
                                // Each round gathers requests not yet removed and searches them.
                                // On failure the round removes the culprits and repeats, until a
                                // search succeeds or nothing remains.
                                while (!LoopWrapDone)
                                {
                                    crscnt = 0;

                                    for (int i = 0; i < TOTAL_STU_COURSES; i++)
                                    {
                                        if (course_reqs[i].course_req > 0 && !course_reqs[i].removedFromPot)
                                        {
                                            course_reqs_remaining[crscnt] = course_reqs[i];
                                            // refBackIndex lets later steps flag the original
                                            // record in course_reqs.
                                            course_reqs_remaining[crscnt].refBackIndex = i;
                                            crscnt++;
                                        }
                                    }

                                    for (int i = crscnt; i < TOTAL_STU_COURSES; i++)
                                    {
                                        course_reqs_remaining[i] = zeroCourseReq;
                                        course_reqs_remaining[i].refBackIndex = NOT_SCHEDULED;
                                    }

                                    // Everything has been removed: this pass failed, and the pass
                                    // logic below may rebuild and try again.
                                    if (crscnt == 0) break;

                                    // Odd-numbered students use the forward order and
                                    // even-numbered ones the reversed tie order.
                                    if (sortForward)
                                        Array.Sort(course_reqs_remaining, funcCompareCourseReqs);
                                    else
                                        Array.Sort(course_reqs_remaining, funcCompareCourseReqs_Reverse);
                                    // course_reqs_copy and course_reqs_remaining now share one
                                    // order, so save_* index i, copy entry i and remaining entry i
                                    // all describe the same request.
                                    Array.Copy(course_reqs_remaining, 0, course_reqs_copy, 0, TOTAL_STU_COURSES + 1);

                                    TimeSpan ptm = DateTime.Now.Subtract(gOldTime);
                                    s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString() + "... initial conflict analysis. (" +
                                            Convert.ToInt32(ptm.TotalSeconds).ToString() + "s)";

                                    pv.CurrentProgress = s1;
                                    System.Threading.Thread.Sleep(10);

                                    // save_sec_index[0] = NOT_SCHEDULED is how find_schedule
                                    // detects that no solution was saved.
                                    capacityIssueCrsNum = 0; preReqIssueCrsNum = 0;
                                    // Need to clear out old data for this run, else it will look like we have a solution ...
                                    for (int i = 0; i <= TOTAL_STU_COURSES; i++)
                                    {
                                        save_sec_index[i] = NOT_SCHEDULED;
                                        save_term_index[i] = 0;
                                    }

                                    // 0 means a solution is saved in save_term_index and
                                    // save_sec_index.
                                    res = find_schedule(UID, drw["StuRefNum"].ToString(), schedchc, USE_PREREQS, connection_string);

                                    RecordToDB("CCode=" + res.ToString());
                                    if (res == 0)
                                    {
                                        LoopWrapDone = true;
                                    }
                                    // Abort or cancel: every remaining request is removed and the
                                    // round ends.
                                    if (res == 2)
                                    {
                                        LoopWrapDone = true;
                                        for (int i = 0; i < crscnt; i++)
                                            if (course_reqs_remaining[i].refBackIndex >= 0)
                                                course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                        crscnt = 0;
                                    }
                                    else if (res == 3)
                                    {
                                        LoopWrapDone = true;
                                        for (int i = 0; i < crscnt; i++)
                                            if (course_reqs_remaining[i].refBackIndex >= 0)
                                                course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                        crscnt = 0;
                                    }
                                    else if (res == 5)
                                    {
                                        // Timeout or overload removes every remaining request but
                                        // keeps the round going; the next gather finds none, which
                                        // ends the pass.
                                        for (int i = 0; i < crscnt; i++)
                                            if (course_reqs_remaining[i].refBackIndex >= 0)
                                                course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                    }
                                    else if (res == 4)
                                    {
                                        for (int i = 0; i < crscnt; i++)
                                            if (course_reqs_remaining[i].refBackIndex >= 0)
                                                course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                    }
                                    else if (!LoopWrapDone)
                                    {
                                        // Reached only for res 1: find the subsets that clash and
                                        // remove their requests.
                                        res = 0;
                                        ptm = DateTime.Now.Subtract(gOldTime); s1 = drw["LastName"].ToString() + " " + drw["FirstName"].ToString() + "... identifying specific conflicts. (" + Convert.ToInt32(ptm.TotalSeconds).ToString() + "s)";
                                        pv.CurrentProgress = s1;
                                        RecordToDB(pv.CurrentProgress);
                                        System.Threading.Thread.Sleep(10);
                                        if (crscnt > 2)
                                        {
                                            // Subset sizes 2 up to one less than min(crscnt, 7),
                                            // as in the analysis.
                                            int max_combo_len = (crscnt > 7) ? 7 : crscnt;
                                            int c = 2;
                                            int combout = 0;
                                            for (; c < max_combo_len && combout == 0; c++)
                                            {
                                                combout = AnyXWayConflicts_Scheduling(UID, c, schedchc, 1, pv, s1);
                                            }
                                            // A clash found while balancing halves turns balancing
                                            // off for the rest of this pass.
                                            if (combout == 1 && sBalanceBySem)
                                            {
                                                sBalanceBySem = false;
                                            }

                                            // Abort during probing: all remaining requests are
                                            // removed and the round repeats with none left.
                                            if (combout == 2)
                                            {
                                                // res == 2 means we exited before completion on an abort.
                                                res = 2;
                                                for (int i = 0; i < crscnt; i++)
                                                    if (course_reqs_remaining[i].refBackIndex >= 0)
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;

                                                LoopWrapDone = false;
                                            }
                                            else if (combout == 3)
                                            {
                                                // res == 3 means we exited before completion on a cancel.
                                                res = 3;
                                                for (int i = 0; i < crscnt; i++)
                                                    if (course_reqs_remaining[i].refBackIndex >= 0)
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;

                                                LoopWrapDone = false;
                                            }
                                            else if (combout == 4)
                                            {
                                                // res == 4 means we exited before completion on an overload.
                                                for (int i = 0; i < crscnt; i++)
                                                    if (course_reqs_remaining[i].refBackIndex >= 0)
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;

                                                LoopWrapDone = false;
                                            }
                                            else if (combout == 0)
                                            {
                                                // res == 1 means we're in conflict and unable to
                                                // schedule the courses as requested.
                                                res = 1;
                                                // No subset conflicts, yet the whole set does: all
                                                // remaining requests are removed and flagged.
                                                LoopWrapDone = false;

                                                for (int i = 0; i <= crscnt; i++)
                                                    if (course_reqs_remaining[i].refBackIndex >= 0)
                                                    {
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].isInConflict = true;
                                                    }
                                            }
                                        }
                                        else
                                        {
                                            // Two or fewer requests: electives are removed first,
                                            // and all of them only if none are electives.
                                            res = 1;
                                            LoopWrapDone = false;

                                            bool oneAtLeast = false;

                                            for (int i = 0; i <= crscnt; i++)
                                            {
                                                if (course_reqs_remaining[i].refBackIndex >= 0 &&
                                                    course_reqs[course_reqs_remaining[i].refBackIndex].isElective)
                                                {
                                                    course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                                    course_reqs[course_reqs_remaining[i].refBackIndex].isInConflict = true;
                                                    oneAtLeast = true;
                                                }
                                            }

                                            if (!oneAtLeast)
                                            {
                                                for (int i = 0; i <= crscnt; i++)
                                                    if (course_reqs_remaining[i].refBackIndex >= 0)
                                                    {
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].removedFromPot = true;
                                                        course_reqs[course_reqs_remaining[i].refBackIndex].isInConflict = true;
                                                    }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Success path: res stays 0 and the round ends.
                                        res = 0;
                                        LoopWrapDone = true;
                                    }
                                }

                                // A failed pass with passes left rebuilds course_reqs from the
                                // same rows, which clears every removal flag.
                                if (!LoopWrapDone && loopThru < maxLoopThru)
                                {
                                    // Overwritten again from allSamePerYear at the start of the
                                    // next pass.
                                    sSamePerAllYear = false;
                                    loopThru++;
                                    crscnt = BuildCrsReqs(dt_crs_lst, schedchc, true, connection_string);
                                }
                                else
                                {
                                    ReLoopWrapDone = true;
                                }
                            }

                            // crscnt is the count from the final round, so only the requests
                            // placed in the last search get sections and loads.
                            RecordToDB("Step 1: " + crscnt.ToString());
                            for (int i = 0; i < crscnt; i++)
                            {
                                course = course_reqs_remaining[i].course_req;
                                // Adds the student to each chosen section, so capacity checks and
                                // load order for later students include them.
                                GetCourseData(course).class_load[save_term_index[i], save_sec_index[i]]++;
                            }

                            // load the results up
                            for (int i = 0; i < crscnt; i++)
                            {
                                courseData cd = GetCourseData(course_reqs_remaining[i].course_req);
                                // Slot positions are turned into the section ID and term column to
                                // store.
                                save_sectionIDs[i] = cd.theOfferedSectionID[save_term_index[i], save_sec_index[i]];
                                save_terms[i] = cd.theOfferedTerm[save_term_index[i]];
                            }

                            // All rows belong to one student, so the first original row supplies
                            // StuRefNum.
                            s1 = dt_pertinent_sg_rcds.Rows[0]["StuRefNum"].ToString();
                            RecordToDB("Step 2: " + s1 + " " + crscnt.ToString());
                            for (int i = 0; i < crscnt; i++)
                            {
                                DataRow row = dt_result_grid.NewRow();

                                row["Courses"] = course_reqs_remaining[i].course_req;
                                row["Sections"] = save_sectionIDs[i];
                                row["SectionLock"] = 0;

                                // Turns the saved term column back into a term code for the
                                // record.
                                num_found = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(GetCourseData(course_reqs_remaining[i].course_req).course_term_type, save_terms[i]);

                                // check for 'n' lock or 'k' lock
                                if (course_reqs_remaining[i].resetPeriodLock)
                                {
                                    // A kept period lock is written as 99 and a kept term lock as
                                    // its term code; new placements are unlocked.
                                    row["SectionLock"] = 99;
                                }
                                else if (course_reqs_remaining[i].resetTermLock)
                                {
                                    row["SectionLock"] = num_found;
                                }

                                row["TermCode"] = num_found;
                                row["StuRefNum"] = s1;

                                dt_result_grid.Rows.Add(row);

                            }

                            // Shove in the removed courses...
                            for (int i = 0; i < TOTAL_STU_COURSES; i++)
                            {
                                // Removed requests are still written, with their locked section
                                // (or 0) and TermCode 0, so the student keeps the course request
                                // without a section.
                                if (course_reqs[i].course_req > 0 && course_reqs[i].removedFromPot)
                                {

                                    DataRow row = dt_result_grid.NewRow();

                                    row["Courses"] = course_reqs[i].course_req;
                                    row["Sections"] = course_reqs[i].theLckdPeriod;
                                    row["SectionLock"] = 0;

                                    if (course_reqs[i].resetPeriodLock)
                                    {
                                        row["SectionLock"] = 99;
                                    }
                                    else if (course_reqs[i].resetTermLock)
                                    {
                                        row["SectionLock"] = course_reqs[i].theLckdTerm;
                                    }

                                    row["TermCode"] = 0;
                                    row["StuRefNum"] = s1;

                                    dt_result_grid.Rows.Add(row);
                                }
                            }

                            num_found = dt_crs_lst.Rows.Count;
                            a = dt_pertinent_sg_rcds.Rows.Count;

                            RecordToDB("RecordCount=" + num_found.ToString() + "/" + a.ToString());

                            // Every new record starts with zeroed grades and comments;
                            // TransferGradeInfo may then copy real values over them.
                            foreach (DataRow dtr in dt_result_grid.Rows)
                            {
                                dtr["ExamGrade"] = "0";
                                dtr["ExamGradeMid"] = "0";
                                dtr["YearGrade"] = "0";
                                dtr["YearGradeMid"] = "0";
                                dtr["Qtr1Grade"] = "0";
                                dtr["Qtr1GradeMid"] = "0";
                                dtr["Qtr2Grade"] = "0";
                                dtr["Qtr2GradeMid"] = "0";
                                dtr["Qtr3Grade"] = "0";
                                dtr["Qtr3GradeMid"] = "0";
                                dtr["Qtr4Grade"] = "0";
                                dtr["Qtr4GradeMid"] = "0";
                                dtr["Sem1Grade"] = "0";
                                dtr["Sem1GradeMid"] = "0";
                                dtr["Sem2Grade"] = "0";
                                dtr["Sem2GradeMid"] = "0";
                                dtr["Tri1Grade"] = "0";
                                dtr["Tri1GradeMid"] = "0";
                                dtr["Tri2Grade"] = "0";
                                dtr["Tri2GradeMid"] = "0";
                                dtr["Tri3Grade"] = "0";
                                dtr["Tri3GradeMid"] = "0";
                                dtr["Hex1Grade"] = "0";
                                dtr["Hex1GradeMid"] = "0";
                                dtr["Hex2Grade"] = "0";
                                dtr["Hex2GradeMid"] = "0";
                                dtr["Hex3Grade"] = "0";
                                dtr["Hex3GradeMid"] = "0";
                                dtr["Hex4Grade"] = "0";
                                dtr["Hex4GradeMid"] = "0";
                                dtr["Hex5Grade"] = "0";
                                dtr["Hex5GradeMid"] = "0";
                                dtr["Hex6Grade"] = "0";
                                dtr["Hex6GradeMid"] = "0";
                                dtr["TermComment"] = "0";
                                dtr["MidTermComment"] = "0";
                            }

                            if (KeepExistingGrades)
                            {
                                // Copies grades only into records whose course and term code match
                                // an original row.
                                TransferGradeInfo(dt_result_grid, dt_pertinent_sg_rcds);
                            }

                            // Replaces the student's stored rows for the scheduled part of the
                            // year with dt_result_grid.
                            WriteSchedGradeRecords(dt_result_grid, schgrade_table_name, schedchc, connection_string, login_user);
                        }
                        // result data transmitted, prepare for additional conflicts...

                        if (res > 0)
                        {
                            // Only res values above 0 reach the failure report; each failing
                            // student gets one row.
                            gradeConflicts[current_grade]++;
                            DataRow drw1 = failing.NewRow();
                            drw1["StudentID"] = drw["StudentID"].ToString();
                            drw1["StuRefNum"] = drw["StuRefNum"].ToString();
                            drw1["LastName"] = drw["LastName"].ToString();
                            drw1["FirstName"] = drw["FirstName"].ToString();
                            drw1["Grade"] = drw["Grade"].ToString();
                            drw1["FullName"] = drw["FullName"].ToString();

                            drw1["Overloaded"] = 0;
                            drw1["TimedOut"] = 0;
                            drw1["Cancelled"] = 0;
                            drw1["OverCap"] = 0;
                            drw1["Prereq"] = 0;
                            drw1["CourseName"] = "";

                            // res 1 is reported as a capacity problem if score_it last recorded
                            // one, else as a prerequisite problem, else as a timeout.
                            switch (res)
                            {
                                case 1:
                                    if (capacityIssueCrsNum > 0)
                                    {
                                        drw1["OverCap"] = 1;
                                        string filterstr = "CourseNum=" + capacityIssueCrsNum.ToString();
                                        DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                        if (schoolSpecsYear >= 2021)
                                            drw1["CourseName"] = dtr2[0]["UserCourseID"].ToString() + "-" + dtr2[0]["CourseName"].ToString();
                                        else
                                            drw1["CourseName"] = capacityIssueCrsNum.ToString() + "-" + dtr2[0]["CourseName"].ToString();
                                    }
                                    else if (preReqIssueCrsNum > 0)
                                    {
                                        // Names the prerequisite course that failed, in the same
                                        // format as the capacity case.
                                        drw1["Prereq"] = 1;
                                        string filterstr = "CourseNum=" + preReqIssueCrsNum.ToString();
                                        DataRow[] dtr2 = dt_course_master.Select(filterstr);
                                        if (schoolSpecsYear >= 2021)
                                            drw1["CourseName"] = dtr2[0]["UserCourseID"].ToString() + "-" + dtr2[0]["CourseName"].ToString();
                                        else
                                            drw1["CourseName"] = preReqIssueCrsNum.ToString() + "-" + dtr2[0]["CourseName"]?.ToString();
                                    }
                                    else
                                    {
                                        drw1["TimedOut"] = 1;
                                    }
                                    break;
                                case 2:
                                    // Abort (2) and cancel (3) are both reported as Cancelled.
                                    drw1["Cancelled"] = 1;
                                    break;
                                case 3:
                                    drw1["Cancelled"] = 1;
                                    break;
                                case 4:
                                    drw1["Overloaded"] = 1;
                                    break;
                                case 5:
                                    drw1["TimedOut"] = 1;
                                    break;
                            }

                            failing.Rows.Add(drw1);
                        }

                        // Allow the screen time to refresh...
                        System.Threading.Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop over students; one row carrying the message in
                    // FullName is added, and students already processed keep their written
                    // records.
                    RecordToDB(ex.Message);
                    DataRow failrw = failing.NewRow();
                    failrw["StudentID"] = "0";
                    failrw["StuRefNum"] = "0";
                    failrw["LastName"] = "";
                    failrw["FirstName"] = "";
                    failrw["Grade"] = "0";
                    failrw["FullName"] = ex.Message;

                    failrw["Overloaded"] = 0;
                    failrw["TimedOut"] = 0;
                    failrw["Cancelled"] = 0;
                    failrw["OverCap"] = 0;
                    failrw["Prereq"] = 0;
                    failrw["CourseName"] = "";

                    failing.Rows.Add(failrw);
                }
                // Only the failure report is returned; scheduled results go straight to the
                // database.
                DataSet ds_result = new DataSet();
                ds_result.Tables.Add(failing);

                return ds_result;
            }
            catch (Exception ex)
            {
                // Failures before the student loop, such as unparsable settings, give the same
                // one-row error report.
                DataSet ds_err = new DataSet();

                DataRow failrw = failing.NewRow();
                failrw["StudentID"] = "0";
                failrw["StuRefNum"] = "0";
                failrw["LastName"] = "";
                failrw["FirstName"] = "";
                failrw["Grade"] = "0";
                failrw["FullName"] = ex.Message;

                failrw["Overloaded"] = 0;
                failrw["TimedOut"] = 0;
                failrw["Cancelled"] = 0;
                failrw["OverCap"] = 0;
                failrw["Prereq"] = 0;
                failrw["CourseName"] = "";

                failing.Rows.Add(failrw);

                ds_err.Tables.Add(failing);

                return ds_err;
            }
        }

        protected bool SemsNotSameTerm(int depth)
        {
            int i, j, ncrstm;

            bool wrapAround = false;

            int cur_term, testcur_term;

            for (i = 0; i < depth; i++)
            {
                if (course_reqs_copy[i].forceIntoASemTri == 0)
                {
                    courseData cd = GetCourseData(course_reqs_copy[i].course_req);
                    ncrstm = cd.theOfferedTerm[course_reqs_copy[i].term_index];
                    cur_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);

                    if (cur_term == 2 || cur_term == 3)
                    {
                        int thisQtrCourseNum = course_reqs_copy[i].course_req;

                        j = i + 1;
                        if (course_reqs_copy[j].course_req == thisQtrCourseNum)
                        {
                            courseData cdNextCourse = GetCourseData(course_reqs_copy[j].course_req);
                            ncrstm = cdNextCourse.theOfferedTerm[course_reqs_copy[j].term_index];
                            testcur_term = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cdNextCourse.course_term_type, ncrstm);

                            if (cur_term == testcur_term)
                            {
                                wrapAround = true;
                            }

                            if (wrapAround)
                                return false;
                            // don't retest these courses (to avoid false fails on checking last course against first one on wrap around)

                            i++;
                        }
                    }
                }
            }

            return (!wrapAround);
        }


        /// <summary>
        /// Searches for section assignments of course_reqs_copy, scoring each complete solution.
        /// Returns 0 when a solution was saved, 1 when none, 2 on abort, 3 on cancel, 5 on timeout.
        /// </summary>
        protected int find_schedule(string UID, string sref, int schedchc, bool use_prereq, string connection_string)
        {
            // Like find_conflicts, but each request walks a prepared candidate list (tp). Each
            // complete placement goes to score_it. Whole-year runs stop at the first accepted
            // solution; other runs keep searching for the lowest load score until the tree is
            // exhausted or time runs out.
            MySqlConnection conn = new MySqlConnection(connection_string);

            Random rnd = new Random();

            // Prerequisite rows for this student's requested courses for the next year; score_it
            // filters them per master course and subgroup.
            DataTable dt_pr_sub = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT p.MasterCourseNumber, p.Subgroup, p.PreReqCourseNumber FROM " + schgrade_table_name + " sg LEFT JOIN " + prereq_table_name + " p ON sg.Courses = p.MasterCourseNumber WHERE sg.StuRefNum = " + Convert.ToInt64(sref).ToString() + " AND p.TranscriptYear = " + (schoolSpecsYear + 1).ToString() + " GROUP BY MasterCourseNumber, Subgroup, PreReqCourseNumber;", conn);

            int depth = 0;
            // tp_index restarts at 0 for every entry, padding included.
            for (int i = 0; i < TOTAL_STU_COURSES + 1; i++)
            {
                course_reqs_copy[i].tp_index = 0;
                if (course_reqs_copy[i].course_req != 0)
                {
                    // Create a temp list of term / period (tp) combinations that
                    // are acceptable per term and per period
                    course_reqs_copy[i].tp_count = 0;

                    // Lists every allowed (term column, section slot) pair; the 200-entry tp array
                    // bounds the total per request.
                    for (int ti = course_reqs_copy[i].start_term; ti < course_reqs_copy[i].end_term; ti++)
                    {
                        for (int pi = course_reqs_copy[i].start_period[ti]; pi < course_reqs_copy[i].end_period[ti]; pi++)
                        {
                            course_reqs_copy[i].tp[course_reqs_copy[i].tp_count].tp_term = ti;
                            course_reqs_copy[i].tp[course_reqs_copy[i].tp_count].tp_period = pi;
                            course_reqs_copy[i].tp[course_reqs_copy[i].tp_count].tp_rand = rnd.Next();
                            course_reqs_copy[i].tp_count++;
                        }
                    }

                    // In whole-year runs candidates are ordered by current section load, lightest
                    // first. Other runs try them in term and slot order.
                    if (schedchc == 0)
                    {
                        // Make sure the remainders are clear
                        for (int key = course_reqs_copy[i].tp_count; key < 200; key++)
                        {
                            course_reqs_copy[i].tp[key].tp_term = NOT_SCHEDULED;
                            course_reqs_copy[i].tp[key].tp_period = NOT_SCHEDULED;
                            course_reqs_copy[i].tp[key].tp_rand = 0;
                        }

                        // Must be set before sorting; funcSortByLoadCompare reads the course from
                        // this field.
                        currentSortCrs = course_reqs_copy[i].course_req;

                        Array.Sort(course_reqs_copy[i].tp, funcSortByLoadCompare);

                    }
                }
                else
                {
                    // Padding gets one candidate so the loop below is entered and meets course_req
                    // 0.
                    course_reqs_copy[i].tp_count = 1;
                }
            }

            // tp_index of the template itself is cleared.
            zeroCourseReq.tp_index = 0;

            // Depth-first over candidate lists: an accepted candidate moves one depth deeper, and
            // an exhausted list resets and advances the request above.
            while (depth >= 0)
            {
                // Abort and cancel are read once per outer pass, as in find_conflicts.
                if (Context.Cache[UID] != null)
                {
                    ProgressValues pv = (ProgressValues)Context.Cache[UID];
                    bool abort_press = pv.AbortPressed;

                    if (abort_press == true)
                        return 2;
                    if (pv.CancelRequest == pv.CurrentStep)
                        return 3;
                }

                // A complete placement shows up as arriving at a zero record.
                while (course_reqs_copy[depth].tp_index < course_reqs_copy[depth].tp_count)
                {
                    // If we're past the last course, a full solution is in place: score it
                    if (course_reqs_copy[depth].course_req == 0)
                    {
                        // depth now points at the last real request, which is the range score_it
                        // checks and saves.
                        depth--;
                        score_it(depth, USE_CAPS, USE_PREREQS, dt_pr_sub, schedchc);
                        if (depth > max_depth) { max_depth = depth; }
                        // Whole-year runs accept as soon as any accepted solution exists; the
                        // counter covers the student's earlier rounds too.
                        if (schedchc == 0 && score_it_counter > 0)
                        {
                            return 0;
                        }
                        // Moves on to the last request's next candidate so the search continues
                        // after scoring.
                        course_reqs_copy[depth].tp_index++;
                    }
                    else
                    {
                        // Step 1: Build the array reproducing the current state
                        course_reqs_copy[depth].term_index = course_reqs_copy[depth].tp[course_reqs_copy[depth].tp_index].tp_term;
                        // The candidate's term column and slot become the cursor that
                        // check_conflicts and score_it read.
                        course_reqs_copy[depth].period_index = course_reqs_copy[depth].tp[course_reqs_copy[depth].tp_index].tp_period;

                        /* right up front - skip if we're handling a non-semester course for semester scheduling */
                        if (schedchc > 0 && course_reqs_copy[depth].forceIntoASemTri == 0)
                        {
                            // Partial-year runs skip candidates of unforced requests outside the
                            // scheduled part, one candidate at a time.
                            courseData cd = GetCourseData(course_reqs_copy[depth].course_req);
                            int ncrstm = cd.theOfferedTerm[course_reqs_copy[depth].term_index];
                            int cur_term_1 = ScheduleUtils_thread_safe.MapArrayColumnToTerm_CrsType(cd.course_term_type, ncrstm);
                            bool add_this_rec = true;
                            switch (schedchc)
                            {
                                case 1:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsSem2Term(cur_term_1));
                                    break;
                                case 2:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri2orTri3Term(cur_term_1));
                                    break;
                                case 3:
                                    add_this_rec = (ScheduleUtils_thread_safe.IsTri3Term(cur_term_1));
                                    break;
                            }
                            if (!add_this_rec)
                            {
                                course_reqs_copy[depth].tp_index++;
                                continue;
                            }
                        }

                        // This is the idea - if it's a conflict, the depth doesn't advance
                        if (!check_conflicts(depth))
                        {
                            // Accepted: the next request starts from its own tp_index.
                            depth++;
                            continue;
                        }

                        // Rejected: try the next candidate at the same depth.
                        course_reqs_copy[depth].tp_index++;
                    }
                }

                // Exhausted: reset this level and advance the request above.
                course_reqs_copy[depth].tp_index = 0;
                depth--;
                if (depth >= 0) course_reqs_copy[depth].tp_index++;

                TimeSpan ptm = DateTime.Now.Subtract(gOldTime);
                // On timeout, a solution found so far counts as success (0); with none saved the
                // result is 5. Time is only checked after a backtrack.
                if (ptm.TotalSeconds > TIME_OUT_SECS)
                {
                    // No solution and time limit exceeded means a timeout condition.
                    if (save_sec_index[0] == NOT_SCHEDULED) return 5;
                    return 0;
                }
            }
            // Search finished without any saved solution.
            if (save_sec_index[0] == NOT_SCHEDULED)
                return 1;

            return 0;
        }

        /// <summary>
        /// True when the two halves of the year use nearly the same number of periods. A request
        /// counts toward the first half if its term mask touches parts 1 to 6, toward the second if
        /// it touches 7 to 12, and toward both if it spans them. Example: periods 1 to 5 used in
        /// the first half and 1 to 3 in the second differ by 2, so the result is false.
        /// </summary>
        protected bool BalancedByTerm(int depth)
        {
            bool[] sem1 = new bool[MAX_PERIODS + 1];
            bool[] sem2 = new bool[MAX_PERIODS + 1];
            bool[] periodArr = new bool[MAX_PERIODS + 1];
            bool[] termArr = new bool[13];
            int sem1Count = 0, sem2Count = 0;

            bool[] sem1Mask = new bool[13];
            bool[] sem2Mask = new bool[13];

            // Entry 0 of both masks stays false.
            for (int t = 1; t <= 12; t++)
            {
                if (t <= 6)
                    sem1Mask[t] = true;
                else
                    sem2Mask[t] = true;
            }

            for (int i = 0; i <= depth; i++)
            {
                courseData cd = GetCourseData(course_reqs_copy[i].course_req);

                // Copies keep the course's shared masks unchanged.
                Array.Copy(cd.termMask[course_reqs_copy[i].term_index], termArr, 13);
                Array.Copy(cd.periodMask[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index], periodArr, MAX_PERIODS + 1);

                if (CompareMaskArrays(termArr, sem1Mask))
                {
                    for (int j = 0; j <= MAX_PERIODS; j++)
                    {
                        sem1[j] = sem1[j] || periodArr[j];
                    }
                }
                if (CompareMaskArrays(termArr, sem2Mask))
                {
                    for (int j = 0; j <= MAX_PERIODS; j++)
                    {
                        sem2[j] = sem2[j] || periodArr[j];
                    }
                }
            }

            // Only periods 1 through Periods are counted; period 0 is ignored.
            for (int i = 1; i <= schoolSpecsPeriods; i++)
            {
                if (sem1[i]) sem1Count++;
                if (sem2[i]) sem2Count++;
            }

            return (Math.Abs(sem1Count - sem2Count) < 2);
        }

        /// <summary>
        /// Once a solution set has been achieved in the loop, this method looks
        /// it over to determine if the result is better than whatever we're using
        /// at present. Task takes O(depth)
        /// </summary>
        protected void score_it(int depth, bool use_caps, bool use_prereq, DataTable dt_prereqs, int schedchc)
        {
            // Runs on each complete placement, over entries 0..depth. A placement that breaks the
            // same-period rule, the half-year balance, a section capacity or a prerequisite is
            // dropped without being counted. Otherwise it is counted and may replace the saved
            // solution.
            int crs1, crs2, prd;

            // Same rule check_conflicts applies: forced requests for one course must share their
            // starting period.
            if (sSamePerAllYear)
            {
                for (int i = 0; i < depth; i++)
                {
                    if (course_reqs_copy[i].forceIntoASemTri != 0)
                    {
                        crs1 = course_reqs_copy[i].course_req;
                        for (int j = i + 1; j <= depth; j++)
                        {
                            if (course_reqs_copy[j].forceIntoASemTri != 0)
                            {
                                crs2 = course_reqs_copy[j].course_req;

                                if (crs1 == crs2)
                                {
                                    prd = GetCourseData(crs1).theOfferedPeriod[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];
                                    if (GetCourseData(crs2).theOfferedPeriod[course_reqs_copy[j].term_index, course_reqs_copy[j].period_index] != prd) return;
                                }
                            }
                        }
                    }
                }
            }

            if (schedchc == 0 && sBalanceBySem)
            {
                if (!BalancedByTerm(depth)) return;
            }

            // CAPACITY ISSUE
            int ld;
            courseData cd;

            // A cap of 0 means unlimited. Example: cap 30 with class_load 30 rejects the placement
            // and records the course.
            if (use_caps)
            {
                for (int i = 0; i <= depth; i++)
                {
                    cd = GetCourseData(course_reqs_copy[i].course_req);
                    ld = cd.theOfferedSectionCap[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];
                    if (ld > 0 &&
                        cd.class_load[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index] >= ld)
                    {
                        capacityIssueCrsNum = course_reqs_copy[i].course_req;
                        return;
                    }
                }
            }

            // Subgroups are combined with AND, and prerequisites within one subgroup with OR: each
            // subgroup needs one acceptable prerequisite.
            if (use_prereq)
            {
                for (int i = 0; i <= depth; i++)
                {
                    if (course_reqs_copy[i].checkPrereqs)
                    {
                        int Mastercourse = course_reqs_copy[i].course_req;
                        int Subgroup = 0;
                        // The first filter, Subgroup > 0, finds the smallest subgroup above zero.
                        DataView dv = new DataView(dt_prereqs);
                        dv.RowFilter = "MasterCourseNumber=" + Mastercourse.ToString() + " AND Subgroup>" + Subgroup.ToString();
                        dv.Sort = "Subgroup, PreReqCourseNumber";


                        while (dv.Count > 0)
                        {
                            Subgroup = Convert.ToInt16(dv[0]["Subgroup"].ToString());
                            // Narrows to that one subgroup for the check.
                            dv.RowFilter = "MasterCourseNumber=" + Mastercourse.ToString() + " AND Subgroup=" + Subgroup.ToString();

                            if (!PreReq_AnyPrerequisitesAreOkay(i, dv, depth))
                            {
                                preReqIssueCrsNum = Mastercourse;
                                return;
                            }

                            // Moves past the checked subgroup. Example: subgroups 1 and 3: check
                            // 1, filter > 2 finds 3, filter > 4 ends the loop.
                            Subgroup++;
                            dv.RowFilter = "MasterCourseNumber=" + Mastercourse.ToString() + " AND Subgroup>" + Subgroup.ToString();
                            dv.Sort = "Subgroup, PreReqCourseNumber";
                        }
                    }
                }
            }

            // Counts only placements that passed every check.
            score_it_counter++;

            // Outside full-year scheduling the solution with the lowest total section load wins.
            bool save1_it = false;

            // Partial-year runs keep the placement with the lowest summed section load. Ties
            // replace the saved one, because the test is <=.
            if (schedchc != 0)
            {
                int score_val = 0;
                for (int i = 0; i <= depth; i++)
                {
                    cd = GetCourseData(course_reqs_copy[i].course_req);
                    score_val += cd.class_load[course_reqs_copy[i].term_index, course_reqs_copy[i].period_index];
                }
                score_val -= total_course_ave;
                if (score_val <= best_score)
                {
                    save1_it = true;
                    best_score = score_val;
                }
            }
            else
            {
                // Whole-year runs save every accepted placement; find_schedule stops after the
                // first.
                save1_it = true;
            }

            if (save1_it)
            {
                // Only entries 0..depth are written; entries beyond keep older values.
                for (int i = 0; i <= depth; i++)
                {
                    save_term_index[i] = course_reqs_copy[i].term_index;
                    save_sec_index[i] = course_reqs_copy[i].period_index;
                }
            }
        }

        /// <summary>
        /// Prepare array to evaluate courses from those that contain prerequisites
        /// </summary>
        protected void PreReq_DetermineCourseReqPreReqs(courseReqsRec[] stuCrsReqs, int numOfCrsReqs)
        {
            for (int i = 0; i < numOfCrsReqs; i++)
            {
                // Flags each request whose course has prerequisite rows for the next year; course
                // numbers index the flag array directly.
                stuCrsReqs[i].checkPrereqs = sCourseRequiresCurrentYearPres[stuCrsReqs[i].course_req];
            }
        }

        /// <summary>
        /// Determines whether any prerequisite of a subgroup is satisfied
        /// within an appropriate term (i.e. the prerequisite must be earlier
        /// than the subject).
        /// </summary>
        /// <param name="masterIndex">Master index to use for evaluation</param>
        /// <param name="dv_subset">Subset of filter-valid prerequisites (DataView of filtered master DV)</param>
        protected bool PreReq_AnyPrerequisitesAreOkay(int masterIndex, DataView dv_subset, int depth)
        {
            int prqIndex;
            int prqCourseNum;
            // The master course is read from course_reqs_remaining while positions come from
            // course_reqs_copy, which works because ScheduleIntoClasses copies one array into the
            // other in the same order.
            int mstCourseNum = course_reqs_remaining[masterIndex].course_req;

            // NOTE: We use prqXFnd to get around the problem of the subgroup being
            // matched but the prerequisite not being present at a lower index.
            bool prqWasFnd = false;
            bool prqXFnd = false;

            prqWasFnd = false;
            prqXFnd = false;
            prqCourseNum = course_reqs_remaining[masterIndex].course_req;

            // Checks each prerequisite of the subgroup other than the master course itself against
            // every placed request. A placed prerequisite whose term comes before the master's
            // satisfies the subgroup.
            foreach (DataRowView thisrow in dv_subset)
            {
                prqCourseNum = Convert.ToInt16(thisrow["PreReqCourseNumber"].ToString());
                if (prqCourseNum != mstCourseNum)
                {
                    for (prqIndex = 0; prqIndex <= depth; prqIndex++)
                    {
                        // see if the requirement is pending
                        if (course_reqs_copy[prqIndex].course_req == prqCourseNum)
                        {
                            prqWasFnd = true;
                            // prqXFnd reflects the most recent placed copy checked, and the scan
                            // stops at the first one in proper order.
                            prqXFnd = PreReq_TermsAreInOrder(prqIndex, masterIndex);
                            if (prqXFnd) break;
                        }
                    }
                }

                // Leap out in main or outer loop at earliest condition
                if ((prqWasFnd && prqXFnd)) break;
            }

            // prereq found but only in the same or a later term
            if (prqWasFnd && !prqXFnd) return false;
            // A prerequisite that is not among the placed requests does not fail the subgroup
            // here.
            return true;
        }

        /// <summary>
        /// Compares a masterIndex course and a prereqIndex course to determine
        /// whether the termMask fields indicate a proper order has occurred.
        /// </summary>
        protected bool PreReq_TermsAreInOrder(int prereqIndex, int masterIndex)
        {

            // Uses the term masks of the columns chosen in the current placement.
            bool[] prq_term = GetCourseData(course_reqs_copy[prereqIndex].course_req).termMask[course_reqs_copy[prereqIndex].term_index];
            bool[] mst_term = GetCourseData(course_reqs_copy[masterIndex].course_req).termMask[course_reqs_copy[masterIndex].term_index];

            // Overlapping terms fail: the prerequisite must finish before the master starts.
            // Example: parts 1 to 6 before parts 7 to 12 passes; two full-year placements fail.
            if (CompareMaskArrays(prq_term, mst_term)) return false;

            // Reject situations when the prereq term goes after the master term
            if (!MaskArraysProperOrder(prq_term, mst_term)) return false;

            return true;
        }

        /// <summary>
        /// Copies grade and comment columns from the original rows into new records with the same
        /// course and term code. Both tables have dt_crs_lst's columns, so every copied column
        /// exists in dt_new.
        /// </summary>
        protected void TransferGradeInfo(DataTable dt_new, DataTable dt_saved)
        {
            RecordToDB("TransferGradeInfo");
            string val_string;
            int term_code;

            foreach (DataRow dr in dt_new.Rows)
            {
                // Only transfer the grades for records that have a destination / 'from' that
                // includes a specified course number...
                term_code = Convert.ToInt16(dr["TermCode"].ToString());
                // Records without a term, such as removed requests written with TermCode 0, get no
                // grades.
                if (term_code != 0)
                {
                    string filterstr = "Courses=" + dr["Courses"].ToString() + " and TermCode=" + term_code.ToString();
                    DataRow[] drsearch = dt_saved.Select(filterstr);
                    if (drsearch.Length != 0)
                    {
                        foreach (DataColumn column in dt_saved.Columns)
                        {
                            val_string = column.ColumnName;

                            // Key, identity and section columns are kept from the new record;
                            // every other column takes the saved value.
                            switch (val_string)
                            {
                                case "AutoIncrementID":
                                    break;
                                case "StuRefNum":
                                    break;
                                case "Courses":
                                    break;
                                case "Sections":
                                    break;
                                case "TermCode":
                                    break;
                                case "SectionLock":
                                    break;
                                case "CourseTermType":
                                    break;
                                case "CourseName":
                                    break;
                                case "UpdateDate":
                                    break;
                                default:
                                    dr[val_string] = drsearch[0][val_string];
                                    break;
                            }
                        }
                        // The used original row gets TermCode "0" so it cannot match again; two
                        // new records for one course and term take grades from two different
                        // originals.
                        drsearch[0]["TermCode"] = "0";
                    }
                }
            }

        }

        /// <summary>
        /// Insert or replace records in the schedule table.
        /// </summary>
        protected void WriteSchedGradeRecords(DataTable dt_recs, string storage_table, int schedchc, string connection_string, string login_user)
        {
            // First deletes the student's rows that are being replaced, then inserts one row per
            // record in dt_recs, and raises a SIF event when the client has that enabled. Any
            // exception stops the remaining statements; earlier deletes and inserts stay done.
            MySqlConnection conn = new MySqlConnection(connection_string);

            string query_str;
            string qstr_where = "";
            int crs_id;
            int cur_sg_id, cur_term;
            bool add_this_rec = false;

            RecordToDB("WriteSchedGradeRecords " + dt_recs.Rows.Count.ToString() + " " + storage_table);

            try
            {
                // The deletes run only when there are records to write, and dt_recs[0] supplies
                // the student.
                if (dt_recs.Rows.Count > 0)
                {
                    string sref = Convert.ToInt64(dt_recs.Rows[0]["StuRefNum"]).ToString();

                    if (schedchc == 0)
                    {
                        // Whole-year runs delete the student's rows for every course that has a
                        // section with a period and a term code, the same filter LoadCourseData
                        // uses.
                        query_str = "DELETE FROM " + storage_table + " WHERE StuRefNum = " + sref + " AND Courses IN (SELECT c.CourseNum FROM " + coursesections_table_name + " cs LEFT JOIN " + course_table_name + " c ON cs.CourseNum = c.CourseNum WHERE cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 GROUP BY c.CourseNum);";
                        DataAccess_thread_safe.RunNonQueryTransaction(query_str, conn);
                    }
                    else
                    {
                        // First select the records that apply to this student
                        // and place into the where clause for the delete action,
                        // taking care not to delete any records that are out
                        // of term or non-semester depending upon the situation.
                        query_str = "SELECT sg.AutoSequenceID , sg.Courses AS CourseNum , IF(cs.TermCode IS NULL, 0, cs.TermCode) AS TermCode FROM " + schgrade_table_name + " sg LEFT JOIN " + coursesections_table_name + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID WHERE sg.StuRefNum = " + sref + ";";
                        // Partial-year runs look at each row's section term code (0 without a
                        // section) and delete only rows in the part being scheduled.
                        DataTable dt_sgt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query_str, conn);

                        foreach (DataRow drw in dt_sgt.Rows)
                        {
                            crs_id = Convert.ToInt32(drw["CourseNum"]);
                            // Courses with loaded data but no sections in the scheduled terms are
                            // left in place, as BuildCrsReqs made no request for them.
                            courseData cd = GetCourseData(crs_id);

                            // Courses without sections are left alone.
                            if (crs_id > 0 && cd.arrdex >= 0 && cd.course_sections == 0)
                            {
                            }
                            else
                            {
                                // In all other eventualities check it out to see what ought to happen...
                                cur_sg_id = Convert.ToInt32(drw["AutoSequenceID"].ToString());
                                cur_term = Convert.ToInt32(drw["TermCode"].ToString());
                                switch (schedchc)
                                {
                                    case 1:
                                        add_this_rec = (ScheduleUtils_thread_safe.IsSem2Term(cur_term));
                                        break;
                                    case 2:
                                        add_this_rec = (ScheduleUtils_thread_safe.IsTri2orTri3Term(cur_term));
                                        break;
                                    case 3:
                                        add_this_rec = (ScheduleUtils_thread_safe.IsTri3Term(cur_term));
                                        break;
                                }
                                if (add_this_rec)
                                {
                                    if (qstr_where.Length > 0)
                                        qstr_where += " OR ";

                                    qstr_where += "AutoSequenceID=" + cur_sg_id.ToString();
                                }
                            }
                        }

                        // Rows selected for removal are deleted in one statement joined with OR.
                        if (qstr_where.Length > 0)
                        {
                            query_str = "DELETE FROM " + storage_table + " WHERE " + qstr_where;
                            RecordToDB(query_str);
                            DataAccess_thread_safe.RunNonQueryTransaction(query_str, conn);
                        }
                    }
                }

                // One INSERT per record. Grade and comment values go in as unquoted text, so they
                // must be numeric, as the zeroed defaults are.
                foreach (DataRow dr in dt_recs.Rows)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + storage_table + " " +
                                          "(StuRefNum, Courses, Sections, SectionLock, " +
                                          "ExamGrade, ExamGradeMid, YearGrade, YearGradeMid, " +
                                          "Qtr1Grade, Qtr1GradeMid, Qtr2Grade, Qtr2GradeMid, " +
                                          "Qtr3Grade, Qtr3GradeMid, Qtr4Grade, Qtr4GradeMid, " +
                                          "Sem1Grade, Sem1GradeMid, Sem2Grade, Sem2GradeMid, " +
                                          "Tri1Grade, Tri1GradeMid, Tri2Grade, Tri2GradeMid, " +
                                          "Tri3Grade, Tri3GradeMid, Hex1Grade, Hex1GradeMid, " +
                                          "Hex2Grade, Hex2GradeMid, Hex3Grade, Hex3GradeMid, " +
                                          "Hex4Grade, Hex4GradeMid, Hex5Grade, Hex5GradeMid, " +
                                          "Hex6Grade, Hex6GradeMid, TermComment, MidTermComment, UpdateUsername, UpdateDate) " +
                                          "VALUES (" +
                                          dr["StuRefNum"].ToString() + ", " +
                                          dr["Courses"].ToString() + ", " +
                                          dr["Sections"].ToString() + ", " +
                                          dr["SectionLock"].ToString() + ", " +
                                          dr["ExamGrade"].ToString() + ", " +
                                          dr["ExamGradeMid"].ToString() + ", " +
                                          dr["YearGrade"].ToString() + ", " +
                                          dr["YearGradeMid"].ToString() + ", " +
                                          dr["Qtr1Grade"].ToString() + ", " +
                                          dr["Qtr1GradeMid"].ToString() + ", " +
                                          dr["Qtr2Grade"].ToString() + ", " +
                                          dr["Qtr2GradeMid"].ToString() + ", " +
                                          dr["Qtr3Grade"].ToString() + ", " +
                                          dr["Qtr3GradeMid"].ToString() + ", " +
                                          dr["Qtr4Grade"].ToString() + ", " +
                                          dr["Qtr4GradeMid"].ToString() + ", " +
                                          dr["Sem1Grade"].ToString() + ", " +
                                          dr["Sem1GradeMid"].ToString() + ", " +
                                          dr["Sem2Grade"].ToString() + ", " +
                                          dr["Sem2GradeMid"].ToString() + ", " +
                                          dr["Tri1Grade"].ToString() + ", " +
                                          dr["Tri1GradeMid"].ToString() + ", " +
                                          dr["Tri2Grade"].ToString() + ", " +
                                          dr["Tri2GradeMid"].ToString() + ", " +
                                          dr["Tri3Grade"].ToString() + ", " +
                                          dr["Tri3GradeMid"].ToString() + ", " +
                                          dr["Hex1Grade"].ToString() + ", " +
                                          dr["Hex1GradeMid"].ToString() + ", " +
                                          dr["Hex2Grade"].ToString() + ", " +
                                          dr["Hex2GradeMid"].ToString() + ", " +
                                          dr["Hex3Grade"].ToString() + ", " +
                                          dr["Hex3GradeMid"].ToString() + ", " +
                                          dr["Hex4Grade"].ToString() + ", " +
                                          dr["Hex4GradeMid"].ToString() + ", " +
                                          dr["Hex5Grade"].ToString() + ", " +
                                          dr["Hex5GradeMid"].ToString() + ", " +
                                          dr["Hex6Grade"].ToString() + ", " +
                                          dr["Hex6GradeMid"].ToString() + ", " +
                                          dr["TermComment"].ToString() + ", " +
                                          dr["MidTermComment"].ToString() + ", " +
                                          "'" + MySqlHelper.EscapeString(login_user ?? "") + "'" + ", " +
                                          "NOW()" +
                                          ");"
                                          , conn);
                }

                // SIF ADDITION 9-5-2012
                if (dt_recs.Rows.Count > 0)
                {
                    // One event per student write, keyed by the first record's StuRefNum.
                    string sref = dt_recs.Rows[0]["StuRefNum"].ToString();
                    if (isSIFEnabledClient)
                    {
                        Insert_SIF_Student_Schedule_Event(sref, "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record", connection_string);
                    }

                }


            }
            catch (Exception ex)
            {
                RecordToDB(ex.Message);
            }
        }

        protected void Insert_SIF_Student_Schedule_Event(string stu_ref_num, string event_type, string object_type, string status, string comment, string connection_string)
        {
            MySqlConnection conn = new MySqlConnection(connection_string);

            // Events are stamped with schoolSpecsYear + 1 and the building stored in the session;
            // text values are escaped.
            int year = schoolSpecsYear + 1;

            string bld = Convert.ToString(Session["CurrentBldg"]);

            string sif_table_name = "SIF_Events";

            string sql = @"INSERT INTO " + sif_table_name +
                  " (BuildingNumber, StuRefNum, YearAsOfSpring, EventType, ObjectType, Status, Comment, UpdateDate) " +
                  " VALUES ('" + MySqlHelper.EscapeString(bld ?? "") + "','" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "'," + year + ",'" +
                  MySqlHelper.EscapeString(event_type ?? "") + "','" + MySqlHelper.EscapeString(object_type ?? "") + "','" +
                  MySqlHelper.EscapeString(status ?? "") + "','" + MySqlHelper.EscapeString(comment ?? "") + "', NOW());";

            try
            {
                // Errors from writing the event are ignored, so a failed event never blocks the
                // schedule write.
                DataAccess_thread_safe.RunNonQueryTransaction(sql, conn);
            }
            catch
            {
                // ignore any errors
            }
        }

        #endregion store analysis

        /*********************************************** Debugging functions ... ****************************************************************/

        protected void RecordToDB(string msg)
        {
        }

    }
}
