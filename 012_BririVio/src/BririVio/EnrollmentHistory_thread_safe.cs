using System;
using System.Text;
using System.Data;
using System.Threading;

using MySql.Data.MySqlClient;

namespace BririVio
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works from its arguments and from the
    /// database reached through the caller's open MySqlConnection, and nothing carries over from
    /// one call to the next.
    /// </summary>
    public class EnrollmentHistory_thread_safe
    {
        //update from attendance on some shools
        public static void Import_Prior_Year_IA(string login_user, MySqlConnection myConnection, string yearXXYY, string district_type, int res_district, Int32 client_number, ref Int32 progress, ref String progressmsg, ref Int32 progress2, CancellationToken cancellationToken, Int32 idempotenceKey = (-1))
        {
            //15-16
            Int32 string_year = System.Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            // Import_Prior_Year_IA copies prior-year EnrollmentHistoryV3 values into the current
            // year's rows and may also rewrite a student's IsMember, IncludeInAttendance and
            // IsIncludeInStateReporting and their attendance LastLocation. string_year, parsed
            // just above from the first two digits of yearXXYY, selects the per-year block below.
            // This Int16 copy of the same year, built by prefixing "20", is what the certification
            // check takes. Example: yearXXYY "1516" gives 2015 both ways.
            Int16 string_year_16  = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // The year under which the run-once preference is read at the guard and written at the
            // end; for string_year 2015 it is 2016.
            Int32 string_year_next = string_year + 1;

            // Builds the four-character code of the prior school year from two-digit halves. For
            // string_year 2015, (2014 % 100, 2015 % 100) formats as "1415". The 00 format keeps
            // leading zeros, so 2009 would give "0809".
            string year_code_last = string.Format("{0:00}{1:00}", (string_year - 1) % 100, (string_year) % 100);
            // These four counters feed only the summary text after the loop. studentcounter counts
            // every student visited; the others count students whose history row, flags or last
            // location were written.
            Int32 studentcounter = 0;
            // Incremented only when a student's _doupdate ends up true, so it can be lower than
            // studentcounter. It is also the number written to the log line at the end.
            Int32 enrollmenthistorycounter = 0;
            // Counts students whose Students-table flags are rewritten because
            // _update_transf_flags was set.
            Int32 flagscounter = 0;
            // Counts students whose attendance LastLocation row is updated. That row is created
            // first when it does not exist.
            Int32 lastlocationcounter = 0;

            // Table names are resolved per year through GetAYearTablename. The current Students
            // table uses yearXXYY, while the prior one below uses year_code_last. Every query
            // later concatenates these names directly into its SQL text.
            string tablename_cur_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Prior-year Students table. It is joined to the prior history rows so each of those
            // rows carries last year's flags, building and special-education values.
            string tablename_last_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_code_last);
            // Current-year AttLastLocation table, the target of the LastLocation update near the
            // end of each student's pass.
            string tablename_cur_attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
            // Current-year EnrollmentHistoryV3 table. It is read into eh_data and is the only
            // history table this method writes to.
            string tablename_enr_hist = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);

            // First early return: nothing happens unless IsIowaCertified accepts the Int16 year.
            // Every return before the loop writes no data and no preference, so a later call can
            // still perform the import.
            if (!DalmeVia.Certification.IsIowaCertified(string_year_16)) { return; };
            // Years from 2027 on stop here. The per-year blocks below exist only for 2011 through
            // 2026, so an earlier year still runs the loop and saves the preference but changes no
            // history rows.
            if (string_year >= 2027) { return; }

            // Run-once guard. If a non-empty value is already stored under
            // import_enrollment_history_prior_year for string_year_next, the method returns.
            // IsNullOrEmpty treats a null and an empty result alike as not yet imported.
            if (!string.IsNullOrEmpty(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(string_year_next, -1, "import_enrollment_history_prior_year", "", myConnection))) { return; }
            // Requires school-year data for string_year - 1, narrowed to Int16 for the call.
            // Without it there is no prior year to copy from.
            if (!SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(System.Convert.ToInt16(string_year - 1), myConnection)) { return; };
            // The prior year's EnrollmentHistoryV3 table must exist, because eh_data_2 below
            // selects from it.
            if (!SqlGenericFunctions_thread_safe.TableExists(SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", year_code_last), myConnection)) { return; };

            // District first and last school day numbers for the current year. They are only
            // tested for zero below, so a calendar without those days ends the import.
            Int16 FirstSchooolDayNumber = GalmeNia.Common_thread_safe.GetFirstDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            int LastSchoolDayNumber = GalmeNia.Common_thread_safe.GetLastDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);

            // A zero from either lookup ends the method before any student data is read or
            // written.
            if (FirstSchooolDayNumber == 0 || LastSchoolDayNumber == 0) { return; };

            // Loads every current-year student, which is the processing and progress order. They
            // are sorted by last name with apostrophes removed (the doubled quote inside REPLACE
            // is one apostrophe in SQL), then first and middle name. FullNameLF is built as "Last,
            // First Middle"; IFNULL keeps a null middle name from turning the whole CONCAT into
            // null.
            var student_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , BuildingNumber , IsIncludeInStateReporting , DbBuildingNumber " +
                ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +
                " FROM " + tablename_cur_year + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName", myConnection);

            // Loads current-year history rows left-joined to current Students so each row carries
            // the student flags. Sorting by StuRefNum, then SequenceID descending, puts each
            // student's highest SequenceID first, and later code takes index 0 of a filtered
            // selection as that row.
            var eh_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName" +
                    ", e.ResidentDistrict, e.ResidentCounty, e.FTE, e.EntryCode, e.ReceivedEducationalService, e.ExitCode, e.EntryDate, e.ExitDate" +
                    ", e.EntryType, e.DestinationLocation, e.DestinationCode, e.SchoolOfOrigin, e.FosterCare, e.AccountableDistrict, e.NonPublicSchoolNumber" +
                    ", e.IepLevel, e.TuitionedOutAccountableSchool, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                    " FROM " + tablename_enr_hist + " e LEFT JOIN " + tablename_cur_year + " s " +
                    " ON s.StuRefNum = e.StuRefNum " +
                    " ORDER BY e.StuRefNum, e.SequenceID DESC;", myConnection);
            
            // Name of the prior year's history table, the one whose existence was checked at the
            // guard.
            string ehtablename_2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", year_code_last);
            // Loads prior-year history joined to the prior-year Students table, in the same
            // per-student newest-first order. It adds SpecialEdLevel and IepValue, which only the
            // 2014 and 2015 blocks read. Because of the LEFT JOIN, the student columns are null
            // where last year's Students table has no matching row, and they become empty text
            // through ToString.
            var eh_data_2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName" +
                    ", e.ResidentDistrict, e.ResidentCounty, e.FTE, e.EntryCode, e.ReceivedEducationalService, e.ExitCode, e.EntryDate, e.ExitDate" +
                    ", e.EntryType, e.DestinationLocation, e.DestinationCode, e.SchoolOfOrigin, e.FosterCare, e.AccountableDistrict, e.NonPublicSchoolNumber" +
                    ", e.IepLevel, e.TuitionedOutAccountableSchool, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber" +
                    ", s.SpecialEdLevel, s.IepValue " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                    " FROM " + ehtablename_2 + " e LEFT JOIN " +  tablename_last_year + " s " +
                    " ON s.StuRefNum = e.StuRefNum " +
                    " ORDER BY e.StuRefNum, e.SequenceID DESC;", myConnection);

            // changed_tuition collects one row per student whose pass touched at least one field:
            // the full name and the comma-separated list of field names from updatefield.
            System.Data.DataTable changed_tuition = new System.Data.DataTable();
            System.Data.DataColumn dc;

            // FULL_NAME receives FullNameLF for the student being processed.
            dc = new System.Data.DataColumn();
            // Resolving "System.String" by name gives a plain string column; both columns are
            // built this way.
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FULL_NAME";
            changed_tuition.Columns.Add(dc);
            // CHANGED holds either a list of field names or, in the clone below, a prior
            // TuitionedOutAccountableSchool value.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CHANGED";
            changed_tuition.Columns.Add(dc);

            // Clone copies the two columns but no rows. This table lists students whose
            // TuitionedOutAccountableSchool differs between years in the 2020 to 2022 exit
            // branches, and its row count adds the NOT UPDATED sentence to the summary.
            System.Data.DataTable changed_tuition_empty = changed_tuition.Clone();

            // Declared outside the loop and overwritten for each student. StuRefNumber goes
            // unquoted into DataTable filters and SQL WHERE clauses, so it has to be numeric text
            // for those to parse.
            string StuRefNumber = "";
            // Current building number as text. It is compared with the prior row's BuildingNumber
            // to choose the entry type, and passed to the nonpublic-school check and to
            // LoadEnrollmentRecord_IA.
            string BuildingNumber = "";

            //loop through the students
            for (int i = 0; i < student_data.Rows.Count; i++)
            {
                // Cancellation is checked once per student, before any work for that student. The
                // break falls through to the summary, the preference save and the log write after
                // the loop, so those still happen when the loop stopped early.
                if (cancellationToken.IsCancellationRequested)
                {
                    // progressmsg is passed by ref, so the caller that shares the variable sees
                    // this text.
                    progressmsg = "Cancellation in progress.";
                    break;
                }
                // Integer percentage of students started. With 200 students, i = 50 gives 100 * 50
                // / 200 = 25. The multiply comes before the divide so small ratios are not
                // truncated to zero, and the value stays at 99 or below inside the loop because i
                // stops at Count - 1.
                progress = 100 * i / student_data.Rows.Count;
                // progress2 is reset for each student and is not advanced anywhere else in this
                // method.
                progress2 = 0;

                // Counted before any lookups, so students with no prior history still raise the
                // "of N students" totals in the summary.
                studentcounter++;

                // Used for both the changed_tuition row and the TuitionedOutAccountableSchool
                // list.
                string CurFullName = "";

                // StuRefNum is read as text because it is only used to build filter and SQL
                // strings.
                StuRefNumber = student_data.Rows[i]["StuRefNum"].ToString();
                BuildingNumber = student_data.Rows[i]["BuildingNumber"].ToString();
                // Convert.ToInt32 throws on a null DbBuildingNumber, which would end the whole
                // import at this student.
                int DbBuildingNumber = Convert.ToInt32(student_data.Rows[i]["DbBuildingNumber"]);
                // The building's first school day of the year, as text. The exit branches write it
                // into ExitDate, so an exit carried forward is dated at the new year's first day
                // for that building. It is looked up for every student, whether or not an exit
                // branch runs.
                string attstartdate = QuaneNia.Calendar.GetFirstSchoolDayOfYearDateForBuilding(myConnection, DbBuildingNumber, yearXXYY).ToString();
                CurFullName = student_data.Rows[i]["FullNameLF"].ToString();
                
                // DataTable.Select expression that compares the StuRefNum column with the number;
                // it is reused on all three tables below.
                string filter = "StuRefNum = " + StuRefNumber;

                // All prior-year history rows for the student, highest SequenceID first. An empty
                // result skips the student, but only after the enrollment record below has been
                // loaded.
                System.Data.DataRow[] eh_row = eh_data_2.Select(filter);

                // Loads the student's current enrollment record. Row 0 of this table supplies the
                // cur_eh_row_* values, while the flags and the SequenceID come from cur_eh_val
                // instead.
                System.Data.DataTable stuData = NorleTro.Student_thread_safe.LoadEnrollmentRecord_IA(StuRefNumber, BuildingNumber, login_user, client_number, yearXXYY, string_year, BuildingNumber, district_type, res_district, myConnection);

                // BEGIN : Get the current data from eh_data
                System.Data.DataRow[] cur_eh_val = eh_data.Select(filter);

                // END: Get the current data from eh_data

                //update eh data using eh_data_2
                if (eh_row.Length > 0)
                {
                    // Index 0 is the prior-year row with the highest SequenceID, given the query's
                    // descending order, so it holds the student's standing at the end of last
                    // year.
                    System.Data.DataRow theDataRow = eh_row[0];
                    // The district, county, FTE and a few text fields are trimmed here; entry and
                    // exit codes are kept exactly as stored when compared.
                    var last_eh_row_ResidentDistrict = theDataRow["ResidentDistrict"].ToString().Trim();
                    var last_eh_row_ResidentCounty = theDataRow["ResidentCounty"].ToString().Trim();
                    // An empty prior FTE becomes "100", so the FTE clause written along with an
                    // entry code always has a number. ToString never returns null here, so only
                    // the empty test matters.
                    var last_eh_row_FTE = theDataRow["FTE"].ToString().Trim(); if (last_eh_row_FTE == null || last_eh_row_FTE == "") { last_eh_row_FTE = "100"; }
                    // EntryCode stays untrimmed text, and the next two lines may rewrite it before
                    // any year block compares it.
                    var last_eh_row_EntryCode = theDataRow["EntryCode"].ToString(); //no ehr records reported 2017 or after
                    // At a nonpublic building, a prior entry code of "1" is carried forward as
                    // "81". This runs for every year, before the year blocks and before the
                    // 2017-and-later rewrite.
                    if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber) && last_eh_row_EntryCode == "1") { last_eh_row_EntryCode = "81"; } //nonpub continuing xx
                    // From 2017 on, prior entry codes "17" and "30" become "11". Both rewrites
                    // happen before the comparisons with the current entry code, so a student
                    // whose current code already equals the rewritten value is left alone.
                    if (string_year >= 2017) { if (last_eh_row_EntryCode == "17" || last_eh_row_EntryCode == "30") { last_eh_row_EntryCode = "11"; } }//transfer from private school to public school
                    // Exit code text. It is empty when the column is null, since null values turn
                    // into empty text through ToString.
                    var last_eh_row_ExitCode = theDataRow["ExitCode"].ToString();
                    // Numeric form of the exit code, 0 when empty. It selects the switch case in
                    // the exit branches.
                    int last_eh_row_iExitCode = 0;
                    // Convert.ToInt32 throws on a non-numeric exit code, which would end the
                    // import at this student.
                    if (last_eh_row_ExitCode!=null && last_eh_row_ExitCode.Length > 0) { last_eh_row_iExitCode = Convert.ToInt32(last_eh_row_ExitCode); }
                    // EscapeString escapes quote and backslash characters so the value can sit
                    // inside the single-quoted SQL literal it is later wrapped in. Values written
                    // without quotes, such as codes and districts, are not escaped.
                    var last_eh_row_DestinationLocation = MySqlHelper.EscapeString(theDataRow["DestinationLocation"].ToString().Trim());
                    // DestinationCode is later written unquoted, so it is kept as raw text.
                    var last_eh_row_DestinationCode = theDataRow["DestinationCode"].ToString();
                    // SchoolOfOrigin is compared untrimmed and written unquoted in the 2018 to
                    // 2026 blocks.
                    var last_eh_row_SchoolOfOrigin = theDataRow["SchoolOfOrigin"].ToString();
                    var last_eh_row_FosterCare = theDataRow["FosterCare"].ToString();
                    // AccountableDistrict and NonPublicSchoolNumber are escaped because they are
                    // later written inside quotes, and only when non-empty.
                    var last_eh_row_AccountableDistrict = MySqlHelper.EscapeString(theDataRow["AccountableDistrict"].ToString().Trim());
                    var last_eh_row_NonPublicSchoolNumber = MySqlHelper.EscapeString(theDataRow["NonPublicSchoolNumber"].ToString().Trim());
                    // last_eh_row_BuildingNumberIep holds the prior student's SpecialEdLevel. Only
                    // the 2014 block reads it, as the source of IepLevel.
                    var last_eh_row_BuildingNumberIep = MySqlHelper.EscapeString(theDataRow["SpecialEdLevel"].ToString());
                    // IepLevel is escaped because the 2015 to 2026 blocks write it inside quotes.
                    var last_eh_row_IepLevel = MySqlHelper.EscapeString(theDataRow["IepLevel"].ToString());
                    // EntryType from the prior year is read but the year blocks compute a new
                    // entry type instead of copying it.
                    var last_eh_row_EntryType = theDataRow["EntryType"].ToString();
                    // The prior TuitionedOutAccountableSchool is never written back. It is only
                    // compared in the 2020 to 2022 exit branches and listed when it differs.
                    var last_eh_row_TOAS = theDataRow["TuitionedOutAccountableSchool"].ToString();
                    // The prior year's three student flags, as text. They seed
                    // _IsIncludeInStateReporting, _IsMember and _IncludeInAttendance, so any flag
                    // not set to "0" or "1" by a branch keeps its prior-year value when the flags
                    // UPDATE runs.
                    var last_eh_row_IsIncludeInStateReporting = theDataRow["IsIncludeInStateReporting"].ToString();
                    var last_eh_row_IncludeInAttendance = theDataRow["IncludeInAttendance"].ToString();
                    var last_eh_row_IsMember = theDataRow["IsMember"].ToString();
                    // Prior building. It decides between the same-building and other-building
                    // entry types.
                    var last_eh_row_BuildingNumber = theDataRow["BuildingNumber"].ToString();
                    // IepValue is only read by the 2015 block.
                    var last_eh_row_IepValue = theDataRow["IepValue"].ToString();
                    
                    // Used for two things: the entry type chosen for members, and later the exit
                    // code written as LastLocation. Each exit branch that sets updatedlastlocation
                    // also assigns the exit code here, so the LastLocation write always gets the
                    // exit code.
                    string newentrytype = "";

                    // Students with no current-year history row are skipped entirely, with no
                    // history, flag or last-location write, although they were already counted.
                    if (eh_data.Select(filter).Length > 0)
                    {
                        // The current values to compare against come from the loaded enrollment
                        // record. Row 0 is read without a count check, so LoadEnrollmentRecord_IA
                        // must return a row whenever a current history row exists.
                        var row0 = stuData.Rows[0];

                        // Current values are compared to prior ones as plain strings, so a
                        // difference in spacing or format counts as a change.
                        var cur_eh_row_ResidentDistrict = row0["ResidentDistrict"].ToString();
                        var cur_eh_row_ResidentCounty = row0["ResidentCounty"].ToString();
                        var cur_eh_row_EntryCode = row0["EntryCode"].ToString();
                        // Escaped the same way as the prior DestinationLocation, so the two
                        // compare on equal terms.
                        var cur_eh_row_DestinationLocation = MySqlHelper.EscapeString(row0["DestinationLocation"].ToString());
                        var cur_eh_row_DestinationCode = row0["DestinationCode"].ToString();
                        var cur_eh_row_SchoolOfOrigin = row0["SchoolOfOrigin"].ToString();
                        var cur_eh_row_FosterCare = row0["FosterCare"].ToString();
                        // Current ExitCode text. Empty or "0" means the current row is still open,
                        // which the exit branches require.
                        var cur_eh_row_ExitCode = row0["ExitCode"].ToString();
                        var cur_eh_row_IepLevel = MySqlHelper.EscapeString(row0["IepLevel"].ToString());
                        // Current EntryType, compared against the computed entry type in the
                        // member branch of each year from 2014 to 2026.
                        var cur_eh_row_EntryType = row0["EntryType"].ToString();
                        var cur_eh_row_TOAS = row0["TuitionedOutAccountableSchool"].ToString();
                        // The three flags come from cur_eh_val[0], the current history row joined
                        // with Students. Convert.ToBoolean throws on a null flag, so the current
                        // Students row must exist.
                        bool cur_studntrow_IsIncludeInStateReporting = Convert.ToBoolean(cur_eh_val[0]["IsIncludeInStateReporting"]);
                        bool cur_studntrow_IncludeInAttendance = Convert.ToBoolean(cur_eh_val[0]["IncludeInAttendance"]);
                        // IsMember and IncludeInAttendance decide whether the transfer groups
                        // clear membership; all three flags gate the second exit group.
                        bool cur_studntrow_IsMember = Convert.ToBoolean(cur_eh_val[0]["IsMember"]);
                        // SequenceID of the current newest history row. It targets the UPDATE, and
                        // the exit branches act only when it is below 2, that is, when no later
                        // current-year row exists.
                        Int32 SequenceID = Convert.ToInt32(cur_eh_val[0]["SequenceID"]);
                        
                        // Comma-terminated list of touched field names, for example "EntryType,
                        // IepLevel, ". A non-empty list adds the student to changed_tuition.
                        string updatefield = "";
                        // Set when the history row should get an UPDATE. Some paths set it without
                        // appending a SET clause, and then the UPDATE only reassigns SequenceID.
                        bool _doupdate = false;
                        // Set when any of the three student flags is to change. The flags UPDATE
                        // then writes all three at once.
                        bool _update_transf_flags = false;
                        // Set only by exit branches. It triggers the EnsureRecordExists call and
                        // the LastLocation write.
                        bool updatedlastlocation = false;
                        // The three working flag values start as the prior row's text; branches
                        // overwrite them with "0" or "1".
                        string _IsIncludeInStateReporting = last_eh_row_IsIncludeInStateReporting;
                        string _IsMember = last_eh_row_IsMember;
                        string _IncludeInAttendance = last_eh_row_IncludeInAttendance;
                        // Collects ", Column = value" fragments. Each fragment begins with a comma
                        // because the final UPDATE opens its SET list with SequenceID=SequenceID.
                        System.Text.StringBuilder updatestatement = new System.Text.StringBuilder();

                        // 2026 block. The 2023 to 2026 blocks all apply the same rules: the member
                        // entry type with a nonpublic option, copies of IepLevel, SchoolOfOrigin,
                        // FosterCare and residence, entry code with FTE for enrolled students, and
                        // for exits a state-reporting flag cleared on code 2 plus staff codes 30
                        // to 32. A change to one of these rules has to be repeated in each of the
                        // four blocks for them to stay alike.
                        if (string_year == 2026)
                        {
                            // An entry type is chosen only for students who were members at the
                            // end of last year. The first code applies when BuildingNumber matches
                            // last year's, the second when the current building counts as
                            // nonpublic, otherwise the third. The nonpublic check is a database
                            // call for each student who reaches it.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                { newentrytype = "01827"; }
                                else
                                { newentrytype = "01821"; }

                                // Written only when it differs from the current type, so a rerun
                                // that finds the same value adds nothing for it. The type is
                                // written as quoted text.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // A differing SchoolOfOrigin is always listed and sets _doupdate, but
                            // a clause is appended only for a non-empty prior value, so an empty
                            // prior value never blanks the current one. In that case the UPDATE
                            // can end up with no clause at all. The value is written unquoted.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare follows the same rule: listed on any difference, written
                            // only when the prior value is non-empty.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // The prior district is trimmed and the current one is not, so a
                            // trailing space in the current value counts as a difference and the
                            // trimmed value is written.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // Resident county uses the same rule and the same trimming as the
                            // district.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Prior row still open at year end, with ExitCode "0". An empty
                            // ExitCode, which is what a null becomes, matches neither this test
                            // nor the exit branch, since its parsed code is 0, so such a student
                            // gets only the copies above.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                // Entry code, FTE, AccountableDistrict and NonPublicSchoolNumber
                                // are copied together, and only when the entry code differs. A
                                // change in FTE alone is not copied.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Only EntryCode is listed in updatefield, even though up to
                                    // three more columns are written with it.
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    // These two are escaped text written inside quotes, and
                                    // skipped when empty so the current values stay.
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit data is copied only into a current row that is still open
                                // (ExitCode "0" or empty) and whose SequenceID is 0 or 1. A
                                // student with a later current-year row keeps their current
                                // history.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // An exit code with no case here leaves the student with only
                                    // the copies made before this branch.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // First exit group. Each differing, non-empty exit field
                                        // is copied, the exit is dated, the flags are adjusted and
                                        // LastLocation is set. Every copy below skips an empty
                                        // prior value.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Converts the building's first day from slash to dash
                                            // separators to match the '%m-%d-%Y' pattern:
                                            // MM/DD/YYYY becomes MM-DD-YYYY. Text in another order
                                            // or format does not match the pattern.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // ExitDate is written every time this group runs, so a
                                            // student whose exit fields already match still gets
                                            // an UPDATE that carries the date.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //flip flags
                                            if (last_eh_row_iExitCode == 2)
                                            { //other school code

                                                // Only exit code 2 clears the state-reporting flag,
                                                // and only in 2023 to 2026. Codes 3, 10 and 11 keep
                                                // the prior-year value.
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _update_transf_flags = true;
                                            }
                                            // IsMember and IncludeInAttendance are cleared only
                                            // when either one is currently on. If both are off and
                                            // the code is not 2, no flags UPDATE runs.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            
                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // newentrytype now carries the exit code, which
                                            // becomes the new LastLocation value.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Second exit group. No history fields are copied and no
                                        // ExitDate or LastLocation is written; only the flags can
                                        // change.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                        case 32: //RETIRED, STAFF ONLY
                                            // Any one of the three current flags being on causes
                                            // all three to be cleared. When all three are already
                                            // off, nothing is written for this student.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Third exit group, the only place that sets flags to 1.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Requires the current student to be state-reported
                                            // and the entry code to differ. Then the entry code
                                            // and FTE are copied, and all three flags are set to
                                            // 1.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                // Setting all three to "1" here overrides the
                                                // prior-year flag text that the working values
                                                // started with.
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2025 block, the same as the 2026 block line for line: the same entry
                        // types, field copies, exit groups and flag handling, with no entry-code
                        // remapping.
                        if (string_year == 2025)
                        {
                            // Member-only entry type: same building, nonpublic building, or other
                            // building, as in 2026.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                { newentrytype = "01827"; }
                                else
                                { newentrytype = "01821"; }

                                // Compared before writing, so an unchanged type adds no clause.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin: listed on any difference, written unquoted only when
                            // the prior value is non-empty.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // The district and county copies below use the prior value trimmed and
                            // the current value untrimmed.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true;  if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true;  if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end (ExitCode "0"). An empty prior
                            // ExitCode falls through both branches.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Only EntryCode is listed, even though FTE and possibly two
                                    // quoted columns go with it.
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    // Empty AccountableDistrict and NonPublicSchoolNumber values
                                    // are skipped, leaving the current ones.
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit data is copied only when the current newest row is open and
                                // has SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Codes without a case change nothing further.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group: differing exit fields are copied,
                                        // ExitDate and LastLocation are set, and flags are
                                        // adjusted.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Dashes replace slashes so the text fits '%m-%d-%Y'.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // Set each time this group runs, dated at the
                                            // building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //flip flags
                                            if (last_eh_row_iExitCode == 2)
                                            { //other school code

                                                // For code 2 only, state reporting is switched off.
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _update_transf_flags = true;
                                            }
                                            // Membership and attendance are cleared only if one of
                                            // them is currently on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            
                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // Carries the exit code to the LastLocation update
                                            // after the year blocks.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Second group: flags only, cleared when any of the three
                                        // is currently on.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                        case 32: //RETIRED, STAFF ONLY
                                            // All three flags are cleared together, so a student
                                            // with only IsMember on loses state reporting and
                                            // attendance too.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Third group: restores all three flags to 1 along with
                                        // the entry code and FTE.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Runs only for a currently state-reported student
                                            // whose entry code differs.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2024 block, the same rules as 2025 and 2026. From this year on, the
                        // completion preference is saved under the key the run-once guard reads,
                        // as the string_year < 2024 test after the loop shows.
                        if (string_year == 2024)
                        {
                            // Entry type for last year's members, chosen three ways as in the
                            // later years.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                   { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                   { newentrytype = "01827"; }
                                else
                                   { newentrytype = "01821"; }

                                // Written quoted, and only when it differs from the current type.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin copy: an empty prior value sets _doupdate but adds no
                            // clause.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare copy under the same rule.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy: trimmed prior value compared with the untrimmed
                            // current value, written unquoted.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County copy under the same rule.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                // FTE and the two quoted district or school columns follow the
                                // entry code only when the entry code differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    // Written unquoted, so the entry code has to be numeric text.
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    // Quoted and escaped; skipped when empty.
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Open current row with SequenceID below 2 is required before any
                                // exit data is copied.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type exits: copy differing fields, date the
                                        // exit, adjust flags, set LastLocation.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            // Entry code is copied only when non-empty and
                                            // different.
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            // Exit code is copied only when non-empty and
                                            // different.
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            // Destination location is written quoted, destination
                                            // code unquoted.
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            // Destination code is copied only when non-empty and
                                            // different.
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slashes become dashes to suit '%m-%d-%Y'.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // Exit date set to the building's first school day of
                                            // the new year.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //flip flags
                                            if (last_eh_row_iExitCode == 2)
                                            { //other school code

                                                // State reporting is cleared for code 2 only.
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _update_transf_flags = true;
                                            }
                                            // Membership and attendance are cleared when either is
                                            // on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // The exit code becomes the value written to
                                            // LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Second group: only the flags can change, all three
                                        // cleared when any is on.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                        case 32: //RETIRED, STAFF ONLY
                                            // No history field, ExitDate or LastLocation is
                                            // written for these codes.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Third group: entry code, FTE and all three flags set to
                                        // 1.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Needs a state-reported current student and a
                                            // differing entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2023 block, the same rules as 2024 to 2026. It is the earliest year in
                        // which exit code 2 clears IsIncludeInStateReporting, and the last year
                        // whose preference is saved under the easier_ key.
                        if (string_year == 2023)
                        {
                            // Member entry type, including the nonpublic choice.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                    { newentrytype = "01827"; }
                                else    
                                    { newentrytype = "01821"; }

                                // Written only when different from the current type.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin: listed on any difference, written only when the
                            // prior value is non-empty.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare: same rule.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District: trimmed prior value, unquoted write.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County: same as district.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Prior row open at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                // Entry code, FTE and district fields are copied together when the
                                // entry code differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Only the entry code is named in the field list.
                                    updatefield += "EntryCode, "; 
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    // Quoted, escaped, skipped when empty.
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true; 
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the numeric prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with ExitDate and LastLocation.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            // Entry code copy, non-empty and different only.
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            // Exit code copy, non-empty and different only.
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            // Destination location copy, written quoted.
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            // Destination code copy, written unquoted.
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Date separators switched from '/' to '-' for
                                            // STR_TO_DATE.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // ExitDate is the building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //flip flags
                                            if (last_eh_row_iExitCode == 2)
                                            { //other school code

                                                // Code 2 turns off state reporting in this year.
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _update_transf_flags = true;
                                            }
                                            // Membership and attendance are turned off when either
                                            // is on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code stored for the LastLocation update.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group; all three are cleared when any is on.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                        case 32: //RETIRED, STAFF ONLY
                                            // An all-off student gets no write from this group.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags back on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2022 block. Compared with 2023, it remaps entry codes 22 and 23 for
                        // students still enrolled, lists TuitionedOutAccountableSchool differences
                        // as not imported, and does not clear IsIncludeInStateReporting for exit
                        // code 2.
                        if (string_year == 2022)
                        {
                            // Member entry type with the nonpublic choice, as in 2023.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                    { newentrytype = "01827"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin copy: an empty prior value sets _doupdate without a
                            // clause.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare copy under the same rule.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy, unquoted.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County copy, unquoted.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                // The remap comes after this difference test. A prior 22 compared
                                // with a current 13 still passes the test and writes 13 again.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Prior entry code 22 is written as 13, in this enrolled
                                    // branch only.
                                    if (last_eh_row_EntryCode == "22") { last_eh_row_EntryCode = "13"; }
                                    // Prior entry code 23 is written as 14; the exit groups below
                                    // copy the code unmapped.
                                    if (last_eh_row_EntryCode == "23") { last_eh_row_EntryCode = "14"; }
                                    // Only EntryCode is listed, although FTE and district fields
                                    // may be written too.
                                    updatefield += "EntryCode, ";
                                    // The remapped code is what gets written.
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group, with TuitionedOutAccountableSchool
                                        // listing in this year.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            // A differing TuitionedOutAccountableSchool is not
                                            // written. The student's name and the prior value go
                                            // to changed_tuition_empty, whose row count adds the
                                            // NOT UPDATED sentence to the summary.
                                            if (cur_eh_row_TOAS != last_eh_row_TOAS)
                                            {
                                                // NewRow builds a row with the clone's two columns;
                                                // it is stored only when Rows.Add runs.
                                                var dataRow = changed_tuition_empty.NewRow();
                                                dataRow["FULL_NAME"] = CurFullName;
                                                // CHANGED holds the prior value, not a field list,
                                                // in this table.
                                                dataRow["CHANGED"] = last_eh_row_TOAS;
                                                // One row per student for each pass through this
                                                // group.
                                                changed_tuition_empty.Rows.Add(dataRow);
                                            }
                                            // Entry code copied when non-empty and different; no
                                            // 22/23 remap here.
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            // Exit code copied when non-empty and different.
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion for the '%m-%d-%Y' pattern.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // ExitDate dated at the building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;
                                            
                                            // Only membership and attendance are cleared here;
                                            // code 2 does not touch state reporting in this year.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code kept for the LastLocation update.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group, staff codes 30 to 32 included.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                        case 32: //RETIRED, STAFF ONLY
                                            // All three flags are cleared when any one is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that restores all three flags to 1.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2021 block, like 2022 except that the flag-clearing group lists staff
                        // codes 30 and 31 but not 32, so exit code 32 makes no change here.
                        if (string_year == 2021)
                        {
                            // Member entry type with the nonpublic choice.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber))
                                    { newentrytype = "01827"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different from the current type.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin copy, non-empty prior values only.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County copy with the trimmed prior value.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                // Difference is tested before the 22/23 remap.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // 22 becomes 13 before writing.
                                    if (last_eh_row_EntryCode == "22") { last_eh_row_EntryCode = "13"; }
                                    // 23 becomes 14 before writing.
                                    if (last_eh_row_EntryCode == "23") { last_eh_row_EntryCode = "14"; }

                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling limited to an open current row with SequenceID
                                // below 2.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with TuitionedOutAccountableSchool
                                        // listing.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            // A differing TuitionedOutAccountableSchool is listed
                                            // as not imported, not written.
                                            if (cur_eh_row_TOAS != last_eh_row_TOAS)
                                            {
                                                // Row for the not-imported list: name and prior
                                                // value.
                                                var dataRow = changed_tuition_empty.NewRow();
                                                dataRow["FULL_NAME"] = CurFullName;
                                                dataRow["CHANGED"] = last_eh_row_TOAS;
                                                changed_tuition_empty.Rows.Add(dataRow);
                                            }
                                            // Entry code copy, non-empty and different only,
                                            // without remap.
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slashes replaced with dashes for STR_TO_DATE.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // ExitDate is the building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on;
                                            // state reporting is left as the prior value.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // Exit code saved for the LastLocation update.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group without code 32.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2020 block, the same rules as 2021: nonpublic entry type, 22/23 remap
                        // for enrolled students, TuitionedOutAccountableSchool listing, and no
                        // code 32.
                        if (string_year == 2020)
                        {
                            // Member entry type with the three choices.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else if ( CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, BuildingNumber) )
                                    { newentrytype = "01827"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin: listed on any difference, written when non-empty.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            // FosterCare: same rule.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District: trimmed prior value, unquoted.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County: same as district.
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled

                                //the entry code was not change, so no need to add to ehdate, fte
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Remap 22 to 13 after the difference test.
                                    if (last_eh_row_EntryCode == "22") { last_eh_row_EntryCode = "13"; }
                                    // Remap 23 to 14 after the difference test.
                                    if (last_eh_row_EntryCode == "23") { last_eh_row_EntryCode = "14"; }
                                    
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {

                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with TuitionedOutAccountableSchool
                                        // listing.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            // A differing prior TuitionedOutAccountableSchool is
                                            // reported, never written.
                                            if (cur_eh_row_TOAS != last_eh_row_TOAS) 
                                            {
                                                // Adds the student and prior value to the
                                                // not-imported list.
                                                var dataRow = changed_tuition_empty.NewRow();
                                                dataRow["FULL_NAME"] = CurFullName;
                                                dataRow["CHANGED"] = last_eh_row_TOAS;
                                                changed_tuition_empty.Rows.Add(dataRow);
                                            }

                                            // Entry code copy, non-empty and different only.
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion for the date pattern.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            // ExitDate is the building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code carried to LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group, staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2019 block. From here back the member entry type has only the
                        // same-building and other-building choices, with no nonpublic check, and
                        // TuitionedOutAccountableSchool is not compared. The 22/23 remap for
                        // enrolled students remains.
                        if (string_year == 2019)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin copy, non-empty prior values only.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            { //currently enrolled
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // Remaps 22 to 13 and, next, 23 to 14 after the difference
                                    // test.
                                    if (last_eh_row_EntryCode == "22") { last_eh_row_EntryCode = "13"; }
                                    if (last_eh_row_EntryCode == "23") { last_eh_row_EntryCode = "14"; }

                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group without
                                        // TuitionedOutAccountableSchool listing.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Dashes replace slashes for '%m-%d-%Y'.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on;
                                            // code 2 leaves state reporting alone.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code carried to LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group with staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2018 block, the same as 2019: two-way entry type, SchoolOfOrigin copy,
                        // entry-code remap, and flag groups with staff codes 30 and 31.
                        if (string_year == 2018)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & SchoolOfOrigin, FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // SchoolOfOrigin copy; 2018 is the earliest year that has it.
                            if (cur_eh_row_SchoolOfOrigin != last_eh_row_SchoolOfOrigin) { updatefield += "SchoolOfOrigin, "; _doupdate = true; if (last_eh_row_SchoolOfOrigin != null && last_eh_row_SchoolOfOrigin.Length > 0) { updatestatement.Append(", SchoolOfOrigin = " + last_eh_row_SchoolOfOrigin); } }
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {

                                // The difference test runs before the remap below.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    // 22 becomes 13 and 23 becomes 14; 2018 is the earliest year
                                    // with this remap.
                                    if (last_eh_row_EntryCode == "22") { last_eh_row_EntryCode = "13"; }
                                    if (last_eh_row_EntryCode == "23") { last_eh_row_EntryCode = "14"; }

                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID below 2.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {

                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with ExitDate and LastLocation.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code carried to LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group with staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2017 block. It has no SchoolOfOrigin copy and no 22/23 remap; the
                        // rewrite of 17 and 30 to 11 applied before the year blocks still covers
                        // this year.
                        if (string_year == 2017)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {

                                // The entry code is written as read, after the pre-block rewrites.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {

                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with ExitDate and LastLocation.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Dashes replace slashes for STR_TO_DATE.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code carried to LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group with staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                                //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2016 block, the same as 2017. The 17/30 rewrite before the blocks does
                        // not apply because it starts at 2017.
                        if (string_year == 2016)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & FosterCare
                            if (last_eh_row_IsMember == "True" && last_eh_row_IepLevel != cur_eh_row_IepLevel) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {

                                // Entry code, FTE and district fields copied together when the
                                // code differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID below 2.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {

                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group with ExitDate and LastLocation.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // Membership and attendance cleared when either is on.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }

                                            //update LastLocation
                                            updatedlastlocation = true;
                                            
                                            // Exit code carried to LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Flag-only group with staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }

                        }

                        // 2015 block. It is like 2016, except that IepLevel can be reset to '0'
                        // from IepValue, and in the transfer group LastLocation is set only when
                        // IsMember or IncludeInAttendance was on.
                        if (string_year == 2015)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            //always update the IEP & FosterCare
                            if (last_eh_row_IsMember == "True")
                            {
                                // For members, a differing IepLevel is copied. Otherwise, when the
                                // prior IepValue is "4", IepLevel is written as '0', even if the
                                // levels already match.
                                if (last_eh_row_IepLevel != cur_eh_row_IepLevel)
                                { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '" + last_eh_row_IepLevel.ToString() + "'"); }
                                else if (last_eh_row_IepValue == "4")
                                { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = '0'"); }
                            }

                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {
                                // Entry code, FTE and district fields copied when the code
                                // differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {

                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {

                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group; ExitDate is always set,
                                        // LastLocation conditionally.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // When neither IsMember nor IncludeInAttendance is on,
                                            // this block is skipped, so no LastLocation is written
                                            // even though ExitDate is.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                // Flags to be written, followed by LastLocation
                                                // inside the same condition.
                                                _update_transf_flags = true;

                                                //update LastLocation
                                                updatedlastlocation = true;

                                                // Exit code carried to LastLocation only on this
                                                // conditional path.
                                                newentrytype = last_eh_row_ExitCode;
                                                updatefield += "LastLocation, ";
                                            }

                                            break;
                                        // Flag-only group with staff codes 30 and 31.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                        case 30: //RESIGNED, STAFF ONLY
                                        case 31: //TRANSFERRED, STAFF ONLY
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        //at least for now don't treat any nonpub exit code as a dropout so do not update the si or isincl here
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2014 block. It takes IepLevel from the prior SpecialEdLevel rather than
                        // the prior IepLevel, has no SchoolOfOrigin copy, stops explicitly on exit
                        // code 12, and has no staff codes. As in 2015, the transfer group sets
                        // LastLocation only when a membership flag was on, and the ad hoc reset
                        // after the blocks also runs only for this year.
                        if (string_year == 2014)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Written only when different.
                                if (cur_eh_row_EntryType != newentrytype) { updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'"); }
                            }

                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            // County copy. The IepLevel clause that follows is written unquoted
                            // from SpecialEdLevel, and only when that value is not "0".
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            //take the IEP level from the special education level
                            if (cur_eh_row_IepLevel != last_eh_row_BuildingNumberIep && last_eh_row_BuildingNumberIep != "0" && last_eh_row_BuildingNumberIep != null) { updatefield += "IepLevel, "; _doupdate = true; updatestatement.Append(", IepLevel = " + last_eh_row_BuildingNumberIep); }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {
                                // Entry code, FTE and district fields copied when the code
                                // differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID below 2.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Exit code 12 is matched only to stop here: no field or
                                        // flag changes, the same outcome as an unlisted code.
                                        case 12:
                                            break;
                                        // Transfer-type group; LastLocation depends on the
                                        // membership flags.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // LastLocation and the flag clearing share this
                                            // condition.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;

                                                //update LastLocation
                                                updatedlastlocation = true;

                                                // Exit code carried to LastLocation when the
                                                // condition held.
                                                newentrytype = last_eh_row_ExitCode;
                                                updatefield += "LastLocation, ";
                                            }

                                            break;
                                        // Flag-only group without staff codes.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2013 block. The member entry type is written without comparing it to the
                        // current one, IepLevel and SchoolOfOrigin are not copied, and exit code
                        // 27 has its own case that clears the destination fields and the
                        // membership flags.
                        if (string_year == 2013)
                        {
                            // Two-way entry type for last year's members.
                            if (last_eh_row_IsMember == "True")
                            {
                                //entrytype was C - continuing - always
                                if (last_eh_row_BuildingNumber == BuildingNumber)
                                    { newentrytype = "01835"; }
                                else
                                    { newentrytype = "01821"; }

                                // Appended for every prior member, so these students always get an
                                // UPDATE in this year.
                                updatefield += "EntryType, "; _doupdate = true; updatestatement.Append(", EntryType = '" + newentrytype + "'");
                            }

                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {
                                // Entry code, FTE and district fields copied when the code
                                // differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Exit code 27 copies a differing entry code but not the
                                        // exit code, clears the destination fields, dates the exit
                                        // and always clears membership.
                                        case 27:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            // Sets the destination location to '0' unless the
                                            // current text is already "0".
                                            if (cur_eh_row_DestinationLocation != "0")
                                            { //clear the destination location
                                                updatestatement.Append(", DestinationLocation = '0'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            // ToString never returns null, so this test always
                                            // passes and DestinationCode is set to SQL null
                                            // whenever this case runs.
                                            if (cur_eh_row_DestinationCode != null)
                                            { //clear the destination code
                                                updatestatement.Append(", DestinationCode = null");
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate2 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate2 = _EndDate2.Replace('/', '-');
                                            // ExitDate is the building's first school day.
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate2 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //turn it off
                                            _IsMember = "0";
                                            // Unlike the transfer group, case 27 clears IsMember
                                            // and IncludeInAttendance without checking their
                                            // current values, so the flags UPDATE always runs for
                                            // it. IsIncludeInStateReporting keeps the prior-year
                                            // value.
                                            updatefield += "IsMember, ";
                                            _IncludeInAttendance = "0";
                                            updatefield += "IncludeInAttendance, ";
                                            _update_transf_flags = true;

                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // Exit code 27 itself becomes LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Transfer-type group; LastLocation depends on the
                                        // membership flags.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // LastLocation and the flag clearing share this
                                            // condition.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;

                                                //update LastLocation
                                                updatedlastlocation = true;

                                                // Exit code carried to LastLocation when the
                                                // condition held.
                                                newentrytype = last_eh_row_ExitCode;
                                                updatefield += "LastLocation, ";
                                            }

                                            break;
                                        // Flag-only group without staff codes.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2012 block. No entry type or IepLevel is set; otherwise it matches 2013,
                        // including the separate exit-code 27 case.
                        if (string_year == 2012)
                        {
                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {
                                // Entry code, FTE and district fields copied when the code
                                // differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID below 2.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Code 27: the destination fields are cleared rather than
                                        // copied, and membership is always cleared.
                                        case 27:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            // Destination location set to '0' unless already "0".
                                            if (cur_eh_row_DestinationLocation != "0")
                                            { //clear the destination location
                                                updatestatement.Append(", DestinationLocation = '0'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            // Always true, since ToString never gives null, so
                                            // DestinationCode becomes SQL null.
                                            if (cur_eh_row_DestinationCode != null)
                                            { //clear the destination code
                                                updatestatement.Append(", DestinationCode = null");
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate2 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate2 = _EndDate2.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate2 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            //turn it off
                                            _IsMember = "0";
                                            // IsMember and IncludeInAttendance cleared
                                            // unconditionally for code 27.
                                            updatefield += "IsMember, ";
                                            _IncludeInAttendance = "0";
                                            updatefield += "IncludeInAttendance, ";
                                            _update_transf_flags = true;

                                            //update LastLocation
                                            updatedlastlocation = true;

                                            // Exit code 27 becomes LastLocation.
                                            newentrytype = last_eh_row_ExitCode;
                                            updatefield += "LastLocation, ";

                                            break;
                                        // Transfer-type group; LastLocation depends on the
                                        // membership flags.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // LastLocation and the flag clearing share this
                                            // condition.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;

                                                //update LastLocation
                                                updatedlastlocation = true;

                                                // Exit code carried to LastLocation when the
                                                // condition held.
                                                newentrytype = last_eh_row_ExitCode;
                                                updatefield += "LastLocation, ";
                                            }

                                            break;
                                        // Flag-only group without staff codes.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // 2011 block, the earliest handled year. Exit code 27 joins the transfer
                        // group here, so its destination values are copied instead of cleared, and
                        // LastLocation follows the membership-flag condition.
                        if (string_year == 2011)
                        {
                            // FosterCare copy, non-empty prior values only.
                            if (cur_eh_row_FosterCare != last_eh_row_FosterCare) { updatefield += "FosterCare, "; _doupdate = true; if (last_eh_row_FosterCare != null && last_eh_row_FosterCare.Length > 0) { updatestatement.Append(", FosterCare = " + last_eh_row_FosterCare); } }

                            // District copy with the trimmed prior value.
                            if (last_eh_row_ResidentDistrict != cur_eh_row_ResidentDistrict) { updatefield += "ResidentDistrict, "; _doupdate = true; if (last_eh_row_ResidentDistrict != null && last_eh_row_ResidentDistrict.Length > 0) { updatestatement.Append(", ResidentDistrict = " + last_eh_row_ResidentDistrict); } }
                            if (last_eh_row_ResidentCounty != cur_eh_row_ResidentCounty) { updatefield += "ResidentCounty, "; _doupdate = true; if (last_eh_row_ResidentCounty != null && last_eh_row_ResidentCounty.Length > 0) { updatestatement.Append(", ResidentCounty = " + last_eh_row_ResidentCounty); } }

                            // Students still enrolled at year end.
                            if (last_eh_row_ExitCode == null || last_eh_row_ExitCode == "0")
                            {
                                // Entry code, FTE and district fields copied when the code
                                // differs.
                                if (last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                {
                                    updatefield += "EntryCode, ";
                                    updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                    updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                    if (last_eh_row_AccountableDistrict != null && last_eh_row_AccountableDistrict != "") { updatestatement.Append(", AccountableDistrict = '" + last_eh_row_AccountableDistrict + "'"); }
                                    if (last_eh_row_NonPublicSchoolNumber != null && last_eh_row_NonPublicSchoolNumber != "") { updatestatement.Append(", NonPublicSchoolNumber = '" + last_eh_row_NonPublicSchoolNumber + "'"); }
                                    _doupdate = true;
                                }
                            }
                            else if (last_eh_row_iExitCode > 0)
                            { //student has exited the school
                                // Exit handling needs an open current row with SequenceID 0 or 1.
                                if ((cur_eh_row_ExitCode == "0" || cur_eh_row_ExitCode.Length < 1) && SequenceID < 2)
                                {
                                    // Dispatches on the parsed prior exit code.
                                    switch (last_eh_row_iExitCode)
                                    {
                                        // Transfer-type group, here also covering code 27.
                                        case 2: //OUT
                                        case 3: //TRANSF
                                        case 10:
                                        case 11:
                                        // Code 27 shares the transfer handling in this year.
                                        case 27:
                                            if (last_eh_row_EntryCode != cur_eh_row_EntryCode && last_eh_row_EntryCode != null && last_eh_row_EntryCode.Length > 0)
                                            { //if entryCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                            }
                                            if (cur_eh_row_ExitCode != last_eh_row_ExitCode && last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0)
                                            { //if exitcode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", ExitCode = " + last_eh_row_ExitCode);
                                                updatefield += "ExitCode, ";
                                            }
                                            if (cur_eh_row_DestinationLocation != last_eh_row_DestinationLocation && last_eh_row_DestinationLocation != null && last_eh_row_DestinationLocation.Length > 0)
                                            { //if DestinationLocation is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationLocation = '" + last_eh_row_DestinationLocation + "'");
                                                updatefield += "DestinationLocation, ";
                                            }
                                            if (cur_eh_row_DestinationCode != last_eh_row_DestinationCode && last_eh_row_DestinationCode != null && last_eh_row_DestinationCode.Length > 0)
                                            { //if DestinationCode is different, save it, otherwise keep as is.
                                                updatestatement.Append(", DestinationCode = " + last_eh_row_DestinationCode);
                                                updatefield += "DestinationCode, ";
                                            }
                                            //always update ExitDate 
                                            string _EndDate1 = attstartdate;
                                            // Slash-to-dash conversion.
                                            _EndDate1 = _EndDate1.Replace('/', '-');
                                            updatestatement.Append(", ExitDate = STR_TO_DATE('" + _EndDate1 + "','%m-%d-%Y')");

                                            _doupdate = true;

                                            // LastLocation and the flag clearing share this
                                            // condition.
                                            if (cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember)
                                            { //turn it off
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;

                                                //update LastLocation
                                                updatedlastlocation = true;

                                                // Exit code carried to LastLocation when the
                                                // condition held.
                                                newentrytype = last_eh_row_ExitCode;
                                                updatefield += "LastLocation, ";
                                            }

                                            break;
                                        // Flag-only group without staff codes.
                                        case 1: //OOD
                                        case 4: //GRAD
                                        case 6: //ABNORMAL TERM
                                        case 7: //DCLJS (DIV. OF CHILDREN, YOUTH & FAM.&
                                        case 8: //DISTRICT CONTINUING IT
                                        case 13: //TEMP ABNORMAL TERM
                                        case 14: //DECEASED
                                            // All three flags cleared when any is on.
                                            if ((cur_studntrow_IsIncludeInStateReporting || cur_studntrow_IncludeInAttendance || cur_studntrow_IsMember))
                                            {
                                                _IsIncludeInStateReporting = "0";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "0";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "0";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                        // Group that switches all three flags on.
                                        case 5: //NONPU ; Nonpublic School & Districts Only
                                        case 9: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (STATION2)
                                        case 29: //GRADDE ; GRADUATED W/ DEFERRED DIPLOMA (11TH and 12TH GRADE - OTHER METHO
                                            // Gated on a state-reported student with a differing
                                            // entry code.
                                            if (cur_studntrow_IsIncludeInStateReporting && last_eh_row_EntryCode != cur_eh_row_EntryCode)
                                            { //update the entry code and FTE
                                                updatestatement.Append(", EntryCode = " + last_eh_row_EntryCode);
                                                updatefield += "EntryCode, ";
                                                updatestatement.Append(", FTE = " + last_eh_row_FTE);
                                                updatefield += "FTE, ";
                                                _doupdate = true;
                                                _IsIncludeInStateReporting = "1";
                                                updatefield += "IsIncludeInStateReporting, ";
                                                _IsMember = "1";
                                                updatefield += "IsMember, ";
                                                _IncludeInAttendance = "1";
                                                updatefield += "IncludeInAttendance, ";
                                                _update_transf_flags = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // Runs after every year block has appended its fragments, so all history
                        // changes for one student go out in a single statement.
                        if (_doupdate)
                        {
                            
                            // Counted whenever _doupdate is set, including passes where no SET
                            // clause was appended.
                            enrollmenthistorycounter++;

                            // SET opens with SequenceID=SequenceID, a no-op that lets every
                            // fragment start with ", ". With no fragments the statement still runs
                            // and changes nothing. The WHERE pins StuRefNum and the current newest
                            // SequenceID, so only that one history row can change.
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename_enr_hist + " SET " +
                                " SequenceID=SequenceID" + updatestatement.ToString() +
                                " WHERE StuRefNum = " + StuRefNumber + " AND SequenceID = " + SequenceID.ToString() + " ;", myConnection);
                        }
                        
                        // Writes all three flags together, each either the prior-year text or a
                        // "0" or "1" set by an exit branch.
                        if (_update_transf_flags)
                        {
                            //update si info
                            flagscounter++;
                            // Flags are written unquoted. "0", "1" and the True or False text of a
                            // boolean value are all read by MySQL as boolean literals.
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename_cur_year + " SET IsMember = " + _IsMember + ", IncludeInAttendance = " + _IncludeInAttendance + ", IsIncludeInStateReporting = " + _IsIncludeInStateReporting + " WHERE StuRefNum = " + StuRefNumber + " ;", myConnection);
                            
                        }

                        // For 2014 only, and for every student with both prior and current history
                        // rows regardless of _doupdate, a fixed set of Students columns is reset
                        // to 99, 0, 0.0 or null. No counter records this write.
                        if (string_year == 2014)
                        {
                            //update AdHoc Reporting for non-default fields
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename_cur_year + " SET " +
                                " IA_d0305_SupplementalServices  = 99" +
                                ", EarlyInterveningServices = 0" +
                                ", StudentOptionTransfer = 99" +
                                ", Homeless = 99" +
                                ", UnaccompaniedYouth = 99" +
                                ", HomelessServedThroughMcKinneyVento = 99" +
                                ", ReasonNoAssessment_ELDA = 99" +
                                ", ReasonNoAssessment_Math = 99" +
                                ", ReasonNoAssessment_Reading = 99" +
                                ", ReasonNoAssessment_Science = 99" +
                                ", PreschoolProgramOneType = 99" +
                                ", PreschoolProgramOneHours = 0.0" +
                                ", PreschoolProgramOneSession = null" +
                                ", PreschoolProgramTwoType = 99" +
                                ", PreschoolProgramTwoHours = 0.0" +
                                ", PreschoolProgramTwoSession = null" +
                                ", PkFundedBy_CDCC = 0" +
                                ", PkFundedBy_Empowerment = 0" +
                                ", PkFundedBy_HeadStart = 0" +
                                ", PkFundedBy_Other = 0" +
                                ", PkFundedBy_Parent = 0" +
                                ", PkFundedBy_SWVPP = 0" +
                                ", PkFundedBy_Title1 = 0" + 
                                " WHERE StuRefNum = " + StuRefNumber + " ;", myConnection);
                        }

                        //update the last location code
                        if (updatedlastlocation)
                        {
                        //make sure the record exists
                        RalraTo.Attendance_thread_safe.EnsureRecordExists_AttendanceLastLocation(StuRefNumber, login_user, myConnection, yearXXYY);
                        
                        // Counted after EnsureRecordExists_AttendanceLastLocation has made sure
                        // the row exists, so the following UPDATE has a target.
                        lastlocationcounter++;
                        
                        // LastLocation is set to newentrytype, which here always holds the prior
                        // exit code, written unquoted. UpdateUsername takes the escaped login
                        // name, or an empty string when login_user is null.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename_cur_attendance +
                            " SET LastLocation = " + newentrytype +
                            " , UpdateUsername = '" + MySqlHelper.EscapeString(login_user ?? "") + "'" +
                            " , UpdateDate = NOW()" +
                            " WHERE StuRefNum = " + StuRefNumber + ";", myConnection);
                        }

                        //update ht changed tuitioned out list
                        if (updatefield.Length > 2)
                        {
                            // Any touched field adds a row, including fields that appended no SET
                            // clause. updatefield.Length > 2 holds for any non-empty list, because
                            // the shortest entry, "FTE, ", has five characters.
                            var dataRow = changed_tuition.NewRow();
                            dataRow["FULL_NAME"] = CurFullName;
                            // CHANGED receives the whole comma-terminated field list.
                            dataRow["CHANGED"] = updatefield;
                            changed_tuition.Rows.Add(dataRow);
                        }
                    }
                }
            }

            //update the repost (WReporting string)
            
            string rpt = "Active, Attendence, and / or State Reporting flags were updated for " + flagscounter + " of " + studentcounter +
                " students. Enrollment History records were updated for " + enrollmenthistorycounter + " of " + studentcounter + " students. Attendance (Last Location Code) was updated for " + lastlocationcounter + " of " + studentcounter + " students.";

            // Assigned only inside the if below, which is why it is appended there and nowhere
            // else.
            string rpt2;
            // Only the 2020 to 2022 exit branches add rows to this table, so other years never get
            // this sentence.
            if (changed_tuition_empty.Rows.Count > 0)
            {
                // Reports how many students had a differing TuitionedOutAccountableSchool that was
                // left as it was, out of all students visited.
                rpt2 = " NOT UPDATED: Tuitioned Out Accountable School was different but not imported for " + changed_tuition_empty.Rows.Count + " of " + studentcounter +
                " students.  For a detailed list see section at the end of this summary.";
                // Appended to the summary built above the if.
                rpt += rpt2;
            }

            // Date text in the short date format ({0:d}). It is the value stored in the
            // preference, and any non-empty value stops the next call at the guard.
            string last_import_enrollmenthistory_dt_prior = String.Format("{0:d}", System.DateTime.Now);
            // The same moment reformatted for MySQL, saved with the preference as its update time.
            string logupdate_enrollmenthistory_dt_prior = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());
            
            //if < 2024, save easier as complete (no more setting up is required)
            if (string_year < 2024)
            {
                // Years before 2024 store the date under
                // easier_import_enrollment_history_prior_year. The guard at the top reads the
                // other key, so for these years it does not stop a later call; 2024 and later
                // store the date under the key it reads.
                GalmeNia.Common_thread_safe.SaveKeyValueToPreference(string_year_next, -1, "easier_import_enrollment_history_prior_year", last_import_enrollmenthistory_dt_prior, login_user, logupdate_enrollmenthistory_dt_prior, myConnection);
            }
            else
            {
                //don't save setting if not easier because need to complete setup
                GalmeNia.Common_thread_safe.SaveKeyValueToPreference(string_year_next, -1, "import_enrollment_history_prior_year", last_import_enrollmenthistory_dt_prior, login_user, logupdate_enrollmenthistory_dt_prior, myConnection);
            }
            
            //log completion to file
            string schoolyear = string.Format("{0:00}-{1:00}", (string_year) % 100, (string_year + 1) % 100);
            // schoolyear, built just above, renders 2015 as "15-16". The line goes to the general
            // log path for this database, with the number of history rows updated.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Enrollment History updated in " + schoolyear + " for " + enrollmenthistorycounter + " students.", myConnection.Database);
        }

        //update from attendance on some shools
        public static void Import_Prior_Year_NE(string login_user, MySqlConnection myConnection, string yearXXYY, string district_type, int res_district, Int32 client_number, ref Int32 progress, ref String progressmsg, ref Int32 progress2, CancellationToken cancellationToken, Int32 idempotenceKey = (-1))
        {
            //15-16
            Int32 string_year = System.Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            // Import_Prior_Year_NE makes the same guarded, per-student pass over
            // EnrollmentHistory_NE tables. It only copies residency and FTE fields, with no
            // per-year blocks, and writes no student flags or LastLocation itself. After the loop
            // it leaves flag clearing to UpdatePreviouslyDroppedStudents. The year is parsed as in
            // the IA method, so "1516" gives 2015.
            Int16 string_year_16 = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // Year under which the run-once preference is read at the guard and written at the
            // end.
            Int32 string_year_next = string_year + 1;

            // Prior-year code, for example "1415" for 2015.
            string year_code_last = string.Format("{0:00}{1:00}", (string_year - 1) % 100, (string_year) % 100);
            // Counts every student visited; it appears in the summary text only.
            Int32 studentcounter = 0;
            // Counts students whose history row received an UPDATE, and is reported in the log
            // line.
            Int32 enrollmenthistorycounter = 0;

            // Current Students table, read for the student list and joined to current history.
            string tablename_cur_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Prior Students table, joined to prior history so the grade filter can apply.
            string tablename_last_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_code_last);
            string tablename_cur_attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
            // Every history read and the only history write use the EnrollmentHistory_NE tables of
            // the current and prior year.
            string tablename_enr_hist = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);

            // Returns at once unless IsNebraskaCertified accepts the year. Like every return
            // before the loop, it writes nothing.
            if (!DalmeVia.Certification.IsNebraskaCertified(string_year_16)) { return; };
            // The same 2027 cutoff as the IA method.
            if (string_year >= 2027) { return; }

            // Reads the same key that is saved at the end, so a completed run makes later calls
            // return here.
            if (!string.IsNullOrEmpty(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(string_year_next, -1, "import_enrollment_history_prior_year", "", myConnection))) { return; }
            // Prior-year school data must exist.
            if (!SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(System.Convert.ToInt16(string_year - 1), myConnection)) { return; };
            // The prior EnrollmentHistory_NE table must exist, because eh_data_2 reads it.
            if (!SqlGenericFunctions_thread_safe.TableExists(SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", year_code_last), myConnection)) { return; };

            // Only checked for zero below.
            Int16 FirstSchooolDayNumber = GalmeNia.Common_thread_safe.GetFirstDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);
            int LastSchoolDayNumber = GalmeNia.Common_thread_safe.GetLastDayOfSchoolYear_District_DayNumber(myConnection, yearXXYY);

            // A zero day number stops the import before any student is read.
            if (FirstSchooolDayNumber == 0 || LastSchoolDayNumber == 0) { return; };

            //BEGIN: only include students in the latest grade level year for income - ignore PK
            var student_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , BuildingNumber , DbBuildingNumber , IsIncludeInStateReporting " +
                ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +                
                " FROM " + tablename_cur_year + " WHERE Grade != 98 " +
                " ORDER BY LastName, FirstName ", myConnection);

            // Loads current-year history joined to current Students. On a LEFT JOIN, WHERE s.Grade
            // != 98 also drops rows with no matching student, because a null Grade makes the
            // comparison null. The student query above uses the same grade filter. Rows sort by
            // name, then SequenceID descending, so each student's rows come newest first.
            var eh_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName" +
                    ", e.EntryCode, e.ExitCode, e.EntryDate, e.ExitDate, e.FTE, e.ResidencyStatus, e.DistrictOfResidence, e.SchoolOfResidence, e.CreationDate, e.UpdateDate" +
                    ", s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber, s.DbBuildingNumber " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                    " FROM " + tablename_enr_hist + " e LEFT JOIN " + tablename_cur_year + " s " +
                    " ON s.StuRefNum = e.StuRefNum WHERE s.Grade != 98 " +
                    " ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;", myConnection);

            // Prior history table name, the one checked at the guard.
            string ehtablename_2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", year_code_last);
            // Prior-year history joined to prior-year Students with the same grade filter. A
            // student who was in grade 98 last year has no prior rows and is skipped, even if
            // listed this year.
            var eh_data_2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName" +
                    ", e.EntryCode, e.ExitCode, e.EntryDate, e.ExitDate, e.FTE, e.ResidencyStatus, e.DistrictOfResidence, e.SchoolOfResidence" +
                    ", s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber" +
                    ", s.SpecialEdLevel, s.IepValue " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                    " FROM " + ehtablename_2 + " e LEFT JOIN " + tablename_last_year + " s " +
                    " ON s.StuRefNum = e.StuRefNum  WHERE s.Grade != 98 " +
                    " ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;", myConnection);

            // changed_tuition lists students with at least one copied field, together with the
            // field names.
            System.Data.DataTable changed_tuition = new System.Data.DataTable();
            System.Data.DataColumn dc;

            // FULL_NAME column, string-typed.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FULL_NAME";
            changed_tuition.Columns.Add(dc);
            // CHANGED column, string-typed, holding the field list.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CHANGED";
            changed_tuition.Columns.Add(dc);

            // Overwritten for each student and used unquoted in filters and SQL.
            string StuRefNumber = "";
            // Current building as text, passed to LoadEnrollmentRecord_NE.
            string BuildingNumber = "";

            //loop through the students
            for (int i = 0; i < student_data.Rows.Count; i++)
            {
                // As in the IA loop, a cancel stops before the current student.
                // UpdatePreviouslyDroppedStudents, the preference save and the log write still run
                // afterwards.
                if (cancellationToken.IsCancellationRequested)
                {
                    // Visible to the caller through the ref parameter.
                    progressmsg = "Cancellation in progress.";
                    break;
                }
                // Percentage of students started: i = 30 of 120 gives 100 * 30 / 120 = 25.
                progress = 100 * i / student_data.Rows.Count;
                // Reset for each student and not advanced here.
                progress2 = 0;

                // Counted for every student, whether or not any history exists.
                studentcounter++;

                string CurFullName = "";

                StuRefNumber = student_data.Rows[i]["StuRefNum"].ToString();
                BuildingNumber = student_data.Rows[i]["BuildingNumber"].ToString();
                // Must convert to Int32. It feeds the calendar lookup and LoadEnrollmentRecord_NE,
                // which takes it as text.
                int DbBuildingNumber = Convert.ToInt32(student_data.Rows[i]["DbBuildingNumber"]);
                string attstartdate = QuaneNia.Calendar.GetFirstSchoolDayOfYearDateForBuilding(myConnection, DbBuildingNumber, yearXXYY).ToString();
                CurFullName = student_data.Rows[i]["FullNameLF"].ToString();

                // Select filter matching the StuRefNum column, reused on both history tables.
                string filter = "StuRefNum = " + StuRefNumber;

                // Prior-year rows for the student, newest first.
                System.Data.DataRow[] eh_row = eh_data_2.Select(filter);

                // Loaded before the prior-history check, so it runs for every student.
                System.Data.DataTable stuData = NorleTro.Student_thread_safe.LoadEnrollmentRecord_NE(StuRefNumber, BuildingNumber, DbBuildingNumber.ToString(), login_user, client_number, yearXXYY, string_year, BuildingNumber, district_type, res_district, myConnection);

                // BEGIN : Get the current data from eh_data
                System.Data.DataRow[] cur_eh_val = eh_data.Select(filter);

                // END: Get the current data from eh_data

                //update eh data using eh_data_2
                if (eh_row.Length > 0)
                {
                    // Index 0 is the prior-year row with the highest SequenceID, given the
                    // per-student descending order.
                    System.Data.DataRow theDataRow = eh_row[0];
                    // Prior values are kept as raw text, neither trimmed nor escaped.
                    var last_eh_row_EntryCode = theDataRow["EntryCode"].ToString();
                    // Empty when null; it decides below whether any copy happens.
                    var last_eh_row_ExitCode = theDataRow["ExitCode"].ToString();
                    // Residency fields and FTE are written unquoted, so they have to be numeric
                    // text for the UPDATE to parse.
                    var last_eh_row_ResidencyStatus = theDataRow["ResidencyStatus"].ToString();
                    var last_eh_row_DistrictOfResidence = theDataRow["DistrictOfResidence"].ToString();
                    var last_eh_row_SchoolOfResidence = theDataRow["SchoolOfResidence"].ToString();
                    // Prior FTE, compared and copied as text with no default.
                    var last_eh_row_FTE = theDataRow["FTE"].ToString();

                    if (last_eh_row_ExitCode != null && last_eh_row_ExitCode.Length > 0) { int last_eh_row_iExitCode = Convert.ToInt32(last_eh_row_ExitCode); }

                    // Students with no current-year history row get nothing copied.
                    if (eh_data.Select(filter).Length > 0)
                    {
                        // Unlike the IA method, the current values come straight from the current
                        // history row in eh_data, not from the loaded enrollment record.
                        var row0 = cur_eh_val[0];

                        // Current values are compared with the prior ones as exact strings.
                        var cur_eh_row_EntryCode = row0["EntryCode"].ToString();
                        var cur_eh_row_ExitCode = row0["ExitCode"].ToString();
                        var cur_eh_row_ResidencyStatus = row0["ResidencyStatus"].ToString();
                        var cur_eh_row_DistrictOfResidence = row0["DistrictOfResidence"].ToString();
                        var cur_eh_row_SchoolOfResidence = row0["SchoolOfResidence"].ToString();
                        // Current FTE as text.
                        var cur_eh_row_FTE = row0["FTE"].ToString();
                        var cur_eh_row_CreationDate = row0["CreationDate"].ToString();
                        var cur_eh_row_UpdateDate = row0["UpdateDate"].ToString();

                        // SequenceID of the current newest row; only that row is updated. There is
                        // no SequenceID limit in this method.
                        Int32 SequenceID = Convert.ToInt32(cur_eh_val[0]["SequenceID"]);

                        // Field-name list, for example "FTE, " when only FTE differs.
                        string updatefield = "";
                        // Set only when a SET fragment is appended.
                        bool studentneedstobeupdated = false;
                        // Fragments start with a comma for the SequenceID=SequenceID lead-in.
                        System.Text.StringBuilder updatestatement = new System.Text.StringBuilder();

                        // Fields are copied only when the prior year ended with no exit: empty,
                        // "0" or "299". Any other exit code leaves the current row as it is.
                        if (string.IsNullOrEmpty(last_eh_row_ExitCode) || last_eh_row_ExitCode == "0" || last_eh_row_ExitCode == "299" )
                        {
                            //need to run updates
                            if (cur_eh_row_ResidencyStatus != last_eh_row_ResidencyStatus) { updatefield += "ResidencyStatus, "; studentneedstobeupdated = true; updatestatement.Append(", ResidencyStatus = " + last_eh_row_ResidencyStatus); }
                            // Any difference in DistrictOfResidence is copied, unquoted.
                            if (cur_eh_row_DistrictOfResidence != last_eh_row_DistrictOfResidence) { updatefield += "DistrictOfResidence, "; studentneedstobeupdated = true;  updatestatement.Append(", DistrictOfResidence = " + last_eh_row_DistrictOfResidence); }
                            // SchoolOfResidence is copied only when the prior value is not blank
                            // after trimming, so a blank prior value leaves the current one.
                            if (cur_eh_row_SchoolOfResidence != last_eh_row_SchoolOfResidence && last_eh_row_SchoolOfResidence.Trim() != "") { updatefield += "SchoolOfResidence, "; studentneedstobeupdated = true;  updatestatement.Append(", SchoolOfResidence = " + last_eh_row_SchoolOfResidence); }
                            // FTE is compared as text, so "100" and "100.0" count as different.
                            if (cur_eh_row_FTE != last_eh_row_FTE) { updatefield += "FTE, "; studentneedstobeupdated = true; updatestatement.Append(", FTE = " + last_eh_row_FTE); }
                        }

                        // One UPDATE per student with at least one copied field.
                        if (studentneedstobeupdated)
                        {
                            // Counted before the statement runs.
                            enrollmenthistorycounter++;

                            // Same SequenceID=SequenceID lead-in as the IA update; the WHERE
                            // limits the change to the current newest row.
                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tablename_enr_hist + " SET " +
                                    " SequenceID=SequenceID" + updatestatement.ToString() +
                                    " WHERE StuRefNum = " + StuRefNumber + " AND SequenceID = " + SequenceID.ToString() + " ;", myConnection);
                        }

                        //update ht changed tuitioned out list
                        if (updatefield.Length > 2)
                        {
                            // Records the student and the copied field names.
                            var dataRow = changed_tuition.NewRow();
                            dataRow["FULL_NAME"] = CurFullName;
                            // CHANGED holds the comma-terminated field list.
                            dataRow["CHANGED"] = updatefield;
                            changed_tuition.Rows.Add(dataRow);
                        }
                    }
                }
            }

            //mark previously attending student and isincl students as not attending or isincl if out for the rest of year
            UpdatePreviouslyDroppedStudents(myConnection, yearXXYY);

            //update the repost (WReporting string)
            string rpt = " Enrollment History records were updated for " + enrollmenthistorycounter + " of " + studentcounter + " students.";

            // Short date text. Any non-empty stored value stops the next call at the guard.
            string last_import_enrollmenthistory_dt_prior = String.Format("{0:d}", System.DateTime.Now);
            // MySQL-formatted time stored with the preference.
            string logupdate_enrollmenthistory_dt_prior = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());

            //save easier as complete (no more setting up is required)
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(string_year_next, -1, "import_enrollment_history_prior_year", last_import_enrollmenthistory_dt_prior, login_user, logupdate_enrollmenthistory_dt_prior, myConnection);

            //log completion to file
            string schoolyear = string.Format("{0:00}-{1:00}", (string_year) % 100, (string_year + 1) % 100);
            // Logs the year span, for example "15-16", and the number of history rows updated.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Enrollment History updated in " + schoolyear + " for " + enrollmenthistorycounter + " students.", myConnection.Database);
        }

        //marks students flagged this year who were absent all day on last year's last school day as not attending or isincl
        public static void UpdatePreviouslyDroppedStudents(MySqlConnection myConnection, string yearXXYY)
        {
            // UpdatePreviouslyDroppedStudents clears IsMember, IsIncludeInStateReporting and
            // IncludeInAttendance for current students who have any of those flags on. It targets
            // those who, last year, had IncludeInAttendance on and an attendance row on the last
            // school day with AmCode 5 and PmCode 5. The year is parsed as in the importers
            // ("1516" gives 2015), and all updates go out as one batch.
            Int32 string_year = System.Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            Int16 string_year_16 = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            
            // Prior-year code. Every table read below except the current Students table uses it.
            string year_code_last = string.Format("{0:00}{1:00}", (string_year - 1) % 100, (string_year) % 100);

            //cur students, last attendance code with last school day number last year
            string tablename_cur_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Prior-year Students table, filtered on IncludeInAttendance.
            string tablename_last_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_code_last);
            // Built from year_code_last, so it names the prior year's Attendance table with its
            // per-day AmCode and PmCode rows.
            string eh_tablename_current_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", year_code_last);
            // Building 0's SysInfo_AdminInfo table of the prior year supplies LastSchoolDayNumber.
            string tablename_sysinfo_adminifno = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", year_code_last, 0);

            // Reads row 0 without a count check, so that table must hold at least one row; with
            // several rows only the first is used.
            Int32 lastSchooDay_LastYear = Convert.ToInt32(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + tablename_sysinfo_adminifno + ";", myConnection).Rows[0]["LastSchoolDayNumber"]);
            // Current-year candidates: any student with at least one of the three flags on.
            var students_curryear = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName FROM " + tablename_cur_year + " WHERE (IsMember = 1 OR IsIncludeInStateReporting = 1 OR IncludeInAttendance = 1);", myConnection);
            // Prior-year students with IncludeInAttendance = 1 whose attendance on that last day
            // has AmCode 5 and PmCode 5. The day number is concatenated as an integer.
            var enrolledstudents_lastyear = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName FROM " + tablename_last_year + " s JOIN " + eh_tablename_current_year + " a ON s.StuRefNum = a.StuRefNum WHERE s.IncludeInAttendance = 1 AND a.DayNumber = " + lastSchooDay_LastYear + " AND a.AmCode = 5 AND a.PmCode = 5;", myConnection);

            // Accumulates one UPDATE per matching student, each ending in a semicolon, so the
            // batch goes out as one text.
            string _dosql = "";
            Int32 _doupdatecounter = 0;

            for (int i = 0; i < students_curryear.Rows.Count; i++)
            {

                // Converted to Int64 and back to text for the filter; a null StuRefNum throws
                // here.
                Int64 StuRfNum = Convert.ToInt64(students_curryear.Rows[i]["StuRefNum"]);
                // Any match in the prior-year list means the student's flags are cleared.
                System.Data.DataRow[] row = enrolledstudents_lastyear.Select("StuRefNum = " + StuRfNum.ToString());

                if (row.Length > 0)
                {
                    //student was otherwise enrolled in reporting last year
                    //but not currently enrolled, so update to drop
                    _dosql += "UPDATE " + tablename_cur_year +
                              " SET IsMember = 0 , IsIncludeInStateReporting = 0 , IncludeInAttendance = 0" +
                              " WHERE StuRefNum = " + StuRfNum.ToString() + ";";
                    _doupdatecounter += 1;
                }
            }

            // When no student matches, no statement is sent.
            if (_dosql != "")
            {
                // A single call carries every UPDATE in the batch.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(_dosql, myConnection);
            }

        }
    }
}
