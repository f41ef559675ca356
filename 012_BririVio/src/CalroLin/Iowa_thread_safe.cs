/*
 * Answers per-building questions for an Iowa school year and copies prior-year student data into
 * the current year's Students table. The lookup methods build a year-specific table name from a
 * four-digit code such as "2425", run one SELECT on the caller's connection and read only the
 * first row. Each import method runs a fixed sequence: gate checks that can return early, one
 * SELECT per year, a comparison of students matched on StuRefNum, and an UPDATE for each student
 * whose fields differ. It ends by saving a preference marker and writing a log line. That marker
 * is what the gate tests on the next call.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading;
using SolviVex;
using GalmeNia;
using FileHelpers;
using DalmeVia;
using MySql.Data.MySqlClient;



namespace CalroLin
{
    /// <summary>
    /// Static methods that take the connection and year as arguments; the Iowa subclass adds
    /// overloads that read those values from the web session instead.
    /// </summary>
    public class Iowa_thread_safe {
        /// <summary>
        /// Turns null into an empty string before escaping, so a null input becomes the empty
        /// literal ''. The result is only fit for placement between single quotes, which is how
        /// every caller here uses it.
        /// </summary>
        private static string EscapeSql(string value) {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Returns the IsPrivateSchool flag of the building matching school_number in that year's
        /// static_buildings table, or false when no row matches. The match uses BuildingNumber and
        /// falls back to DbBuildingNumber only where BuildingNumber is NULL.
        /// </summary>
        public static bool IsIowaNonpublicSchool(MySqlConnection myConnection, string yearXXYY, string school_number) {
            bool retval = false;
            string building_tablename;
            // yearXXYY is expected in the two-plus-two digit form that callers build, for example
            // "2425" for the 2024 fall year.
            building_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Only IsPrivateSchool is read below. When several rows match, the first row returned
            // decides the answer, and no ORDER BY fixes which row that is.
            DataTable buildingTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , b.BuildingName , b.IsPrivateSchool " +
                                                                               " FROM " + building_tablename + " b " +
                                                                               " WHERE IFNULL(b.BuildingNumber,b.DbBuildingNumber) = '" + EscapeSql(school_number) + "';", myConnection);
            // A NULL IsPrivateSchool in the matched row reaches Convert.ToBoolean as DBNull, which
            // throws InvalidCastException instead of returning false.
            if (buildingTable.Rows.Count > 0) {
                retval = Convert.ToBoolean(buildingTable.Rows[0]["IsPrivateSchool"]);
            }
            return retval;
        }

        /// <summary>
        /// Decides from client_number alone by matching it against the five values listed in the
        /// switch. Any other number, including 0 or a negative one, yields false.
        /// </summary>
        public static bool IsIowaCharterSchool_old(MySqlConnection myConnection, string yearXXYY, int client_number)
        {
            bool retval = false;

            switch (client_number)
            {
                case 733:
                case 798:
                case 7137:
                case 7139:
                case 7262:
                    retval = true;
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Same lookup, building-number matching and first-row rule as IsIowaNonpublicSchool, but
        /// returns the IsCharterSchool flag. It gives false when no building matches, and a NULL
        /// flag throws in Convert.ToBoolean.
        /// </summary>
        public static bool IsIowaCharterSchool(MySqlConnection myConnection, string yearXXYY, string school_number)
        {
            bool retval = false;
            string building_tablename;
            building_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            DataTable buildingTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , b.BuildingName , b.IsCharterSchool " +
                                                                               " FROM " + building_tablename + " b " +
                                                                               " WHERE IFNULL(b.BuildingNumber,b.DbBuildingNumber) = '" + EscapeSql(school_number) + "';", myConnection);
            if (buildingTable.Rows.Count > 0)
            {
                retval = Convert.ToBoolean(buildingTable.Rows[0]["IsCharterSchool"]);
            }
            return retval;
        }

        /// <summary>
        /// Builds an eight-digit number for a nonpublic building: four zero-padded digits of
        /// district number followed by four of building number. Returns true with the value in
        /// default_distNum, or false with it empty when the building is missing or not private.
        /// Unlike the other lookups, the building is matched on DbBuildingNumber first and falls
        /// back to BuildingNumber when that is NULL.
        /// </summary>
        public static bool GetIowaNonpublicSchoolDistrictNumber(out string default_distNum, int YearAsOfFall, MySqlConnection myConnection, string dbBldgNum_str)
        {
            // Turns the fall year into the table suffix. 2024 gives "24" and "25", so "2425"; 2099
            // gives "9900" because both halves are taken modulo 100.
            string yearXXYY = string.Format("{0:00}{1:00}", YearAsOfFall % 100, (YearAsOfFall + 1) % 100);
            // Set before the query so the out parameter is assigned on every path, and so the
            // length test at the end reports false when nothing is found.
            default_distNum = "";
            string building_tablename;
            building_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            // The district table has no year suffix. Each of its rows carries an optional
            // StartYearAsOfFall and EndYearAsOfFall, and a NULL bound leaves that side of the
            // range open.
            string district_tablename = "static_district";

            // The WHERE clause filters the building by number and the district rows only by year
            // range. Each district row in range is therefore paired with the building, and only
            // the first returned row is read below.
            DataTable buildingTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , b.BuildingName , b.IsPrivateSchool , d.DistrictNumber " +
                                                                               " FROM " + building_tablename + " b, " + district_tablename + " d " +
                                                                               " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = '" + EscapeSql(dbBldgNum_str) + "' AND " +
                                                                               " (d.StartYearAsOfFall IS NULL OR d.StartYearAsOfFall <= " + YearAsOfFall.ToString() + ") " +
                                                                               " AND (d.EndYearAsOfFall IS NULL OR d.EndYearAsOfFall >= " + YearAsOfFall.ToString() + ") ", myConnection);
            // The && stops early, so with no rows IsPrivateSchool is never read. DistrictNumber
            // 123 and BuildingNumber 45 give "0123" + "0045" = "01230045". Values longer than four
            // characters are kept whole, since PadLeft only adds characters.
            if (buildingTable.Rows.Count > 0 && Convert.ToBoolean(buildingTable.Rows[0]["IsPrivateSchool"]))
                default_distNum = buildingTable.Rows[0]["DistrictNumber"].ToString().PadLeft(4, '0') + buildingTable.Rows[0]["BuildingNumber"].ToString().PadLeft(4, '0');

            // True exactly when the padded number was produced, since that result has at least
            // eight characters and the default has none.
            return (default_distNum.Length > 0);
        }

        /// <summary>
        /// Copies the listed ELL/LIEP fields from last school year into this year's rows for
        /// students present in both, matched on StuRefNum. Once the gates pass and the loop ends, a
        /// marker preference is saved and a summary line is logged. progress receives a 0 to 99
        /// percentage through its ref parameter, and progressmsg is set when cancellation is
        /// noticed.
        /// </summary>
        public static void Import_ELL_LIEP_Prior_Year(string login_user, MySqlConnection myConnection, string yearXXYY, string district_type, int res_district, int client_number, ref int progress, ref string progressmsg, ref int progress2, CancellationToken cancellationToken, int idempotenceKey = -1) {
            // method copies over certain ELL/LIEP fields from last year

            short YearOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            // current_year is the fall year, so "2425" gives 2024. The first two digits are always
            // read as 20xx. next_year (2025 here) is the year under which the run marker is stored
            // and checked.
            int current_year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            int next_year = current_year + 1;
            // Prior school year's code: for 2024 this is (2023 % 100, 2024 % 100), i.e. "2324".
            string lastschoolyearXXYY = string.Format("{0:00}{1:00}", (current_year - 1) % 100, (current_year) % 100);
            int  total_count = 0;
            int update_count = 0;
            string students_table, old_students_table;
            // Both names come from the same helper with adjacent year codes, so the two queries
            // below read the same table layout for consecutive years.
            students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            old_students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lastschoolyearXXYY);

            // Certification, the year cap, the run marker, the prior year's data and the calendar
            // are all checked before any student row is read. Any failing check returns without
            // saving the marker.
            if (!DalmeVia.Certification.IsIowaCertified(YearOfFall)) {
                return;
            }
            // A current_year of 2026 still passes; 2027 and later return at once.
            if (!(current_year < 2027)) {       //  end of coverage of data format expansion
                return;
            }
            // A non-empty value under LIEP_import_from_last_year for next_year means this import
            // already finished and stored its date there, so it does not run again. Removing that
            // preference is what allows a second run.
            if (!String.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(next_year, -1, "LIEP_import_from_last_year", "", myConnection))) {
                return;
            }

            //
            // check that last year exists
            if (!SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(current_year - 1), myConnection)) {
                // Returning here leaves no marker, so a later call tries again once the prior
                // year's data exists.
                return;
            }
            //
            // get first day of year, last day of year.  If 0, return
            short first_day_number = Common_thread_safe.GetFirstDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            int last_day_number = Common_thread_safe.GetLastDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            // A 0 from either day-number lookup stops the import before any student rows are read,
            // again without saving the marker.
            if (first_day_number == 0 || last_day_number == 0) {
                return;
            }

            string query;
            DataTable students_table_data;
            // Both years use the same column list and aliases, so the comparison below reads
            // identical column names on either side. Rows with Grade 98 are left out of both
            // years. A NULL LanguageIso is read as 'eng', so a NULL in one year and 'eng' in the
            // other compare equal.
            query = "SELECT s.StudentID " +
                                        ", s.StuRefNum " +
                                        ", s.BuildingNumber " +
                                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                        ", s.LepPart AS EllStatus " +       //Status
                                        ", s.EllDateParentWaived " +        //Date Parent Waived Services
                                        ", s.EllPlacementDate " +           //Placement Date
                                        ", s.EllExitDate " +                //Exit Date
                                        ", s.LepProgram AS EllInstructionalProgram" +    //Instructional Program
                                        ", s.EllMonitorYearOneEndDate " +   //Monitor Year One End Date
                                        ", s.EllMonitorYearOneTeacher " +   //Monitor Year One Teacher/Reporter
                                        ", s.EllMonitorYearOneDecision " +  //Monitor Year One Decision
                                        ", s.EllMonitorYearTwoEndDate " +   //Monitor Year Two End Date
                                        ", s.EllMonitorYearTwoTeacher " +   //Monitor Year Two Teacher/Reporter
                                        ", s.EllMonitorYearTwoDecision " +  //Monitor Year Two Decision
                                        ", s.DateReenteredLiepProgram " +   //Date Reentered Program
                                        ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO" +     //Native Language Code
                                  " FROM " + students_table + " s" +
                                  " WHERE s.Grade != 98" +
                                  " ORDER BY s.LastName, s.FirstName;";
            // The whole current-year table is loaded before the loop, which then walks it by
            // index.
            students_table_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            string old_query;
            DataTable old_students_table_data;
            old_query = "SELECT s.StudentID " +
                                        ", s.StuRefNum " +
                                        ", s.BuildingNumber " +
                                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                        ", s.LepPart AS EllStatus " +       //Status
                                        ", s.EllDateParentWaived " +        //Date Parent Waived Services
                                        ", s.EllPlacementDate " +           //Placement Date
                                        ", s.EllExitDate " +                //Exit Date
                                        ", s.LepProgram AS EllInstructionalProgram" +    //Instructional Program
                                        ", s.EllMonitorYearOneEndDate " +   //Monitor Year One End Date
                                        ", s.EllMonitorYearOneTeacher " +   //Monitor Year One Teacher/Reporter
                                        ", s.EllMonitorYearOneDecision " +  //Monitor Year One Decision
                                        ", s.EllMonitorYearTwoEndDate " +   //Monitor Year Two End Date
                                        ", s.EllMonitorYearTwoTeacher " +   //Monitor Year Two Teacher/Reporter
                                        ", s.EllMonitorYearTwoDecision " +  //Monitor Year Two Decision
                                        ", s.DateReenteredLiepProgram " +   //Date Reentered Program
                                        ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO" +     //Native Language Code
                                  " FROM " + old_students_table + " s" +
                                  " WHERE s.Grade != 98" +
                                  " ORDER BY s.LastName, s.FirstName;";
            // Loaded once, so each student's lookup in the loop is an in-memory DataTable.Select
            // against this copy rather than a new query.
            old_students_table_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(old_query, myConnection);

            // Collects one row per updated student: FULL_NAME from the current year and CHANGED
            // holding the change summary built in the loop.
            DataTable changed_list = new DataTable();
            DataColumn cDc = new DataColumn();
            cDc = new DataColumn();
            cDc.DataType = System.Type.GetType("System.String");
            cDc.ColumnName = "FULL_NAME";
            changed_list.Columns.Add(cDc);

            cDc = new DataColumn();
            cDc.DataType = System.Type.GetType("System.String");
            cDc.ColumnName = "CHANGED";
            changed_list.Columns.Add(cDc);

            string student_referance_number = "";
            //  copy data to table
            for (int row_index = 0; row_index < students_table_data.Rows.Count; row_index++) {

                // Cancellation is checked once per student, before any work on that student.
                // Breaking out still falls through to saving the marker and writing the log, so a
                // cancelled run is recorded as done and the updates already made stay in place.
                if (cancellationToken.IsCancellationRequested) {
                    progressmsg = "Cancellation in progress.";
                    break;
                }
                // Percentage of rows started, set before the row is processed: with 250 rows, row
                // 125 reports 50 and the last row 99. For an empty table the loop body never runs,
                // so this division never sees 0.
                progress = (100 * row_index) / (students_table_data.Rows.Count);
                progress2 = 0;
                total_count++;
                // Reset for each student so that values and the summary never carry over from the
                // previous row.
                string this_full_name = "";
                string changes = "";

                string elldateparentwaived = "";
                string ellplacementdate = "";
                string ellexitdate = "";
                string ellmonitoryearoneenddate = "";
                string ellmonitoryeartwoenddate = "";
                string datereenteredliepprogram = "";
                string ellstatus = "";
                string ellinstructionalprogram = "";
                string ellmonitoryearoneteacher = "";
                string ellmonitoryearonedecision = "";
                string ellmonitoryeartwoteacher = "";
                string ellmonitoryeartwodecision = "";
                string languageiso = "";

                student_referance_number = students_table_data.Rows[row_index]["StuRefNum"].ToString();
                students_table_data.Rows[row_index]["BuildingNumber"].ToString();
                this_full_name = students_table_data.Rows[row_index]["FullName"].ToString();
                // Only the first match in foundRows is used, so any further prior-year rows with
                // the same StuRefNum are ignored.
                string expression = "StuRefNum = " + student_referance_number;
                DataRow[] foundRows = old_students_table_data.Select(expression);
                // Students with no prior-year row are counted in total_count but left unchanged.
                if (foundRows.Length == 0) {

                } else {
                    // Every field below follows one pattern. Read both years' text, and when they
                    // differ, replace the current value with the prior one, set this flag and
                    // append "Label = value" to changes. For example, a differing exit date and
                    // status give "Exit Date = <prior date>; Status = <prior status>".
                    Boolean something_changed = false;

                    // LanguageISO is the one text field written quoted and escaped in the update
                    // below.
                    languageiso = students_table_data.Rows[row_index]["LanguageISO"].ToString().Trim();
                    string old_languageiso = foundRows[0]["LanguageISO"].ToString().Trim();
                    if (languageiso != old_languageiso) {
                        languageiso = old_languageiso;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Native Language Code = " + languageiso;
                        } else {
                            changes = changes + "; Native Language Code = " + languageiso;
                        }
                    }

                    // A value present this year but empty last year counts as a difference, so the
                    // empty prior value replaces it and is written as NULL.
                    elldateparentwaived = students_table_data.Rows[row_index]["EllDateParentWaived"].ToString().Trim();
                    string old_elldateparentwaived = foundRows[0]["EllDateParentWaived"].ToString().Trim();
                    if (elldateparentwaived != old_elldateparentwaived) {
                        elldateparentwaived = old_elldateparentwaived;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Date Parent Waived Services = " + elldateparentwaived;
                        } else {
                            changes = changes + "; Date Parent Waived Services = " + elldateparentwaived;
                        }
                    }

                    ellplacementdate = students_table_data.Rows[row_index]["EllPlacementDate"].ToString();
                    string old_ellplacementdate = foundRows[0]["EllPlacementDate"].ToString().Trim();
                    if (ellplacementdate != old_ellplacementdate) {
                        ellplacementdate = old_ellplacementdate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Placement Date = " + ellplacementdate;
                        } else {
                            changes = changes + "; Placement Date = " + ellplacementdate;
                        }
                    }

                    ellexitdate = students_table_data.Rows[row_index]["EllExitDate"].ToString().Trim();
                    string old_ellexitdate = foundRows[0]["EllExitDate"].ToString().Trim();
                    if (ellexitdate != old_ellexitdate) {
                        ellexitdate = old_ellexitdate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Exit Date = " + ellexitdate;
                        } else {
                            changes = changes + "; Exit Date = " + ellexitdate;
                        }
                    }

                    ellmonitoryearoneenddate = students_table_data.Rows[row_index]["EllMonitorYearOneEndDate"].ToString().Trim();
                    string old_ellmonitoryearoneenddate = foundRows[0]["EllMonitorYearOneEndDate"].ToString().Trim();
                    if (ellmonitoryearoneenddate != old_ellmonitoryearoneenddate) {
                        ellmonitoryearoneenddate = old_ellmonitoryearoneenddate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year One End Date = " + ellmonitoryearoneenddate;
                        } else {
                            changes = changes + "; Monitor Year One End Date = " + ellmonitoryearoneenddate;
                        }
                    }

                    ellmonitoryeartwoenddate = students_table_data.Rows[row_index]["EllMonitorYearTwoEndDate"].ToString().Trim();
                    string old_ellmonitoryeartwoenddate = foundRows[0]["EllMonitorYearTwoEndDate"].ToString().Trim();
                    if (ellmonitoryeartwoenddate != old_ellmonitoryeartwoenddate) {
                        ellmonitoryeartwoenddate = old_ellmonitoryeartwoenddate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year Two End Date = " + ellmonitoryeartwoenddate;
                        } else {
                            changes = changes + "; Monitor Year Two End Date = " + ellmonitoryeartwoenddate;
                        }
                    }

                    datereenteredliepprogram = students_table_data.Rows[row_index]["DateReenteredLiepProgram"].ToString().Trim();
                    string old_datereenteredliepprogram = foundRows[0]["DateReenteredLiepProgram"].ToString().Trim();
                    if (datereenteredliepprogram != old_datereenteredliepprogram) {
                        datereenteredliepprogram = old_datereenteredliepprogram;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Date Reentered Program = " + datereenteredliepprogram;
                        } else {
                            changes = changes + "; Date Reentered Program = " + datereenteredliepprogram;
                        }
                    }

                    // Status and instructional program are read through the query aliases for
                    // LepPart and LepProgram and written back to those same columns.
                    ellstatus = students_table_data.Rows[row_index]["EllStatus"].ToString().Trim();
                    string old_ellstatus = foundRows[0]["EllStatus"].ToString().Trim();
                    if (ellstatus != old_ellstatus) {
                        ellstatus = old_ellstatus;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Status = " + ellstatus;
                        } else {
                            changes = changes + "; Status = " + ellstatus;
                        }
                    }

                    ellinstructionalprogram = students_table_data.Rows[row_index]["EllInstructionalProgram"].ToString().Trim();
                    string old_ellinstructionalprogram = foundRows[0]["EllInstructionalProgram"].ToString().Trim();
                    if (ellinstructionalprogram != old_ellinstructionalprogram) {
                        ellinstructionalprogram = old_ellinstructionalprogram;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Instructional Program = " + ellinstructionalprogram;
                        } else {
                            changes = changes + "; Instructional Program = " + ellinstructionalprogram;
                        }
                    }

                    ellmonitoryearoneteacher = students_table_data.Rows[row_index]["EllMonitorYearOneTeacher"].ToString().Trim();
                    string old_ellmonitoryearoneteacher = foundRows[0]["EllMonitorYearOneTeacher"].ToString().Trim();
                    if (ellmonitoryearoneteacher != old_ellmonitoryearoneteacher) {
                        ellmonitoryearoneteacher = old_ellmonitoryearoneteacher;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year One Teacher = " + ellmonitoryearoneteacher;
                        } else {
                            changes = changes + "; Monitor Year One Teacher = " + ellmonitoryearoneteacher;
                        }
                    }

                    ellmonitoryearonedecision = students_table_data.Rows[row_index]["EllMonitorYearOneDecision"].ToString().Trim();
                    string old_ellmonitoryearonedecision = foundRows[0]["EllMonitorYearOneDecision"].ToString().Trim();
                    if (ellmonitoryearonedecision != old_ellmonitoryearonedecision) {
                        ellmonitoryearonedecision = old_ellmonitoryearonedecision;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year One Decision = " + ellmonitoryearonedecision;
                        } else {
                            changes = changes + "; Monitor Year One Decision = " + ellmonitoryearonedecision;
                        }
                    }

                    ellmonitoryeartwoteacher = students_table_data.Rows[row_index]["EllMonitorYearTwoTeacher"].ToString().Trim();
                    string old_ellmonitoryeartwoteacher = foundRows[0]["EllMonitorYearTwoTeacher"].ToString().Trim();
                    if (ellmonitoryeartwoteacher != old_ellmonitoryeartwoteacher) {
                        ellmonitoryeartwoteacher = old_ellmonitoryeartwoteacher;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year Two Teacher = " + ellmonitoryeartwoteacher;
                        } else {
                            changes = changes + "; Monitor Year Two Teacher = " + ellmonitoryeartwoteacher;
                        }
                    }

                    ellmonitoryeartwodecision = students_table_data.Rows[row_index]["EllMonitorYearTwoDecision"].ToString().Trim();
                    string old_ellmonitoryeartwodecision = foundRows[0]["EllMonitorYearTwoDecision"].ToString().Trim();
                    if (ellmonitoryeartwodecision != old_ellmonitoryeartwodecision) {
                        ellmonitoryeartwodecision = old_ellmonitoryeartwodecision;
                        something_changed = true;
                        if (changes == "") {
                            changes = "Monitor Year Two Decision = " + ellmonitoryeartwodecision;
                        } else {
                            changes = changes + "; Monitor Year Two Decision = " + ellmonitoryeartwodecision;
                        }
                    }

                    // When no field differed, the student gets no UPDATE and no summary row. When
                    // any field differed, every column in the UPDATE is written: the prior-year
                    // value for fields that differed and the current-year value for the rest.
                    if (something_changed) {
                        // Dates are passed through ReformatDateForMySQL and quoted. An empty
                        // string, which is what a NULL column gives through ToString, becomes the
                        // bare keyword NULL.
                        if (elldateparentwaived != "") {
                            elldateparentwaived = Common_thread_safe.ReformatDateForMySQL(elldateparentwaived);
                            elldateparentwaived = "'" + elldateparentwaived + "'";
                        } else {
                            elldateparentwaived = "NULL";
                        }
                        if (ellplacementdate != "") {
                            ellplacementdate = Common_thread_safe.ReformatDateForMySQL(ellplacementdate);
                            ellplacementdate = "'" + ellplacementdate + "'";
                        } else {
                            ellplacementdate = "NULL";
                        }
                        if (ellexitdate != "") {
                            ellexitdate = Common_thread_safe.ReformatDateForMySQL(ellexitdate);
                            ellexitdate = "'" + ellexitdate + "'";
                        } else {
                            ellexitdate = "NULL";
                        }
                        if (ellmonitoryearoneenddate != "") {
                            ellmonitoryearoneenddate = Common_thread_safe.ReformatDateForMySQL(ellmonitoryearoneenddate);
                            ellmonitoryearoneenddate = "'" + ellmonitoryearoneenddate + "'";
                        } else {
                            ellmonitoryearoneenddate = "NULL";
                        }
                        if (ellmonitoryeartwoenddate != "") {
                            ellmonitoryeartwoenddate = Common_thread_safe.ReformatDateForMySQL(ellmonitoryeartwoenddate);
                            ellmonitoryeartwoenddate = "'" + ellmonitoryeartwoenddate + "'";
                        } else {
                            ellmonitoryeartwoenddate = "NULL";
                        }
                        if (datereenteredliepprogram != "") {
                            datereenteredliepprogram = Common_thread_safe.ReformatDateForMySQL(datereenteredliepprogram);
                            datereenteredliepprogram = "'" + datereenteredliepprogram + "'";
                        } else {
                            datereenteredliepprogram = "NULL";
                        }
                        // Only the two teacher fields get the empty-to-NULL step; status, program
                        // and the two decisions go into the statement as read, without quotes.
                        if (ellmonitoryearoneteacher == "")
                            ellmonitoryearoneteacher = "NULL";
                        if (ellmonitoryeartwoteacher == "")
                            ellmonitoryeartwoteacher = "NULL";

                        // One statement per changed student. UpdateUsername records login_user,
                        // and UpdateDate takes the database server's NOW().
                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + students_table + 
                            " SET LanguageISO = '" + EscapeSql(languageiso) + "'"+
                            ", EllDateParentWaived=" + elldateparentwaived + ", EllPlacementDate=" + ellplacementdate + ", EllExitDate=" + ellexitdate +
                            ", EllMonitorYearOneEndDate=" + ellmonitoryearoneenddate + ", EllMonitorYearTwoEndDate=" + ellmonitoryeartwoenddate +
                            ", DateReenteredLiepProgram=" + datereenteredliepprogram +
                            ", LepPart=" + ellstatus + ", LepProgram=" + ellinstructionalprogram +
                            ", EllMonitorYearOneTeacher=" + ellmonitoryearoneteacher + ", EllMonitorYearOneDecision=" + ellmonitoryearonedecision +
                            ", EllMonitorYearTwoTeacher=" + ellmonitoryeartwoteacher + ", EllMonitorYearTwoDecision=" + ellmonitoryeartwodecision +
                            ", UpdateUsername='" + EscapeSql(login_user) + "'" + ", UpdateDate=NOW() WHERE StuRefNum=" + student_referance_number + ";", myConnection);

                        // Added only after the update call returns, so the summary rows and
                        // update_count cover students whose statement was issued.
                        DataRow changed_row = changed_list.NewRow();
                        changed_row["FULL_NAME"] = this_full_name;
                        changed_row["CHANGED"] = changes;
                        changed_list.Rows.Add(changed_row);
                        update_count++;
                    }
                }
            }

            //
            // put preference
            string todaysDateSlashes = string.Format("{0:d}", DateTime.Now);
            // Two forms of the current time: the short-date text is the marker value that the gate
            // at the top tests for non-emptiness, and the MySQL-formatted timestamp is saved
            // alongside it with login_user.
            string todaysDate = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
            Common_thread_safe.SaveKeyValueToPreference(next_year, -1, "LIEP_import_from_last_year", todaysDateSlashes, login_user, todaysDate, myConnection);

            // Built from current_year, so "2425" yields "24-25", the year whose rows were updated.
            string prior_schoolyear_message = string.Format("{0:00}-{1:00}", current_year % 100, (current_year + 1) % 100);

            // The log path comes from the connection's database name. The line reports updated
            // against examined students, for example "for 12 of 250 students", and total_count
            // counts only rows reached before any cancellation.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Student ELL/LIEP data updated in " + prior_schoolyear_message + " for " + update_count.ToString() + " of " + total_count.ToString() + " students.", myConnection.Database);
            return;
        }

        /// <summary>
        /// Uses the same gates, loop, marker and log as Import_ELL_LIEP_Prior_Year, applied here to
        /// the special education, IEP and 504 plan columns. Its own marker key,
        /// Iowa_ImportSpecialEducationFromPriorYear, lets each import run independently of the
        /// other.
        /// </summary>
        public static void Import_Special_Education_Prior_Year(string login_user, MySqlConnection myConnection, string yearXXYY, string district_type, int res_district, int client_number, ref int progress, ref string progressmsg, ref int progress2, CancellationToken cancellationToken, int idempotenceKey = -1) {
            // method copies over certain special education fields from last year

            short YearOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            int current_year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            int next_year = current_year + 1;
            string lastschoolyearXXYY = string.Format("{0:00}{1:00}", (current_year - 1) % 100, (current_year) % 100);
            int total_count = 0;
            int update_count = 0;
            string students_table, old_students_table;
            students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            old_students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lastschoolyearXXYY);

            if (!DalmeVia.Certification.IsIowaCertified(YearOfFall)) {
                return;
            }
            if (!(current_year < 2027)) {       //  end of coverage of data format expansion
                return;
            }
            if (!String.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(next_year, -1, "Iowa_ImportSpecialEducationFromPriorYear", "", myConnection))) {
                return;
            }

            //
            // check that last year exists
            if (!SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(current_year - 1), myConnection)) {
                return;
            }
            //
            // get first day of year, last day of year.  If 0, return
            short first_day_number = Common_thread_safe.GetFirstDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            int last_day_number = Common_thread_safe.GetLastDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            if (first_day_number == 0 || last_day_number == 0) {
                return;
            }

            string query;
            DataTable students_table_data;
            // Unlike the ELL query, no column gets a default value, so NULL dates arrive as empty
            // strings after ToString.
            query = "SELECT s.StudentID " +
                                        ", s.StuRefNum " +
                                        ", s.BuildingNumber " +
                                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                        ", s.IsSpecialEducation " +      // IEP/Special Education
                                        ", s.SpecialEdLevel " +         // Level if IEP/Special Education True
                                        ", s.IepValue " +           // IEP value if IEP/Special Education True
                                        ", s.SpecialEducationDate " +       // special education date
                                        ", s.IepDate " +      // IEP date
                                        ", s.IepStaffedOutDate " +      // IEP staffed out date
                                        ", s.IepEndDate " +      // IEP renewal date
                                         ", s.IsHas504Plan " +      // 504 Plan
                                        ", s.Has504PlanDate " +      // 504 Plan Date
                                  " FROM " + students_table + " s" +
                                  " WHERE s.Grade != 98" +
                                  " ORDER BY s.LastName, s.FirstName;";
            students_table_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            string old_query;
            DataTable old_students_table_data;
            old_query = "SELECT s.StudentID " +
                                        ", s.StuRefNum " +
                                        ", s.BuildingNumber " +
                                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                        ", s.IsSpecialEducation " +      // IEP/Special Education
                                        ", s.SpecialEdLevel " +         // Level if IEP/Special Education True
                                        ", s.IepValue " +           // IEP value if IEP/Special Education True
                                        ", s.SpecialEducationDate " +       // special education date
                                        ", s.IepDate " +      // IEP date
                                        ", s.IepStaffedOutDate " +      // IEP staffed out date
                                        ", s.IepEndDate " +      // IEP renewal date
                                         ", s.IsHas504Plan " +      // 504 Plan
                                        ", s.Has504PlanDate " +      // 504 Plan Date
                                  " FROM " + old_students_table + " s" +
                                  " WHERE s.Grade != 98" +
                                  " ORDER BY s.LastName, s.FirstName;";
            old_students_table_data = DataAccess_thread_safe.RunSqlQuerywithDataTable(old_query, myConnection);

            DataTable changed_list = new DataTable();
            DataColumn cDc = new DataColumn();
            cDc = new DataColumn();
            cDc.DataType = System.Type.GetType("System.String");
            cDc.ColumnName = "FULL_NAME";
            changed_list.Columns.Add(cDc);

            cDc = new DataColumn();
            cDc.DataType = System.Type.GetType("System.String");
            cDc.ColumnName = "CHANGED";
            changed_list.Columns.Add(cDc);

            string student_referance_number = "";
            //  copy data to table
            for (int row_index = 0; row_index < students_table_data.Rows.Count; row_index++) {

                if (cancellationToken.IsCancellationRequested) {
                    progressmsg = "Cancellation in progress.";
                    break;
                }
                progress = (100 * row_index) / (students_table_data.Rows.Count);
                progress2 = 0;
                total_count++;
                string this_full_name = "";
                string changes = "";

                student_referance_number = students_table_data.Rows[row_index]["StuRefNum"].ToString();
                students_table_data.Rows[row_index]["BuildingNumber"].ToString();
                this_full_name = students_table_data.Rows[row_index]["FullName"].ToString();
                string expression = "StuRefNum = " + student_referance_number;
                DataRow[] foundRows = old_students_table_data.Select(expression);
                if (foundRows.Length == 0) {

                } else {
                    Boolean something_changed = false;

                    // The flag is compared as text, in whatever form ToString gives for the column
                    // type, and copied back unquoted. It is the first field checked, so its
                    // summary entry is assigned rather than appended.
                    string isspecialeducation = students_table_data.Rows[row_index]["IsSpecialEducation"].ToString();
                    string old_isspecialeducation = foundRows[0]["IsSpecialEducation"].ToString();
                    // Convert.ToBoolean is applied directly to the prior-year value, so a NULL
                    // IsSpecialEducation in that row throws InvalidCastException and stops the
                    // whole import.
                    bool prior_special_ed_val = Convert.ToBoolean(foundRows[0]["IsSpecialEducation"]);
                    if (isspecialeducation != old_isspecialeducation) {
                        isspecialeducation = old_isspecialeducation;
                        something_changed = true;
                        changes = "SpecialEd = " + isspecialeducation;
                    }



                    string specialeddate = students_table_data.Rows[row_index]["SpecialEducationDate"].ToString().Trim();
                    string old_specialeddate = foundRows[0]["SpecialEducationDate"].ToString().Trim();
                    if (specialeddate != old_specialeddate) {
                        specialeddate = old_specialeddate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "SpecialEdDate = " + specialeddate;
                        } else {
                            changes = changes + "; SpecialEdDate = " + specialeddate;
                        }
                    }

                    // Same compare-and-replace pattern as the ELL fields: when the text differs,
                    // the prior value wins and the summary is extended.
                    string iepdate = students_table_data.Rows[row_index]["IepDate"].ToString();
                    string old_iepdate = foundRows[0]["IepDate"].ToString().Trim();
                    if (iepdate != old_iepdate) {
                        iepdate = old_iepdate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "IEP date = " + iepdate;
                        } else {
                            changes = changes + "; IEP date = " + iepdate;
                        }
                    }

                    string iepstaffedoutdate = students_table_data.Rows[row_index]["IepStaffedOutDate"].ToString().Trim();
                    string old_iepstaffedoutdate = foundRows[0]["IepStaffedOutDate"].ToString().Trim();
                    if (iepstaffedoutdate != old_iepstaffedoutdate) {
                        iepstaffedoutdate = old_iepstaffedoutdate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "IEP staffed out date = " + iepstaffedoutdate;
                        } else {
                            changes = changes + "; IEP staffed out date = " + iepstaffedoutdate;
                        }
                    }

                    string iependdate = students_table_data.Rows[row_index]["IepEndDate"].ToString().Trim();
                    string old_iependdate = foundRows[0]["IepEndDate"].ToString().Trim();
                    if (iependdate != old_iependdate) {
                        iependdate = old_iependdate;
                        something_changed = true;
                        if (changes == "") {
                            changes = "IEP renewal date = " + iependdate;
                        } else {
                            changes = changes + "; IEP renewal date = " + iependdate;
                        }
                    }
                    string ishas504plan = students_table_data.Rows[row_index]["IsHas504Plan"].ToString();
                    string old_ishas504plan = foundRows[0]["IsHas504Plan"].ToString();
                    string has504plandate = "";
                    // 504 data is copied only from a prior-year row whose IsHas504Plan is true. A
                    // NULL there throws in Convert.ToBoolean, like the flag above.
                    bool prior_has_plan = Convert.ToBoolean(foundRows[0]["IsHas504Plan"]);
                    // When the prior row has no plan, ishas504plan keeps its current-year text and
                    // has504plandate stays empty. If another field triggers the update,
                    // Has504PlanDate is then written as NULL.
                    if (prior_has_plan) {
                        if (ishas504plan != old_ishas504plan) {
                            ishas504plan = old_ishas504plan;
                            something_changed = true;
                            if (changes == "") {
                                changes = "504 plan = " + ishas504plan;
                            } else {
                                changes = changes + "; 504 plan = " + ishas504plan;
                            }
                        }

                        has504plandate = students_table_data.Rows[row_index]["Has504PlanDate"].ToString().Trim();
                        string old_has504plandate = foundRows[0]["Has504PlanDate"].ToString().Trim();
                        if (has504plandate != old_has504plandate) {
                            has504plandate = old_has504plandate;
                            something_changed = true;
                            if (changes == "") {
                                changes = "504 date = " + has504plandate;
                            } else {
                                changes = changes + "; 504 date = " + has504plandate;
                            }
                        }
                    }

                    // Dates are handled as in the ELL import: reformatted and quoted when present,
                    // and NULL when empty.
                    if (something_changed) {
                        if (specialeddate != "") {
                            specialeddate = Common_thread_safe.ReformatDateForMySQL(specialeddate);
                            specialeddate = "'" + specialeddate + "'";
                        } else {
                            specialeddate = "NULL";
                        }
                        if (iepdate != "") {
                            iepdate = Common_thread_safe.ReformatDateForMySQL(iepdate);
                            iepdate = "'" + iepdate + "'";
                        } else {
                            iepdate = "NULL";
                        }
                        if (iepstaffedoutdate != "") {
                            iepstaffedoutdate = Common_thread_safe.ReformatDateForMySQL(iepstaffedoutdate);
                            iepstaffedoutdate = "'" + iepstaffedoutdate + "'";
                        } else {
                            iepstaffedoutdate = "NULL";
                        }
                        if (iependdate != "") {
                            iependdate = Common_thread_safe.ReformatDateForMySQL(iependdate);
                            iependdate = "'" + iependdate + "'";
                        } else {
                            iependdate = "NULL";
                        }
                        if (has504plandate != "") {
                            has504plandate = Common_thread_safe.ReformatDateForMySQL(has504plandate);
                            has504plandate = "'" + has504plandate + "'";
                        } else {
                            has504plandate = "NULL";
                        }
                        // IsSpecialEducation and IsHas504Plan go in unquoted in their text form;
                        // the other columns are quoted dates or NULL.
                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + students_table +
                             " SET IsSpecialEducation=" + isspecialeducation + ", SpecialEducationDate=" + specialeddate + ", IepDate=" + iepdate + ", IepStaffedOutDate=" + iepstaffedoutdate +
                             ", IepEndDate=" + iependdate + ", IsHas504Plan=" + ishas504plan + ", Has504PlanDate=" + has504plandate +
                             ", UpdateUsername='" + EscapeSql(login_user) + "'" + ", UpdateDate=NOW() WHERE StuRefNum=" + student_referance_number + ";", myConnection);

                        DataRow changed_row = changed_list.NewRow();
                        changed_row["FULL_NAME"] = this_full_name;
                        changed_row["CHANGED"] = changes;
                        changed_list.Rows.Add(changed_row);
                        update_count++;
                    }

                }
            }

            //
            // put preference
            string todaysDateSlashes = string.Format("{0:d}", DateTime.Now);
            // Stores the marker under the special-education key for next_year, so the gate at the
            // top returns on every later call.
            string todaysDate = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
            Common_thread_safe.SaveKeyValueToPreference(next_year, -1, "Iowa_ImportSpecialEducationFromPriorYear", todaysDateSlashes, login_user, todaysDate, myConnection);
            string prior_schoolyear_message = string.Format("{0:00}-{1:00}", current_year % 100, (current_year + 1) % 100);

            // Same summary format as the ELL log line. The counts are per call, so a year holding
            // only Grade 98 rows logs 0 of 0.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Student Special Education data updated in " + prior_schoolyear_message + " for " + update_count.ToString() + " of " + total_count.ToString() + " students.", myConnection.Database);
            return;
        }

    }
}
