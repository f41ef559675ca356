/*
 * Builds a yearly zip of schools.csv and students.csv and saves it under
 * App_Data/Exports/<database>/<subfolder>. It can also upload the CSVs and the zip over SFTP. The
 * scheduled CreateExport overload first asks whether the daily write time has come for that zip
 * path, then runs the full export. The full export reads the licensed buildings and filters them
 * with per-building preferences. It turns them into a schools table with grade ranges from
 * LoadGrades, then runs one large students query whose picture paths FillPicturesForStudents
 * replaces with photo bytes. The state and the LPAD width are worked out once and passed into both
 * queries, while WriteToErrorLogFileNoSession is a standalone logger that serializes appends with
 * a shared static lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using System.Web.Hosting;


using ExportUtilities_thread_safe;
using Lic_Specs_thread_safe;
using SqlTableDefinitions_Thread_Safe;
using GalmeNia;
using SolviVex;
using System.Data.Common;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// Has no instance fields, so each call works only from its arguments, the database and the
    /// preferences it reads.
    /// </summary>
    public class Eleyo_out
    {
        /////////////////////
        /// member variables
        private const string exportSubfolderName = "Eleyo";

        /////////////////////
        /// constants (IntegrationWorkingIn is what gets displayed to the Site district in the Integration control panel)
        private const string IntegrationWorkingIn = "Eleyo";
        private const string DefaultExportDirectory = "/";
        /// <summary>
        /// Static, so one lock is shared by every instance and thread in the process and serializes
        /// appends to any log file written through this class.
        /// </summary>
        private static object s_logfile_lock = new object();


        /// <summary>
        /// Scheduled entry point: it builds the export only when IsTimeToCreateExport says so, and
        /// then ignores the returned path.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        /////////////////////////
        /// Checks the export timestamp & the current time and determines whether or not it needs updating
        /////////////////////////
        /// <param name="yearXXYY">The year of the generated export file</param>
        /// <returns>True/false for up-to-date status of export file</returns>
        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            // The decision is keyed on the final zip path, so the check and the export always
            // refer to the same file for a given year and database.
            string saveto_pathandfilename = GetExportPathAndFilename(yearXXYY, myConnection);
            return ExportUtilities_thread_safe.ExportUtilities_thread_safe.IsTimeToCreateDailyExport(saveto_pathandfilename, write_hour, write_minute);
        }//end of IsTimeToCreateExport

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For example, yearXXYY "2324" gives the name "Eleyo-2324.zip".
            string export_file_pathname = string.Format("Eleyo-{0}.zip", yearXXYY);

            // The connection's database name becomes a folder, so each district database keeps its
            // own exports. The virtual path is mapped to a physical path on the server.
            return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + Eleyo_out.exportSubfolderName + "/" + export_file_pathname);
        }

        /// <summary>
        /// Runs the whole export and returns the physical path of the saved zip. GetBuildings must
        /// return at least one row, because row 0 supplies the client number.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            //grab list of all buildings that are integration_included
            DataTable dt_buildings = Lic_Specs_thread_safe.Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            //define query filter columns from Nugget
            int first_bldg_client_num = Convert.ToInt16(dt_buildings.Rows[0]["BuildingClientNumber"]);

            //grab the lpad
            int LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);

            //grab the state
            string state = GetState(yearXXYY, myConnection);

            // Commits the table's state before it is used only for reading and is then replaced by
            // the schools query result.
            dt_buildings.AcceptChanges();

            //set up SQL query for schools
            string bldgs_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            //get buildings query
            string query = "";
            // Builds one SELECT per included building and joins them with UNION, so the schools
            // query returns one row per building that passes the include preference.
            foreach (DataRow row in dt_buildings.Rows)
            {
                bool includeInExport;
                Int16 buildingnum = Convert.ToInt16(row["BuildingNumber"]);
                string keyname = "Eleyo_included_" + buildingnum.ToString();
                // A missing preference defaults to "true", and a stored value that is not boolean
                // text also falls back to including the building.
                if (!bool.TryParse(Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, keyname, "true", myConnection), out includeInExport))
                    includeInExport = true;
                if (includeInExport)
                {
                    //pull custom data specific to eleyo
                    string address = Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Eleyo_address_" + buildingnum.ToString(), "", myConnection);
                    string city = Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Eleyo_city_" + buildingnum.ToString(), "", myConnection);
                    string zip = Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Eleyo_zip_" + buildingnum.ToString(), "", myConnection);
                    string phone = Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Eleyo_phone_" + buildingnum.ToString(), "", myConnection);

                    if (query.Length > 0) { query += " UNION "; }
                    // Each preference value and the state are escaped before being placed inside
                    // single-quoted SQL literals. Low_grade and High_grade start empty and are
                    // filled by LoadGrades. With an LPAD width of 3, building 7 becomes School_id
                    // "007".
                    query += "SELECT DbBuildingNumber, LPAD(BuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id', BuildingName AS 'School_name', '' AS School_number, '' AS State_id, '' AS Low_grade, '' AS High_grade, '" + EscapeSqlValue(address) + "' AS School_address, '" + EscapeSqlValue(city) + "' AS School_city, '" + EscapeSqlValue(state) + "' AS School_state, '" + EscapeSqlValue(zip) + "' AS School_zip, '" + EscapeSqlValue(phone) + "' AS School_phone  FROM " + bldgs_tablename + " WHERE DbBuildingNumber = " + buildingnum.ToString();
                }
            }


            //build schools datatable
            dt_buildings = DataAccess_thread_safe.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

            //loadgrades
            LoadGrades(dt_buildings, yearXXYY, myConnection, first_bldg_client_num);


            // Builds the comma list of database building numbers used in the students query's IN
            // clause.
            string buildings_in = GetBuildingsToInclude(dt_buildings, myConnection);

            // Maps each temp CSV path to its name inside the zip. The SFTP upload uses this map,
            // and its keys drive the temp-file cleanup at the end.
            Dictionary<string, string> local_paths_and_remote_filenames = new Dictionary<string, string>();

            // make sure the exports directory exists and set the file path
            ExportUtilities_thread_safe.ExportUtilities_thread_safe.MakeSureExportDirectoryExists(Eleyo_out.exportSubfolderName, myConnection);
            // Computed after the directory check, so the zip is saved into a folder that exists.
            string saveto_pathandfilename = GetExportPathAndFilename(yearXXYY, myConnection);

            // create the new export zip file.
            using (ZipFile export_outZip = new ZipFile())
            {
                //add schools to the export
                string schools_filename = "schools.csv";
                // The CSV is written to a temp file first because the zip entry is added from a
                // file on disk.
                string path1 = Path.GetTempFileName();
                // The writer must be closed before the zip is saved so its buffered output reaches
                // the temp file.
                StreamWriter schoolWriter = new StreamWriter(new FileStream(path1, FileMode.Create));
                // Only the copy loses DbBuildingNumber, so the schools CSV omits the internal key
                // and the original table keeps it.
                DataTable dt_schoolExport = dt_buildings.Copy();
                dt_schoolExport.Columns.Remove("DbBuildingNumber");
                dt_schoolExport.AcceptChanges();
                ExportUtilities_thread_safe.ExportUtilities_thread_safe.SpillDataTableToWriter(dt_schoolExport, schoolWriter, ",");
                schoolWriter.Close();

                // AddFile would use the temp file's own name, so setting FileName gives the entry
                // a fixed name inside the archive.
                export_outZip.AddFile(path1).FileName = schools_filename;
                local_paths_and_remote_filenames.Add(path1, schools_filename);



                ////write the students-obj to csv
                string students_filename = "students.csv";
                string path2 = Path.GetTempFileName();
                StreamWriter stuWriter = new StreamWriter(new FileStream(path2, FileMode.Create));

                // The variable is reused for the students result, and the schools copy is no
                // longer needed at this point.
                dt_schoolExport = DataAccess_thread_safe.DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentsQuery(dt_buildings, LPAD_length, state, buildings_in, yearXXYY, myConnection, first_bldg_client_num), myConnection);
                //iterate through students and grab all pictures for students
                FillPicturesForStudents(dt_schoolExport, first_bldg_client_num);
                ExportUtilities_thread_safe.ExportUtilities_thread_safe.SpillDataTableToWriter(dt_schoolExport, stuWriter, ",");
                stuWriter.Close();

                export_outZip.AddFile(path2).FileName = students_filename;
                local_paths_and_remote_filenames.Add(path2, students_filename);

                // Writes the archive while the temp CSVs still exist, since the zip reads the
                // added files when it saves.
                export_outZip.Save(saveto_pathandfilename);
            }
            // upload the exported zip file to the FTP server if necessary.
            if (ftp_creds.isFtpEnabled)
                Integration.SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, Eleyo_out.exportSubfolderName, local_paths_and_remote_filenames, saveto_pathandfilename);

            //clean up temporary csv files
            foreach (var x in new List<string>(local_paths_and_remote_filenames.Keys))
            {
                var fi = new FileInfo(x);
                fi.Delete();
            }
            return saveto_pathandfilename;
        }

        protected string StudentsQuery(DataTable dt_buildings, int LPAD_length, string state, string db_buildings_in, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
            // Forwards every argument unchanged to Default_StudentsQuery.
            return Default_StudentsQuery(dt_buildings, LPAD_length, state, db_buildings_in, yearXXYY, myConnection, first_bldg_client_num);
        }

        /// <summary>
        /// Returns one SELECT that produces a students CSV row per student number, filtered to the
        /// buildings in db_buildings_in.
        /// </summary>
        protected string Default_StudentsQuery(DataTable dt_buildings, int LPAD_length, string state, string db_buildings_in, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {
            string stu_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string refstucontact_tablename = "StuContactRef";
            string contacts_tablename = "Contacts";
            string phones_tablename = "ContactsPhones";
            string phones_type_tablename = "static_phonetypes";
            string lunch_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            string lunch_other_tablename = "StuContactRefOther";
            string lang_nces_tablename = "static_languages_nces";
            string lang_iso_tablename = "static_languages_iso";
            string ell_status_ia_tablename = "static_EllStatus_ia";
            string lang_mn_tablename = "static_languages_mn";
            string spec_ed_tablename = "SpecialEdHistory";
            string teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            // State-specific column expression placed as-is into the select as State_id.
            string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(state);
            // Passed as a quoted literal for Grade_school_year and as a bare number in the
            // year-range joins.
            string yearAsOfFall = GetYearAsOfFall(yearXXYY);
            string stateSpecificELLSelect = GetStateSpecificELLSelect(state);

            // Grades 1–12 are zero-padded, so 3 becomes "03". Race uses the sum of five flags:
            // flags 2,2,1,1,1 sum to 7, which is above 6 and gives 'M', while 2,1,1,1,1 sums to 6
            // and falls through to the single-race checks. The contact join picks the lowest
            // FamilyNumber with RecordType 1. The three phone joins take the first, second and
            // third phones ordered by Rank then id, using LIMIT offsets 0, 1 and 2. Missing phones
            // become empty strings through IFNULL. GROUP BY s.StudentID collapses any repeated
            // join rows to one row per student number.
            string query = "SELECT '' AS Eleyo_id, LPAD(s.BuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id', "
                 + "s.StuRefNum AS 'Student_id', "
                 + "s.StudentID AS 'Student_number', "
                 + stateIDColumn + " AS 'State_id', "
                 + "s.LastName AS 'Last_name', "
                 + "IFNULL(s.MiddleName,'') AS 'Middle_Name', "
                 + "s.FirstName AS 'First_name', "
                 + "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') WHEN s.KindergartenGroup = 6 THEN 'HK' WHEN s.KindergartenGroup = 5 THEN 'EC' WHEN s.KindergartenGroup = 4 THEN 'KD' WHEN s.KindergartenGroup = 3 THEN 'KC' WHEN s.KindergartenGroup = 2 THEN 'KB' WHEN s.KindergartenGroup = 1 THEN 'KA' WHEN s.KindergartenGroup = 0 THEN 'KG' ELSE 'Kindergarten' END) AS 'Grade', " //Cannot just use s.Grade (OLD), blank grade signals Kindergarten, and < 1 represents Kindergarten too
                 + "'" + yearAsOfFall + "' AS Grade_school_year, "
                 + "IFNULL(LEFT(scro.GraduationDate,4),'') AS Graduation_Year, "
                 + "s.gender AS 'Gender', "
                 + "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', "
                 + "s.PhotoFilePath AS Picture, "
                 + "(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' " //more than one race
                 + " WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' " //either of these is A
                 + " WHEN scro.EthnicityBlack = 2 THEN 'B' " //black
                 + " WHEN scro.EthnicityIndian = 2 THEN 'I' " //native american
                 + " WHEN scro.EthnicityWhite = 2 THEN 'W' " //white
                 + " ELSE 'W' END) AS 'Race', " //no answer assumes white, since it is required
                + "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino', "
                 + stateSpecificELLSelect + " AS Ell_status, "
                 + "(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'Frl_status', " //free, reduced or neither
                 + "(CASE WHEN s.IepStatus = 0 THEN 'N' ELSE 'Y' END) AS 'IEP_status', " //null and 0 are no, all else yes
                 + "(CASE WHEN seh.PrimaryDisability = 0 THEN 'N' WHEN seh.PrimaryDisability = 1 THEN 'Y' WHEN seh.PrimaryDisability = 2 THEN 'N' WHEN seh.PrimaryDisability = 3 THEN 'Y'ELSE 'N' END) AS 'SpecialNeeds', "
                 + "c.Address AS student_street, " //field name is an assumption, none given
                 + "IFNULL(c.Address2,'') AS student_street_line_2, " //field name is an assumption, none given
                 + "c.City AS student_city, " //field name is an assumption, none given
                 + "c.state AS student_state, " //field name is an assumption, none given
                 + "c.Zip AS student_zip, " //field name is an assumption, none given
                 + "IFNULL(scro.EmailAddress,'') AS 'Student_email', " //student email address
                 + "IFNULL(t.FirstName,'') AS Teacher_first_name, " //teacher first name
                 + "IFNULL(t.LastName,'') AS Teacher_last_name, " //teacher last name
                 + "IFNULL(scr.Description,'Parent') AS 'Contact_relationship', "
                 + "IFNULL(scr.Description,'Primary') AS 'Contact_type', "
                 + "'TRUE' AS Contact_livess_with, "
                 + "c.FirstName AS Contact_first_name, "
                 + "c.LastName AS Contact_last_name, "
                 + "IFNULL(cp1.Number,'') AS 'Contact_phone', "
                 + "CASE "
                 + "WHEN spt1.PhoneType = 30 THEN 'Cell' "  //Mobile
                 + "WHEN spt1.PhoneType = 31 THEN 'Cell' "  //mobile2
                 + "WHEN spt1.PhoneType = 20 THEN 'Work' "  //work
                 + "WHEN spt1.PhoneType = 21 THEN 'Work' "  //work2
                 + "WHEN spt1.PhoneType = 10 THEN 'Home' "  //home
                 + "ELSE 'Cell' "
                 + "END AS Contact_phone_type, "
                 + "IFNULL(cp2.Number,'') AS 'Contact_phone_2', "
                 + "CASE "
                 + "WHEN spt2.PhoneType = 30 THEN 'Cell' "  //Mobile
                 + "WHEN spt2.PhoneType = 31 THEN 'Cell' "  //mobile2
                 + "WHEN spt2.PhoneType = 20 THEN 'Work' "  //work
                 + "WHEN spt2.PhoneType = 21 THEN 'Work' "  //work2
                 + "WHEN spt2.PhoneType = 10 THEN 'Home' "  //home
                 + "ELSE 'Cell' "
                 + "END AS Contact_phone_type_2, "
                 + "IFNULL(cp3.Number,'') AS 'Contact_phone_3', "
                 + "CASE "
                 + "WHEN spt3.PhoneType = 30 THEN 'Cell' "  //Mobile
                 + "WHEN spt3.PhoneType = 31 THEN 'Cell' "  //mobile2
                 + "WHEN spt3.PhoneType = 20 THEN 'Work' "  //work
                 + "WHEN spt3.PhoneType = 21 THEN 'Work' "  //work2
                 + "WHEN spt3.PhoneType = 10 THEN 'Home' "  //home
                 + "ELSE 'Cell' "
                 + "END AS Contact_phone_type_3, "
                 + "IFNULL(c.Email,'') AS Contact_email, "
                 + "c.FamRefNum AS Contact_sis_id, "
                 + "'' AS Contact_eleyo_id, "
                 + "'' AS Contact_picture "
                 + "FROM " + stu_tablename + " s "
                 + "JOIN " + refstucontact_tablename + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 AND scr.FamilyNumber=(SELECT FamilyNumber FROM " + refstucontact_tablename + " WHERE StuRefNum=s.StuRefNum AND RecordType=1 ORDER BY FamilyNumber LIMIT 0,1)"
                 + "JOIN " + contacts_tablename + " c ON c.FamRefNum = scr.FamRefNum "
                 + "LEFT JOIN " + lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum "
                 + "JOIN " + lunch_other_tablename + " scro ON scro.StuRefNum = s.StuRefNum "
                 + "LEFT JOIN " + teachers_tablename + " t ON t.TeacherNumber = s.Homeroom "
                 + "LEFT JOIN " + phones_tablename + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=(SELECT ID FROM " + phones_tablename + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1) "
                 + "LEFT JOIN " + phones_type_tablename + " spt1 ON spt1.PhoneType = cp1.Type "
                 + "LEFT JOIN " + phones_tablename + " cp2 ON cp2.FamRefNum=c.FamRefNum AND cp2.ID=(SELECT ID FROM " + phones_tablename + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 1,1) "
                 + "LEFT JOIN " + phones_type_tablename + " spt2 ON spt2.PhoneType = cp2.Type "
                 + "LEFT JOIN " + phones_tablename + " cp3 ON cp3.FamRefNum=c.FamRefNum AND cp3.ID=(SELECT ID FROM " + phones_tablename + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 2,1) "
                 + "LEFT JOIN " + phones_type_tablename + " spt3 ON spt3.PhoneType = cp3.Type "

                 + "LEFT JOIN " + spec_ed_tablename + " seh ON seh.StuRefNum = s.StuRefNum AND seh.YearAsOfFall = " + yearAsOfFall + " "
                 + "LEFT JOIN " + lang_mn_tablename + " slangMN ON slangMN.LanguageCodeMN=s.LanguageMn AND (slangMN.StartYearAsOfFall IS NULL OR slangMN.StartYearAsOfFall <= " + yearAsOfFall + ") AND (slangMN.EndYearAsOfFall IS NULL OR slangMN.EndYearAsOfFall >= " + yearAsOfFall + ") "
                 + "LEFT JOIN " + ell_status_ia_tablename + " esia ON s.LEPPart = esia.StatusType AND (esia.StartYearAsOfFall IS NULL OR esia.StartYearAsOfFall <= " + yearAsOfFall + ") AND (esia.EndYearAsOfFall IS NULL OR esia.EndYearAsOfFall >= " + yearAsOfFall + ") "
                 + "LEFT JOIN " + lang_iso_tablename + " isoIA ON isoIA.LanguageCodeISO=s.LanguageIso "
                 + "LEFT JOIN " + lang_iso_tablename + " slangWI ON slangWI.LanguageCodeISO=s.LanguageIso "
                 + "LEFT JOIN " + lang_nces_tablename + " slangNE ON slangNE.LanguageCodeNCES = s.LanguageNces "

                 +
                     "WHERE s.IsMember = 1 AND s.Grade != 98 AND s.DbBuildingNumber IN (" + db_buildings_in + ") GROUP BY s.StudentID";
            return query;
        }

        protected string GetState(string yearXXYY, MySqlConnection myConnection)
        {
            // get license specs
            Int16 maxBuildings = 0;
            // The array is replaced by the result of GetNuggetSpecs on the next line.
            Lic_Specs_thread_safe.Lic_Specs_thread_safe.SchoolSpecsData[] school_specs_data = new Lic_Specs_thread_safe.Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            school_specs_data = Lic_Specs_thread_safe.Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out maxBuildings, myConnection);
            // The state of the first spec entry is used for the whole export. It drives the ELL
            // expression, the state ID column and School_state.
            return school_specs_data[0].lic_State;
        }//end of GetState

        /// <summary>
        /// Sets Low_Grade and High_Grade on each schools row from the distinct member grades
        /// enrolled in that building.
        /// </summary>
        protected void LoadGrades(DataTable dt_buildings, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num)
        {

            string stu_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


            foreach (DataRow dr in dt_buildings.Rows)
            {

                string dbbuildingnumber = dr["DbBuildingNumber"].ToString();
                //set LowGrade/HighGrade
                DataTable dt = DataAccess_thread_safe.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , CAST(Grade AS CHAR) AS GradeNumber , 0 AS SortOrder FROM " + stu_tablename + " WHERE DbBuildingNumber = " + dbbuildingnumber + " AND Grade <> 98 AND IsMember = 1;", myConnection);
                int RowCount = dt.Rows.Count;
                int x;

                for (x = 0; x < RowCount; x++)
                {
                    string fieldValue = dt.Rows[x]["GradeNumber"].ToString();

                    // Appends the digit 7 to the grade text and converts the result to a number.
                    // Grades 0, 3 and 12 become 7, 37 and 127.
                    dt.Rows[x]["SortOrder"] = Convert.ToInt32(fieldValue + ((Int32)7).ToString());
                }

                DataView dv = new DataView(dt);
                // Sorting by that number puts 7, 37 and 127 in order, giving low grade "0" and
                // high grade "12".
                dv.Sort = "SortOrder";
                dt = dv.ToTable();

                // The sorted table has the same row count, so index RowCount-1 is its last row.
                if (RowCount != 0)
                {
                    // DataTable column lookup falls back to a case-insensitive match, so
                    // "Low_Grade" finds the query's Low_grade column.
                    dr["Low_Grade"] = dt.Rows[0]["Grade"].ToString();
                    dr["High_Grade"] = dt.Rows[RowCount - 1]["Grade"].ToString();
                }
                else
                {
                    // A building with no matching students gets the default range 0 to 12.
                    dr["Low_Grade"] = "0";
                    dr["High_Grade"] = "12";
                }
            }//end of foreach
        }

        /// <summary>
        /// Takes the first two digits and prefixes "20", so "2324" becomes "2023".
        /// </summary>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            string firstTwoDigits = yearXXYY.Substring(0, 2);

            return "20" + firstTwoDigits;
        }//end of GetYearAsOfFall

        /// <summary>
        /// Returns the SQL expression for Ell_status for MN, IA, NE or WI, and an empty string for
        /// any other state. The NE case yields '0' or '1', while the other states yield 'N' or 'Y'.
        /// </summary>
        protected string GetStateSpecificELLSelect(string state)
        {
            string stateSpecificSelect = "";

            switch (state)
            {
                case "MN":
                    stateSpecificSelect = "CASE WHEN s.LEPPart = 0 THEN 'N' ELSE 'Y' END ";
                    break;
                case "IA":
                    // Refers to the esia alias, so it relies on the IA status-table join in
                    // Default_StudentsQuery.
                    stateSpecificSelect = "CASE WHEN esia.StatusDescription = '99 - Not applicable' THEN 'N' ELSE 'Y' END ";
                    break;
                case "NE":
                    stateSpecificSelect = "CASE WHEN s.LEPPart = '7' THEN '0' "
                                        + "WHEN s.LEPPart = '0' THEN '0' ELSE '1' END ";
                    break;
                case "WI":
                    stateSpecificSelect = "CASE WHEN s.EnglishLearnerStatus = '14' THEN 'N' ELSE 'Y' END ";
                    break;
            } //end of switch

            return stateSpecificSelect;
        }//end of GetStateSpecificELLSelect

        /// <summary>
        /// The width starts at 3 and becomes 4 as soon as any trimmed BuildingNumber has exactly
        /// four characters, so building "1001" leads to LPAD(7,4,'0') = "0007".
        /// </summary>
        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
        {//used to be ZENRETIX_Clients_2 table lookup for for LPAD_LENGTH - no longer applicable 03.11.2021 - instead pull buildings-in and check building numbers length
            int LPAD_length = 3;
            foreach (DataRow dr in dt_buildings.Rows)
            {
                if (dr["BuildingNumber"].ToString().Trim().Length == 4) { LPAD_length = 4; break; }
            }
            return LPAD_length;
        }

        /// <summary>
        /// Reads a separate per-building preference keyed by DbBuildingNumber that defaults to
        /// "true". For included buildings 1 and 3 the result is "1,3", and it is empty if none
        /// pass.
        /// </summary>
        protected string GetBuildingsToInclude(DataTable dt_buildings, MySqlConnection myConnection)
        {
            string db_buildings_in = "";
            foreach (DataRow row in dt_buildings.Rows)
            {
                Int16 bldg_id = Convert.ToInt16(row["DbBuildingNumber"]);
                string key = "Eleyo_" + bldg_id.ToString();
                // Convert.ToBoolean throws if the stored text is not a boolean string.
                if (Convert.ToBoolean(Common_thread_safe.Common_thread_safe.LoadKeyValueFromPreference(0, -1, key, "true", myConnection)))
                {
                    db_buildings_in += bldg_id.ToString() + ",";
                }
            }
            // Drops the trailing comma left by the loop.
            if (db_buildings_in.Length > 0) { db_buildings_in = db_buildings_in.Substring(0, db_buildings_in.Length - 1); }

            return db_buildings_in;
        }

        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string. Otherwise MySqlHelper.EscapeString escapes quote and
            // backslash characters so the value can sit inside a single-quoted literal.
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        //this one does not use session or evalview, because it runs as a background process (hopefully soon the nightly build will not record anything, since it loops through every time)
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {
            // Logging happens only when the application-state flag DoWriteToLogFiles is "1".
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1")) //program is setup for logging
            {
                bool error_occurred = false;

                //make Log directory - very important (in most cases)
                try
                {
                    // Creates App_Data, Logs, the per-database folder and its DatabaseVersions
                    // subfolder in that order, so each parent exists before its child.
                    string app_dir = HostingEnvironment.MapPath("~/App_Data");
                    if (!Directory.Exists(app_dir))
                    { Directory.CreateDirectory(app_dir); }

                    string logs_dir = HostingEnvironment.MapPath("~/App_Data/Logs");
                    if (!Directory.Exists(logs_dir))
                    { Directory.CreateDirectory(logs_dir); }

                    string dist_dir = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
                    if (!Directory.Exists(dist_dir))
                    { Directory.CreateDirectory(dist_dir); }

                    //set up database version folder, too
                    string dbver_dir = HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/DatabaseVersions");
                    if (!Directory.Exists(dbver_dir))
                    { Directory.CreateDirectory(dbver_dir); }
                }
                catch (Exception ex)
                {
                    // Any failure here sets the flag, which skips both the preamble and the write.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex); //if we can't log it to file, hopefully we can log it to system event logs... (at least we will know something is happening)
                    error_occurred = true;
                }


                string preamble = "";
                if (!error_occurred)
                {
                    string username = "Unknown user";
                    string domain = "";
                    domain = "(background)";

                    string currentDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Each entry starts with a timestamp, a fixed user name and "(background)",
                    // separated by tabs, and the message follows on the next line.
                    preamble = currentDateTime + "\t" + username + "\t" + domain + "\r\n";
                }

                if (!error_occurred)
                {
                    try
                    {
                        string logfile_list_path = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));
                        string logfile_path = HostingEnvironment.MapPath(directoryAndLogFilePath);
                        // The list file is created before the recursive call. Inside that call the
                        // list path and the target path both exist, so it goes straight to
                        // appending and the recursion stops.
                        if (!File.Exists(logfile_list_path))
                        {
                            //try creating the logfile_list_path
                            File.Create(logfile_list_path).Close();

                            //check it
                            if (File.Exists(logfile_list_path))
                            {
                                //now, write to the loglist that a new logfile list has been made
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + logfile_list_path, db_name); //will autocreate the logpath if it does not exist
                            }
                        }

                        // A new log file is recorded in the list before it is created, and the
                        // list already exists from the step above.
                        if (!File.Exists(logfile_path))
                        {
                            //now, write to the loglist that a new logfile list has been made
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + logfile_path, db_name); //will autocreate the logpath if it does not exist
                            //try creating the logfile_path
                            File.Create(logfile_path).Close();
                        }

                        // Serializes appends across threads in this process so lines from
                        // concurrent calls do not interleave.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter w = File.AppendText(logfile_path))
                            {
                                w.WriteLine(preamble + message);
                                w.Flush();
                                w.Close();
                            }//end of using
                        }//end of lock

                    }
                    catch (Exception ex)
                    {
                        //if something went wrong with the API logging, log the error
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                    }//end of try-catch
                }//end of if
            }//end of (if logging is enabled)
        }//end of WriteToErrorLogFileNoSession

        /// <summary>
        /// Replaces each Picture path with the Base64 text of the stored photo. Rows whose photo
        /// cannot be found or read keep their original path.
        /// </summary>
        protected void FillPicturesForStudents(DataTable dt_data, int first_bldg_client_num)
        {
            string site_root = GetSiteRoot(first_bldg_client_num);

            foreach (DataRow row in dt_data.Rows)
            {
                // Stored paths start with "~", which is removed before the site root is prepended.
                string store_pic_path = row["Picture"].ToString().Replace("~", "");

                string url = site_root + store_pic_path;
                //building = url param
                try
                {
                    // If the combined string is not an absolute URI, the Uri constructor throws
                    // and the empty catch leaves the row unchanged.
                    Uri url_data = new Uri(url);
                    // The query string supplies the school year and building that select the photo
                    // table, and the image name that selects the row.
                    string school_year = System.Web.HttpUtility.ParseQueryString(url_data.Query).Get("SchoolYear");
                    string buildingnum = System.Web.HttpUtility.ParseQueryString(url_data.Query).Get("building");
                    string image = System.Web.HttpUtility.ParseQueryString(url_data.Query).Get("image");

                    string filename_orig = image;

                    string stupics_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", school_year, Convert.ToInt16(buildingnum));

                    DataTable pic_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + stupics_tablename + " WHERE FileName = '" + EscapeSqlValue(filename_orig) + "';");
                    // Runs through TelmeLio.DataAccess with its own connection, not
                    // myConnection.
                    if (pic_dt.Rows.Count == 0) { continue; }

                    byte[] file_data = (byte[])pic_dt.Rows[0]["PictureData"];
                    // An empty byte array leaves the path in place instead of writing an empty
                    // picture.
                    if (file_data.Length == 0) { continue; } //empty pics are not valid

                    row["Picture"] = Convert.ToBase64String(file_data);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Only one specific client number maps to a site root, and every other number yields an
        /// empty string.
        /// </summary>
        private static string GetSiteRoot(int first_bldg_client_num)
        {
            string site_root = "";

            if (first_bldg_client_num == 1204)
            { site_root = "https://district.example"; }

            return site_root;

        }
    }//end of Eleyo_out class
}
