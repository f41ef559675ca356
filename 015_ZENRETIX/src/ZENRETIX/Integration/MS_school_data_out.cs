/*
 * Builds a yearly school-data export for one district database: ten CSV tables (orgs, users,
 * roles, classes, enrollments, academic sessions, courses, relationships, demographics and user
 * flags) are each queried from MySQL into a DataTable, written to a temporary file, added to one
 * zip under a fixed name and saved beside the other exports of that database. The scheduled
 * CreateExport overload runs the full export only when the daily-export check allows it, and the
 * full export optionally uploads over SFTP. All queries share the yearXXYY value, which picks the
 * year-suffixed tables, and the district home state, which switches how student and teacher
 * identifiers are built. Class, enrollment, session and course rows are built one building at a
 * time and joined with UNION.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using SolviVex;
using System.IO;
using Ionic.Zip;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Holds no instance state, so each export run depends only on its arguments and on what is in
    /// the database at the time; the same instance can be reused for any year or connection.
    /// </summary>
    public class MS_school_data_out
    {

        #region member_variables

        /// <summary>
        /// Subfolder name shared by the directory check and the SFTP upload; it is also the fixed
        /// folder written literally into the path built by GetExportPathAndFilename, so changing it
        /// alone would leave the two out of step.
        /// </summary>
        const string exportSubfolderName = "Microsoft_School_Data";
        const string IntegrationWorkingIn = "Microsoft_School_Data";
        private const string DefaultExportDirectory = "/";

        #endregion member_variables



        // check the file out if its time
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Scheduled entry point: the full export and its optional upload run only when the
            // time check passes, so calling this repeatedly, for example from a polling loop,
            // produces at most what the daily check allows.
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        /// <summary>
        /// Passes the zip's full path, together with the configured hour and minute, to the shared
        /// daily-export check, so the decision is tied to this year's and this database's zip and
        /// not to any other export.
        /// </summary>
        protected Boolean IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute);
        }

        /// <summary>
        /// Derives the zip location from the year and the connection's database name. For example,
        /// yearXXYY "2324" on database "district1" maps "~/App_Data/Exports/district1/…/…-2324.zip"
        /// to a physical path, so each database and year keeps its own file, and a rerun for the
        /// same year writes to the same path.
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string zipFilename = string.Format("Microsoft_School_Data-{0}.zip", yearXXYY);

            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/Microsoft_School_Data/" + zipFilename);
        }

        /// <summary>
        /// Runs the export unconditionally and returns the path of the saved zip. The zip is saved
        /// first, then uploaded when FTP is enabled, and only then are the temporary CSV files
        /// deleted, because the upload is handed the temp-file-to-zip-name map.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Indexes row 0 of the building list, so the year must have at least one building row
            // or this line throws before any file is written. The value is only passed on to
            // DoesClientWantParents through the query methods.
            int first_building_client_number = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
            // Computed once and handed to every query that builds user identifiers, so all CSVs in
            // one zip use the same identifier scheme.
            string districtHomeState = GetDistrictHomeState(yearXXYY, myConnection);
            // Maps each temporary file path to its name inside the zip; it is the input to the
            // SFTP upload and the list of files deleted at the end.
            Dictionary<string, string> nameMap = new Dictionary<string, string>();
            // Makes sure the export folder for this database exists before the zip is saved into
            // it.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            // I would rather not expose this as an outside received parameter
            string zipPathFilename = GetExportPathAndFilename(yearXXYY, myConnection);

            // place files into a zip file
            using (ZipFile zip = new ZipFile()) {

                // Each of the ten blocks that follow repeats the same pattern: query a DataTable,
                // write it as comma-separated text to a fresh temporary file, close the writer,
                // add the file to the zip under a fixed CSV name and record it in nameMap.
                string NameInZip1 = "orgs.csv";
                // GetTempFileName creates a new empty file with a unique name; FileMode.Create
                // below reopens it and truncates it.
                string fspec1_tmp = Path.GetTempFileName();
                var orgsStreamWriter = new StreamWriter(new FileStream(fspec1_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetOrgsDT(yearXXYY, myConnection, first_building_client_number), orgsStreamWriter, ",");
                // Closing the writer flushes buffered text and closes the underlying FileStream,
                // so the file is complete and unlocked before the zip reads it.
                orgsStreamWriter.Close();
                // Overrides the entry name so the archive holds a flat "orgs.csv" instead of the
                // temporary file's own name and directory.
                zip.AddFile(fspec1_tmp).FileName = NameInZip1;
                // Adding to a Dictionary throws on a duplicate key, and each key here is a
                // different temporary path, so all ten entries are kept.
                nameMap.Add(fspec1_tmp, NameInZip1);

                string NameInZip2 = "users.csv";
                string fspec2_tmp = Path.GetTempFileName();
                var usersStreamWriter = new StreamWriter(new FileStream(fspec2_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetUsersDT(yearXXYY, myConnection, districtHomeState, first_building_client_number), usersStreamWriter, ",");
                usersStreamWriter.Close();
                zip.AddFile(fspec2_tmp).FileName = NameInZip2;
                nameMap.Add(fspec2_tmp, NameInZip2);

                string NameInZip3 = "roles.csv";
                string fspec3_tmp = Path.GetTempFileName();
                var rolesStreamWriter = new StreamWriter(new FileStream(fspec3_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetRolesDT(yearXXYY, myConnection, districtHomeState, first_building_client_number), rolesStreamWriter, ",");
                rolesStreamWriter.Close();
                zip.AddFile(fspec3_tmp).FileName = NameInZip3;
                nameMap.Add(fspec3_tmp, NameInZip3);

                string NameInZip4 = "classes.csv";
                string fspec4_tmp = Path.GetTempFileName();
                var classesStreamWriter = new StreamWriter(new FileStream(fspec4_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetClassesDT(yearXXYY, myConnection, first_building_client_number), classesStreamWriter, ",");
                classesStreamWriter.Close();
                zip.AddFile(fspec4_tmp).FileName = NameInZip4;
                nameMap.Add(fspec4_tmp, NameInZip4);

                string NameInZip5 = "enrollments.csv";
                string fspec5_tmp = Path.GetTempFileName();
                var enrollmentsStreamWriter = new StreamWriter(new FileStream(fspec5_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetEnrollmentsDT(yearXXYY, myConnection, districtHomeState, first_building_client_number), enrollmentsStreamWriter, ",");
                enrollmentsStreamWriter.Close();
                zip.AddFile(fspec5_tmp).FileName = NameInZip5;
                nameMap.Add(fspec5_tmp, NameInZip5);

                string NameInZip6 = "academicSessions.csv";
                string fspec6_tmp = Path.GetTempFileName();
                var sessionsStreamWriter = new StreamWriter(new FileStream(fspec6_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetAcademicSessionsDT(yearXXYY, myConnection, first_building_client_number), sessionsStreamWriter, ",");
                sessionsStreamWriter.Close();
                zip.AddFile(fspec6_tmp).FileName = NameInZip6;
                nameMap.Add(fspec6_tmp, NameInZip6);

                string NameInZip7 = "courses.csv";
                string fspec7_tmp = Path.GetTempFileName();
                var coursesStreamWriter = new StreamWriter(new FileStream(fspec7_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetCoursesDT(yearXXYY, myConnection, first_building_client_number), coursesStreamWriter, ",");
                coursesStreamWriter.Close();
                zip.AddFile(fspec7_tmp).FileName = NameInZip7;
                nameMap.Add(fspec7_tmp, NameInZip7);

                string NameInZip8 = "relationships.csv";
                string fspec8_tmp = Path.GetTempFileName();
                var relationshipsStreamWriter = new StreamWriter(new FileStream(fspec8_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetRelationshipsDT(yearXXYY, myConnection, districtHomeState, first_building_client_number), relationshipsStreamWriter, ",");
                relationshipsStreamWriter.Close();
                zip.AddFile(fspec8_tmp).FileName = NameInZip8;
                nameMap.Add(fspec8_tmp, NameInZip8);

                string NameInZip9 = "demographics.csv";
                string fspec9_tmp = Path.GetTempFileName();
                var demographicsStreamWriter = new StreamWriter(new FileStream(fspec9_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetDemographicsDT(yearXXYY, myConnection, districtHomeState, first_building_client_number), demographicsStreamWriter, ",");
                demographicsStreamWriter.Close();
                zip.AddFile(fspec9_tmp).FileName = NameInZip9;
                nameMap.Add(fspec9_tmp, NameInZip9);

                string NameInZip10 = "userFlags.csv";
                string fspec10_tmp = Path.GetTempFileName();
                var userflagsStreamWriter = new StreamWriter(new FileStream(fspec10_tmp, FileMode.Create));
                ExportUtilities_thread_safe.SpillDataTableToWriter(GetuserFlags(yearXXYY, myConnection, districtHomeState, first_building_client_number), userflagsStreamWriter, ",");
                userflagsStreamWriter.Close();
                zip.AddFile(fspec10_tmp).FileName = NameInZip10;
                nameMap.Add(fspec10_tmp, NameInZip10);

                // The zip reads the added files when it is saved, so the temporary files must
                // still exist at this point; that is why they are deleted only after the using
                // block ends.
                zip.Save(zipPathFilename);
            }

            // The upload receives both the saved zip path and nameMap, so it can use either the
            // zip or the individual CSV files with their zip names.
            if (ftp_creds.isFtpEnabled) {
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, exportSubfolderName, nameMap, zipPathFilename);
            } 

            #region Remove temporary export files
            // deletes tmp files since no write privileges
            foreach (var tmpPathFilename in (new List<string>(nameMap.Keys))) {
                // Deletes each temporary CSV after the zip has been saved and any upload has
                // finished. The loop iterates over a copied key list, not the dictionary itself.
                new FileInfo(tmpPathFilename).Delete();
            }
            #endregion

            // The returned path is the same one GetExportPathAndFilename gives for this year and
            // database.
            return zipPathFilename;
        }

        #region private methods

        /// <summary>
        /// Returns one district row plus one row per building. The district row is kept only when
        /// its start and end years bracket the export year, where a NULL start or end counts as
        /// open. For example, yearXXYY "2324" gives year 2023. Building rows are not filtered by
        /// date.
        /// </summary>
        protected DataTable GetOrgsDT(string yearXXYY, MySqlConnection myConnection, int first_bldg_client_number)
        {
            string district_tablename = "static_district";
            string buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // determines if a district or school was active as of September in the given year
            short year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            // LPAD(0, 4, '0') yields "0000", which is the district's sourcedId and also the
            // parentSourcedId of every school row, so schools link to the district. Schools use
            // their building number padded to four digits, for example 7 becomes "0007". UNION
            // drops exact duplicate rows.
            string sql = "SELECT LPAD(0, 4, '0') AS 'sourcedId', d.DistrictName AS 'name', 'district' AS 'type', '' AS 'parentSourcedId' "
                       + "FROM " + district_tablename + " d "
                       + "WHERE (d.StartYearAsOfFall IS NULL OR d.StartYearAsOfFall <= " + year.ToString() + ") "
                       + " AND (d.EndYearAsOfFall IS NULL OR d.EndYearAsOfFall >= " + year.ToString() + ") "
                       + "UNION SELECT LPAD(b.BuildingNumber, 4, '0') AS 'sourcedId', b.BuildingName AS 'name', 'school' AS 'type', LPAD(0, 4, '0') AS 'parentSourcedId' "
                       + "FROM " + buildings_tablename + " b;";

            DataTable retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            return retTable;
        }

        /// <summary>
        /// Returns students, teachers and, when parents are wanted, parents in one table with the
        /// columns sourcedId, username, familyName, givenName, password, activeDirectoryMatchId,
        /// email, phone and sms. A temporary Role column drives password decryption and is removed
        /// before the table is returned.
        /// </summary>
        protected DataTable GetUsersDT(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            string contactsTableName = "Contacts";
            string stuContactRefTableName = "StuContactRef";
            string contactsPhoneTableName = "ContactsPhones";
            string tableDisambiguateBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";

            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string sysinfoTeachersBuildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            // Default identifiers: teachers become "T" plus the teacher number padded to four
            // digits (7 gives "T0007") and students become "S" plus StuRefNum. These must match
            // the identifiers built in the roles, enrollments, relationships, demographics and
            // flags queries, or the CSVs would not join.
            string teacherSourcedIdClause = "CONCAT('T', LPAD(t.TeacherNumber, 4, '0'))";
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            // For state "MN", both identifiers come from stored columns instead. The same switch
            // is repeated in every method that emits user identifiers.
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
                teacherSourcedIdClause = "t.FileFolder";
            }
            // Students need an IsMember value of 1, a Grade other than 98 and a non-empty,
            // non-NULL username. Teachers need a non-empty username and at least one building that
            // maps through static_buildings. A teacher in several buildings produces one joined
            // row per building, and GROUP BY sourcedId reduces them to one row.
            string sql = " SELECT'Student' AS Role, "
                       + studentSourcedIdClause + " AS 'sourcedId', "
                       + "scro.Username AS 'username', "
                       + "s.LastName AS 'familyName', "
                       + "s.FirstName AS 'givenName', "
                       + "scro.StudentPassword AS 'password', "
                       + "'' AS 'activeDirectoryMatchId', "
                       + "scro.Emailaddress AS 'email', "
                       + "scro.CellPhonenumber AS 'phone', "
                       + "scro.CellPhonenumber AS 'sms' "
                       + "FROM " + students_tablename + " s "
                       + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                       + "WHERE s.IsMember=1 "
                       + " AND s.Grade!=98 "
                       + " AND scro.username != '' "
                       + " AND scro.Username IS NOT NULL "

                       + "UNION SELECT'Teacher' AS Role, "
                       + teacherSourcedIdClause + " AS 'sourcedId', "
                       + "t.Username AS 'username', "
                       + "t.LastName AS 'familyName', "
                       + "t.FirstName AS 'givenName', "
                       + "t.Teacherpassword AS 'password', "
                       + "'' AS 'activeDirectoryMatchId', "
                       + "t.Email AS 'email', "
                       + "'' AS 'phone', "
                       + "'' AS 'sms' "
                       + "FROM " + sysinfoTeachers_tablename + " t "
                       + "JOIN " + sysinfoTeachersBuildings_tablename + " tb ON tb.TeacherNumber = t.TeacherNumber "
                       + " JOIN ("
                       + "SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber FROM " + tableDisambiguateBuilding
                       + ") b ON b.DbBuildingNumber = tb.BuildingNumber "
                       + "WHERE t.Username != '' "
                       + " GROUP BY sourcedId";

            // Always true with the current DoesClientWantParents, so the parent branch is always
            // appended.
            if (DoesClientWantParents(first_bldg_client_number)) {

                // Used below to choose the SMS phone for each contact.
                string contactphone_condition_is_SMS = "IsSMS = 1";

                // Parent identifiers are "C" plus FamRefNum padded to twelve digits (42 gives
                // "C000000000042"), the same form used in relationships.csv. Only contacts linked
                // by a RecordType 1 row to a member student whose Grade is not 98 are included,
                // and UNION collapses a parent shared by siblings into one row as long as the
                // columns match. phone is the contact's phone with ID 1, and sms is the lowest-ID
                // SMS phone, ties broken by Rank. Missing values become empty strings.
                sql += " UNION SELECT'Parent' AS Role, "
                    + "CONCAT('C', LPAD(c.FamRefNum, 12, '0')) AS 'sourcedId',"
                    + "c.Username AS 'username', "
                    + "c.LastName AS 'familyName', "
                    + "c.FirstName AS 'givenName', "
                    + "IFNULL(c.ParentPassword, '') AS 'password', '' AS 'activeDirectoryMatchId', "
                    + "IFNULL(c.Email, '') AS 'email', "
                    + "IFNULL(cp1.Number, '') AS 'phone', "
                    + "IFNULL(cp2.Number,'') AS 'sms' "

                    + "FROM " + contactsTableName + " c "
                    + "JOIN " + stuContactRefTableName + " scr ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 "
                    + "JOIN " + students_tablename + " s ON s.StuRefNum = scr.StuRefNum "
                    + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "

                    + "LEFT JOIN " + contactsPhoneTableName + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 "

                    + "LEFT JOIN " + contactsPhoneTableName + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = (SELECT ID "

                    + "FROM " + contactsPhoneTableName + " WHERE FamRefNum = c.FamRefNum AND " + contactphone_condition_is_SMS + " ORDER BY ID,`Rank` LIMIT 0,1) "

                    + "WHERE s.IsMember = 1 "
                    + " AND s.Grade != 98 ";
            }
            // A single terminator closes the statement whether or not the parent part was
            // appended.
            sql += ";";

            // Passwords come back encrypted and are replaced in place in this table before it is
            // written out.
            var users = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            //decrypt password
            foreach (DataRow row in users.Rows) {
                // Reads the column aliased "password"; DataTable column lookup falls back to a
                // case-insensitive match, so "Password" finds it.
                string password = row["Password"].ToString();
                string role = row["Role"].ToString().ToUpper();

                // Picks the key identifier from the row's role. A role outside the three cases
                // leaves the value at 0.
                Int16 roleAWS = 0;
                switch (role) {
                    case "PARENT":
                        roleAWS = Convert.ToInt16(AESEncryption.AppAESIDs.AWSParent);
                        break;
                    case "TEACHER":
                        roleAWS = Convert.ToInt16(AESEncryption.AppAESIDs.AWSEmpStaff);
                        break;
                    case "STUDENT":
                        roleAWS = Convert.ToInt16(AESEncryption.AppAESIDs.AWSStudent);
                        break;
                    default:
                        break;
                }
                // NULL or empty passwords are skipped and stay empty in the CSV.
                if (!string.IsNullOrEmpty(password)) {
                    // Decryption also takes the whole year string as a number, for example "2324"
                    // becomes 2324, which fits in Int16. The result overwrites the stored value.
                    string decryptedPassword = AESEncryption.DecryptPassword(password, roleAWS, Convert.ToInt16(yearXXYY), myConnection);
                    row["Password"] = decryptedPassword;
                }

            }
            // Role was needed only to choose the decryption key; removing it keeps it out of
            // users.csv. AcceptChanges then marks the edited rows as unchanged.
            users.Columns.Remove("Role");
            users.AcceptChanges();

            return users;
        }

        /// <summary>
        /// Returns each user's role and organization. Students map to their DbBuildingNumber padded
        /// to four digits and carry their grade. Teachers get one row per building listed for them.
        /// Parents map to the district "0000". Every row is marked isPrimary "true" with empty
        /// session and date fields. A second query then builds the comma-joined building lists.
        /// </summary>
        protected DataTable GetRolesDT(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            string contactsTableName = "Contacts";
            string stuContactRefTableName = "StuContactRef";
            string tableDisambiguateBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";
            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string sysinfoTeachersBuildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // student sourcedId isn't typical 
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            string teacherSourcedIdClause = "CONCAT('T', LPAD(t.TeacherNumber, 4, '0'))";
            // Uses the same identifier switch as GetUsersDT, so the user identifiers here match
            // users.csv.
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
                teacherSourcedIdClause = "t.FileFolder";
            }

            // Only students are joined to StuContactRefOther here, so a student needs that row to
            // appear. Unlike users.csv, students are not filtered on username here. Teacher
            // building numbers are used as stored in the teacher-building table, without the
            // static_buildings mapping.
            string sql = "SELECT " + studentSourcedIdClause + " AS 'usersourcedId', "
                       + "LPAD(s.DbBuildingNumber,4,'0') AS 'orgSourcedId', "
                       + "'Student' AS 'role', "
                       + "'' AS 'sessionSourceId', "
                       + "s.Grade AS 'grade', "
                       + "'true' AS 'isPrimary', "
                       + "'' AS 'roleStartDate', "
                       + "'' AS 'roleEndDate' "
                       + "FROM " + students_tablename + " s "
                       + "JOIN " + stuContactRefOther_tablename + " scro ON s.StuRefNum = scro.StuRefNum "
                       + "WHERE s.IsMember = 1 "
                       + "AND s.Grade <> 98 "

                       + "UNION SELECT " + teacherSourcedIdClause + " AS 'sourcedId', "
                       + "LPAD(tb.BuildingNumber,4,'0') AS 'orgSourcedIds', "
                       + "'Teacher' AS 'role', "
                       + "'' AS 'sessionSourceId', "
                       + "'' AS 'grade', "
                       + "'true' AS 'isPrimary', "
                       + "'' AS 'roleStartDate', "
                       + "'' AS 'roleEndDate' "
                       + "FROM " + sysinfoTeachers_tablename + " t "
                       + "JOIN " + sysinfoTeachersBuildings_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber ";
            // Parent rows repeat the contact-to-student join from GetUsersDT, without the student
            // username filter.
            if (DoesClientWantParents(first_bldg_client_number)) {
                // UNION keeps a parent linked to several students as one row, because every column
                // except the identifier is constant.
                sql += "UNION SELECT CONCAT('C', LPAD(c.FamRefNum, 12, '0')) AS 'sourcedId', "
                      + "LPAD(0, 4, '0') AS 'orgSourcedIds', "
                      + "'Parent' AS 'role', "
                      + "'' AS 'sessionSourceId', "
                      + "'' AS 'grade', "
                      + "'true' AS 'isPrimary', "
                      + "'' AS 'roleStartDate', "
                      + "'' AS 'roleEndDate' "
                      + " FROM " + contactsTableName + " c "
                      + " JOIN " + stuContactRefTableName + " scr ON scr.FamRefNum = c.FamRefNum AND scr.RecordType = 1 "
                      + " JOIN " + students_tablename + " s ON s.StuRefNum = scr.StuRefNum "
                      + "WHERE s.IsMember = 1 "
                      + "AND s.Grade <> 98 ";
            }
            sql += ";";

            // the user roles to orgs mapping
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            // a list of all teachers and their buildings
            string buildingListForTeacherSql = " SELECT " + teacherSourcedIdClause + " AS 'sourcedId', "
                       + "LPAD(b.BuildingNumber,4,'0') AS 'orgSourcedId' "
                       + "FROM " + sysinfoTeachers_tablename + " t "
                       + "JOIN " + sysinfoTeachersBuildings_tablename + " tb ON tb.TeacherNumber = t.TeacherNumber "
                       + " JOIN ("
                       + "SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingNumber FROM " + tableDisambiguateBuilding
                       + ") b ON b.DbBuildingNumber = tb.BuildingNumber "
                       + "WHERE t.Username != '' ";

            // Lists every teacher with each building they map to. The subquery maps each building
            // to its DbBuildingNumber, or to its own number when that is NULL, and matches it
            // against the teacher's stored building. If building 6 records DbBuildingNumber 5, a
            // teacher stored under 5 is listed for both "0005" and "0006".
            DataTable dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(buildingListForTeacherSql, myConnection);

            // Combine comma separated buildings for the staff records, since they will appear to be the 
            // same user with each building they teach in
            for (int i = 0; i < dt.Rows.Count; i++) {
                // Only rows whose role text equals "teacher" exactly get their organization
                // replaced.
                if (dt.Rows[i]["role"].ToString() == "teacher") {

                    string staff_id = dt.Rows[i]["sourcedId"].ToString();

                    // find any/all buildings (normalized for perculiarities) that the given
                    //teacher works in (MIght be more than one?)
                    DataRow[] rel_rows = dt2.Select("sourcedId = '" + staff_id + "'");
                    // Joins the matching dt2 buildings with commas and no spaces. Buildings 5 and
                    // 6 give "0005,0006", and no match gives an empty string.
                    string buildingListString = "";
                    foreach (var row in rel_rows) {
                        if (buildingListString.Length > 0) {
                            buildingListString += ",";
                        }
                        buildingListString += row["orgSourcedId"].ToString();
                    }

                    // Overwrites the single building value of that teacher row with the joined
                    // list.
                    dt.Rows[i]["orgSourcedIds"] = buildingListString;
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns one row per section that has at least one qualifying student, built one building
        /// at a time. Course and section tables are named by the building's DbBuildingNumber, so
        /// buildings sharing one set of tables are told apart by filtering students on both
        /// numbers. Returns null when static_buildings has no rows.
        /// </summary>
        protected DataTable GetClassesDT(string yearXXYY, MySqlConnection myConnection, int first_bldg_client_number)
        {
            DataTable retTable = null;
            string tableCurBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string scheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string tblStaticTerms = "Static_Terms";

            string sqlAll = "";
            // Lists every building with its DbBuildingNumber, falling back to its own number when
            // that is NULL. The same list drives the course, enrollment and academic-session
            // queries.
            DataTable bldgDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + tableCurBuilding + " b ;", myConnection);
            int numDistrictBuildings = bldgDT.Rows.Count;
            if (numDistrictBuildings > 0) {

                for (int i = 0; i < numDistrictBuildings; i++) {

                    int bldgnum = Convert.ToInt32(bldgDT.Rows[i]["BuildingNumber"].ToString());
                    int dbBldgnum = Convert.ToInt32(bldgDT.Rows[i]["DbBuildingNumber"].ToString());
                    // Tables are looked up by DbBuildingNumber, not the building's own number, so
                    // two buildings sharing a DbBuildingNumber read the same course tables.
                    string tableCourse = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgnum);
                    string tableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgnum);

                    if (sqlAll.Length > 0) {
                        sqlAll += " UNION ";
                    }

                    // The class sourcedId is the four-digit building plus UserCourseID padded to
                    // at least three characters plus a two-digit section. Building 3, course "45"
                    // and section 1 give "000304501". GREATEST keeps longer course IDs whole,
                    // because LPAD truncates to the given length. courseSourcedId drops the
                    // section and matches courses.csv. A section needs a teacher with a positive
                    // number and a non-empty name, a Period that is not NULL or 255, and a
                    // TermCode that is not NULL or 0.
                    sqlAll = sqlAll + " SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'sourcedId', "
                                    + " LPAD('" + bldgnum.ToString() + "', 4, '0') AS 'orgSourcedId', CONCAT(c.CourseName, ' - #', c.UserCourseID, ' - P', cs.Period, ' - ', st.TermCodeDescShort) AS 'title', "
                                    + " '' AS 'sessionSourcedIds', CONCAT(LPAD('" + bldgnum.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS 'courseSourcedId' "
                                    + " FROM " + students_tablename + " s "
                                    + " JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + " JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                    + " JOIN " + tableCourse + " c ON c.CourseNum = cs.CourseNum "
                                    + " JOIN " + sysinfoTeachers_tablename + " t ON t.TeacherNumber = cs.Teacher "
                                    + " JOIN " + tblStaticTerms + " st ON st.TermCode = cs.TermCode  "
                                    + " WHERE t.TeacherNumber>0 "
                                    + " AND t.Teacher!='' "
                                    + " AND cs.Period IS NOT NULL "
                                    + " AND cs.Period <> 255 "
                                    + " AND cs.TermCode IS NOT NULL "
                                    + " AND cs.TermCode <> 0 "
                                    + " AND s.IsMember=1 "
                                    + " AND s.Grade!=98 "
                                    + " AND s.DbBuildingNumber=" + dbBldgnum.ToString()
                                    + " AND s.BuildingNumber=" + bldgnum.ToString()
                                    + " GROUP BY cs.CourseNum, cs.SectionID ";
                }
            }

            // The string stays empty only when there are no buildings, in which case null is
            // returned instead of running an empty query.
            if (!string.IsNullOrEmpty(sqlAll)) {
                sqlAll += ";";
                retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAll, myConnection);
            }

            return retTable;
        }

        /// <summary>
        /// Returns student and teacher enrollments per class, with the class identifier built
        /// exactly as in GetClassesDT. Each building adds two SELECTs with the same filters.
        /// Returns null when static_buildings has no rows.
        /// </summary>
        protected DataTable GetEnrollmentsDT(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            DataTable retTable = null;
            string tableCurBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";
            string scheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string tblStaticTerms = "Static_Terms";

            // student sourcedId isn't typical 
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            string teacherSourcedIdClause = "CONCAT('T', LPAD(t.TeacherNumber, 4, '0'))";
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
                teacherSourcedIdClause = "t.FileFolder";
            }


            string sqlAll = "";
            // The building list drives one pair of SELECTs per building, as in GetClassesDT.
            DataTable bldgDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + tableCurBuilding + " b ;", myConnection);
            int numDistrictBuildings = bldgDT.Rows.Count;
            if (numDistrictBuildings > 0) {

                for (int i = 0; i < numDistrictBuildings; i++) {

                    int bldgnum = Convert.ToInt32(bldgDT.Rows[i]["BuildingNumber"].ToString());
                    int dbBldgnum = Convert.ToInt32(bldgDT.Rows[i]["DbBuildingNumber"].ToString());
                    string tableCourse = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgnum);
                    string tableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgnum);
                    // The term-dates table is also per DbBuildingNumber. The joins on it, and on
                    // static_buildings, add no columns; they only require that the section's term
                    // has a dates row and that the student's building exists.
                    string tableTermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgnum);

                    if (sqlAll.Length > 0) {
                        sqlAll += " UNION ";
                    }

                    // The student SELECT yields one row per student and section. Extra join
                    // matches repeat identical rows, and UNION, which removes duplicates across
                    // the whole result, leaves one copy. The teacher SELECT groups by
                    // classSourcedId, giving one teacher row per class, drawn from sections that
                    // have at least one qualifying student.
                    sqlAll = sqlAll + " SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId', "
                                    + studentSourcedIdClause + " AS 'userSourcedId', 'student' AS 'role' "
                                    + "FROM " + students_tablename + " s "
                                    + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                                    + "JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + "JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                    + "JOIN " + tableCourse + " c ON c.CourseNum = cs.CourseNum "
                                    + "JOIN " + sysinfoTeachers_tablename + " t ON t.TeacherNumber = cs.Teacher "
                                    + "JOIN " + tblStaticTerms + " st ON st.TermCode = cs.TermCode "
                                    + "JOIN " + tableTermDates + " td1 ON td1.TermCode = cs.TermCode "
                                    + "JOIN " + tableTermDates + " td2 ON td2.TermCode = cs.TermCode "
                                    + "JOIN " + tableCurBuilding + " sb on sb.BuildingNumber = s.BuildingNumber "
                                    + "WHERE t.TeacherNumber>0 "
                                    + "AND t.Teacher!='' "
                                    + "AND cs.Period IS NOT NULL "
                                    + "AND cs.Period <> 255 "
                                    + "AND cs.TermCode IS NOT NULL "
                                    + "AND cs.TermCode <> 0 "
                                    + "AND s.IsMember=1 "
                                    + "AND s.Grade!=98 "
                                    + "AND s.DbBuildingNumber=" + dbBldgnum.ToString()
                                    + " AND s.BuildingNumber=" + bldgnum.ToString()

                                    + " UNION SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0'), LPAD(cs.SectionID, 2, '0')) AS 'classSourcedId', "
                                    + teacherSourcedIdClause + " AS 'userSourcedId', 'teacher' AS 'role' "
                                    + "FROM " + students_tablename + " s "
                                    + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                                    + "JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + "JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                    + "JOIN " + tableCourse + " c ON c.CourseNum = cs.CourseNum "
                                    + "JOIN " + sysinfoTeachers_tablename + " t ON t.TeacherNumber = cs.Teacher "
                                    + "JOIN " + tblStaticTerms + " st ON st.TermCode = cs.TermCode "
                                    + "JOIN " + tableTermDates + " td1 ON td1.TermCode = cs.TermCode "
                                    + "JOIN " + tableTermDates + " td2 ON td2.TermCode = cs.TermCode "
                                    + "JOIN " + tableCurBuilding + " sb on sb.BuildingNumber = s.BuildingNumber "
                                    + "WHERE t.TeacherNumber>0 "
                                    + "AND t.Teacher!='' "
                                    + "AND cs.Period IS NOT NULL "
                                    + "AND cs.Period <> 255 "
                                    + "AND cs.TermCode IS NOT NULL "
                                    + "AND cs.TermCode <> 0 "
                                    + "AND s.IsMember = 1 "
                                    + "AND s.Grade != 98 "
                                    + "AND s.DbBuildingNumber=" + dbBldgnum.ToString()
                                    + " AND s.BuildingNumber=" + bldgnum.ToString()
                                    + " GROUP BY classSourcedId ";
                }
                // Only reached when at least one building exists, so the statement is never empty
                // here.
                sqlAll += ";";
                retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAll, myConnection);
            }

            return retTable;
        }

        /// <summary>
        /// Returns per building one "term" row for each term used by a qualifying section, plus one
        /// "schoolYear" row. Term sourcedIds are the four-digit building plus a two-digit TermCode:
        /// building 3, term 2 gives "000302". Dates are formatted YYYY-MM-DD, and missing dates
        /// become empty strings.
        /// </summary>
        protected DataTable GetAcademicSessionsDT(string yearXXYY, MySqlConnection myConnection, int first_bldg_client_number)
        {
            DataTable retTable = null;
            string tableCurBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string scheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string tblStaticTerms = "Static_Terms";

            // For yearXXYY "2324", endingYear is 2023, and the schoolYear value written everywhere
            // is endingYear + 1, which is 2024.
            Int32 endingYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            string sqlAll = "";
            DataTable bldgDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + tableCurBuilding + " b ;", myConnection);
            int numDistrictBuildings = bldgDT.Rows.Count;
            if (numDistrictBuildings > 0) {

                for (int i = 0; i < numDistrictBuildings; i++) {

                    int bldgnum = Convert.ToInt32(bldgDT.Rows[i]["BuildingNumber"].ToString());
                    int dbBldgnum = Convert.ToInt32(bldgDT.Rows[i]["DbBuildingNumber"].ToString());

                    string tableCourse = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgnum);
                    string tableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgnum);
                    string tableTermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgnum);

                    if (sqlAll.Length > 0) {
                        sqlAll += " UNION ";
                    }

                    // The schoolYear row has no FROM, so each building contributes exactly one;
                    // its sourcedId is building + "99" + year, for example "0003992024", which
                    // GetCoursesDT repeats as schoolYearSourcedId. Its startDate is the first
                    // non-NULL start among term codes 1, 2, 8, 4, 11 in that listed order
                    // (FIND_IN_SET gives the position), and its endDate works the same way over 1,
                    // 3, 10, 7, 16.
                    sqlAll = sqlAll + " SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, 0), LPAD(st.TermCode, 2, 0)) AS 'sourcedId', st.TermCodeDescLong AS 'title', 'term' AS 'type', '" + (endingYear + 1).ToString() + "' AS 'schoolYear', "
                                    + "IFNULL(Date_Format(td.StartDate, '%Y-%m-%d'), '') AS 'startDate', IFNULL(Date_Format(td.EndDate, '%Y-%m-%d'), '') AS 'endDate' "
                                    + "FROM " + students_tablename + " s "
                                    + "JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + "JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                    + "JOIN " + tableCourse + " c ON c.CourseNum = cs.CourseNum "
                                    + "JOIN " + sysinfoTeachers_tablename + " t ON t.TeacherNumber = cs.Teacher "
                                    + "JOIN " + tblStaticTerms + " st ON st.TermCode = cs.TermCode "
                                    + "JOIN " + tableTermDates + " td ON td.TermCode = cs.TermCode "
                                    + "JOIN " + tableCurBuilding + " sb ON sb.BuildingNumber = s.BuildingNumber "
                                    + "WHERE t.TeacherNumber>0 "
                                    + "AND t.Teacher!='' "
                                    + "AND cs.Period IS NOT NULL "
                                    + "AND cs.Period <> 255 "
                                    + "AND cs.TermCode IS NOT NULL "
                                    + "AND cs.TermCode <> 0 "
                                    + "AND s.IsMember = 1 "
                                    + "AND s.Grade != 98 "
                                    + "AND s.DbBuildingNumber=" + dbBldgnum.ToString()
                                    + " AND s.BuildingNumber=" + bldgnum.ToString()
                                    + " GROUP BY st.TermCode "

                                    + "UNION SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, 0), '99', '" + (endingYear + 1).ToString() + "') AS 'sourcedId', '" + (endingYear + 1).ToString() + "' AS 'title', 'schoolYear' AS 'type', '" + (endingYear + 1).ToString() + "' AS 'schoolYear', "
                                    + "IFNULL(Date_Format( (SELECT td.StartDate FROM " + tblStaticTerms + " st JOIN " + tableTermDates + " td ON td.TermCode = st.TermCode WHERE st.TermCode IN (1, 2, 8, 4, 11) AND td.StartDate IS NOT NULL ORDER BY FIND_IN_SET(st.TermCode, '1,2,8,4,11') LIMIT 1) , '%Y-%m-%d'), '') AS 'startDate', "
                                    + "IFNULL(Date_Format( (SELECT td.EndDate FROM " + tblStaticTerms + " st JOIN " + tableTermDates + " td ON td.TermCode = st.TermCode WHERE st.TermCode IN(1, 3, 10, 7, 16) AND td.EndDate IS NOT NULL ORDER BY FIND_IN_SET(st.TermCode, '1,3,10,7,16') LIMIT 1) , '%Y-%m-%d'), '') AS 'endDate' ";
                }

                // Only reached when buildings exist, so at least one SELECT has been appended.
                sqlAll += ";";
                retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAll, myConnection);
            }

            return retTable;
        }

        /// <summary>
        /// Returns one row per course that has a qualifying section, per building. Grouping by
        /// course number collapses its sections. The course sourcedId is the class identifier
        /// without the section, for example "0003045", and each course points at its building's
        /// schoolYear session, for example "0003992024". Returns null when static_buildings has no
        /// rows.
        /// </summary>
        protected DataTable GetCoursesDT(string yearXXYY, MySqlConnection myConnection, int first_bldg_client_number)
        {
            DataTable retTable = null;
            string tableCurBuilding = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string scheduleGrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string sysinfoTeachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            // As in GetAcademicSessionsDT, "2324" gives 2023, and 2024 is written as schoolYear.
            Int32 endingYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            string sqlAll = "";
            DataTable bldgDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber FROM " + tableCurBuilding + " b ;", myConnection);
            int numDistrictBuildings = bldgDT.Rows.Count;
            if (numDistrictBuildings > 0) {

                for (int i = 0; i < numDistrictBuildings; i++) {

                    int bldgnum = Convert.ToInt32(bldgDT.Rows[i]["BuildingNumber"].ToString());
                    int dbBldgnum = Convert.ToInt32(bldgDT.Rows[i]["DbBuildingNumber"].ToString());
                    string tableCourse = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgnum);
                    string tableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgnum);

                    if (sqlAll.Length > 0) {
                        sqlAll += " UNION ";
                    }

                    // Students are filtered on both building numbers, so two buildings sharing one
                    // course table each export their own courses under their own building prefix.
                    sqlAll = sqlAll + " SELECT CONCAT(LPAD('" + bldgnum.ToString() + "', 4, '0'), LPAD(c.UserCourseID, GREATEST(LENGTH(c.UserCourseID), 3), '0')) AS 'sourcedId', "
                                    + " LPAD('" + bldgnum.ToString() + "', 4, '0') AS 'orgSourcedId', c.CourseName AS 'title', '" + (endingYear + 1).ToString() + "' AS 'schoolYear', '' AS 'code', "
                                    + " CONCAT(LPAD('" + bldgnum.ToString() + "', 4, 0), '99', '" + (endingYear + 1).ToString() + "') AS 'schoolYearSourcedId', "
                                    + " '' AS 'subject', '' AS 'grade' "
                                    + " FROM " + students_tablename + " s "
                                    + " JOIN " + scheduleGrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + " JOIN " + tableCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                                    + " JOIN " + tableCourse + " c ON c.CourseNum = cs.CourseNum "
                                    + " JOIN " + sysinfoTeachers_tablename + " t ON t.TeacherNumber = cs.Teacher "
                                    + " WHERE t.TeacherNumber>0  "
                                    + " AND t.Teacher!='' "
                                    + " AND cs.Period IS NOT NULL "
                                    + " AND cs.Period <> 255 "
                                    + " AND cs.TermCode IS NOT NULL "
                                    + " AND cs.TermCode <> 0 "
                                    + " AND s.IsMember = 1 "
                                    + " AND s.Grade != 98 "
                                    + " AND s.DbBuildingNumber=" + dbBldgnum.ToString()
                                    + " AND s.BuildingNumber=" + bldgnum.ToString()
                                    + " GROUP BY c.CourseNum ";
                }
            }

            if (!string.IsNullOrEmpty(sqlAll)) {
                sqlAll += ";";
                retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAll, myConnection);
            }

            return retTable;
        }

        /// <summary>
        /// Links each student to every contact with a RecordType 1 row in StuContactRef. The
        /// contact identifier uses the same "C" plus twelve-digit form as parents in users.csv, and
        /// a NULL Description becomes "Primary". Students are filtered as in users.csv, including
        /// the username check.
        /// </summary>
        protected DataTable GetRelationshipsDT(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            string stuContactRefTableName = "StuContactRef";
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";

            // student sourcedId isn't typical 
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
            }

            // Identifier switch shared with the other student queries, so these rows match
            // users.csv.
            string sql = " SELECT " + studentSourcedIdClause + " AS 'usersourcedId', "
                       + "CONCAT('C', LPAD(scr.FamRefNum, 12, '0')) AS 'relationshipUserSourcedId', "
                       + " IFNULL(scr.Description,'Primary') AS 'relationshipRole' "
                       + "FROM " + students_tablename + " s "
                       + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                       + "JOIN " + stuContactRefTableName + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 "
                       + "WHERE s.IsMember = 1 "
                       + "AND s.Grade != 98 "
                       + "AND scro.username != '' AND scro.Username IS NOT NULL";

            DataTable retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            return retTable;
        }

        /// <summary>
        /// Returns one demographics row per student who would appear in users.csv. Any Gender other
        /// than "M", NULL included, is written as "Female". Birth state is always empty.
        /// </summary>
        protected DataTable GetDemographicsDT(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";

            // student sourcedId isn't typical 
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
            }

            // CASE branches are tested in order, so the first ethnicity flag equal to 2 decides
            // the race value. The sum test applies only when none of the five flags is 2; flags 3,
            // 3, 1, 0, 0 sum to 7 and give two-or-more races. If no branch matches, or every flag
            // is NULL, the ELSE gives "white". Hispanic is reported separately in ethnicityCodes.
            string sql = " SELECT " + studentSourcedIdClause + " AS 'usersourcedId', "
                       + "(CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS 'sex', "
                       + "DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS 'birthDate', "
                       + "scro.Birthplace AS 'BirthCity', "
                       + "'' AS 'BirthState', "
                       + "scro.BirthCountry AS 'BirthCountry', "
                       + "CASE "
                       + "WHEN scro.EthnicityIndian=2 THEN 'americanIndianOrAlaskaNative' "
                       + "WHEN scro.EthnicityAsian=2 THEN 'asian' "
                       + "WHEN scro.EthnicityBlack=2 THEN 'blackOrAfricanAmerican' "
                       + "WHEN scro.EthnicityPacificIslander=2 THEN 'nativeHawaiianOrOtherPacificIslander' "
                       + "WHEN scro.EthnicityWhite=2 THEN 'white' "
                       + "WHEN scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite > 6 THEN 'demographicRaceTwoOrMoreRaces' "
                       + "WHEN scro.EthnicityHispanic=2 THEN 'hispanicOrLatinoEthnicity' "
                       + "ELSE 'white' END "
                       + "AS 'demographicRaceTwoOrMoreRaces', "
                       + "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'hispanicOrLatinoEthnicity' ELSE '' END) AS 'ethnicityCodes' "
                       + " FROM " + students_tablename + " s "
                       + " JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                       + "WHERE s.IsMember = 1 "
                       + " AND s.Grade != 98 "
                       + " AND scro.username != '' "
                       + " AND scro.Username IS NOT NULL;";

            DataTable retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            return retTable;
        }

        /// <summary>
        /// Returns one flag row per member student whose Grade is not 98, taking the flag value
        /// directly from leppart. Unlike users.csv, there is no username filter here.
        /// </summary>
        protected DataTable GetuserFlags(string yearXXYY, MySqlConnection myConnection, string state, int first_bldg_client_number)
        {
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuContactRefOther_tablename = "StuContactRefOther";

            // student sourcedId isn't typical 
            string studentSourcedIdClause = "CONCAT('S',s.StuRefNum)";
            if (state == "MN") {
                studentSourcedIdClause = "scro.MarssAlternateID";
            }

            // The identifier comes from the same state switch as the other student queries.
            string sql = "SELECT " + studentSourcedIdClause + " AS 'userSourcedId', "
                       + "s.leppart AS 'flag' "
                       + "FROM " + students_tablename + " s "
                       + "JOIN " + stuContactRefOther_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                       + "WHERE s.IsMember = 1 "
                       + "AND s.Grade <> 98;";

            DataTable retTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            return retTable;
        }

        /// <summary>
        /// private string GetDistrictHomeState(). ONLY examines/uses the district's 'primary' system nugget specification.
        /// </summary>
        /// <returns></returns>
        private string GetDistrictHomeState(string yearXXYY, MySqlConnection myConnection)
        {
            // Stays empty when no specs come back, in which case every query uses the default
            // "S"/"T" identifiers.
            string retState = "";
            short retNumBuildings = 0;

            Lic_Specs_thread_safe.SchoolSpecsData[] school_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // The returned array replaces the one allocated above, and only its length and first
            // element are used.
            school_specs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out retNumBuildings, myConnection);
            // Only the first entry's lic_State is read, so the home state is taken from that first
            // spec alone.
            if (school_specs.Length > 0)
                retState = school_specs[0].lic_State;

            return retState;
        }

        /// <summary>
        /// Returns true for any argument, so the parent SELECTs in GetUsersDT and GetRolesDT are
        /// always included.
        /// </summary>
        protected Boolean DoesClientWantParents(int first_bldg_client_num)
        {
            bool isParent = true;   // true for default... no other clients tested yet - 1/8/20
            return isParent;
        }

        #endregion private methods

    }
}
