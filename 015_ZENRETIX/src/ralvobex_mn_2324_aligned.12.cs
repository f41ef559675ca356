/*
 * Reads the rows for one school year from MySQL and hands them, one building or one student at a
 * time, to the SendOne… helpers that do the actual sending through the RalvoBex client
 * configuration. The building-driven senders (sections, sessions, staff-section associations) read
 * the year's static_buildings table and call their helper once per building. The student-driven
 * senders read the year's Students table joined to StuContactRefOther. Most of them also check
 * each student's BuildingNumber against static_buildings and send only matched students. One
 * detail table, dt_detail, is passed by reference into every helper, so all calls add to a single
 * running log. Methods marked Obsolete with the error flag cannot be called from compiled code,
 * and several bodies return without doing anything.
 */
using System;
using System.Text;

public partial class ralvobex_mn_2324_aligned:ralvobex_zenretix
{
    //tested ok - removed 20230316 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllPostGraduateActivities(MySql.Data.MySqlClient.MySqlConnection myConnection, 
                                            ref System.Data.DataTable dt_AllDescriptors
                                             , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // The Obsolete attribute above has its error flag set to true, so any call site fails to
        // compile; the body only returns and never touches the connection, the descriptors table
        // or dt_detail.
        return;
     }

    //tested ok - removed 20230316 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllProgram_ModalityOfLearning(MySql.Data.MySqlClient.MySqlConnection myConnection, 
                                            ref System.Data.DataTable dt_AllDescriptors
                                             , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Same pattern as the stub above: the compile-time Obsolete error blocks every caller, and
        // the body returns immediately with dt_detail left unchanged.
        return;
     }
    //Works really well, pretty quick. 
    public static void SendAllSections(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        //11/16/2020 - changed to thread safe

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // IFNULL gives dbBldgNum the DbBuildingNumber value, or BuildingNumber when
        // DbBuildingNumber is NULL. For example, a row with BuildingNumber 12 and DbBuildingNumber
        // NULL yields dbBldgNum 12, so both numbers handed to the helper are 12. The table name
        // comes from the year helper, so each yearXXYY reads its own buildings table.
        System.Data.DataTable dt_local_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;", myConnection);

        // With an empty buildings table the count is zero, the loop below is skipped, and no
        // section is sent for any building.
        int NoOfBuildings = dt_local_building.Rows.Count;

        if (NoOfBuildings > 0)
        {
            // Buildings are processed one after another in the order the query returns them. Each
            // call adds its own lines to the same dt_detail, so the detail log lists the sections
            // building by building.
            for (int iLcv = 0; iLcv < NoOfBuildings; iLcv++)
            {
                // Convert.ToInt16 accepts only values from -32768 to 32767. A larger building
                // number, or a NULL in both columns, throws here and ends the whole loop, so later
                // buildings are not sent.
                int local_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["dbBldgNum"]);
                int zenretix_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["BuildingNumber"]);

                // The zenretix number comes before the local number in the argument order. Swapping
                // them sends under the wrong building.
                ralvobex_mn_2324_aligned.SendOneBuildingSections(myConnection, zenretix_building_number, local_building_number, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }
        // Nothing is returned to the caller. The only visible results are whatever
        // SendOneBuildingSections sent and the lines it wrote into dt_detail.
        return;
    }
    
    //tested ok 
    public static void SendAllSessions(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        //11/16/2020 - changed to thread safe

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Same building query as the section sender; it runs again here because each sender reads
        // the buildings table independently instead of sharing a cached copy.
        System.Data.DataTable dt_local_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;", myConnection);

        // A zero count means the year's buildings table is empty and no session is sent.
        int NoOfBuildings = dt_local_building.Rows.Count;
        
        if (NoOfBuildings > 0)
        {
            // One SendOneBuildingSessions call per building, in query order, all writing into the
            // same dt_detail.
            for (int iLcv = 0; iLcv < NoOfBuildings; iLcv++)
            {
                // dbBldgNum already has the BuildingNumber fallback applied by IFNULL, so it is
                // only NULL when both columns are NULL, and then the conversion throws.
                int local_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["dbBldgNum"]);
                int zenretix_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["BuildingNumber"]);

                // The argument order matches the section call above: connection, zenretix number,
                // local number, year, client configuration, detail table.
                SendOneBuildingSessions(myConnection, zenretix_building_number, local_building_number, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }
        // The method ends once every building has been handed to its helper; any failure inside a
        // helper propagates out and stops the remaining buildings.
        return;
    }

    //20230320 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStaffCohortAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , string login_user

                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Compile-time Obsolete stub; its login_user parameter and every other argument are
        // ignored because the body only returns.
        return;
    }

    //removed 20230316 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStaffEdOrgContactAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , ref System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Obsolete stub with the error flag set; no call can compile, and the body returns without
        // reading dt_AllDescriptors.
        return;
    }

    //removed 20230316 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStaffEducationOrganizationAssignmentAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Obsolete stub: returns at once, so no assignment association is sent and dt_detail gets
        // no line.
        return;
    }

    //removed 20230316 - not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStaffEducationOrganizationContactAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , ref System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Obsolete stub with the same signature shape as the other descriptor-taking stubs; it
        // returns without work.
        return;
    }

    //tested ok - 20230316 
    public static void SendAllStaffSchoolAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , ref System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // This method carries no Obsolete attribute, so callers compile and run it, but it returns
        // immediately. No staff-school association is sent, and neither dt_AllDescriptors nor
        // dt_detail changes.
        return;
    }

    //tested ok without time to run with full roster (7 buildings)
    //Works really well pretty quick 
    public static void SendAllStaffSectionAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        //11/16/2020 - changed to thread safe

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Builds the same building list as the section and session senders, with dbBldgNum falling
        // back to BuildingNumber through IFNULL.
        System.Data.DataTable dt_local_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;", myConnection);
        
        // An empty list skips both the per-building loop and the timestamp update below, so the
        // timestamp is only written when at least one building exists.
        int NoOfBuildings = dt_local_building.Rows.Count;
        
        if (NoOfBuildings > 0)
        {
            // One SendOneBuildingStaffSectionAssociations call per building row, in query order,
            // sharing dt_detail.
            for (int iLcv = 0; iLcv < NoOfBuildings; iLcv++)
            {
                // The conversion throws if the value is outside the 16-bit range or NULL in both
                // columns, ending the run before the timestamp is written.
                int local_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["dbBldgNum"]);
                int zenretix_building_number = Convert.ToInt16(dt_local_building.Rows[iLcv]["BuildingNumber"]);

                // Arguments go in the same order as the section and session calls: zenretix number
                // before local number.
                SendOneBuildingStaffSectionAssociations(myConnection, zenretix_building_number, local_building_number, yearXXYY, clientConfigV7, ref dt_detail);
            }
            // The year passed to SetTimeStamp is "20" followed by the first two characters of
            // yearXXYY. For example, "2324" gives "2023" and then 2023. A yearXXYY shorter than
            // two characters makes Substring throw. The timestamp is written only after the loop
            // finishes without an exception.
            ralvobex_zenretix.SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection);
        }

        // Control returns to the caller after the timestamp step; a zero-building year returns
        // without any send and without a timestamp.
        return;
    }

    /// <summary>
    /// Reads every reportable student for the year and sends each student whose BuildingNumber
    /// matches a row in static_buildings. Before the students, it writes one "Building n" line per
    /// building into dt_detail. Students with no matching building get a no-match line instead of
    /// being sent.
    /// </summary>
    public static void SendAllStudent21stCenturyLearningCenterGrantProgramAssociations
                                            (MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // The Students table name depends on yearXXYY, while the contacts table name below is
        // fixed and shared by every year.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        // StuContactRefOther is not year-scoped, so the same contact row is joined no matter which
        // year is being sent.
        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        // Several selected columns (IsMember, BirthDate, names, Grade, LocalId, Gender) are read
        // into the row set but only StuRefNum, BuildingNumber, DbBuildingNumber and StateId are
        // used by the loop below.
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        // Date_Format renders the birth date as month/day/four-digit year, for example 03/07/2012.
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        // IFNULL turns a missing middle name into an empty string, so the column is never NULL.
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        // Any Gender value other than 'M', including NULL, comes back as 'Female'.
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        // LEFT JOIN keeps students with no contact row; their StateId is then NULL and reads as an
        // empty string below. A student with two contact rows appears twice and is sent twice.
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        // Only students flagged IsIncludeInStateReporting = 1 are read, and grade 98 is excluded
        // by the next condition.
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        // Ordering groups the students by building, then grade and name, which sets the order of
        // sends and detail lines.
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Runs the student query on the caller's connection; the whole result set is held in
        // memory before any send starts.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Building list used both for the "Building n" header lines and as the lookup table for
        // matching each student's building.
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        // If no buildings exist, no header lines are written, and every student later falls into
        // the no-match branch.
        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                // The local number is read here but only the zenretix BuildingNumber appears in
                // the header line.
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // Writes a header line such as "Building 12" into dt_detail. All header lines come
                // before any student line, not interleaved with the students of each building.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            // AcceptChanges marks the freshly loaded rows as unchanged; the table is only read
            // afterwards by Select.
            dt_zenretix_building.AcceptChanges();
        }

        short i_showVSE;
        // The loop counter is a short, one iteration per student row in the query's building,
        // grade and name order.
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            // DbBuildingNumber is read straight from the student row with no IFNULL, so a NULL
            // becomes an empty string and the Convert.ToInt16 below throws FormatException,
            // stopping the remaining students.
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            // Both numbers go through Convert.ToInt16, so either one being non-numeric or above
            // 32767 throws, even though only the local number is passed on.
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            // StateId is the MarssAlternateID from the joined contact row, or an empty string when
            // the student has no contact row.
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // The filter text has the form "BuildingNumber = '12'", matching the student's
            // zenretix building against the BuildingNumber column of the buildings table.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            // Any match is enough; the content of the found rows is not used, only whether at
            // least one exists.
            if (foundRows_building.Length > 0)
            {
                // The local building is passed as a string that went through a short, so leading
                // zeros are dropped. For example, "007" becomes 7 and then "7".
                SendOneStudent21stCenturyLearningCenterGrantProgramAssociations
                                          (myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // Unmatched students are logged with the exact filter text, for example "Student's
                // Building with no match: BuildingNumber = '40'", and are not sent.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }

   //removed - 20230316 - not used in MN 
 //not sent - 20230316 not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentAcademicRecords(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string grade_level
                                            , string grade_level_cutoff
                                            , ref System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
       // Compile-time Obsolete stub; grade_level and grade_level_cutoff are never read.
       return;
    }

    /// <summary>
    /// Same flow as the 21st Century sender above (student query, building header lines, match
    /// check, one send per matched student), but each matched student goes to
    /// SendOneStudentADSISProgramAssociations. The extra dt_summary parameter is accepted by
    /// reference but nothing in this body reads or changes it.
    /// </summary>
    public static void SendAllStudentADSISProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_summary
                                            , ref System.Data.DataTable dt_detail)
    {

        // The Students table for yearXXYY; the contacts table that follows is not year-scoped.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        // The SELECT text is the same as in the other program-association senders. A column change
        // here must be mirrored in each of them separately.
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        // StateId from the LEFT JOIN: NULL, which reads as an empty string, for students without a
        // contact row.
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Full student list for the year, read once before any sending.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Buildings for the year, used for the header lines and the match check.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // One "Building n" header line per building, written before any student is
                // processed.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        // Short loop counter over the student rows, in building, grade and name order.
        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            // NULL DbBuildingNumber reads as an empty string, and the next conversion then throws
            // FormatException.
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Matches the student's BuildingNumber against the year's buildings list.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Passes StateId, StuRefNum and the local building number (leading zeros dropped
                // by the short round trip) to the ADSIS helper, which writes its own lines to
                // dt_detail.
                SendOneStudentADSISProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // Students whose building is missing from static_buildings are logged and skipped.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }

    /// <summary>
    /// Sends CEIS program associations by the same student-by-student flow. It first writes the
    /// building headers into dt_detail, then sends each student whose BuildingNumber is in
    /// static_buildings. Every other student gets a no-match line.
    /// </summary>
    public static void SendAllStudentCEISProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref  System.Data.DataTable dt_detail)
    {
        // Year-specific Students table; a yearXXYY with no such table makes the query call below
        // fail.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        // The LEFT JOIN on StuRefNum repeats a student once per contact row, so duplicates in the
        // contacts table mean duplicate sends.
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Student rows ordered by building, grade and name, loaded fully before sending starts.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Building rows, with dbBldgNum falling back to BuildingNumber through IFNULL.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // One header line per building; with no buildings, nothing is written and every
                // student becomes a no-match line.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            // Local building number from the student row, with no NULL fallback in this query.
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Lookup text for the zenretix building of the current student.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Sends one student to the CEIS helper; any exception it raises stops the loop for
                // every later student.
                SendOneStudentCEISProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // A no-match line records the filter text so the missing building number can be
                // found in the log.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }

    //removed 20230316 not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentCohortAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , string login_user

                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Compile-time Obsolete stub that ignores login_user and returns.
        return;
    }
    
    //not sent - 20230316 not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentCourseTranscripts(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string grade_level
                                            , string grade_level_cutoff
                                            , ref System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref System.Data.DataTable dt_detail)
    {
        // Obsolete stub; grade_level, grade_level_cutoff and the descriptors table are not read.
        return;
    }
    /// <summary>
    /// Sends early-childhood screening associations. It runs the shared student query, writes one
    /// "Building n" header per building, then calls the per-student helper for each student whose
    /// BuildingNumber is in the year's buildings list.
    /// </summary>
    public static void SendAllStudentEarlyChildhoodScreeningProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Students table for the requested year; the contacts table name is fixed.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        // Birth date formatted as mm/dd/yyyy by MySQL before it reaches the DataTable.
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        // Only reportable students are read, and the following condition leaves out grade 98.
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Student list, loaded once per call.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Buildings list for the header lines and match check.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // Header lines all go in before any student line.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        // One pass per student row.
        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            // The zenretix building from the student row is what the match below uses.
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Filter text that checks the student's zenretix building against static_buildings.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Hands the matched student to the early-childhood helper along with the local
                // building number as a short-normalised string.
                SendOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // Logs and skips a student whose building number has no row in static_buildings.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }
    
    //everything ok and EO's now pulled off the site - 20230316
    public static void SendAllStudentEducationOrganizationAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , int client_number
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , string grade_level
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Unlike the program-association senders, this one has no building header lines and no
        // match check: every student row is sent. An optional grade filter narrows the rows first,
        // and client_number is passed through to the per-student helper.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";
        string extraSQL2 =  "";
        // The literal "ALL" leaves the grade unfiltered. Any other value, including null, adds a
        // grade condition.
        if (grade_level != "ALL"){
            // The value is escaped by MySqlHelper.EscapeString and null becomes an empty string.
            // For example, grade_level "05" adds " AND s.Grade='05' ", and null adds " AND
            // s.Grade='' ", which matches only an empty grade.
            extraSQL2 = " AND s.Grade='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grade_level ?? "") + "' ";
        }

        // This query adds IsPrivateSchoolChoiceProgramParticipant to the usual column list and
        // places extraSQL2 between the grade-98 exclusion and the ORDER BY.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum , s.IsMember , s.IsPrivateSchoolChoiceProgramParticipant , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender , scro.MarssAlternateID AS StateId " + " From " + table_name_students + " s " + " LEFT JOIN " + table_name_contacts + " scro " + " ON scro.StuRefNum = s.StuRefNum " + " WHERE s.IsIncludeInStateReporting = 1 " + " AND s.Grade!=98 " + extraSQL2 + " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + ", '' AS Inclusion" + " FROM " + table_name_static_buildings + " b;";

        short i_showVSE;
        // Every student row returned is sent, in building, grade and name order.
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();
            // In this method the first short holds BuildingNumber and the second holds
            // DbBuildingNumber, the opposite of the column-to-name pairing used in the other
            // senders. A NULL in either column makes Convert.ToInt16 throw.
            short local_building_number_as_a_short_int = Convert.ToInt16(dt_SQL_data.Rows[i_showVSE]["BuildingNumber"]);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"]);
            // The per-student helper takes BuildingNumber, then DbBuildingNumber, then StateId and
            // StuRefNum, followed by the year, the client number and the configuration.
            SendOneStudentEducationOrganizationAssociation(myConnection, local_building_number_as_a_short_int, zenretix_building_number_as_a_short_int, stateId, stuRefNum, yearXXYY, client_number, clientConfigV7, ref dt_detail);
        }
    }
    /// <summary>
    /// Sends gifted and talented associations by the shared flow: student query, building header
    /// lines, then one helper call per student whose building matches. The dt_summary parameter is
    /// taken by reference but not read in this body.
    /// </summary>
    public static void SendAllStudentGiftedTalentedProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref   System.Data.DataTable dt_summary
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Year-specific Students table.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        // StateId comes from the contacts table and is empty for students without a contact row.
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Student rows loaded in full before the loop.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Building rows used for headers and matching.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // Writes "Building n" for each building ahead of the student lines.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        // Iterates the students in query order.
        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            // Zenretix building used for the match; the local one is what gets sent.
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Lookup against the year's building list.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Sends one student to the gifted and talented helper.
                SendOneStudentGiftedTalentedProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // No-match line for a student whose building is not in static_buildings.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }

    /// <summary>
    /// The error flag on Obsolete stops any call from compiling, so the full body below, which
    /// follows the shared student flow with the homeless helper, never runs from compiled code.
    /// </summary>
    [Obsolete("Not Used in MN", true)]
    public static void SendAllStudentHomelessProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Same year-specific Students table and fixed contacts table as the other senders.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        StringBuilder sb_SQL_data = new StringBuilder();
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Student list for the year.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Buildings list for headers and matching.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // Header line per building.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        // Per-student pass in building, grade and name order.
        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Match text on the zenretix building number.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Would send each matched student to the homeless program helper.
                SendOneStudentHomelessProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref dt_detail);

            }
            else
            {
                // Unmatched students are logged rather than sent.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }

    /// <summary>
    /// Sends language instruction associations. It differs from the other program senders only by
    /// loading the descriptors cache for the year once. The same table is then passed by reference
    /// to every per-student call.
    /// </summary>
    public static void SendAllStudentLanguageInstructionProgramAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Year-specific Students table; the descriptor cache below is loaded for the same year.
        string table_name_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string table_name_contacts = "StuContactRefOther";

        //load descriptors 


        System.Data.DataTable dt_AllDescriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        // The descriptors are loaded before the student query, so a failure there stops the method
        // before any student is read.
        StringBuilder sb_SQL_data = new StringBuilder();
        sb_SQL_data.Append("Select s.StuRefNum ");
        sb_SQL_data.Append(", s.IsMember ");
        sb_SQL_data.Append(", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate ");
        sb_SQL_data.Append(", s.BuildingNumber ");
        sb_SQL_data.Append(", s.DbBuildingNumber ");
        sb_SQL_data.Append(", s.Grade ");
        sb_SQL_data.Append(", s.LastName ");
        sb_SQL_data.Append(", s.FirstName ");
        sb_SQL_data.Append(", IFNULL(s.MiddleName, '') AS MiddleName ");
        sb_SQL_data.Append(", IFNULL(s.SuffixName, '') AS SuffixName ");
        sb_SQL_data.Append(", s.StudentID AS LocalId ");
        sb_SQL_data.Append(", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender ");
        sb_SQL_data.Append(", scro.MarssAlternateID AS StateId ");
        sb_SQL_data.Append(" From " + table_name_students + " s ");
        sb_SQL_data.Append(" LEFT JOIN " + table_name_contacts + " scro ON scro.StuRefNum = s.StuRefNum ");
        sb_SQL_data.Append(" WHERE s.IsIncludeInStateReporting = 1 ");
        sb_SQL_data.Append(" AND s.Grade!=98 ");
        sb_SQL_data.Append(" ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;");

        // Student rows loaded once.
        System.Data.DataTable dt_SQL_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb_SQL_data.ToString(), myConnection);

        string table_name_static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string sql = "SELECT b.BuildingNumber" + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " + " FROM " + table_name_static_buildings + " b;";

        // Buildings for headers and the match check.
        System.Data.DataTable dt_zenretix_building = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        int NoOfBuildings = dt_zenretix_building.Rows.Count;
        if (NoOfBuildings > 0)
        {
            for (int i_lcv = 0; i_lcv < NoOfBuildings; i_lcv++)
            {
                string local_building_number = dt_zenretix_building.Rows[i_lcv]["dbBldgNum"].ToString();
                string zenretix_building_number = dt_zenretix_building.Rows[i_lcv]["BuildingNumber"].ToString();
                // Header line per building, all before any student line.
                IxteZa.Reporting.addSummaryLineToDetail("Building " + zenretix_building_number, ref dt_detail, "001", true);
            }
            dt_zenretix_building.AcceptChanges();
        }

        // One helper call or one no-match line per student row.
        short i_showVSE;
        for (i_showVSE = 0; i_showVSE < dt_SQL_data.Rows.Count; i_showVSE++)
        {
            string stuRefNum = dt_SQL_data.Rows[i_showVSE]["StuRefNum"].ToString();
            string local_building_number = dt_SQL_data.Rows[i_showVSE]["DbBuildingNumber"].ToString();
            string zenretix_building_number = dt_SQL_data.Rows[i_showVSE]["BuildingNumber"].ToString();
            short local_building_number_as_a_short_int = Convert.ToInt16(local_building_number);
            short zenretix_building_number_as_a_short_int = Convert.ToInt16(zenretix_building_number);
            string stateId = dt_SQL_data.Rows[i_showVSE]["StateId"].ToString();

            // Matches the student's zenretix building against static_buildings.
            string searchExpression_building_string = "BuildingNumber = '" + zenretix_building_number + "'";
            System.Data.DataRow[] foundRows_building;
            foundRows_building = dt_zenretix_building.Select(searchExpression_building_string);
            if (foundRows_building.Length > 0)
            {
                // Each call receives the shared descriptors table by reference, so a change one
                // call makes to it is seen by the later students.
                SendOneStudentLanguageInstructionProgramAssociations(myConnection
                                          , stateId
                                          , stuRefNum
                                          , local_building_number_as_a_short_int.ToString()
                                          , ref  dt_AllDescriptors
                                          , yearXXYY
                                          , clientConfigV7
                                          , ref   dt_detail);

            }
            else
            {
                // Logs the unmatched building and moves on to the next student.
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + searchExpression_building_string, ref dt_detail, "001", true);
            }
        }
    }
    //removed 20230316 not used in MN 
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllStudentParentAssociations(  MySql.Data.MySqlClient.MySqlConnection myConnection
                                            , ref   System.Data.DataTable dt_AllDescriptors
                                            , string yearXXYY
                                            , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                                            , ref   System.Data.DataTable dt_detail)
    {
        // Obsolete stub with the error flag; the descriptors table and dt_detail are left
        // untouched.
        return;
    }

}
