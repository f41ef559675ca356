/*
 * Writes log entries under App_Data/Logs/<db_name> without a user session, and provides per-site
 * helpers keyed on a building client number. CheckSpecialClient maps that number to a category.
 * GetTeacherIDFieldForClient turns the category into a MySQL teacher-ID expression over alias t,
 * and MatchTeacherIDsInSectionsFile uses it to strip ID prefixes. GetLPADLength picks the pad
 * width that expression uses. Other helpers trim a buildings DataTable in place or return a SQL
 * WHERE clause, and pick grade ranges, loop counts, teacher-number filters and building numbers.
 * The rest rewrite Teacher_id or School_id values in teacher tables; the methods that delete rows
 * mark them with Delete and call AcceptChanges themselves.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;
using MySql.Data.MySqlClient;

using SolviVex;

public partial class clever_output
{
    /// <summary>
    /// Appends one entry to a log file when the application-wide DoWriteToLogFiles value is "1"; no
    /// session is needed. directoryAndLogFilePath and the log-list path are both virtual paths
    /// resolved with HostingEnvironment.MapPath. Exceptions never reach the caller: each one goes
    /// to SqlGenericFunctions_thread_safe.LogToSystemEventLog and that step is abandoned. The
    /// method calls itself to record file creations in the per-database log list, and those nested
    /// calls finish before the outer call takes the lock.
    /// </summary>
    public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
    {
        //This object determines whether we write to the log files.
        if (ZENRETIX.Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
        {
            // Cleared by the catch below. When false, neither the header step nor the write step
            // runs, so a folder failure means the message is dropped once the exception has gone
            // to the event log.
            bool directories_are_set_up = true;
            try
            {
                //Create folder to write the debugging log files to, if necessary
                string error_log_folder = System.Web.Hosting.HostingEnvironment.MapPath(@"~/App_Data");
                // The folders are checked from the outside in: App_Data, then Logs, then
                // Logs/<db_name>, then its DatabaseVersions subfolder, so each parent exists
                // before its child is looked at.
                if (!Directory.Exists(error_log_folder))
                {
                    Directory.CreateDirectory(error_log_folder);
                }
                string log_folder = System.Web.Hosting.HostingEnvironment.MapPath(@"~/App_Data/Logs");
                if (!Directory.Exists(log_folder))
                {
                    Directory.CreateDirectory(log_folder);
                }
                // db_name becomes a folder name under Logs, so each database keeps its own log
                // folder next to its own log list.
                string db_specific_folder = System.Web.Hosting.HostingEnvironment.MapPath(@"~/App_Data/Logs/" + db_name);
                if (!Directory.Exists(db_specific_folder))
                {
                    Directory.CreateDirectory(db_specific_folder);
                }
                string db_specific_version_folder = System.Web.Hosting.HostingEnvironment.MapPath(@"~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                if (!Directory.Exists(db_specific_version_folder))
                {
                    Directory.CreateDirectory(db_specific_version_folder);
                }
            }
            catch (Exception ex)
            {
                // Any mapping or I/O error while preparing folders is reported here and not
                // rethrown; the flag below then suppresses the rest of the method.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                directories_are_set_up = false;
            }
            // Stays empty only when folder setup failed, and in that case the second check below
            // skips the write, so the empty value is never written.
            string header = "";
            if (directories_are_set_up)
            {
                // No session is read, so every entry from this method carries these fixed
                // placeholders instead of a real user and login name.
                string user_name = "Unknown user";
                string loggedIn_as = "(background)";
                // Local server time on a 24-hour clock, so afternoon hours appear as 13 to 23
                // rather than with an AM/PM marker.
                string dateOfLog = @DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Fields are tab-separated and the header ends with CRLF. Combined with WriteLine
                // below, each entry takes two lines: the timestamp and user line, then the message
                // line.
                header = dateOfLog + "\t" + user_name + "\t" + loggedIn_as + "\r\n";
            }
            if (directories_are_set_up)
            {
                try
                {
                    // BuildLogListPath(db_name) is passed to MapPath, so it yields a virtual path.
                    // The mapped physical path is used for the existence checks, while the virtual
                    // path is what the nested calls below pass back into this method.
                    string log_list = System.Web.Hosting.HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                    string this_logfile = System.Web.Hosting.HostingEnvironment.MapPath(directoryAndLogFilePath);

                    // On the first write for a database the list is missing, so it is created
                    // empty and closed. The nested call then logs "Writing <physical list path>"
                    // into the list itself. In that nested call both the list and its target
                    // already exist, so it goes straight to the append and returns.
                    if (!File.Exists(log_list))
                    {
                        // File.Create returns an open FileStream; closing it at once releases the
                        // handle so the nested call and the append below can reopen the file.
                        File.Create(log_list).Close();
                        // Checked again so the list records its own creation only when File.Create
                        // actually produced the file.
                        if (File.Exists(log_list))
                        {
                            clever_output.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + log_list, db_name);
                        }
                    }
                    // A new target file is announced in the log list before it is created. When
                    // the target is the log list itself, it already exists by this point, which
                    // stops this branch from recursing again.
                    if (!File.Exists(this_logfile))
                    {
                        // This nested call runs its own append under the lock and returns before
                        // this call creates the file. The "Writing ..." line therefore lands in
                        // the list ahead of this call's own message.
                        clever_output.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + this_logfile, db_name);
                        File.Create(this_logfile).Close();
                    }
                    // Appends by threads that take s_logfile_lock are serialised. C# lock is
                    // re-entrant, and the nested calls above have already returned before this
                    // point in any case.
                    lock (s_logfile_lock)
                    {
                        using (StreamWriter w = File.AppendText(this_logfile))
                        {
                            // With the header built above, the text written is "timestamp\tUnknown
                            // user\t(background)\r\n" followed by the message and the CRLF that
                            // WriteLine adds.
                            w.WriteLine(header + message);
                            w.Flush();
                            w.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors in the log-list handling, file creation or append, such as a locked
                    // or read-only file, are reported to the system event log and swallowed.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }
            }
        }
    }

    /// <summary>
    /// Returns a grade span such as "9-12" for one building. The distinct member grades are read
    /// from the year's Students table and ordered through a computed SortOrder; the first and last
    /// sorted grades form the range. Hard-coded overrides for particular client and building
    /// numbers then replace whatever the data gave.
    /// </summary>
    protected string LoadGrades(int dbbldg, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
    {
        // GetAYearTablename picks the Students table for yearXXYY. The returned name, dbbldg and
        // the literal filters are concatenated straight into the SQL text.
        var studentsTabl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Returned unchanged when the query finds no qualifying rows and no override below
        // applies.
        string grades = "0-12";

        // Grade is returned twice as text: Grade is the displayed value and GradeNumber feeds the
        // sort key. SortOrder starts as 0 in every row and is overwritten below. Rows with Grade
        // 98 or with IsMember other than 1 are excluded.
        var dtGrades = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade " +
                                                                       ", CAST(Grade AS CHAR) AS GradeNumber " +
                                                                       ", 0 AS SortOrder " +
                                                                       "FROM " + studentsTabl +
                                                                       " WHERE DbBuildingNumber = " + dbbldg +
                                                                       " AND Grade <> 98 " +
                                                                       " AND IsMember = 1;", myConnection);
        int numGrades = dtGrades.Rows.Count;
        for (int i = 0; i < numGrades; i++)
        {
            string grade_number = dtGrades.Rows[i]["GradeNumber"].ToString();
            // The key is built by appending the character 7 to the grade text and parsing the
            // result, not by arithmetic. So "0" becomes 7, "9" becomes 97, "10" becomes 107 and
            // "12" becomes 127, which keeps grades 0 through 12 in numeric order. Convert.ToInt32
            // throws if the text is not an integer once "7" is appended.
            dtGrades.Rows[i]["SortOrder"] = Convert.ToInt32(grade_number + 7.ToString());
        }

        // DataView sorting returns a new DataTable ordered by SortOrder with the same rows, so
        // numGrades still points at the last row.
        dtGrades = new DataView(dtGrades) { Sort = "SortOrder" }.ToTable();

        if (numGrades != 0)
        {
            // Example: grades 10, 9, 12, 11 come back as 9, 10, 11, 12 after sorting, giving
            // "9-12". A building with only grade 5 gives "5-5".
            grades = dtGrades.Rows[0]["Grade"].ToString() + "-" + dtGrades.Rows[numGrades - 1]["Grade"].ToString();
        }
        // The overrides run after the computed range and win over it. Most need both the client
        // number and the building number, while clients 2106 and 7107 are overridden for every
        // building.
        if (first_bldg_client_num == 2106)
        {
            grades = "0-12";
        }
        else if (first_bldg_client_num == 1495 && dbbldg == 860)
        {
            grades = "9-12";
        }
        else if (first_bldg_client_num == 1539 && dbbldg == 801)
        {
            grades = "9-12";
        }
        else if (first_bldg_client_num == 2379 && dbbldg == 118)
        {
            grades = "9-12";
        }
        else if (first_bldg_client_num == 1069 && dbbldg == 5)
        {
            grades = "9-12";
        }
        else if (first_bldg_client_num == 7107)
        {
            // This value begins with a letter, so callers cannot assume both ends of the returned
            // range parse as integers.
            grades = "K-5";
        }
        return grades;
    }
    /// <summary>
    /// Maps a building client number to a special-client category, where 0 means no list matched.
    /// The category chooses the Teacher_id SQL format in GetTeacherIDFieldForClient and the
    /// prefix-stripping rule in MatchTeacherIDsInSectionsFile. Moving a number between groups
    /// therefore changes both the generated IDs and how section rows are matched.
    /// </summary>
    protected int CheckSpecialClient(int building_client_num)
    {
        int special_client_id = 0;

        // C# rejects duplicate case labels, so each number belongs to at most one group and the
        // order of the groups does not matter.
        switch (building_client_num)
        {
            case 1001:
            case 1021:
            case 1029:
            case 1044:
            case 1061:
            case 1104:
            case 1105:
            case 1165:
            case 1198:
            case 1225:
            case 1257:
            case 1259:
            case 1266:
            case 1270:
            case 1316:
            case 1330:
            case 1340:
            case 1349:
            case 1353:
            case 1380:
            case 1421:
            case 1439:
            case 1443:
            case 1445:
            case 1460:
            case 1482:
            case 1537:
            case 1544:
            case 1589:
            case 1605:
            case 1617:
            case 1621:
            case 1665:
            case 1741:
            case 1789:
            case 1841:
            case 1858:
            case 1868:
            case 1928:
            case 1937:
            case 2014:
            case 2032:
            case 2073:
            case 2087:
            case 2106:
            case 2196:
            case 2260:
            case 2271:
            case 2293:
            case 2299:
            case 2331:
            case 2365:
            case 2379:
            case 2394:
            case 2569:
            case 2588:
            case 2597:
            case 2639:
            case 2645:
            case 2656:
            case 2676:
            case 2704:
            case 2798:
            case 2863:
            case 2884:
            case 2917:
            case 2935:
            case 3014:
            case 3024:
            case 3082:
            case 7018:
            case 7029:
            case 7035:
            case 7047:
            case 7155:
            case 7193:
                special_client_id = 1;
                break;
            case 1176:
                special_client_id = 4;
                break;
            case 1409:
            case 2219:
            case 2621:
            case 2797:
            case 2802:
            case 2899:
            case 3028:
                special_client_id = 2;
                break;
            case 1133:
            case 1241:
            case 1484:
            case 1539:
            case 1609:
            case 1872:
            case 2056:
            case 2650:
            case 2727:
                special_client_id = 7;
                break;
            // -1 is accepted as an input and gives category 5.
            case -1:
                special_client_id = 5;
                break;
            case 1785:
            case 2410:
            case 2640:
                special_client_id = 6;
                break;
            case 2122:
                special_client_id = 3;
                break;
            case 2455:
                special_client_id = 8;
                break;
            case 7264:
                special_client_id = 9;
                break;
        }
        // Any number not listed above falls through unchanged and returns 0.
        return special_client_id;
    }
    /// <summary>
    /// Builds a MySQL expression, as SQL text, that computes a teacher ID from row alias t
    /// (t.TeacherNumber or t.FileFolder). The form is chosen by the category from
    /// CheckSpecialClient, and the caller splices it into a SELECT that aliases the teacher table
    /// as t. LPAD_length, from GetLPADLength, sets the width of the building prefix wherever one is
    /// used.
    /// </summary>
    protected string GetTeacherIDFieldForClient(int special_client_id, string building_num_str, int LPAD_length)
    {
        // A null building number becomes an empty string, and quotes and backslashes are escaped
        // so the value can sit inside the single-quoted SQL literals built below.
        building_num_str = MySqlHelper.EscapeString(building_num_str ?? "");
        string new_field;
        switch (special_client_id)
        {
                // Example: building "7", LPAD_length 3, TeacherNumber 45 gives "007" followed by
                // "045", so "007045". MySQL LPAD also truncates to the given length, so a
                // 4-character building number would lose a character at width 3. GetLPADLength
                // returns 4 whenever any building number has four characters.
                case 0:
                    //No special client; teacher IDs are just the building client number + 3-character teacher number
                    new_field = "CONCAT(LPAD('" + building_num_str + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
                    break;
                case 1:
                //First char is T; T + 3-character teacher number
                    new_field = "CONCAT('T',LPAD(t.TeacherNumber,3,'0'))";
                    break;
                // MOD 200 keeps only the remainder, so TeacherNumber 412 gives 12 and 309 gives
                // 109. The result is a bare number with no padding.
                case 2:
                    //6-character teacher number, minus first 2 characters; just teacher number field
                    new_field = "MOD(t.TeacherNumber,200)";
                    break;
                // Example: TeacherNumber 412 gives MOD 12, padded to "012", so the ID is "T012".
                case 3:
                    //First char is T, then 3-Character teacher number minus first 2 characters
                    new_field = "CONCAT('T',LPAD(MOD(t.TeacherNumber,200),3,'0'))";
                    break;
                // Numbers outside 401..599 pass through unchanged. Inside that range, for example
                // 450, MOD 200 gives 50 and the ID is "409" followed by "050", so "409050".
                // BETWEEN is inclusive, so 401 and 599 are both rewritten.
                case 4:
                    //For each TeacherNumber, replace first 3 characters with '409', keep last 3 characters of TeacherNumber
                    new_field = "(CASE WHEN t.TeacherNumber NOT BETWEEN 401 AND 599 THEN t.TeacherNumber ELSE CONCAT('409',LPAD(MOD(t.TeacherNumber,200),3,'0')) END)";
                    break;
                case 5:
                    //TeacherID: Building number + T + 3-character teacher number
                    new_field = "CONCAT('T',(LPAD('" + building_num_str + "'," + LPAD_length.ToString() + ",'0'), LPAD(MOD(t.TeacherNumber,200),3,'0'))";
                    break;
                case 6:
                    //Only Staff ID
                    new_field = "t.TeacherNumber";
                    break;
                // The ID is the raw TeacherNumber with no building part and no padding.
                case 7:
                    //Building Number + 3-Character teacher number minus first 2 characters
                    new_field = "CONCAT(LPAD('" + building_num_str + "'," + LPAD_length.ToString() + ",'0'),LPAD(MOD(t.TeacherNumber,200),3,'0'))";
                    break;
                // Unlike cases 0 and 7, neither part is padded here: building "12" with
                // TeacherNumber 5 gives "125".
                case 8:
                    //Building number + teacher number
                    new_field = "CONCAT('" + building_num_str + "', t.TeacherNumber)";
                    break;
                // A null FileFolder and an empty one both give an empty string, so all rows
                // without a folder value share the same empty ID.
                case 9:
                    //ID is FileFolder field, which is sometimes not integer field, so can't be inserted normally
                    new_field = "(CASE WHEN t.FileFolder <> '' AND t.FileFolder IS NOT NULL THEN t.FileFolder ELSE '' END)";
                    break;
                // Any category without its own case, including values CheckSpecialClient never
                // returns, gets the same expression as case 0.
                default:
                    //No special client; teacher IDs are just the building number + 3-character teacher number
                    new_field = "CONCAT(LPAD('" + building_num_str + "'," + LPAD_length.ToString() + ",'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
                    break;
        }
        return new_field;
    }
    /// <summary>
    /// Applies per-client building exclusions. For some clients it deletes rows from dt_buildings
    /// in place, matching on BuildingClientNumber; for some it returns a clause starting with
    /// "WHERE" for the caller to append to a buildings query. Client 1198 only edits the table and
    /// returns an empty filter. Clients 1036, 1928, 1723, 1049, 1301, 7035, 2588 and 1616 only
    /// return a filter. Unlisted clients get "" and an untouched table.
    /// </summary>
    protected string RemoveUnwantedBuildings(DataTable dt_buildings, int first_bldg_client_num)
    {
        string building_filter = "";

        //This site's addon adds both the parent district portion and its own portion
        //We only want to keep the 427 portion
        if (first_bldg_client_num == 1105)
        {
            // Rows are marked with Delete during the scan and removed from the table by
            // AcceptChanges after it. For this client, every row whose BuildingClientNumber is not
            // 427 goes.
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // Convert.ToInt16 throws OverflowException for values outside -32768..32767 and
                // InvalidCastException for DBNull, and the exception leaves this method.
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                if (this_bldg_client_num != 427)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
            dt_buildings.AcceptChanges();
            // The clause tests BuildingNumber, while the deletions above tested
            // BuildingClientNumber; the caller applies the clause to its own query.
            building_filter = "WHERE BuildingNumber = 427";
        }
        //Similar to the above
        else if (first_bldg_client_num == 1266)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                if (this_bldg_client_num != 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
            dt_buildings.AcceptChanges();
            building_filter = "WHERE BuildingNumber IN (409)";
        }
        //HS and MS are in the same building
        else if (first_bldg_client_num == 1198)
        {
            // Unlike the two branches above, the matching rows are removed rather than kept: 801,
            // 8103 and 172 go, everything else stays, and no filter is returned.
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                if (this_bldg_client_num == 801 ||
                    this_bldg_client_num == 8103 ||
                    this_bldg_client_num == 172)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
            dt_buildings.AcceptChanges();
        }
        //There are two buildings with no formal number, so some manual work is needed
        else if (first_bldg_client_num == 1339)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                //Remove 999 and 130 and build new values manually
                if (this_bldg_client_num == 999 ||
                    this_bldg_client_num == 130)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
            dt_buildings.AcceptChanges();
            // The list holds numeric literals, so MySQL reads 010 as 10, 020 as 20 and 023 as 23.
            building_filter = "WHERE BuildingNumber IN (010,020,023)";
        }
        //This site has a 30 when it should be 020
        else if (first_bldg_client_num == 2118)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                //Remove 30 and 40 and build new values manually
                if (this_bldg_client_num == 30 ||
                    this_bldg_client_num == 40)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
            dt_buildings.AcceptChanges();
            building_filter = "WHERE BuildingNumber IN (010,020)";
        }
        //This site has a 109F and 409F that we want to merge in with the main buildings
        else if (first_bldg_client_num == 1868)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int this_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[i]["BuildingClientNumber"]);
                // This client loses rows numbered 0, 801 or 806 and keeps all others. The returned
                // clause then limits the caller's query to buildings 109, 209 and 418.
                switch (this_bldg_client_num)
                {
                    case 0:
                    case 801:
                    case 806:
                        dt_buildings.Rows[i].Delete();
                        break;
                }
                
            }
            dt_buildings.AcceptChanges();
            building_filter = "WHERE BuildingNumber IN (109,209,418)";            
        }
        //This site has building conflicts
        else if (first_bldg_client_num == 1036)
        {
            // No rows are deleted for this client or the ones after it; the restriction rests
            // entirely on the returned clause.
            building_filter = "WHERE BuildingNumber IN (10,22,999)";
        }
        //This site has some other building conflicts
        else if (first_bldg_client_num == 1928)
        {
            building_filter = "WHERE BuildingNumber IN (172,209,409,418)";
        }
        //This site sends us a file with way too many buildings
        else if (first_bldg_client_num == 1723)
        {
            building_filter = "WHERE BuildingNumber IN (409)";
        }
        //This site sends us a file with way too many buildings
        else if (first_bldg_client_num == 1049)
        {
            building_filter = "WHERE BuildingNumber IN (109)";
        }
        //This site has ANOTHER mix of building conflicts
        else if (first_bldg_client_num == 1301)
        {
            building_filter = "WHERE BuildingNumber IN (10,30)";
        }
        //This site can't take the new school number we want to give it
        else if (first_bldg_client_num == 7035)
        {
            // NOT IN excludes only the listed building and keeps all others, the opposite of the
            // IN filters above.
            building_filter = "WHERE BuildingNumber NOT IN (7)";
        }
        //This site put 409 teachers in a 418 file, which creates a duplicate
        else if (first_bldg_client_num == 2588)
        {
            building_filter = "WHERE BuildingNumber NOT IN (418)";
        }
        //This site needs to remove buildings so we can build the other portion correctly
        else if (first_bldg_client_num == 1616)
        {
            building_filter = "WHERE BuildingNumber IN (109,209,409)";
        }
        // "" when no branch set a clause, so callers must treat an empty result as no filter.
        return building_filter;
    }
    /// <summary>
    /// Picks the zero-pad width for the building part of generated teacher IDs. It is 4 when any
    /// BuildingNumber in dt_buildings trims to exactly 4 characters, otherwise 3, and client
    /// overrides follow. The overrides come after the scan and win, so client 3082 gets 2 even when
    /// a 4-character building exists. An empty table keeps 3.
    /// </summary>
    protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
    {
        int lpad_length = 3;
        //Check whether any building number has 4 characters (we need to be consistent)
        foreach (DataRow district_building in dt_buildings.Rows)
        {
                // Only a trimmed length of exactly 4 counts; a 5-character number leaves the width
                // at 3.
                if (district_building["BuildingNumber"].ToString().Trim().Length == 4)
                {
                    // One 4-character number is enough, so the scan stops at the first one found.
                    lpad_length = 4;
                    break;
                }
        }
        //IDs for these two could end up being greater than 3 characters
        if (first_bldg_client_num == 1036 || first_bldg_client_num == 1266)
        {
            // Applied after the scan, so these clients get 4 even when every building number has 3
            // characters or fewer.
            lpad_length = 4;
        }
        else if (first_bldg_client_num == 3082)
        {
            lpad_length = 2;
        }
        return lpad_length;
    }
    /// <summary>
    /// Returns an extra condition on t.TeacherNumber for pass number counter. It begins with a
    /// space and AND so it can be appended directly after an existing WHERE condition on alias t.
    /// </summary>
    protected string GetALDENOTeacherFilter(int counter)
    {
        string filter;
        switch (counter)
        {
            case 0:
                filter = " AND t.TeacherNumber <= 100";
                break;
            case 1:
                filter = " AND (t.TeacherNumber BETWEEN 100 AND 149)";
                break;
            case 2:
                filter = " AND (t.TeacherNumber BETWEEN 150 AND 175)";
                break;

            // Any counter other than 0, 1 or 2, negative values included, gets the >= 200 filter.
            default:
                filter = " AND t.TeacherNumber >= 200";
                break;
        }
        return filter;
    }
    /// <summary>
    /// Maps one building number to replacement text: 172 becomes "109", 209 becomes "172", and 409
    /// stays "409". Every other number yields "", which callers must read as no mapping.
    /// </summary>
    protected string GetQuareLorCorrectBuildingNumber(int bldgNum)
    {
        string new_bldg_num = "";
        if (bldgNum == 172)
        {
            new_bldg_num = "109";
        }
        else if (bldgNum == 209)
        {
            new_bldg_num = "172";
        }
        else if (bldgNum == 409)
        {
            new_bldg_num = bldgNum.ToString();
        }
        return new_bldg_num;
    }
    /// <summary>
    /// Returns how many passes a teacher loop makes. Normally that is one per row of dt, but the
    /// listed clients are fixed at 1 or 2 whatever dt holds.
    /// </summary>
    protected int GetTeacherLoopCount(DataTable dt, int first_bldg_client_num)
    {
        // The default is the row count, so an unlisted client with an empty dt gets 0 passes.
        int teachers_loop_count = dt.Rows.Count;
        switch (first_bldg_client_num)
        {
            //Teacher Uploads were the same as Section uploads for these sites
            case 1198:
            case 1421:
            case 1868:
            case 2196:
                // Replaces the row count outright, so these clients get exactly one pass whether
                // dt holds more rows or none.
                teachers_loop_count = 1;
                break;
            //School of record does not count for Blue Ribbon uploads
            case 1025:
            case 1032:
            case 1034:
            case 1036:
            case 1079:
            case 1121:
            case 1130:
            case 1163:
            case 1173:
            case 1203:
            case 1301:
            case 1339:
            case 1369:
            case 1407:
            case 1479:
            case 1496:
            case 1508:
            case 1539:
            case 1616:
            case 1617:
            case 1632:
            case 1717:
            case 1773:
            case 1785:
            case 1869:
            case 1928:
            case 1945:
            case 1998:
            case 2278:
            case 2588:      
            case 2647:  
            case 2697:
            case 2835:
            case 2977:
            case 2985:
            case 3077:
            case 7029:
            case 7035:
            case 7079:
            case 7152:
            case 7170:
            case 7212:
            case 7231:
            case 7252:
            case 7264:
                // These clients get exactly two passes regardless of dt's row count.
                teachers_loop_count = 2;
                break;
        }
        return teachers_loop_count;
    }

    /// <summary>
    /// Removes rows from dt_buildings by School_id, per client, once the building file has been
    /// produced. Most branches delete named School_id values, but clients 1609, 1785, 2379, 1198
    /// and 1120 keep only the listed values and drop the rest. Every unlisted client falls into the
    /// final branch, which drops rows with School_id 0. Rows are marked with Delete and all removed
    /// by the single AcceptChanges at the end.
    /// </summary>
    protected void RemoveUnwantedBuildingsAfterSendingBuildingFile(DataTable dt_buildings, int first_bldg_client_num)
    {
        if (first_bldg_client_num == 2106)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // Convert.ToInt16 turns text such as "020" into 20, so rows are compared by
                // numeric value. Text that is not a number throws, and the exception leaves this
                // method.
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 2)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //HS and MS still in same building, but want to send same files for both
        else if (first_bldg_client_num == 2260)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //There is a Day School in the files sent by this site
        else if (first_bldg_client_num == 3028)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 1409)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //There is a Day School in this site's files
        else if (first_bldg_client_num == 1445)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 436)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site was not sending the building information we wanted, so it's handled manually
        else if (first_bldg_client_num == 1330)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 1609)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                // Keep-only rule: every School_id except 109 is deleted for this client.
                if (school_id != 109)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 2293)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 802 ||
                    school_id == 803)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 1076)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 18 ||
                    school_id == 60)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site has all of its 801 students assigned to HS Admin (801)
        else if (first_bldg_client_num == 1741)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 801)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site defines one building as 803, and another as 802
        else if (first_bldg_client_num == 1605)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 803)
                {
                    //No real impact since these buildings aren't in the actual files, but
                    //this is here anyways
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 2656)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site's file assigns all 436 students to 409
        else if (first_bldg_client_num == 1039)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 436)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This is the only client with a Day School file
        else if (first_bldg_client_num == 2650)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //If this site wants to send a Day School file, it can
        else if (first_bldg_client_num == 1029)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site decided to send building links for lots of extra buildings, where some are inaccurate
        else if (first_bldg_client_num == 1785)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                // The listed cases only break, which keeps those rows; the default deletes every
                // other School_id.
                switch (school_id)
                {
                    case 109:
                    case 209:
                    case 409:
                    case 418:
                        break;
                    default:
                        dt_buildings.Rows[i].Delete();
                        break;
                }

            }
        }
        //This site sends the School of Record file
        else if (first_bldg_client_num == 1482)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site uploads a file for the Secondary Annex they aren't supposed to
        else if (first_bldg_client_num == 1617)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 427 ||
                    school_id == 432)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //A middle school is included in this district's uploaded file
        //gotta block it out
        else if (first_bldg_client_num == 1439)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 2122)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 2)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //Another school is included in this site's uploaded file, gotta block it out
        else if (first_bldg_client_num == 2645)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 409)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 2014)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site got their files mixed
        else if (first_bldg_client_num == 2379)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                switch (school_id)
                {
                    case 109:
                    case 218:
                    case 409:
                    case 418:
                    case 118:
                        break;

                    default:
                        dt_buildings.Rows[i].Delete();
                        break;
                }
            }
        }
        //This site sends 150 instead of 001
        else if (first_bldg_client_num == 1069)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 150)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site sends Blank instead of 20
        else if (first_bldg_client_num == 1316)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        else if (first_bldg_client_num == 1220)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 418)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site sends some teachers to the wrong building
        else if (first_bldg_client_num == 1198)
        {
            // Client 1198 is also handled in RemoveUnwantedBuildings, which matches on
            // BuildingClientNumber; this branch matches on School_id and keeps only the listed
            // values.
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                switch (school_id)
                {
                    case 109:
                    case 218:
                    case 418:
                    case 409:
                        break;

                    default:
                        dt_buildings.Rows[i].Delete();
                        break;
                }

            }
        }
        else if (first_bldg_client_num == 1120)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                // Keep-only rule: every School_id other than 20 is deleted.
                if (school_id != 20)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        //This site defines one building as only 004, don't want accidental upload for 003
        else if (first_bldg_client_num == 1621)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                switch (school_id)
                {
                    case 3:
                        dt_buildings.Rows[i].Delete();
                        break;
                }
            }
        }
        else
        {
            //All other clients
            //Use this in place of else so that safety mechanism is in place for all else
            //This way if a new bad building number appears the section file doesn't break
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // Clients with no branch of their own only lose rows whose School_id is 0.
                int school_id = Convert.ToInt16(dt_buildings.Rows[i]["School_id"]);
                if (school_id == 0)
                {
                    dt_buildings.Rows[i].Delete();
                }
            }
        }
        // Commits the deletions of whichever branch ran. Because of the final else some branch
        // always runs, so this also commits the default School_id 0 removal.
        dt_buildings.AcceptChanges();
    }
    /// <summary>
    /// Rewrites Teacher_id values in dt_sections so each matches a teacher in dt_teachers with the
    /// same number once the building prefix is removed. Each section ID is stripped by the rule for
    /// special_client_id, and dt_teachers is searched with LIKE on the remainder. The first
    /// candidate whose own stripped value is equal and whose full ID differs replaces the section's
    /// ID. dt_teachers is only read.
    /// </summary>
    protected void MatchTeacherIDsInSectionsFile(DataTable dt_teachers, DataTable dt_sections, int special_client_id, int first_bldg_client_num)
    {
        //BBG Files for this site
        if (first_bldg_client_num == 1339)
        {
            // Client 1339 is forced to category 99 whatever was passed in. CheckSpecialClient
            // never returns 99, and 99 has its own length-based stripping rule below.
            special_client_id = 99;
        }
        string teacher_id = "";
        string alternate_id = "";
        // Despite its name, teacher is a row of dt_sections. Its Teacher_id cell is overwritten in
        // place, which foreach over Rows allows because the collection itself does not change.
        foreach (DataRow teacher in dt_sections.Rows)
        {
            teacher_id = teacher["Teacher_id"].ToString();
            switch (special_client_id)
            {
                    //General case; just remove leading 001
                case 0:
                    // Drops the first three characters, so "001045" becomes "045". An ID shorter
                    // than three characters makes Substring throw ArgumentOutOfRangeException.
                    alternate_id = teacher_id.Substring(3, teacher_id.Length - 3);
                    break;
                    //TeacherID starts with T; try to match only the integer portion of the name
                case 1:
                    // Drops only the leading character, so "T045" becomes "045".
                    alternate_id = teacher_id.Substring(1, teacher_id.Length - 1);
                    break;
                    //For this site the correct format is 001 + 6-character teacher number - first 2 chars, so just remove 3-char building portion
                case 7:
                    alternate_id = teacher_id.Substring(3, teacher_id.Length - 3);
                    break;
                    //BBGs
                case 99:
                    // Five-character IDs are read as a 2-character building plus the number, so
                    // "10045" gives "045". Any other length drops three characters, so "001045"
                    // also gives "045".
                    if (teacher_id.Length == 5)
                    {
                        //2-Character Building Number
                        alternate_id = teacher_id.Substring(2, teacher_id.Length - 2);
                    }
                    else
                    {
                        //3-Character Building Number
                        alternate_id = teacher_id.Substring(3, teacher_id.Length - 3);
                    }
                    break;
            }
            // LIKE with % on both sides finds every teacher whose Teacher_id contains the stripped
            // value anywhere, so "045" also matches "104512". The exact comparison below narrows
            // these candidates down.
            DataRow[] matches = dt_teachers.Select(@"Teacher_id LIKE '%" + alternate_id + "%'");
            if (matches.Length > 0)
            {
                {
                    for (int i = 0; i < matches.Length; i++)
                    {
                        string match_teacher_id = matches[i]["Teacher_id"].ToString();
                        string actual_teacher_id = "";
                        // Each candidate is stripped with the same rule as the section ID, so the
                        // suffixes are compared like for like.
                        switch (special_client_id)
                        {
                            case 0:
                                actual_teacher_id = match_teacher_id.Substring(3, match_teacher_id.Length - 3);
                                break;
                            case 1:
                                actual_teacher_id = match_teacher_id.Substring(1, match_teacher_id.Length - 1);
                                break;
                            case 7:
                                actual_teacher_id = match_teacher_id.Substring(3, match_teacher_id.Length - 3);
                                break;
                            case 99:
                                if (match_teacher_id.Length == 5)
                                {
                                    //2-Character Building Number
                                    actual_teacher_id = match_teacher_id.Substring(2, match_teacher_id.Length - 2);
                                }
                                else
                                {
                                    //3-Character Building Number
                                    actual_teacher_id = match_teacher_id.Substring(3, match_teacher_id.Length - 3);
                                }
                                break;
                        }
                        // The first test skips a teacher that already has exactly this ID, so a
                        // section that already matches is left as it is. The second test requires
                        // the suffixes to be equal, not just contained one in the other.
                        if (match_teacher_id != teacher_id &&
                            alternate_id == actual_teacher_id)
                        {
                            // Example, category 0: section "001045" strips to "045". Teacher
                            // "002045" matches the LIKE, also strips to "045" and differs from
                            // "001045", so the section now holds "002045".
                            teacher["Teacher_id"] = match_teacher_id;
                            // Stops at the first qualifying teacher; when several share the
                            // suffix, the one Select returned first wins.
                            break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// True for the listed first building client numbers and false for any other.
    /// </summary>
    protected bool IsNeedToFixTeacherIDField(int first_building_client_num)
    {
        bool this_needs_fix;
        switch (first_building_client_num)
        {
                //Blue Ribbons are in a different format in Buildings AND Teachers file, so a quick find/replace is needed
            case 1025:
            case 1032:
            case 1034:
            case 1036:
            case 1079:
            case 1121:
            case 1130:
            case 1163:
            case 1173:
            case 1203:
            case 1259:
            case 1301:
            case 1339:
            case 1369:
            case 1407:
            case 1479:
            case 1496:
            case 1508:
            case 1511:
            case 1539:
            case 1632:
            case 1717:
            case 1773:
            case 1869:
            case 1928:
            case 1945:
            case 1998:
            case 2278:
            case 2647:
            case 2693:
            case 2697:
            case 2835:
            case 2977:
            case 2985:
            case 3077:
            case 7079:
            case 7133:
            case 7152:
            case 7170:
            case 7189:
            case 7212:
            case 7218:
            case 7221:
            case 7225:
            case 7231:
            case 7252:
                // This list overlaps with the two-pass list in GetTeacherLoopCount but is not the
                // same: 1259 and 1511 appear only here.
                this_needs_fix = true;
                break;
            default:
                this_needs_fix = false;
                break;
        }
        return this_needs_fix;
    }
    /// <summary>
    /// Prefixes a zero to a fixed set of Teacher_id values, so "10007" becomes "010007". Matching
    /// is on the exact string, so other rows are untouched. A second call changes nothing, since
    /// "010007" is not in the list.
    /// </summary>
    protected void FixValbeLiaTeachers(DataTable dt_teachers)
    {
        //Have to change specific teachers
        //This site wants us to fix, no files we can actually create from the source data (no building file, and attendance is stored differently)
        //This is a very manual fix process
        foreach (DataRow teacher in dt_teachers.Rows)
        {
            string teacher_id = teacher["Teacher_id"].ToString();
            bool need_to_fix = false;
            switch (teacher_id)
            {
                case "10007":
                    need_to_fix = true;
                    break;
                case "10011":
                    need_to_fix = true;
                    break;
                case "10015":
                    need_to_fix = true;
                    break;
                case "10016":
                    need_to_fix = true;
                    break;
                case "10019":
                    need_to_fix = true;
                    break;
                case "10021":
                    need_to_fix = true;
                    break;
                case "10023":
                    need_to_fix = true;
                    break;
                case "10036":
                    need_to_fix = true;
                    break;
                case "10204":
                    need_to_fix = true;
                    break;
                case "10228":
                    need_to_fix = true;
                    break;
                case "10403":
                    need_to_fix = true;
                    break;
                case "10416":
                    need_to_fix = true;
                    break;
                case "10430":
                    need_to_fix = true;
                    break;
            }
            if (need_to_fix)
            {
                // The prefix is added to the text read from the row, so the new value is always
                // one character longer than the old one.
                teacher["Teacher_id"] = "0" + teacher_id;
            }
        }
    }
    /// <summary>
    /// Moves three specific Teacher_id values between the "04" and "03" prefixes: "040014" becomes
    /// "030014", "040010" becomes "030010", and "030008" becomes "040008". Each row is tested once
    /// against its original value, so a rewritten ID is not changed back in the same pass.
    /// </summary>
    protected void FixZalvaTraTeachers(DataTable dt_teachers)
    {
        //Have to change specific teachers
        //Options are still overwritten with database values when this occurs
        //But need to move some teachers to a different building
        foreach (DataRow teacher in dt_teachers.Rows)
        {
            string teacher_id = teacher["Teacher_id"].ToString();
            bool need_to_fix = false;
            switch (teacher_id)
            {
                case "040014":
                    need_to_fix = true;
                    teacher_id = "030014";
                    break;
                case "040010":
                    need_to_fix = true;
                    teacher_id = "030010";
                    break;
                case "030008":
                    need_to_fix = true;
                    teacher_id = "040008";
                    break;
            }
            // Rows whose ID is not one of the three keep their value; only matched rows are
            // written back.
            if (need_to_fix)
            {
                teacher["Teacher_id"] = teacher_id;
            }
        }
    }
    /// <summary>
    /// Makes two passes over dt_teachers. The first puts the three listed teachers in School_id
    /// "001"; the second deletes extra rows that share a Teacher_id. AcceptChanges at the end
    /// removes the deleted rows from the table.
    /// </summary>
    protected void FixNorlanixTeachers(DataTable dt_teachers)
    {
        //These teachers are already in the right building, just two entered from different buildings
        //So switch to one so there's no duplication
        string right_building = "";
        foreach (DataRow teacher in dt_teachers.Rows)
        {
            string teacher_id = teacher["Teacher_id"].ToString();
            bool need_to_fix = false;

            // Exact matches only. right_building is set only here, so every row written below gets
            // "001".
            if (teacher_id == "T007" || teacher_id == "T099" || teacher_id == "T011")
            {
                right_building = "001";
                need_to_fix = true;
            }
            if (need_to_fix)
            {
                // Both copies of a listed teacher end up at "001", so in the second pass neither
                // copy is at "002" and the first row Select returns is the one deleted.
                teacher["School_id"] = right_building;
            }
        }
        for (int i = 0; i < dt_teachers.Rows.Count; i++)
        {
            // Skips rows deleted earlier in this loop; reading a field of a deleted row would
            // throw DeletedRowInaccessibleException.
            if (dt_teachers.Rows[i].RowState != DataRowState.Deleted)
            {
                string teacher_id = dt_teachers.Rows[i]["Teacher_id"].ToString();
                // DataTable.Select without a row-state argument returns current rows only, so rows
                // deleted on earlier iterations are not counted again.
                DataRow[] teachers = dt_teachers.Select("Teacher_id = '" + teacher_id + "'");
                if (teachers.Length > 1)
                {
                    string teacher_building1 = teachers[0]["School_id"].ToString();
                    string teacher_building2 = teachers[1]["School_id"].ToString();
                    int index;
                    // Only the first two matches are compared. If the first is at "002" the second
                    // is deleted, otherwise the first is. So T050 listed at "001" then "002" loses
                    // its "001" row, and listed at "002" then "001" it also loses the "001" row.
                    if (teacher_building1 == "002")
                    {
                        index = dt_teachers.Rows.IndexOf(teachers[1]);
                    }
                    else
                    {
                        index = dt_teachers.Rows.IndexOf(teachers[0]);
                    }
                    dt_teachers.Rows[index].Delete();
                }
            }
        }
        // Removes the rows deleted in the duplicate pass, so callers no longer see them in
        // dt_teachers.Rows.
        dt_teachers.AcceptChanges();
    }
}
