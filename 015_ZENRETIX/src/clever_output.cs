/*
 * Builds a zipped daily export of five CSV files (schools, students, teachers, sections,
 * enrollments) from a per-year MySQL database, can upload them over SFTP, and then deletes the
 * temporary files. The scheduled overload of CreateExport asks IsTimeToCreateExport whether the
 * zip at GetExportPathAndFilename's path is due, and only then runs the full CreateExport. The
 * full export first reads the building list, and the first building's client number then picks
 * per-client variations throughout: SQL fragments, which building rows feed each per-building
 * UNION query, and post-query fix-ups. StudentsQuery sends that client number to a client-specific
 * or default query builder. The teachers table is kept in memory after teachers.csv is written, so
 * sections.csv must be built after it to have its teacher IDs matched.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using static ExportUtilities_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static DalmeVia.Utilities;
using static Lic_Specs_thread_safe;
using static SqlTableDefinitions_Thread_Safe;


public partial class clever_output
{
    /// <summary>
    /// Subfolder name used in the zip path, in directory creation and in the SFTP upload call, so
    /// changing it moves the export and its upload target together.
    /// </summary>
    private const string exportSubfolderName = "Clever";
    private const string IntegrationWorkingIn = "Clever";

    #region Generate Export

    /// <summary>
    /// Scheduled entry point: it builds the export only when the daily check passes, and it
    /// discards both the returned zip path and the upload message from the full overload.
    /// </summary>
    public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, FTPExportCredentials ftp_creds)
    {
        if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
        {
            string return_message;
            CreateExport(yearXXYY, myConnection, ftp_creds, out return_message);
        }
    }

    /// <summary>
    /// The due-check is keyed on the same zip path that CreateExport later saves to, so the file
    /// that gets written is the one the timing decision looks at.
    /// </summary>
    protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
    {
        return IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
    }

    /// <summary>
    /// Maps ~/App_Data/Exports/&lt;database&gt;/Clever/Clever-&lt;yearXXYY&gt;.zip to a physical
    /// path; for example database "district1" and year "2324" give
    /// ~/App_Data/Exports/district1/Clever/Clever-2324.zip. Each database and school year therefore
    /// has its own single zip, which each run overwrites.
    /// </summary>
    public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {
        string filename = String.Format("Clever-{0}.zip", yearXXYY);

        return (HostingEnvironment.MapPath(
            "~/App_Data/Exports/" +
            myConnection.Database + "/" +
            exportSubfolderName + "/" +
            filename));
    }

    /// <summary>
    /// Writes the five CSVs to temp files, adds them to one zip under fixed entry names, saves the
    /// zip, optionally uploads, and deletes the temp files. It returns the zip path; upload_text is
    /// empty unless FTP is enabled, in which case it holds the uploader's result.
    /// </summary>
    public string CreateExport(
        string yearXXYY,
        MySqlConnection myConnection,
        FTPExportCredentials ftp_creds,
        out string upload_text)
    {
        // These names are used to read columns of dt_buildings; "school_id" is looked up against
        // the 'School_id' alias, which DataTable column lookup matches because it falls back to a
        // case-insensitive match when no exact-case column exists.
        const string COLUMN_BUILDING_CLIENT_NUMBER = "BuildingClientNumber";
        const string COLUMN_SCHOOL_ID = "school_id";

        // This first building table is only used to get the client number, the pad length and the
        // inputs to GetSpecialBuildingFileSQL; it is then replaced by the schools query result
        // below.
        DataTable dt_buildings = GetBuildings(yearXXYY, myConnection);
        // The first row's client number drives every client special case in this export. An empty
        // building table makes Rows[0] throw before any file is written, and Convert.ToInt16
        // throws for values outside -32768..32767.
        int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0][COLUMN_BUILDING_CLIENT_NUMBER]);
        int special_client_category = CheckSpecialClient(first_bldg_client_num);
        // LPAD_length is the width that building numbers are zero-padded to in School_id fields;
        // for example width 4 turns building 40 into "0040".
        int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

        // some clients have a particular ordering requirement or filtering requirement for their school_id field
        // add special clients here with te ability to modify that requirement
        string ordinal_order_field;
        string ordinal_order_direction;
        string ordinal_order_operator;
        string building_numbers_in;
        string building_dbnumbers_in;
        string special_buildings_query;
        string special_buildings_field;
        string select_field;
        string special_select_fld;

        // Year-specific name of the static buildings table that the schools query reads from.
        string static_buildings_table = GetAYearTablename("static_buildings", yearXXYY);
        // The out fragments are pasted verbatim, in a fixed order, into the schools SELECT below.
        // Each one must therefore carry its own leading comma or space, or be empty, for the
        // statement to stay valid.
        GetSpecialBuildingFileSQL(
            first_bldg_client_num,
            LPAD_length,
            dt_buildings,
            out building_numbers_in,
            out ordinal_order_operator,
            out ordinal_order_direction,
            out select_field,
            out special_buildings_query,
            out special_buildings_field,
            out ordinal_order_field,
            out building_dbnumbers_in,
            out special_select_fld);

        // For schools.csv
        // unfortunately we need to include the building client numbers for a couple specialcases
        // who's local selected building is actually different from the one they'll want to
        // include in the schools.csv file so we need to capture that the local selection was different
        dt_buildings = RunSqlQuerywithDataTable(
          "SELECT" +
          select_field +
          " AS 'School_id'," +
          "BuildingName AS 'School_name', " +
          "IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber " +
          special_select_fld +
          special_buildings_query +
          ordinal_order_field +
          ordinal_order_direction +
          ordinal_order_operator +
          special_buildings_field +
          " FROM " +
          static_buildings_table +
          " " +
          building_dbnumbers_in +
          " " +
          building_numbers_in +
          ";",
          myConnection);

        // one client needs an additional building included on its schools.csv
        if (first_bldg_client_num == 7035)
        {
            // For client 7035, building 7 is queried separately and appended. Its first row's
            // ItemArray is added to dt_buildings, so this SELECT must give values in the same
            // column order as the main schools query, and an empty result makes Rows[0] throw.
            DataTable dt_valbelia_melsaVan = RunSqlQuerywithDataTable(
              "SELECT" +
              select_field +
              " AS 'School_id'," +
              "BuildingName AS 'School_name', " +
              "IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber" +
              special_select_fld +
              special_buildings_query +
              " FROM " + static_buildings_table +
              " WHERE BuildingNumber IN (7);",
              myConnection);
            // Adding the row by ItemArray copies values by position into the existing columns of
            // dt_buildings.
            dt_buildings.Rows.Add(dt_valbelia_melsaVan.Rows[0].ItemArray);
            // AcceptChanges marks the appended row as unchanged so it is treated the same as the
            // queried rows.
            dt_buildings.AcceptChanges();
        }

        // list of temp files used to build zip file
        Dictionary<string, string> dict_files = new Dictionary<string, string>();

        // Creates the export folder before anything is saved into it, because the zip Save further
        // down writes into that folder.
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

        // Same path the scheduled due-check looked at, so the saved zip is what the next check
        // sees.
        string file_and_path = GetExportPathAndFilename(yearXXYY, myConnection);

        // The temp CSV files are added by path and only read when the zip is saved, which is why
        // they are deleted only after the using block and the upload.
        using (var zip_output_file = new Ionic.Zip.ZipFile())
        {
            /* SCHOOLS.CSV */
            string file_relative = "schools.csv";
            // GetTempFileName creates a unique empty file; FileMode.Create then truncates and
            // reuses it.
            string file_path = Path.GetTempFileName();
            StreamWriter sw = new StreamWriter(new FileStream(file_path, FileMode.Create));
            // Works on a copy so the BuildingClientNumber column is dropped only from schools.csv;
            // dt_buildings keeps it for the teacher, section and enrollment loops.
            DataTable dt_tmp = dt_buildings.Copy();
            dt_tmp.Columns.Remove(COLUMN_BUILDING_CLIENT_NUMBER);
            SpillDataTableToWriter(dt_tmp, sw, ",");
            sw.Close();

            // The zip entry is renamed so the archive holds schools.csv rather than the random
            // temp file name.
            zip_output_file.AddFile(file_path).FileName = file_relative;
            // dict_files maps temp path to zip entry name; it is reused for the SFTP upload and
            // for deleting the temp files at the end.
            dict_files.Add(file_path, file_relative);

            // remove any unwanted buildings from the $dt_buildings
            RemoveUnwantedBuildingsAfterSendingBuildingFile(dt_buildings, first_bldg_client_num);

            /* STUDENTS.CSV -> CREATED ONE LONG QUERY, RUN AND THEN DECODE */
            /* DECODE EXCHANGE PASSWORD */
            file_relative = "students.csv";
            // From here on dt_buildings has had unwanted buildings removed for this client, so the
            // later files can cover fewer buildings than schools.csv lists.
            file_path = Path.GetTempFileName();
            sw = new StreamWriter(new FileStream(file_path, FileMode.Create));

            string sql = "";
            // StudentsQuery returns a single SELECT for all selected buildings, chosen per client;
            // only the terminating semicolon is added here.
            sql += StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            sql += ";";
            dt_tmp = RunSqlQuerywithDataTable(sql, myConnection);
            // Passwords come out of the query in stored form and are decrypted in place in the
            // Password column before the table is written.
            DecryptPasswords(dt_tmp, true, yearXXYY, myConnection);
            SpillDataTableToWriter(dt_tmp, sw, ",");
            sw.Close();

            zip_output_file.AddFile(file_path).FileName = file_relative;
            dict_files.Add(file_path, file_relative);

            /* TEACHERS.CSV */
            file_relative = "teachers.csv";
            file_path = Path.GetTempFileName();
            sw = new StreamWriter(new FileStream(file_path, FileMode.Create));

            sql = "";

            // So we do a union unioning together for every building we pulled records for each teacher which has a
            // class this year
            string sql_havingClause = "HAVING COUNT(*) > 1";
            // Stays empty except for client 2410, whose filter is recomputed for each building
            // sequence.
            string teacher_filter = "";

            // loop through each building build a union query
            int loopCount = GetTeacherLoopCount(dt_buildings, first_bldg_client_num);

            // Loops over GetTeacherLoopCount rows, which can be fewer than
            // dt_buildings.Rows.Count, always starting from row 0.
            for (short building_sequence = 0; building_sequence < loopCount; ++building_sequence)
            {
                // School_id may be zero-padded text; converting to short lets it be compared with
                // the client building number, so "0012" and 12 match.
                short school_id = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_SCHOOL_ID]);
                short client_building_number = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_BUILDING_CLIENT_NUMBER]);

                // this client only needs to pull one buildings worth of data
                if (first_bldg_client_num == 7225 && client_building_number != school_id)
                {
                    // For client 7225 only rows whose School_id equals the client building number
                    // add a part; for example School_id "012" with client number 12 is kept, and
                    // with 15 it is skipped.
                    continue;
                }

                // this client only needs to pull one buildings worth of data
                if (first_bldg_client_num == 7221 && client_building_number != school_id)
                {
                    continue;
                }

                // Testing the length of sql rather than building_sequence means a skipped first
                // row does not leave a leading UNION, and the HAVING switch happens only once a
                // part actually exists.
                if (sql.Length > 0)
                {
                    // union together with previous query
                    sql += " UNION ";

                    // einily we need to find those teachers which are entered as teaching at more
                    // than one building, UNLESS the staff entry is NULL , that doesn't count since
                    // we just have them listed cuz we also have their DbDistrict entry
                    sql_havingClause = "HAVING COUNT(*) = 1";
                }

                // this client can have teachers from either of two buildings, but need to be
                // able to collapse them to a single ID entry so there's special casing in the query string
                if (first_bldg_client_num == 2410)
                {
                    // The filter depends on the building's position in the loop, so the order of
                    // rows in dt_buildings affects which filter each building's query gets.
                    teacher_filter = GetALDENOTeacherFilter(building_sequence);
                }

                // Each building adds one SELECT; the pieces are joined by UNION, which also drops
                // duplicate rows across buildings.
                sql += OneBuildingTeachersQuery(
                    yearXXYY,
                    school_id,
                    LPAD_length,
                    special_client_category,
                    sql_havingClause,
                    first_bldg_client_num,
                    client_building_number,
                    teacher_filter,
                    dt_buildings,
                    building_sequence);
            }

            // The ORDER BY is appended after the last UNION part, so it sorts the combined result
            // by Teacher_id.
            sql += " ORDER BY Teacher_id;";
            dt_tmp = RunSqlQuerywithDataTable(sql, myConnection);

            // decrypt passwords if the result has a Password column
            if (dt_tmp.Columns.Contains("Password"))
            {
                // The second argument is false here, unlike the students call, so the two decrypt
                // calls take different paths inside DecryptPasswords.
                DecryptPasswords(dt_tmp, false, yearXXYY, myConnection);
            }

            // this step special cased for each client districts needs which aren't possible to be handled by
            // straight sql.  Because the sql task used to get the base $dt_tmp is basicaly the main query
            // though which just gets a bunch of fields for a teacher, and isn't anything having to do with
            // rosters or anything and is ONLY rely looking at staff records we code that main query such that
            // it should always be compatible with ALL the building requirements, and then if there's some proble
            // specific to a particular building we can always fix it here prior to starting to write out the file
            switch (first_bldg_client_num)
            {
                case 1339:
                    FixValbeLiaTeachers(dt_tmp);
                    break;
                case 1160:
                    FixZalvaTraTeachers(dt_tmp);
                    break;
                case 7035:
                    FixNorlanixTeachers(dt_tmp);
                    break;
                case 1301:
                    FixSyveZoTeachers(dt_tmp);
                    break;
                case 1369:
                    FixIxrovelTeachers(dt_tmp);
                    break;
                case 1025:
                    FixPelveDexTeachers(dt_tmp);
                    break;
            }

            // teachers refers to the same fixed table, not a copy; dt_tmp is reassigned below, so
            // this reference keeps the teacher rows for matching sections.
            DataTable teachers = dt_tmp;

            SpillDataTableToWriter(dt_tmp, sw, ",");
            sw.Close();

            zip_output_file.AddFile(file_path).FileName = file_relative;
            dict_files.Add(file_path, file_relative);

            /* SECTIONS.CSV */
            file_relative = "sections.csv";
            file_path = Path.GetTempFileName();
            sw = new StreamWriter(new FileStream(file_path, FileMode.Create));

            sql = "";
            // Unlike the teacher loop, sections iterate over every remaining building row,
            // skipping only the 7225/7221 mismatches.
            for (short building_sequence = 0; building_sequence < dt_buildings.Rows.Count; ++building_sequence)
            {
                short school_id = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_SCHOOL_ID]);
                short client_building_number = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_BUILDING_CLIENT_NUMBER]);

                // this client only needs to pull one buildings worth of data
                if (first_bldg_client_num == 7225 && client_building_number != school_id)
                {
                    continue;
                }

                if (first_bldg_client_num == 7221 && client_building_number != school_id)
                {
                    continue;
                }

                if (sql.Length > 0)
                {
                    // union together with previous query
                    sql += " UNION ";
                }

                // Each building's sections SELECT is joined by UNION in building order, and the
                // ORDER BY added after the loop sorts the whole result.
                sql += OneBuildingSectionsQuery(
                    yearXXYY,
                    school_id,
                    LPAD_length,
                    special_client_category,
                    first_bldg_client_num,
                    myConnection,
                    client_building_number);
            }

            sql += " ORDER BY section_id;";
            dt_tmp = RunSqlQuerywithDataTable(sql, myConnection);

            // fix the particular problem with clients who have GUIDs in their ExternalAuthenticationIDs
            if (IsNeedToFixTeacherIDField(first_bldg_client_num))
            {
                // Section teacher IDs are rewritten to match the IDs written to teachers.csv,
                // using the in-memory teachers table; the 1160 teacher fix below runs only when
                // this matching is not needed.
                MatchTeacherIDsInSectionsFile(teachers, dt_tmp, special_client_category, first_bldg_client_num);
            }
            else
            {
                switch (first_bldg_client_num)
                {
                    case 1160:
                        FixZalvaTraTeachers(dt_tmp);
                        break;
                }
            }

            SpillDataTableToWriter(dt_tmp, sw, ",");
            sw.Close();

            zip_output_file.AddFile(file_path).FileName = file_relative;
            dict_files.Add(file_path, file_relative);

            /* ENROLLMENTS.CSV */
            file_relative = "enrollments.csv";
            file_path = Path.GetTempFileName();
            sw = new StreamWriter(new FileStream(file_path, FileMode.Create));

            sql = "";
            for (short building_sequence = 0; building_sequence < dt_buildings.Rows.Count; ++building_sequence)
            {
                short school_id = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_SCHOOL_ID]);
                short client_building_number = Convert.ToInt16(dt_buildings.Rows[building_sequence][COLUMN_BUILDING_CLIENT_NUMBER]);

                // these clients only need to pull one buildings worth of data
                if (!(((first_bldg_client_num != 7225) && (first_bldg_client_num != 7221)) || client_building_number == school_id))
                {
                    continue;
                }

                if (sql.Length > 0)
                {
                    sql += " UNION ";
                }

                sql += OneBuildingEnrollmentQuery(yearXXYY, school_id, LPAD_length, first_bldg_client_num, client_building_number, myConnection);
            }

            // If every row was skipped, no SQL is run and an empty table is written, so
            // enrollments.csv is still created and added to the zip.
            if (!string.IsNullOrEmpty(sql))
            {
                // Results are ordered by student and then section across all unioned buildings.
                sql += " ORDER BY student_id, section_id;";
                dt_tmp = RunSqlQuerywithDataTable(sql, myConnection);
            }
            else
            {
                dt_tmp = new DataTable();
            }

            SpillDataTableToWriter(dt_tmp, sw, ",");
            sw.Close();

            zip_output_file.AddFile(file_path).FileName = file_relative;
            dict_files.Add(file_path, file_relative);

            /* SAVE IT */
            zip_output_file.Save(file_and_path);
        }

        // Stays empty when FTP is disabled, and is then returned as such through the out
        // parameter.
        upload_text = "";
        if (ftp_creds.isFtpEnabled)
        {
            // The uploader gets the temp paths with their zip entry names plus the zip path; the
            // temp files are deleted only after this call returns.
            upload_text = ZENRETIX.Integration.SFTP_Exports.UploadFilesToSFTPServer(
                yearXXYY,
                myConnection,
                ftp_creds,
                exportSubfolderName,
                dict_files,
                file_and_path);
        }

        // clean up temp files
        foreach (var single_tempfile in new List<string>(dict_files.Keys))
        {
            (new FileInfo(single_tempfile)).Delete();
        }

        // The zip path is returned whether or not an upload took place.
        return file_and_path;
    }
    #endregion

    #region Generate Queries

    /*********** STUDENTS.CSV DATASET ***********/

    protected string StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
    {
        // many of the queries following will follow a base export query but the slight
        // differences specific to whoever we are making this file for will live in the
        // -->_StudentsQuery named function for that client. If, some other time in the
        // future this evolves into becoming a standard query that the majority of clients
        // could be fit into then we can bring it back here and have it be the default
        switch (first_bldg_client_num)
        {
            // Clients without their own builder fall through to Default_StudentsQuery, which
            // handles smaller variations with flags inside one query.
            case 1001:
                return LantaRia_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            case 1036:
                return LORLALIO_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            case 1034:
                return Pillager_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            case 1079:
                return Lanlalix_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            case 1887:
                return Zalnotro_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
            default:
                return Default_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num);
        }
    }

    /// <summary>
    /// Builds one SELECT for students.csv. Each optional column fragment starts with a comma, and
    /// each condition starts with AND, so an empty fragment leaves the column list and WHERE clause
    /// valid.
    /// </summary>
    protected string Default_StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
    {
        string parents_table = "Contacts";
        string static_ieplevels_table = "static_ieplevels_ia";
        string stu_parents_rel_table = "StuContactRef";
        string parents_phones_table = "ContactsPhones";
        string stu_parents_other_table = "StuContactRefOther";
        string static_languages_table = "static_languages_iso";
        // Year tables get their names from GetAYearTablename; contact and static lookup tables use
        // fixed names shared across years.
        string student_marss = GetAYearTablename("Marss", yearXXYY);
        string marss_primaryDisCodes_table = "static_primarydisCodes_MN";
        string students_table = GetAYearTablename("Students", yearXXYY);
        string studentsmeals_table = GetAYearTablename("StudentLunch", yearXXYY);
        string enrollmenthistory_table = GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
        // prefix is the column expression for the state ID; it fills State_id, and for clients
        // 7252 and 7264 also Student_id.
        string prefix = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
        string buildingNumbers = GetBuildingsIn(dt_buildings, false);

        // By default Student_id is the internal StuRefNum, and Student_number carries StudentID.
        string state_student_id_field = "s.StuRefNum";

        if (first_bldg_client_num == 7252 || first_bldg_client_num == 7264)
        {
            state_student_id_field = prefix;
        }

        string client_grad_year = "";
        if (first_bldg_client_num == 2569)
        {
            // Graduation_Year takes the first four characters of GraduationDate, or an empty
            // string when it is NULL.
            client_grad_year = ", IFNULL(LEFT(scro.GraduationDate,4),'') AS Graduation_Year ";
        }

        string client_home_lang = "";
        if (first_bldg_client_num == 2331 || first_bldg_client_num == 2204)
        {
            client_home_lang = ", slang.LanguageNameISO AS 'Home_Language' ";
        }

        // Default grade is the raw value; the client cases below map it to labels, for example
        // Grade 3 becomes "03" and, for 1176, Grade 0 with KindergartenGroup 5 becomes
        // "Prekindergarten".
        string client_grade = "s.Grade AS 'Grade' ";

        switch (first_bldg_client_num)
        {
            case 1176:
            case 1205:
            case 1175:
            case 2863:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 5 THEN 'Prekindergarten' ELSE 'Kindergarten' END) AS 'Grade' ";
                break;
            //TransitionalKindergarten added 7/1/20
            case 1928:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 5 THEN 'Prekindergarten' WHEN s.KindergartenGroup = -2 THEN 'TransitionalKindergarten' ELSE 'Kindergarten' END) AS 'Grade' ";
                break;
            case 1537:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) AS 'Grade' ";
                break;
            case 1121:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 1 THEN '4K' ELSE '0' END) AS 'Grade' ";
                break;
            case 1732:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 6 THEN 'PR' WHEN s.KindergartenGroup = 5 THEN 'PR' WHEN s.KindergartenGroup = 4 THEN 'PR' WHEN s.KindergartenGroup = 3 THEN 'PR' WHEN s.KindergartenGroup = 2 THEN 'PR' WHEN s.KindergartenGroup = 1 THEN 'PR' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'KG' END) AS 'Grade' ";
                break;
            case 1160:
                client_grade = "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'KG' END) AS 'Grade' ";
                break;
            case 7276:
                // For client 7276 only Grade 0 is relabelled by kindergarten group; every other
                // grade is passed through unpadded.
                client_grade = "(CASE WHEN s.Grade = '0' AND (s.KindergartenGroup = '0' OR s.KindergartenGroup = '6') THEN 'Kindergarten' WHEN s.Grade = '0' AND (s.KindergartenGroup = '4' OR s.KindergartenGroup = '3') THEN 'K4' WHEN s.Grade = '0' AND (s.KindergartenGroup = '2' OR s.KindergartenGroup = '1') THEN 'K3' WHEN s.Grade = '0' AND s.KindergartenGroup = '5' THEN 'Prekindergarten' ELSE s.Grade END) AS 'Grade' ";
                break;
        }

        // Username comes from StuContactRefOther and becomes an empty string when missing.
        string username_field = "IFNULL(scro.Username,'') AS 'Username' ";

        // special patch for a charter school which builds its usernames from the student's name
        // and uses a fixed list of buildings
        if (first_bldg_client_num == 1198)
        {
            username_field = "CONCAT(s.FirstName,s.LastName,'_mvao') AS 'Username' ";
            // This fixed list replaces the computed building list and takes effect through the
            // 1198 case of building_condition below.
            buildingNumbers = "(109 , 218, 409, 418)";
        }

        string email_field = "IFNULL(c.Email,'') AS 'Contact_email' ";

        // this client doesn't use email address for the parent.
        if (first_bldg_client_num == 1173)
        {
            // Keeps the Contact_email column but leaves it blank, so the CSV layout stays the same
            // for this client.
            email_field = "'' AS 'Contact_email' ";
        }

        //cases where lpad unnecessary
        string buildingNumbersField = " LPAD(s.BuildingNumber," + LPAD_length + ",'0')";
        // The School_id expression varies by client: unpadded for 1036, padded DbBuildingNumber
        // for 2656, 7225 and 7221, and a constant for 1160; for example, with width 4 client 1160
        // always gets "0040".
        if (first_bldg_client_num == 1036)
        {
            buildingNumbersField = " s.BuildingNumber ";
        }
        else if (first_bldg_client_num == 2656)
        {
            buildingNumbersField = " LPAD(s.DbBuildingNumber," + LPAD_length + ",'0')";
        }
        else if (first_bldg_client_num == 1160)
        {
            buildingNumbersField = " LPAD('40'," + LPAD_length + ",'0') ";
        }
        else if (first_bldg_client_num == 7225)
        {
            buildingNumbersField = " LPAD(s.DbBuildingNumber," + LPAD_length + ",'0')";
        }
        else if (first_bldg_client_num == 7221)
        {
            buildingNumbersField = " LPAD(s.DbBuildingNumber," + LPAD_length + ",'0')";
        }

        // Only the listed clients restrict students by building. For every other client no
        // building filter is added, so all member students in the year's table are exported.
        string building_condition;
        switch (first_bldg_client_num)
        {
            case 1266:
            case 1339:
            case 2118:
            case 1105:
            case 1036:
            case 1259:
                building_condition = "AND s.DBBuildingNumber IN " + buildingNumbers;
                break;
            case 1868:
                // Client 1868 rebuilds the list with the second argument set to true and filters
                // on BuildingNumber rather than DBBuildingNumber.
                buildingNumbers = GetBuildingsIn(dt_buildings, true);
                building_condition = "AND s.BuildingNumber IN " + buildingNumbers;
                break;
            case 1198:
            case 1723:
                building_condition = "AND s.BuildingNumber IN " + buildingNumbers;
                break;
            default:
                building_condition = "";
                break;
        }

        // Per-client grade limits; for 2141, for example, only grades 0 to 3 are exported.
        string grad_cutoff_condition = "";
        if (first_bldg_client_num == 2141)
        {
            grad_cutoff_condition = "AND s.Grade IN (0,1,2,3) ";
        }
        else if (first_bldg_client_num == 1621)
        {
            grad_cutoff_condition = "AND ((s.Grade<>0) OR (s.Grade=0 AND s.KindergartenGroup=0) OR (s.Grade=0 AND s.KindergartenGroup=5 AND s.Homeroom BETWEEN 274 AND 279)) ";
        }
        else if (first_bldg_client_num == 7158)
        {
            grad_cutoff_condition = "AND ((s.Grade<>0) OR (s.Grade=0 AND s.KindergartenGroup IN (0,2,3,4,6))) ";
        }

        // Students in grade 98 are excluded unless the client is 1789 or 1369.
        string grade_s_less_98_cond = "AND s.Grade <> 98 ";
        if (first_bldg_client_num == 1789 || first_bldg_client_num == 1369)
        {
            grade_s_less_98_cond = "";
        }

        string iep_field = "";
        if (first_bldg_client_num == 2798 ||
            first_bldg_client_num == 1369 ||
            first_bldg_client_num == 2204)
        {
            // These clients get IEP_Status Y unless the joined IEP level description is 'Not
            // applicable'. A student with no IEP match gives a NULL description, which also yields
            // Y.
            iep_field = ", (CASE WHEN siep.LevelDesc = 'Not applicable' THEN 'N' ELSE 'Y' END) AS 'IEP_Status' ";  
        }
        else if (first_bldg_client_num == 7054 ||
            first_bldg_client_num == 1617)
        {
            iep_field = ", (CASE WHEN s.iepstatus = 1 THEN 'Y' ELSE 'N' END) AS 'IEP_Status' ";
        }

        // F and R lunch statuses pass through; anything else, including NULL from the left join
        // when no lunch row exists, becomes N. Client 1130 gets an empty column instead.
        string frl_field = "(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END)";
        if (first_bldg_client_num == 1130)
        {
            frl_field = "''";
        }

        string ell_status_field = "";
        if (first_bldg_client_num == 2204)
        {
            // Client 2204 gets extra ELL, gifted, 504 and disability columns; a NULL LepPart is
            // written as '0'.
            ell_status_field = ", IFNULL(s.LepPart,'0') AS ell_status ";
        }

        string gifted_status_field = "";
        if (first_bldg_client_num == 2204)
        {
            gifted_status_field = ", s.IsGifted AS 'gifted status' ";
        }

        string has504_status_field = "";
        if (first_bldg_client_num == 2204)
        {
            has504_status_field = ", s.IsHas504Plan AS 'section_504_status' ";
        }

        string primaryDisability_status_field = "";
        string disability_type_field = "";
        if (first_bldg_client_num == 2204)
        {
            primaryDisability_status_field = ", marss.PrimaryDisability AS 'disability_status' ";
            disability_type_field = ", pdc.DisabilityDesc AS 'disability_type' ";
        }

        // Label used for Contact_type when the contact relation has no description.
        string parent_type_field = "Primary";
        if (first_bldg_client_num == 1732)
        {
            parent_type_field = "Guardian";
        }

        // Race: if each ethnicity flag holds 1 or 2, one flag at 2 sums to 6 and two flags sum to
        // 7, so more than 6 yields 'M'; otherwise the first matching flag wins, and W is the
        // fallback. Only the lowest Rank, then lowest id, phone per contact is joined. GROUP BY
        // StudentID collapses the several contact and join rows to one per student, and the query
        // does not decide which contact's values are kept.
        string query =
          "SELECT" + buildingNumbersField + " AS 'School_id'," +
            state_student_id_field + " AS 'Student_id'," +
          "s.StudentID AS 'Student_number', " +
          prefix + " AS 'State_id'" +
          client_grad_year +
          client_home_lang +
          iep_field +
          ",s.LastName AS 'Last_name'," +
          "s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') " +
          "AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') " +
          "AS 'Dob', " +
          client_grade +
          ",(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race'," +
          "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino', " +
          frl_field + " AS 'Frl_status'," +
          "IFNULL(scro.EmailAddress,'') AS 'Student_email'," +
          "CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name'," +
          "IFNULL(scr.Description,'" + parent_type_field + "') AS 'Contact_type'," +
          "IFNULL(cp1.Number,'') AS 'Contact_phone', " +
          email_field +
          ", " +
          username_field +
          ell_status_field +
          gifted_status_field +
          has504_status_field +
          primaryDisability_status_field +
          disability_type_field +
          ",IFNULL(scro.StudentPassword,'') AS 'Password' " +
          "FROM " + students_table + " s JOIN " + stu_parents_rel_table + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + parents_table + " c ON c.FamRefNum=scr.FamRefNum " +
          "LEFT JOIN " + studentsmeals_table + " sl ON sl.StuRefNum = s.StuRefNum " +
          "JOIN " + stu_parents_other_table + " scro ON scro.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " + parents_phones_table + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=(SELECT ID FROM " + parents_phones_table + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1) " +
          "LEFT JOIN " + static_languages_table + " slang ON slang.LanguageCodeISO=s.LanguageIso " +
          " LEFT JOIN " + enrollmenthistory_table + " eh ON eh.StuRefNum = s.StuRefNum " +
          " LEFT JOIN " + static_ieplevels_table + " siep ON siep.LevelCode = eh.IEPLevel " +
          "LEFT JOIN " + student_marss + " marss ON marss.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " + marss_primaryDisCodes_table + " pdc ON pdc.CodeNumber = marss.PrimaryDisability " +
          "WHERE s.IsMember=1 " +
          grade_s_less_98_cond +
          " AND scr.RecordType=1 " +
          building_condition + " " +
          grad_cutoff_condition + " " +
          "GROUP BY s.StudentID";

        // The returned text has no trailing semicolon; the caller appends it.
        return query;
    }

    /// <summary>
    /// Fixed query for client 1001 with the default column set and none of the optional columns.
    /// Students are filtered by DbBuildingNumber, and the contact phone is only the ContactsPhones
    /// row with ID 1 rather than the ranked first phone.
    /// </summary>
    protected string LantaRia_StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
    {
        string students_table = GetAYearTablename("Students", yearXXYY);
        string stu_parents_rel_table = "StuContactRef";
        string parents_table = "Contacts";
        string parents_phones_table = "ContactsPhones";
        string studentsmeals_table = GetAYearTablename("StudentLunch", yearXXYY);
        string stu_parents_other_table = "StuContactRefOther";

        string prefix = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
        string buildingNumbers = GetBuildingsIn(dt_buildings, false);

        // School_id is BuildingNumber zero-padded to LPAD_length, while the filter uses
        // DbBuildingNumber, so the displayed school can differ from the one that selected the
        // student.
        return "SELECT LPAD(s.BuildingNumber," + LPAD_length +
          ",'0') AS 'School_id'," +
          "s.StuRefNum AS 'Student_id'," +
          "s.StudentID AS 'Student_number'," +
          prefix + " AS 'State_id'," +
          "s.LastName AS 'Last_name'," +
          "s.FirstName AS 'First_name'," +
          "IFNULL(s.MiddleName,'') AS 'Middle_Name'," +
          "s.gender AS 'Gender'," +
          "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob'," +
          "s.Grade AS 'Grade'," +
          "(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race'," +
          "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino'," +
          "(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'Frl_status'," +
          "IFNULL(scro.EmailAddress,'') AS 'Student_email'," +
          "CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name'," +
          "IFNULL(scr.Description,'Primary') AS 'Contact_type'," +
          "IFNULL(cp1.Number,'') AS 'Contact_phone'," +
          "IFNULL(c.Email,'') AS 'Contact_email'," +
          "IFNULL(scro.Username,'') AS 'Username'," +
          "IFNULL(scro.StudentPassword,'') AS 'Password' " +
          "FROM " + students_table + " s JOIN " + stu_parents_rel_table + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + parents_table + " c ON c.FamRefNum=scr.FamRefNum " +
          "LEFT JOIN " + studentsmeals_table + " sl ON sl.StuRefNum = s.StuRefNum " +
          "JOIN " + stu_parents_other_table + " scro ON scro.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " + parents_phones_table + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=1 " +
          "WHERE s.IsMember=1 " +
          "AND s.Grade!=98 " +
          "AND scr.RecordType=1 " +
          "AND s.DbBuildingNumber IN " + buildingNumbers + " " +
          "GROUP BY s.StudentID";
    }

    /// <summary>
    /// Fixed query for client 1036, with RecordType=1 applied both in the contact join and in
    /// WHERE, and the same ID-1 phone join as the client 1001 query.
    /// </summary>
    protected string LORLALIO_StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
    {
        string students_table = GetAYearTablename("Students", yearXXYY);
        string stu_parents_rel_table = "StuContactRef";
        string parents_table = "Contacts";
        string parents_phones_table = "ContactsPhones";
        string studentsmeals_table = GetAYearTablename("StudentLunch", yearXXYY);
        string stu_parents_other_table = "StuContactRefOther";

        string prefix = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
        string buildingNumbers = GetBuildingsIn(dt_buildings, false);

        // School_id is the unpadded BuildingNumber here, so LPAD_length does not affect this
        // client's student file.
        return "SELECT s.BuildingNumber AS 'School_id'," +
          "s.StuRefNum AS 'Student_id'," +
          "s.StudentID AS 'Student_number', " +
          prefix + " AS 'State_id'," +
          "s.LastName AS 'Last_name'," +
          "s.FirstName AS 'First_name'," +
          "IFNULL(s.MiddleName,'') AS 'Middle_Name'," +
          "s.gender AS 'Gender'," +
          "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob'," +
          "s.Grade AS 'Grade'," +
          "(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race'," +
          "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino'," +
          "(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'Frl_status'," +
          "IFNULL(scro.EmailAddress,'') AS 'Student_email'," +
          "CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name'," +
          "IFNULL(scr.Description,'Primary') AS 'Contact_type'," +
          "IFNULL(cp1.Number,'') AS 'Contact_phone'," +
          "IFNULL(c.Email,'') AS 'Contact_email'," +
          "IFNULL(scro.Username,'') AS 'Username'," +
          "IFNULL(scro.StudentPassword,'') AS 'Password' " +
          "FROM " + students_table + " s JOIN " + stu_parents_rel_table + " scr ON scr.StuRefNum=s.StuRefNum AND scr.RecordType = 1 JOIN " + parents_table + " c ON c.FamRefNum=scr.FamRefNum " +
          "LEFT JOIN " + studentsmeals_table + " sl ON sl.StuRefNum = s.StuRefNum " +
          "JOIN " + stu_parents_other_table + " scro ON scro.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " + parents_phones_table + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=1 " +
          "WHERE s.IsMember=1 " +
          "AND s.Grade!=98 " +
          "AND scr.RecordType=1 " +
          "AND s.DBBuildingNumber IN " + buildingNumbers + " " +
          "GROUP BY s.StudentID";
    }

    #endregion
}
