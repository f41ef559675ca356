/*
 * A page and background export for Minnesota Direct Admissions. It lists grade 11 and 12 students
 * flagged for direct admissions with their calculated GPA and academic tier, lets staff set or
 * remove a per-student tier override, and builds a zipped CSV of grade 12 students.
 * GetDAMCalculations is the shared core: one SQL query gathers student, contact, ACT school and
 * override data, then Ralsavio helpers fill the GPA and tier columns. The grid binds that table
 * directly, while the export strips internal columns, zips a temp CSV, optionally uploads it over
 * SFTP and deletes the temp file. Page handlers take the school year from session, whereas the
 * scheduled CreateExport takes everything as arguments.
 */
using TelmeLio;
using SolviVex;
using ObvaDor;
using Telerik.Web.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX;
using MySql.Data.MySqlClient;
using ExportUtilities_thread_safe;
using Ionic.Zip;
using System.Transactions;

namespace ZENRETIX.Integration
{
    public partial class Direct_Admissions_MN : System.Web.UI.Page
    {
        /// <summary>
        /// Used both to create the export folder and to build the zip path, so the zip always lands
        /// in the folder that was just ensured.
        /// </summary>
        private const string exportSubfolderName = "Direct_Admissions_Ralsavio_(DAM)";

        /// <summary>
        /// Passed to the SFTP upload as the integration name.
        /// </summary>
        private const string IntegrationWorkingIn = "DAMExport";

        private const string DefaultExportDirectory = "/";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request builds the grid; postbacks rebind through the dropdown and
            // grid event handlers instead.
            if (!IsPostBack)
            {
                // When DAM is not ready for the session's school-specs year, the data area is
                // hidden and the not-allowed message is shown instead.
                if (Ralsavio.IsDAMReadyForTheYear(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])))
                {
                    string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

                    MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                    bool isDamEnabled;
                    Ralsavio.IsDamEnabled(myConnection, yearXXYY, out isDamEnabled);

                    // The list is loaded even for a school where DAM is not enabled; that case
                    // only adds the non-participating notice above it.
                    LoadStudentList(myConnection, yearXXYY);

                    if (isDamEnabled == false)
                    {
                        ph_non_participating_school.Visible = true;
                    }

                }
                else
                {
                    ph_data.Visible = false;
                    ph_not_allowed.Visible = true;
                }
            }

        }

        protected void LoadStudentList(MySqlConnection myConnection, string yearXXYY)
        {
            // Requires at least one building row, and Convert.ToInt16 limits the first building's
            // client number to the Int16 range.
            int first_bldg_client_num = (Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]));

            string district_name = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name.ToString().Trim();

            string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Maps each building name to its client number, using BuildingNumber when
            // DbBuildingNumber is null; the table is handed to the Ralsavio calculations.
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + buildingTable + ";", myConnection);

            string selected_grade_level = ddl_grade.SelectedValue;

            // By default both grades are shown; a dropdown value of "11" or "12" narrows it, so
            // "12" gives "Grade = 12", and any other value keeps both grades. The text goes
            // straight into the WHERE clause, and it is built only from these fixed strings.
            string grade_levels_filter = "(Grade = 11 OR Grade = 12)";

            if (selected_grade_level == "11" || selected_grade_level == "12")
            {
                grade_levels_filter = "Grade = " + selected_grade_level;
            }

            DataTable dt_dam_calc = GetDAMCalculations(yearXXYY, district_name, grade_levels_filter, myConnection, first_bldg_client_num, dt_buildings);
           

            gv_dam.DataSource = dt_dam_calc;
            gv_dam.DataBind();
        }

        /// <summary>
        /// Rebinds with the newly chosen grade, which LoadStudentList reads from the dropdown
        /// itself.
        /// </summary>
        protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            LoadStudentList(myConnection, yearXXYY);
        }


        /// <summary>
        /// Builds the zip on demand for the session year and sends it to the browser as an
        /// attachment; when FTP is configured, the same CreateExport call also uploads it.
        /// </summary>
        protected void btn_export_Click(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            // Exactly one enabled, FTP-enabled row for the DAM vendor is needed; with no such row
            // or with duplicates, FTP is switched off, but the zip is still built and downloaded.
            DataTable check_integrations_table = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + ((int)ZENRETIX.Integration_Vendors.Direct_Admissions_MN).ToString() + " AND IsFTPEnabled=1;", myConnection);

            ExportUtilities_thread_safe.FTPExportCredentials ftp_creds = new ExportUtilities_thread_safe.FTPExportCredentials();
            if (check_integrations_table.Rows.Count == 1)
            {
                ftp_creds.isFtpEnabled = Convert.ToBoolean(check_integrations_table.Rows[0]["IsFTPEnabled"]);
                ftp_creds.protocol = check_integrations_table.Rows[0]["FTPProtocol"].ToString();
                ftp_creds.host = check_integrations_table.Rows[0]["FTPHost"].ToString();
                ftp_creds.username = check_integrations_table.Rows[0]["FTPUsername"].ToString();
                ftp_creds.password = check_integrations_table.Rows[0]["FTPPassword"].ToString();
                // FTPPort is coalesced to 0 in the query, so this conversion does not fail when no
                // port is stored.
                ftp_creds.port = Convert.ToInt32(check_integrations_table.Rows[0]["FTPPort"]);
            }
            else
            {
                ftp_creds.isFtpEnabled = false;
            }



            string full_district_name = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_Name.ToString().Trim();
            // The zip path depends on the district name, so the download below opens the same file
            // CreateExport has just saved.
            string zip_full_path = GetExportPathAndFilename(yearXXYY, myConnection, full_district_name);

            CreateExport(yearXXYY, myConnection, ftp_creds, zip_full_path);

            string zip_name = Path.GetFileName(zip_full_path);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + zip_name);
            Response.ContentType = "application/zip";

            using (FileStream fs = File.OpenRead(zip_full_path))
            {

                // Streams the zip in 8192-byte chunks; Read returns 0 at end of file, which ends
                // the loop.
                byte[] fileBytes = new byte[8192];

                int i;

                while ((i = fs.Read(fileBytes, 0, fileBytes.Length)) > 0)
                {
                    Response.OutputStream.Write(fileBytes, 0, i);
                }
            }

            Response.Flush();
            // Response.End stops the rest of the page's processing, so no page markup is appended
            // to the zip download.
            Response.End();
        }


        /// <summary>
        /// Scheduled entry point: the daily time check is made against the zip's own path and the
        /// year, and the export is skipped when that check says no.
        /// </summary>
        public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            string district_name = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_Name.ToString().Trim();
            string zip_file_full_path = GetExportPathAndFilename(yearXXYY, myConnection, district_name);

            if (ExportUtilities_thread_safe.IsTimeToCreateDailyExport_DirectAdmissions(zip_file_full_path, write_hour, write_minute, yearXXYY))
            {
                CreateExport(yearXXYY, myConnection, ftp_creds, zip_file_full_path);
            }
        }

        public void CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, string zip_file_full_path)
        {

            int first_bldg_client_num = (Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]));

            string district_name = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_Name.ToString().Trim();

            string buildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + buildingTable + ";", myConnection);





            // Maps each temp file path to the name it takes inside the zip; the SFTP upload
            // receives this map and the cleanup loop deletes its keys.
            Dictionary<string, string> dictExportFilePath_ExportFileName = new Dictionary<string, string>();


            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

                using (ZipFile zip = new ZipFile())
                {

                    string export_file_name = "DAM_Information_" + district_name + ".csv";

                   


                    //Create export file
                    string tempFileName = System.IO.Path.GetTempFileName();

                    // The CSV is written to a system temp file first; the zip entry is renamed to
                    // export_file_name, so the temp name never appears in the archive.
                    StreamWriter tempfile = new StreamWriter(new FileStream(tempFileName, System.IO.FileMode.Create));

                    // The export always covers grade 12 only, whatever the grid's dropdown shows.
                    string grade_level_filter = "Grade = 12 ";
                    DataTable dt_dam_calc = GetDAMCalculations(yearXXYY, district_name, grade_level_filter, myConnection, first_bldg_client_num, dt_buildings).Copy();

                    dt_dam_calc.AcceptChanges();

                   //Remove FullName before export
                    dt_dam_calc.Columns.Remove("FullName");

                    //Remove Current GPA, Cumulative GPA & Course Weights
                    dt_dam_calc.Columns.Remove("current_gpa_weighted");
                    // These columns serve the grid and the calculations only, so removing them
                    // leaves the import_* fields for the file. DataColumnCollection.Remove throws
                    // when a column is absent, so this list must match what the query and the
                    // Ralsavio calls produce.
                    dt_dam_calc.Columns.Remove("cumulative_gpa_weighted");
                    dt_dam_calc.Columns.Remove("cumulative_gpa_unweighted");
                    dt_dam_calc.Columns.Remove("StuRefNum");
                    dt_dam_calc.Columns.Remove("Grade");
                    dt_dam_calc.Columns.Remove("total_student_grades_scale");
                    dt_dam_calc.Columns.Remove("total_course_weights");
                    dt_dam_calc.Columns.Remove("Academic_Tier_Student_Override");
                    dt_dam_calc.Columns.Remove("Academic_Tier_Student_Calculated");
                    dt_dam_calc.Columns.Remove("Is_Override");
                 



                    ExportUtilities_thread_safe.SpillDataTableToWriter(dt_dam_calc, tempfile, ",");
                    // The writer has to be closed before AddFile and Save read the temp file, or
                    // the data may not yet be flushed to disk.
                    tempfile.Close();

                    zip.AddFile(tempFileName).FileName = export_file_name;


                    dictExportFilePath_ExportFileName.Add(tempFileName, export_file_name);



                    zip.Save(zip_file_full_path);
                }

            if (ftp_creds.isFtpEnabled == true)
            {
                // Upload happens only when the credentials loaded by the caller have FTP enabled;
                // both the file map and the saved zip path are passed.
                SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, IntegrationWorkingIn, dictExportFilePath_ExportFileName, zip_file_full_path);
            }

            //delete files that were sent to the zip file.  Just leave the zip file behind for the next export (to FTP only - not the zip file).
            foreach (string tempFileName in new List<string>(dictExportFilePath_ExportFileName.Keys))
            {
                FileInfo fi = new FileInfo(tempFileName);
                fi.Delete();
            }
        }


        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection, string district_name)
        {
            // For a district named "Sample" and year "2324", this gives DAM_Sample-2324.zip under
            // App_Data/Exports/<database>/Direct_Admissions_Ralsavio_(DAM).
            string filename = string.Format("DAM_" + district_name + "-{0}.zip", yearXXYY);

            return HostingEnvironment.MapPath(@"~/App_Data/Exports/" + myConnection.Database + @"/" + exportSubfolderName + @"/" + filename);
        }

        protected DataTable GetDAMCalculations(string yearXXYY, string district_name, string grade_levels_filter, MySqlConnection myConnection, int first_bldg_client_num, DataTable dt_buildings)
        {

            string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string studentContactTable = "StuContactRefOther";
            string tabACTIds = "static_MN_DAM_School_ACT_Ids";
            string tabAcademicTierOverride = "MN_DAM_Tier_Overrides";

            // For yearXXYY "2324" the fall year is 2023; that value sets the anticipated
            // graduation dates and the override lookup in the query.
            int calculated_year_as_of_fall = Convert.ToInt32(this.GetYearAsOfFall(yearXXYY));
            int calculated_year_as_of_spring = Convert.ToInt32(this.GetYearAsOfSpring(yearXXYY));

            Lic_Specs_thread_safe.SchoolSpecsData[] dbZenretixNugget = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            short numOfRows = 0;


            dbZenretixNugget = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numOfRows, myConnection);
            // Pads to fixed widths for the ACT table join, so district number "42" becomes "0042"
            // and district type "1" becomes "01".
            string district_number = dbZenretixNugget[0].lic_DistNum.PadLeft(4, '0');
            string district_type = dbZenretixNugget[0].lic_DistType.PadLeft(2, '0');

            // The inner join to the contact table drops any student with no contact row, while the
            // ACT and override joins are left joins whose columns stay null when nothing matches.
            // Without a stored graduation date, grade 12 gets 06/01 of fall+1, grade 11 fall+2 and
            // grade 10 fall+3, so a grade 11 student in fall 2023 gets 06/01/2025. Building
            // numbers are left-padded to at least three characters, so 7 matches 007.
            DataTable dt_stu_calc = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                     "  act.OrganizationName import_HS_NAME, " +
                                                                                     "  act.MDE_Org_Number AS import_HS_MDE_ORG_Number, " +
                                                                                     "  act.ACT_ID AS import_ACT_ID, " +
                                                                                     "  s.FirstName AS 'import_First_Name_Student', " +
                                                                                     "  s.LastName AS 'import_Last_Name_Student', " +
                                                                                     "  CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, " +
                                                                                     "  scro.MarssAlternateID AS 'import_MARSS_Number_Student', " +
                                                                                     "  IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'import_Date_of_Birth_Student', " +
                                                                                     "  s.Gender AS 'import_Gender_Student', " +
                                                                                     "  IF (scro.GraduationDate IS NOT NULL,DATE_FORMAT(scro.GraduationDate,'%m/%d/%Y'), " +
                                                                                     "  CASE WHEN s.Grade = 12 THEN '06/01/" + (calculated_year_as_of_fall + 1).ToString() + "' " +
                                                                                     "  WHEN s.Grade = 11 THEN '06/01/" + (calculated_year_as_of_fall + 2).ToString() + "' " +
                                                                                     "  WHEN s.Grade = 10 THEN '06/01/" + (calculated_year_as_of_fall + 3).ToString() + "' " +
                                                                                     "  ELSE '' END " +
                                                                                     "  ) AS 'import_Anticipated_HS_grad_date', " +
                                                                                     "  IF(dto.DAMTierOverride IS NOT NULL,dto.DAMTierOverride,'') AS import_Academic_Tier_Student, " +
                                                                                     "  dto.DAMTierOverride AS Academic_Tier_Student_Override, " +
                                                                                     "  '' AS Academic_Tier_Student_Calculated, " +
                                                                                     "  IF(dto.DAMTierOverride IS NOT NULL,'(override)','') AS Is_Override, " +
                                                                                     "  scro.EmailAddress AS 'import_Email_Student', " +
                                                                                     "  '' AS 'import_DA_GPA', " +
                                                                                     "  s.StuRefNum, " +
                                                                                     "  s.Grade, " +
                                                                                     "  '' AS 'current_gpa_weighted', " +
                                                                                     "  '' AS 'cumulative_gpa_weighted', " +
                                                                                     "  '' AS 'cumulative_gpa_unweighted', " +
                                                                                     "  '' AS 'total_student_grades_scale', " +
                                                                                     "  '' AS 'total_course_weights' " +
                                                                                     "  FROM " + studentTable + " s " +
                                                                                     "  JOIN " + studentContactTable + " scro " +
                                                                                     "  ON scro.StuRefNum = s.StuRefNum " +
                                                                                     "  LEFT JOIN " + tabACTIds + " act " +
                                                                                     "  ON act.DistrictNumber = '" + district_number + "' " +
                                                                                     "  AND act.DistrictType = '" + district_type + "' " +
                                                                                     "  AND act.DbBuildingNumber = LPAD(s.DbBuildingNumber,GREATEST(3,CHAR_LENGTH(s.DbBuildingNumber)),'0') " +
                                                                                     "  LEFT JOIN " + tabAcademicTierOverride + " dto " +
                                                                                     "  ON s.StuRefNum = dto.StuRefNum AND dto.YearAsOfFall = " + calculated_year_as_of_fall + " " +
                                                                                     "WHERE " + grade_levels_filter + " " +
                                                                                     "  AND s.IsMember = 1 " +
                                                                                     "  AND s.IsDirectAdmissions = 1 "
                                                                                     + " ORDER BY FullName;"
                                                                                     , myConnection);


            // Passed as the building argument to GetStudentCalculations below, rather than a real
            // building number.
            int bldg_num = -1;


            // All three Ralsavio calls work on dt_stu_calc in place, and that same table is
            // returned once they have run.
            Ralsavio.GetStudentCalculations(calculated_year_as_of_fall.ToString(), "", first_bldg_client_num, bldg_num, true, dt_stu_calc, dt_buildings, grade_levels_filter, myConnection, yearXXYY);
            DataTable dt_cl_hours;
            // Placeholder columns such as import_DA_GPA and the GPA fields start empty here and
            // are left to the Ralsavio calculation calls to fill.
            Ralsavio.Calculate_ESM_GPA(yearXXYY,"", myConnection, dt_stu_calc, dt_buildings, out dt_cl_hours);

            Ralsavio.DetermineAcademicTier(dt_stu_calc);


            return dt_stu_calc;
        }

        protected string GetYearAsOfFall(string yearXXYY)
        {
            // Assumes a four-digit XXYY string and takes its first two digits, so "2324" gives
            // "2023".
            string calculated_year_as_of_year = yearXXYY.Substring(0, 2);
            return "20" + calculated_year_as_of_year;
        }

        protected string GetYearAsOfSpring(string yearXXYY)
        {
            // Takes the last two digits, so "2324" gives "2024".
            string calculated_year_as_of_year = yearXXYY.Substring(2, 2);
            return "20" + calculated_year_as_of_year;
        }

        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {

            // Nothing is written unless the application-state flag is exactly "1".
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))

            {

                bool dirCreationOk = true;

                //if the App_Data directory does not exist, create it...

                try

                {

                    // Creates App_Data, Logs, the database folder and its DatabaseVersions
                    // subfolder in parent-to-child order; any failure is sent to the system event
                    // log and the write is skipped.
                    string appDataFullPath = HostingEnvironment.MapPath(@"~/App_Data");

                    if (!Directory.Exists(appDataFullPath))

                    {

                        Directory.CreateDirectory(appDataFullPath);

                    }



                    string logsFolderFullPath = HostingEnvironment.MapPath(@"~/App_Data/Logs");

                    if (!Directory.Exists(logsFolderFullPath))

                    {

                        Directory.CreateDirectory(logsFolderFullPath);

                    }



                    string dbNameFolderFullPath = HostingEnvironment.MapPath(@"~/App_Data/Logs/" + db_name);

                    if (!Directory.Exists(dbNameFolderFullPath))

                    {

                        Directory.CreateDirectory(dbNameFolderFullPath);

                    }



                    string versionFolderFullPath = HostingEnvironment.MapPath(@"~/App_Data/Logs/" + db_name + @"/DatabaseVersions");

                    if (!Directory.Exists(versionFolderFullPath))

                    {

                        Directory.CreateDirectory(versionFolderFullPath);

                    }

                }

                catch (Exception dirEx)

                {

                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(dirEx);

                    dirCreationOk = false;

                }

                string logEntry = "";

                //only create the log entry if the directory creation did in fact go ok...

                if (dirCreationOk == true)

                {

                    string user_name = "Unknown user";

                    string page = "";

                    page = "(background)";

                    


                    string logTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Each entry is a timestamp, a fixed user label and a fixed page label,
                    // tab-separated, followed by CRLF, so the message begins on its own line below
                    // its header.
                    logEntry = logTime + "\t" + user_name + "\t" + page + "\r\n";

                }


                if (dirCreationOk == true)

                {

                    try

                    {

                        string directoryFileListFullName = HostingEnvironment.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name));

                        string directoryFileFullName = HostingEnvironment.MapPath(directoryAndLogFilePath);



                        //if the directory list doesn't exist, create the file and add this entry

                        if (!File.Exists(directoryFileListFullName))

                        {

                            // Creating the list file first means the recursive call below finds
                            // it, skips this branch and appends directly, so the recursion goes
                            // only one level deep.
                            File.Create(directoryFileListFullName).Close();

                            if (File.Exists(directoryFileListFullName))

                            {

                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + directoryFileListFullName, db_name);

                            }

                        }



                        //if the requested directory file doesn't exist create it and add this entry

                        if (!File.Exists(directoryFileFullName))

                        {

                            // Records the new file's path in the list file before creating it. For
                            // a first write to a new file T with no list file L, L is created and
                            // gets a line about itself, then a line about T, and then T is created
                            // and receives the message.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + directoryFileFullName, db_name);

                            File.Create(directoryFileFullName).Close();


                        }

                        //If a database update is in progress, we may be called by another thread, therefore we will need to lock to write out tot he log file
                        lock (s_logfile_lock)
                        {
                            // The static lock serializes appends from every thread and every
                            // instance of this page.
                            using (StreamWriter w = File.AppendText(directoryFileFullName))
                            {
                                w.WriteLine(logEntry + message);
                                w.Flush();
                                w.Close();
                            }
                        }



                    }

                    catch (Exception ex)

                    {

                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);

                    }



                }

            }

        }

        /// <summary>
        /// Uses the session-bound DataAccess helpers to list students with IsDirectAdmissions = 0,
        /// ordered by last name, into the opt-out window, then refreshes only that panel.
        /// </summary>
        protected void lb_opted_out_students_Click(object sender, EventArgs e)
        {
            string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable dt_opt_out = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(Firstname, ' ', Lastname) AS StudentName FROM " + studentTable + " WHERE IsDirectAdmissions = 0 ORDER BY LastName;");

            gv_Opt_Out.DataSource = dt_opt_out;
            gv_Opt_Out.DataBind();

            up_Opt_Out.Update();
        }


        protected void gv_dam_RowEditing(object sender, GridViewEditEventArgs e)
        { 
            // EditIndex must be set before the rebind, so the row renders with its edit template
            // and the controls looked up below exist.
            gv_dam.EditIndex = e.NewEditIndex;
            
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            LoadStudentList(myConnection, yearXXYY);

            GridViewRow row = gv_dam.Rows[gv_dam.EditIndex];

            TextBox txt_stu_ref_num = (TextBox)row.FindControl("txt_stu_ref_num");
            TextBox txt_academic_tier_override = (TextBox)row.FindControl("txt_academic_tier_override");
            TextBox txt_academic_tier_calculated = (TextBox)row.FindControl("txt_academic_tier_calculated");

            DropDownList ddl_academic_tier = (DropDownList)row.FindControl("ddl_academic_tier");

            // The dropdown starts at the saved override when one exists, and otherwise at the
            // calculated tier.
            if (txt_academic_tier_override.Text != "")
            {
                ddl_academic_tier.SelectedValue = txt_academic_tier_override.Text;
            }
            else
            {
                ddl_academic_tier.SelectedValue = txt_academic_tier_calculated.Text;
            }
        }

        /// <summary>
        /// Clears edit mode and rebinds, so the grid shows read-only rows again.
        /// </summary>
        protected void gv_dam_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        { gv_dam.EditIndex = -1;

            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            LoadStudentList(myConnection, yearXXYY);
        }

        protected void gv_dam_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

            string tabAcademicTierOverride = "MN_DAM_Tier_Overrides";

            // Overrides are stored under schoolSpecsYear, while the grid query matches them
            // against the fall year derived from currentSQLYear, so both session values must name
            // the same year for a saved override to appear.
            short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string updateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;


            /*Update the specific row instead of the entire table*/

            gv_dam.EditIndex = e.RowIndex;

            GridViewRow row = gv_dam.Rows[gv_dam.EditIndex];

            string stuRefNum = ((TextBox)row.FindControl("txt_stu_ref_num")).Text;
            string tierOverride = ((DropDownList)row.FindControl("ddl_academic_tier")).SelectedValue;

            // The values are escaped because they are placed inside quotes in the SQL text; a null
            // value becomes an empty string.
            string safeStuRefNum = MySqlHelper.EscapeString(stuRefNum ?? "");
            string safeTierOverride = MySqlHelper.EscapeString(tierOverride ?? "");
            string safeUpdateUsername = MySqlHelper.EscapeString(updateUsername ?? "");


            // Choosing "R" deletes the student's override for the year, after which the override
            // join finds no row and the override columns come back null.
            if (tierOverride == "R")
            {

                DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + tabAcademicTierOverride + " WHERE StuRefNum = '" + safeStuRefNum + "' AND YearAsOfFall = " + yearAsOfFall + ";", myConnection);

            }
            else
            {
                //check to see if there is a student already
                DataTable dt_academic_tier_overrides = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, DAMTierOverride FROM " + tabAcademicTierOverride + " WHERE StuRefNum = '" + safeStuRefNum + "' AND YearAsOfFall = " + yearAsOfFall + ";", myConnection);

                if (dt_academic_tier_overrides.Rows.Count > 0)
                {
                    //There is already an override for this student, do an update.  Otherwise, do an insert.

                    if (dt_academic_tier_overrides.Rows[0]["DAMTierOverride"].ToString() != tierOverride)
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tabAcademicTierOverride + " SET DAMTierOverride = '" + safeTierOverride +
                                                                                                                 "', UpdateUsername = '" + safeUpdateUsername +
                                                                                                                 "' , UpdateDate = NOW() " +
                                                                                                                 " WHERE StuRefNum = '" + safeStuRefNum + "' AND YearAsOfFall = " + yearAsOfFall + ";"
                                                                            , myConnection);
                    }
                }
                else
                {

                    // The INSERT names no columns, so its values must follow the table's column
                    // order: student, year, tier, user name and date.
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tabAcademicTierOverride + " VALUES ( '"
                                                                            + safeStuRefNum + "'," + yearAsOfFall + ",'" + safeTierOverride + "','"
                                                                            + safeUpdateUsername + "',"
                                                                            + "NOW());"
                                                                            , myConnection);
                }
            }

            // Leaving edit mode before the rebind makes the refreshed grid show the saved value
            // read-only, and up_main.Update then redraws it in the update panel.
            gv_dam.EditIndex = -1; 

            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            LoadStudentList(myConnection, yearXXYY);

           

            //ajax update panel to update the gridview
            up_main.Update();

        }

        /// <summary>
        /// Shared by every call of WriteToErrorLogFileNoSession, including recursive ones, which
        /// take it only after their own checks are done.
        /// </summary>
        private static object s_logfile_lock = new object();

    }
}
