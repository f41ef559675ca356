using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using RalraTo;
using TelmeLio;

namespace VellaRio
{
    /// <summary>
    /// Computes billing membership for Move Up.
    ///
    /// Membership is the number of students present on School Day 45 at each
    /// building. School Day 45 is found by rule over the year's calendar:
    /// walking from the first school day toward the last, a day counts for a
    /// grade group unless SpecialAttendance marks it with AttCode = 3 for that
    /// group; the first day on which some grade group reaches 45 counted days
    /// is Day 45.
    /// </summary>
    public class MoveUpBilling
    {
        /// <summary>
        /// Recorded as the Rule value of a captured building, so a change to how Day 45 is found
        /// should come with a new value here.
        /// </summary>
        public const string Day45Rule = "calendar-schoolday-v1";
        /// <summary>
        /// The walk stops on the first day some grade basket reaches this many counted days.
        /// </summary>
        public const int BillingSchoolDay = 45;

        private string yearXXYY;

        /// <summary>
        /// One row per building (FromBuildingNum), Day45Date '' if there is
        /// no school Day 45 yet.
        /// </summary>
        private DataTable dt_day45;

        /// <summary>
        /// Columns: BuildingNum (FromBuildingNum), Grade (0=K .. 12), KindergartenGroup
        /// (grade 0 only, else 0), Total - one row per grade basket, present students only.
        /// </summary>
        private DataTable dt_membership;

        public static MoveUpBilling Compute(DataTable dt_main, string yearXXYY)
        {
            return Compute(dt_main, yearXXYY, DataAccess.RunSqlQuerywithDataTable);
        }

        /// <summary>
        /// The query seam: a function returning a DataTable for a SQL string.
        /// Only ever reads.
        /// </summary>
        private static MoveUpBilling Compute(DataTable dt_main, string yearXXYY, Func<string, DataTable> query)
        {
            MoveUpBilling mb = new MoveUpBilling();
            mb.yearXXYY = yearXXYY;

            mb.dt_day45 = new DataTable();
            mb.dt_day45.Columns.Add("BuildingNum", typeof(int));
            mb.dt_day45.Columns.Add("Day45Number", typeof(int));
            mb.dt_day45.Columns.Add("Day45Date", typeof(string));
            mb.dt_day45.Columns.Add("Day45DateIso", typeof(string));
            mb.dt_day45.Columns.Add("Note", typeof(string));

            mb.dt_membership = new DataTable();
            mb.dt_membership.Columns.Add("BuildingNum", typeof(int));
            mb.dt_membership.Columns.Add("Grade", typeof(int));
            mb.dt_membership.Columns.Add("KindergartenGroup", typeof(int));
            mb.dt_membership.Columns.Add("Total", typeof(int));

            // Distinct FromBuildingNum values, so each building is looked up once no matter how
            // many student file rows it has.
            DataTable dtBuildings = dt_main.DefaultView.ToTable(true, new string[] { "FromBuildingNum" });
            foreach (DataRow dr in dtBuildings.Rows)
            {
                int bldgNum = Convert.ToInt32(dr["FromBuildingNum"]);

                string note;
                int day45_number = FindSchoolDayNumber(query, bldgNum, yearXXYY, BillingSchoolDay, out note);

                // A building with no Day 45 still gets a row, with -1 and the reason, so the
                // accessors can tell "not found" apart from "not computed".
                if (day45_number < 0)
                {
                    mb.dt_day45.Rows.Add(new object[] { bldgNum, -1, "", "", note });
                }
                else
                {
                    string day45_date, day45_dateIso;
                    SchoolDayDate(query, yearXXYY, day45_number, out day45_date, out day45_dateIso);
                    mb.dt_day45.Rows.Add(new object[] { bldgNum, day45_number, day45_date, day45_dateIso, "" });

                    // Membership is only gathered for buildings with a Day 45, so dt_membership
                    // has no rows for the others and their totals read as 0.
                    List<int[]> rows = MembershipRows(query, bldgNum, yearXXYY, day45_number);
                    foreach (int[] r in rows)
                    {
                        // Grade, KindergartenGroup, Total
                        mb.dt_membership.Rows.Add(new object[] { bldgNum, r[0], r[1], r[2] });
                    }
                }
            }
            return mb;
        }

        /// <summary>
        /// The human-readable date for a School day DayNumber, from DayNames.
        /// </summary>
        private static void SchoolDayDate(Func<string, DataTable> query, string yearXXYY, int dayNumber, out string date, out string dateIso)
        {
            string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            DataTable dtDate = query(
                "SELECT DATE_FORMAT(DayDate,'%m/%d/%Y') AS DayDateString," +
                " DATE_FORMAT(DayDate,'%Y-%m-%d') AS DayDateIso" +
                " FROM " + dayNamesTable + " WHERE DayNumber = " + dayNumber + ";");
            // An unknown day number yields empty strings rather than an exception.
            date = dtDate.Rows.Count > 0 ? dtDate.Rows[0]["DayDateString"].ToString() : "";
            dateIso = dtDate.Rows.Count > 0 ? dtDate.Rows[0]["DayDateIso"].ToString() : "";
        }

        /// <summary>
        /// The membership rows for one building on a given school day: students
        /// present on the day (present in either half day counts), overridden to 0
        /// for any grade basket whose special attendance is marked.
        /// </summary>
        private static List<int[]> MembershipRows(Func<string, DataTable> query, int bldgNum, string yearXXYY, int day45_number)
        {
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string attendanceTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
            string specialattTablename = "SysInfo_SpecialAtt";

            string sqlTotal =
                "SELECT s.Grade," +
                " CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup," +
                " COUNT(s.StuRefNum) AS Total" +
                " FROM " + studentsTablename + " s" +
                " JOIN " + attendanceTablename + " a ON s.StuRefNum = a.StuRefNum" +
                " WHERE a.DayNumber = " + day45_number +
                " AND (a.AMcode NOT IN (5) OR a.PMcode NOT IN (5))" +
                " AND s.IncludeInAttendance = 1" +
                " AND s.Grade BETWEEN 0 AND 12" +
                " AND s.DbBuildingNumber = " + bldgNum +
                " GROUP BY s.Grade, (CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END);";
            DataTable dtTotal = query(sqlTotal);

            string sqlSpecialAtt =
                "SELECT GradeGroup, AttCode FROM " + specialattTablename +
                " WHERE DayNumber = " + day45_number + " AND YearXXYY = " + SqlStringLiteral(yearXXYY) +
                " AND DbBuildingNumber = " + bldgNum + ";";
            DataTable dtSpecialAtt = query(sqlSpecialAtt);

            List<int[]> rows = new List<int[]>();  // Grade, KindergartenGroup, Total
            foreach (DataRow dr in dtTotal.Rows)
            {
                int grade = Convert.ToInt32(dr["Grade"]);
                int kg = Convert.ToInt32(dr["KindergartenGroup"]);
                int total = Convert.ToInt32(dr["Total"]);

                // Special attendance applies to the whole grade basket.
                string gradeGroupID = Attendance_thread_safe.GetSpecialAttGradeGroupID(grade, kg);
                foreach (DataRow dr2 in dtSpecialAtt.Rows)
                {
                    // AttCode is compared as text, so a stored "03" would not match; any matching
                    // row sets the basket to 0, however many there are.
                    if (dr2["GradeGroup"].ToString() == gradeGroupID && dr2["AttCode"].ToString() == "3")
                    {
                        total = 0;
                    }
                }
                rows.Add(new int[] { grade, kg, total });
            }
            return rows;
        }

        /// <summary>
        /// Day 45's day number for one building. -1 means no Day 45 was found,
        /// and note says why ("no_day45" / "no_calendar").
        /// </summary>
        public static int Day45DayNumber(Func<string, DataTable> query, int bldgNum, string yearXXYY, out string dateIso, out string note)
        {
            dateIso = "";
            int day45_number = FindSchoolDayNumber(query, bldgNum, yearXXYY, BillingSchoolDay, out note);
            // dateIso stays empty whenever -1 is returned.
            if (day45_number < 0)
            {
                return -1;
            }
            string date, iso;
            SchoolDayDate(query, yearXXYY, day45_number, out date, out iso);
            dateIso = iso;
            return day45_number;
        }

        /// <summary>
        /// Day 45 membership for one building on a given day. Only ever reads.
        /// </summary>
        public static int Day45Membership(Func<string, DataTable> query, int bldgNum, string yearXXYY, int day45_number)
        {
            int membership = 0;
            // Sums the basket totals after the AttCode 3 zeroing, so a marked basket adds nothing.
            foreach (int[] r in MembershipRows(query, bldgNum, yearXXYY, day45_number))
            {
                membership += r[2];
            }
            return membership;
        }

        /// <summary>
        /// Finds the DayNumber for 'schoolDay' at a building, by the rule above.
        /// Returns -1 with note 'no_calendar' (no valid first/last school day) or
        /// 'no_day45' (the walk ran out of days).
        /// </summary>
        public static int FindSchoolDayNumber(int bldgNum, string yearXXYY, int schoolDay, out string note)
        {
            return FindSchoolDayNumber(DataAccess.RunSqlQuerywithDataTable, bldgNum, yearXXYY, schoolDay, out note);
        }

        /// <summary>
        /// FindSchoolDayNumber against a query seam - see Compute above.
        /// </summary>
        private static int FindSchoolDayNumber(Func<string, DataTable> query, int bldgNum, string yearXXYY, int schoolDay, out string note)
        {
            note = "";

            // 1) The year's first and last school day numbers.
            string sysinfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            DataTable dtAdminFirstLast = query(
                "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysinfoTable + ";");
            int firstSchoolDay = 0;
            int lastSchoolDay = 0;
            // A missing row or a NULL in either column leaves both at 0, which the next check
            // turns into no_calendar.
            if (dtAdminFirstLast.Rows.Count > 0 &&
                dtAdminFirstLast.Rows[0]["FirstSchoolDayNumber"] != DBNull.Value &&
                dtAdminFirstLast.Rows[0]["LastSchoolDayNumber"] != DBNull.Value)
            {
                firstSchoolDay = Convert.ToInt32(dtAdminFirstLast.Rows[0]["FirstSchoolDayNumber"]);
                lastSchoolDay = Convert.ToInt32(dtAdminFirstLast.Rows[0]["LastSchoolDayNumber"]);
            }
            // Needs 1 <= first <= last; for example first 5 and last 3 gives no_calendar.
            if (firstSchoolDay <= 0 || lastSchoolDay < firstSchoolDay)
            {
                note = "no_calendar";
                return -1;
            }

            // 2) The building's grade-group baskets (grades 0 through 12).
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Baskets come from the grades students hold at this building, so a building with no
            // students in grades 0 to 12 has no baskets and always ends with no_day45.
            DataTable dtGrades = query(
                "SELECT DISTINCT Grade FROM " + studentsTable +
                " WHERE DbBuildingNumber = " + bldgNum + " AND Grade >= 0 AND Grade <= 12;");
            List<string> baskets = new List<string>();
            foreach (DataRow dr in dtGrades.Rows)
            {
                // Every grade, grade 0 included, is keyed with group 0 here, while MembershipRows
                // keys grade 0 by its real KindergartenGroup.
                baskets.Add(Attendance_thread_safe.GetSpecialAttGradeGroupID(Convert.ToInt32(dr["Grade"]), 0));
            }

            // 3) Every marked day in the term, per grade group, in one query.
            DataTable dtSpecialAtt = query(
                "SELECT GradeGroup, DayNumber FROM SysInfo_SpecialAtt" +
                " WHERE YearXXYY = " + SqlStringLiteral(yearXXYY) + " AND DbBuildingNumber = " + bldgNum +
                " AND AttCode = 3 AND DayNumber BETWEEN " + firstSchoolDay + " AND " + lastSchoolDay + ";");
            HashSet<string> marked = new HashSet<string>();
            foreach (DataRow dr in dtSpecialAtt.Rows)
            {
                // The key is "GradeGroup|DayNumber", and the lookup below builds keys the same
                // way.
                marked.Add(dr["GradeGroup"].ToString() + "|" + Convert.ToInt32(dr["DayNumber"]));
            }

            // Walk from the first day of the term toward the last, counting the
            // unmarked days per basket. The first day on which any basket reaches
            // 'schoolDay' counted days is the answer.
            int[] basketMarkCount = new int[baskets.Count];
            for (int day = firstSchoolDay; day <= lastSchoolDay; day++)
            {
                int logged = 0;
                for (int b = 0; b < baskets.Count; b++)
                {
                    if (!marked.Contains(baskets[b] + "|" + day))
                    {
                        basketMarkCount[b]++;
                    }
                    // logged is the highest count any basket has reached so far this day.
                    if (basketMarkCount[b] > logged)
                    {
                        logged = basketMarkCount[b];
                    }
                }
                // For example, with two baskets where basket A has 3 marked days among days 1 to
                // 47 and basket B has none, B reaches 45 on day 45, which is returned.
                if (logged >= schoolDay)
                {
                    return day;
                }
            }

            note = "no_day45";
            return -1;
        }

        #region "Accessors"

        public int Day45NumberFor(int bldgNum)
        {
            // Only the first matching row is used; Compute adds one row per building.
            DataRow[] drs = dt_day45.Select("BuildingNum=" + bldgNum);
            if (drs.Length == 0)
            {
                return -1;
            }
            // Returns -1 both for an unknown building and for one stored with no Day 45.
            return Convert.ToInt32(drs[0]["Day45Number"]);
        }

        public string Day45DateFor(int bldgNum)
        {
            DataRow[] drs = dt_day45.Select("BuildingNum=" + bldgNum);
            if (drs.Length == 0)
            {
                return "";
            }
            return drs[0]["Day45Date"].ToString();
        }

        /// <summary>
        /// Total Day 45 membership for a building (all present students).
        /// </summary>
        public int MembershipForBuilding(int bldgNum)
        {
            int total = 0;
            DataRow[] drs = dt_membership.Select("BuildingNum=" + bldgNum);
            foreach (DataRow dr in drs)
            {
                total += Convert.ToInt32(dr["Total"]);
            }
            return total;
        }

        /// <summary>
        /// Day 45 membership for one grade basket of a building. gradeLabel is the
        /// Move Up label - EC, KA..KD, HK, KG, PS or 1..12. For grade 0 only the
        /// matching kindergarten group is counted.
        /// </summary>
        public int MembershipForGrade(int bldgNum, string gradeLabel)
        {
            int grade, kindergartenGroup;
            // An unrecognised label gives grade 100, which matches no membership row, so the
            // result is 0.
            GradeAndGroupFromLabel(gradeLabel, out grade, out kindergartenGroup);

            int total = 0;
            string sqlFilter = "BuildingNum=" + bldgNum + " AND Grade=" + grade;
            // KindergartenGroup is only filtered for grade 0; other grades are stored with group
            // 0.
            if (grade == 0)
            {
                sqlFilter += " AND KindergartenGroup=" + kindergartenGroup;
            }
            DataRow[] drs = dt_membership.Select(sqlFilter);
            foreach (DataRow dr in drs)
            {
                total += Convert.ToInt32(dr["Total"]);
            }
            return total;
        }

        /// <summary>
        /// The per-building overview: distinct FromBuildingNum in the student file,
        /// roster count, and the Day 45 summary. movingByBuilding
        /// (FromBuildingNum -> moving count) is optional - pass null to leave
        /// Moving unset.
        /// </summary>
        public List<MoveUpRunBuilding> ToRunBuildings(DataTable dt_main, Dictionary<int, int> movingByBuilding)
        {
            List<MoveUpRunBuilding> buildings = new List<MoveUpRunBuilding>();
            DataTable dtBuildings = dt_main.DefaultView.ToTable(true, new string[] { "FromBuildingNum" });
            foreach (DataRow dr in dtBuildings.Rows)
            {
                int bldgNum = Convert.ToInt32(dr["FromBuildingNum"]);

                MoveUpRunBuilding b = new MoveUpRunBuilding();
                // Zero-padded to three digits, for example 11 becomes "011", the same form as
                // Day45CaptureBuilding.Number.
                b.Number = bldgNum.ToString().PadLeft(3, '0');
                b.Name = BuildingName(bldgNum);

                // Roster count: adult rows are not counted.
                foreach (DataRow drStudent in dt_main.Select("FromBuildingNum=" + bldgNum + " AND FromGrade<>'Adult'"))
                {
                    b.Roster += Convert.ToInt32(drStudent["Enroll"]);

                    // PS has no basket of its own and maps to grade 0 group 0, so it is flagged
                    // once per building.
                    if (drStudent["FromGrade"].ToString() == "PS" && !b.Notes.Contains("ps_in_grade0"))
                    {
                        b.Notes.Add("ps_in_grade0");
                    }
                }

                // Day 45 - keyed off the day number.
                DataRow[] drDay45 = dt_day45.Select("BuildingNum=" + bldgNum);
                // Day45Number is -1 when there is no Day 45, so a positive value means it was
                // found.
                if (drDay45.Length > 0 && Convert.ToInt32(drDay45[0]["Day45Number"]) > 0)
                {
                    b.Day45Date = drDay45[0]["Day45DateIso"].ToString();
                    b.Day45Membership = MembershipForBuilding(bldgNum);
                }
                else if (drDay45.Length > 0 && drDay45[0]["Note"].ToString().Length > 0)
                {
                    // no_day45 / no_calendar - the reason goes on the note list.
                    b.Notes.Add(drDay45[0]["Note"].ToString());
                }

                if (movingByBuilding != null)
                {
                    // Buildings missing from the map get 0, unlike a null map, which leaves Moving
                    // unset.
                    b.Moving = movingByBuilding.ContainsKey(bldgNum) ? movingByBuilding[bldgNum] : 0;
                }

                buildings.Add(b);
            }
            return buildings;
        }

        #endregion

        #region "Log files"

        /// <summary>
        /// Writes the plan CSV (one row per student file record) and the
        /// per-building CSV into logFolderFull. Returns the virtual links to both.
        /// </summary>
        public string WriteCsvFiles(DataTable dt_main, string outputSchemaText, string nextYearText, string runStamp,
                                    string logFolderVirtual, string logFolderFull)
        {
            // --- PLAN CSV: one row per student file record ---
            StringBuilder planCsv = new StringBuilder();
            planCsv.AppendLine(
                "RunDate,OutputSchema,NextYear,MoveUp,FromBuildingNum,FromBuildingName," +
                "FromGrade,RosterCount,Day45Number,Day45Date,Day45Membership,ToBuildingNum,ToBuildingName,ToGrade");

            for (int i = 0; i < dt_main.Rows.Count; i++)
            {
                DataRow drStudent = dt_main.Rows[i];
                int bldgNum = Convert.ToInt32(drStudent["FromBuildingNum"]);
                string gradeLabel = Convert.ToString(drStudent["FromGrade"]);
                int day45_number = Day45NumberFor(bldgNum);

                string membershipCell = "";
                // PS shares the grade 0 group 0 basket with KG, so no per-grade count is written
                // for it.
                if (gradeLabel == "PS")
                {
                    membershipCell = "PS - see building total";
                }
                else if (day45_number > 0)
                {
                    int membership = MembershipForGrade(bldgNum, gradeLabel);
                    membershipCell = membership.ToString();
                }

                string moveUpCell = Convert.ToBoolean(drStudent["MoveUp"]) ? "Y" : "N";

                planCsv.AppendLine(string.Join(",", new string[] {
                    CsvValue(runStamp),
                    CsvValue(outputSchemaText),
                    CsvValue(nextYearText),
                    CsvValue(moveUpCell),
                    CsvValue(bldgNum),
                    CsvValue(drStudent["FromBuildingName"]),
                    CsvValue(gradeLabel),
                    CsvValue(drStudent["Enroll"]),
                    CsvValue(day45_number > 0 ? day45_number.ToString() : ""),
                    CsvValue(Day45DateFor(bldgNum)),
                    CsvValue(membershipCell),
                    CsvValue(drStudent["ToBuildingNum"]),
                    CsvValue(drStudent["ToBuildingName"]),
                    CsvValue(drStudent["ToGrade"]) }));
            }

            // --- BUILDING CSV: Day 45 membership, one row per building ---
            StringBuilder buildingCsv = new StringBuilder();
            buildingCsv.AppendLine(
                "RunDate,OutputSchema,NextYear,BuildingNum,BuildingName,Day45Date,Day45Membership,RosterCount");

            DataTable dtBuildings = dt_main.DefaultView.ToTable(true, new string[] { "FromBuildingNum" });
            foreach (DataRow dr in dtBuildings.Rows)
            {
                int bldgNum = Convert.ToInt32(dr["FromBuildingNum"]);
                int day45_number = Day45NumberFor(bldgNum);
                int roster = 0;
                // Unlike the roster in ToRunBuildings, this counts every row, adult rows included.
                foreach (DataRow drStudent in dt_main.Select("FromBuildingNum=" + bldgNum))
                {
                    roster += Convert.ToInt32(drStudent["Enroll"]);
                }
                string day45Date = Day45DateFor(bldgNum);
                // A building missing from dt_day45 also gets -1 and this text.
                if (day45_number < 0)
                {
                    day45Date = "no School Day 45";
                }

                buildingCsv.AppendLine(string.Join(",", new string[] {
                    CsvValue(runStamp),
                    CsvValue(outputSchemaText),
                    CsvValue(nextYearText),
                    CsvValue(bldgNum),
                    CsvValue(BuildingName(bldgNum)),
                    CsvValue(day45Date),
                    CsvValue(day45_number > 0 ? MembershipForBuilding(bldgNum).ToString() : ""),
                    CsvValue(roster) }));
            }

            Directory.CreateDirectory(logFolderFull);
            string planFileName = "MoveUp_BillingLog_" + runStamp + ".csv";
            string buildingFileName = "MoveUp_BillingByBuilding_" + runStamp + ".csv";
            File.WriteAllText(Path.Combine(logFolderFull, planFileName), planCsv.ToString(), Encoding.UTF8);
            File.WriteAllText(Path.Combine(logFolderFull, buildingFileName), buildingCsv.ToString(), Encoding.UTF8);

            // One display string naming both files, not a single path.
            return logFolderVirtual + "/" + planFileName + " and " + logFolderVirtual + "/" + buildingFileName;
        }

        public static void LogFolderForThisRequest(out string logFolderVirtual, out string logFolderFull)
        {
            string fullPath = SqlGenericFunctions.BuildWarningLogPath();
            // Everything before the last '/', so the CSVs go in the same folder as the warning
            // log; this needs an HttpContext.
            logFolderVirtual = fullPath.Substring(0, fullPath.LastIndexOf('/'));
            logFolderFull = HttpContext.Current.Server.MapPath(logFolderVirtual);
        }

        #endregion

        #region "Helpers"

        public static string BuildingName(int bldgNum)
        {
            // Any failure in the lookup gives an empty name instead of stopping the CSV or
            // overview.
            try
            {
                return Lic_Specs.GetABuildingSpecsByBldgNum(bldgNum).lic_Name;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Move Up grade label -> (grade integer, kindergarten group). EC, KA..KD, HK,
        /// KG and PS are grade 0 with their kindergarten group; Adult is 98; 1..12 are
        /// their own number; anything else is 100.
        /// </summary>
        public static void GradeAndGroupFromLabel(string gradeLabel, out int grade, out int kgGroup)
        {
            grade = 100;  // Invalid until something says otherwise.
            kgGroup = 0;
            switch (gradeLabel)
            {
                case "EC": grade = 0; kgGroup = 5; break;
                case "KA": grade = 0; kgGroup = 1; break;
                case "KB": grade = 0; kgGroup = 2; break;
                case "KC": grade = 0; kgGroup = 3; break;
                case "KD": grade = 0; kgGroup = 4; break;
                case "HK": grade = 0; kgGroup = 6; break;
                case "KG": grade = 0; kgGroup = 0; break;
                // PS shares grade 0 group 0 with KG, so their membership counts are the same.
                case "PS": grade = 0; kgGroup = 0; break;
                case "Adult": grade = 98; break;
                default:
                    int parsedGrade;
                    // Only 1 to 12 are accepted; "0", "13" or text stay at 100.
                    if (Int32.TryParse(gradeLabel, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedGrade) && parsedGrade >= 1 && parsedGrade <= 12)
                    {
                        grade = parsedGrade;                  // Grade integer = the display label
                    }
                    break;
            }
        }

        /// <summary>
        /// CSV value with quotes escaped.
        /// </summary>
        public static string CsvValue(object value)
        {
            string s = (value == null || value == DBNull.Value) ? "" : value.ToString();
            // Every field is quoted and inner quotes are doubled, so commas and quotes in names do
            // not shift the columns.
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// A value as an escaped SQL string literal.
        /// </summary>
        private static string SqlStringLiteral(string value)
        {
            string s = value ?? "";
            // Backslashes are doubled as well as quotes, since a database that reads backslash
            // escapes (as the DATE_FORMAT calls here suggest) would otherwise treat one as an
            // escape.
            return "'" + s.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        #endregion
    }
}
