/*
 * Shows grade 11 and 12 students who are members and flagged for direct admissions, with district,
 * contact, GPA, tier and math-year columns, and builds a zipped CSV of the grade 12 rows for
 * download. Page_Load, the grade dropdown and the on-track checkbox all go through
 * LoadStudentList, which calls GetDAWCalculations. GetDAWCalculations runs one SQL query that
 * leaves some columns blank, then passes the same DataTable to Wisconsin helpers that fill it in
 * place. gv_daw_DataBound then changes each rendered row based on its math-year value. The export
 * button reads FTP settings, calls CreateExport to write a temp CSV, zip it and delete the temp
 * file, then streams the zip to the browser. Each handler opens its own MySqlConnection and reads
 * the school year from Session["currentSQLYear"].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.Hosting;
using BririVio;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// ASP.NET Web Forms page; the protected control fields are bound by ID from the page markup,
    /// so renaming one here requires the same change in the markup.
    /// </summary>
    public class Direct_Admissions_WI : System.Web.UI.Page
    {
        /// <summary>
        /// Used by MakeSureExportDirectoryExists and by the two-argument GetExportPathAndFilename;
        /// the three-argument overload writes the literal "DAW" into its path instead, so the two
        /// must be changed together.
        /// </summary>
        private const string exportSubfolderName = "DAW";

        protected PlaceHolder ph_data;
        protected Panel pnl_main;
        protected PlaceHolder ph_non_participating_school;
        protected Label lbl_non_participating;
        protected Button btn_export;
        protected Label lbl_info;
        protected UpdatePanel up_main;
        protected Button btn_opted_out_students;
        protected Panel pnl_summary_detail;
        protected Label lbl_summary;
        protected Label lbl_instructions;
        protected DropDownList ddl_grade;
        protected GridView gv_daw;
        protected PlaceHolder ph_not_allowed;
        protected Label lbl_not_ready;
        protected Telerik.Web.UI.RadWindow rw_math_courses_passed;
        protected UpdatePanel up_math_calculation;
        protected Panel pnl_math_calculation;
        protected Label lbl_student_name;
        protected Label lbl_student_name_data;
        protected Label lbl_student_grade;
        protected Label lbl_student_grade_data;
        protected Label lbl_student_id;
        protected Label lbl_student_id_data;
        protected GridView gv_specific_student_math_courses;
        protected Button btn_close;
        protected Button btn_print;
        protected Telerik.Web.UI.RadWindow rw_Opt_Out;
        protected UpdatePanel up_Opt_Out;
        protected Panel pnl_Opt_Out;
        protected GridView gv_Opt_Out;
        protected Button btn_opt_out;
        protected Button btn_print_opt_out;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the grid keeps its rows from view state
            // until a handler reloads it.
            if (!IsPostBack)
            {
                // The readiness check uses Session["schoolSpecsYear"], while the data queries
                // below use Session["currentSQLYear"].
                if(Wisconsin.IsDAWReadyForTheYear(Convert.ToInt16(Session["schoolSpecsYear"])))
                {
                    string yearXXYY = Session["currentSQLYear"].ToString();
                    MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                    bool isDawEnabled;
                    Wisconsin.IsDawEnabled(myConnection, yearXXYY, out isDawEnabled);

                    // The list is loaded before the enabled check, so a non-participating school
                    // still gets a filled grid together with the non-participating message.
                    LoadStudentList(myConnection, yearXXYY);

                    if (! isDawEnabled)
                    {
                        ph_non_participating_school.Visible = true;
                        return;
                    }
                }
                else
                {
                    ph_data.Visible = false;
                    ph_not_allowed.Visible = true;
                }                
            }      
        }

        protected void LoadStudentList(MySqlConnection myConnection,  string yearXXYY)
        {            
            // Takes the first building row; an empty result throws on Rows[0], and ToInt16 throws
            // OverflowException for numbers above 32767.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            string district_name = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name.ToString().Trim();
            string building_code = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Number.ToString().Trim();
            string buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // Lookup of building name to client number for the Wisconsin helpers; IFNULL uses
            // DbBuildingNumber when it is set and falls back to BuildingNumber otherwise.
            DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + buildings_table + ";", myConnection);

            string only_grade = ddl_grade.SelectedValue;
            // Any dropdown value other than "11" or "12" keeps both grades; for example "11" turns
            // the filter into "Grade = 11". The filter text is inserted into the SQL unchanged.
            string grade_levels_filter = "(Grade = 11 OR Grade = 12)";
            if(only_grade == "11" || only_grade == "12")
            {
                grade_levels_filter = "Grade = " + only_grade;
            }
            
            // is_export is false here, so DetermineAcademicTier gets the on-screen flag rather
            // than the export flag.
            DataTable dt = GetDAWCalculations(yearXXYY, district_name, building_code, grade_levels_filter, false, myConnection, first_bldg_client_num, dt_buildings);
            
            gv_daw.DataSource = dt;
            gv_daw.DataBind();
        }

        protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            string yearXXYY = Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            LoadStudentList(myConnection, yearXXYY);
        }

        protected void btn_export_Click(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string yearXXYY = Session["currentSQLYear"].ToString();

            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Reads the row for vendor 34 only when it is both enabled and FTP-enabled; anything
            // other than exactly one row, including duplicates, leaves FTP off.
            DataTable dt_export = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrations_table + " WHERE IsEnabled=1 AND VendorID=34 AND IsFTPEnabled=1;", myConnection);
            ExportUtilities_thread_safe.FTPExportCredentials ftp_creds;
            ftp_creds = new ExportUtilities_thread_safe.FTPExportCredentials();
            if (dt_export.Rows.Count == 1)
            {
                ftp_creds.isFtpEnabled = Convert.ToBoolean(dt_export.Rows[0]["IsFTPEnabled"]);
                ftp_creds.protocol = dt_export.Rows[0]["FTPProtocol"].ToString();
                ftp_creds.host = dt_export.Rows[0]["FTPHost"].ToString();
                ftp_creds.username = dt_export.Rows[0]["FTPUsername"].ToString();
                ftp_creds.password = dt_export.Rows[0]["FTPPassword"].ToString();
                // A NULL FTPPort arrives as 0 because of the IFNULL in the query.
                ftp_creds.port = Convert.ToInt32(dt_export.Rows[0]["FTPPort"]);
            }
            else
            {
                ftp_creds.isFtpEnabled = false;
            }
            string zipFileName = CreateExport(yearXXYY, myConnection, ftp_creds);
            
            string file_name = System.IO.Path.GetFileName(zipFileName);

            // Clear discards any page output already buffered so that only the zip bytes are sent;
            // the file is copied in 8192-byte chunks, so it is never held in memory as a whole.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
            Response.ContentType = "application/zip";

            using (var fileStream = File.OpenRead(zipFileName))
            {
                byte[] buffer = new Byte[8192];
                int bytesRead;
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }
            }
            Response.Flush();
            // End stops the page after the flush, so no later page events add markup to the
            // download.
            Response.End();
        }

        /// <summary>
        /// Overloaded function. Please call CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds) for regular export.
        /// </summary>
        public void CreateExport(string yearXXYY,
                                int write_hour,
                                int write_minute,
                                MySqlConnection myConnection,
                                ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Scheduled entry point. The time check looks at the MN_DAW-<year>.zip path from the
            // two-argument GetExportPathAndFilename, but the export itself is saved under the
            // three-argument DAW_<district>-<year>.zip name.
            if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection) == true)
            {
                CreateExport(yearXXYY, myConnection, ftp_creds);
            }
        }

        protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            return (ExportUtilities_thread_safe.IsTimeToCreateDailyExport_DirectAdmissions(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute, yearXXYY));
        }

        /// <summary>
        /// Gets export path + filename of the daily zip. 
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For example, yearXXYY "2324" gives MN_DAW-2324.zip under
            // ~/App_Data/Exports/<database name>/DAW/.
            string filename = string.Format("MN_DAW-{0}.zip", yearXXYY);
            string zip_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + filename);
            return zip_path;
        }

        /// <summary>
        /// Creates export zip file with csv and returns filename of export zip file.
        /// </summary>
        public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
        {
            // Same first-building lookup as in LoadStudentList; it also throws on an empty
            // building table or a value above 32767.
            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);

            // Both codes are padded before Trim. For example, "57" becomes "0057". A value that
            // reaches four characters only because of trailing spaces, such as "57  ", is not
            // padded here but is shortened to "57" by Trim.
            string district_code = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_Number.ToString().PadLeft(4, '0').Trim();
            string dpi_code = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_DistNum.ToString().PadLeft(4, '0').Trim();
            string district_name = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_Name.ToString().Trim();
            short packager_count;
            Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out packager_count, myConnection);


            // Second padding step, for values shortened by Trim above. For example, "57" after the
            // trim becomes "0057" here.
            if (dpi_code.Length < 4)
            {
                dpi_code = dpi_code.PadLeft(4, '0');
            }
            if (district_code.Length < 4)
            {
                district_code = district_code.PadLeft(4, '0');
            }

            string buildings_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + buildings_year_table + ";", myConnection);
            // The three-argument overload names the zip after the district, so this path differs
            // from the one used by IsTimeToCreateExport.
            string zipFilePath = GetExportPathAndFilename(yearXXYY, myConnection, district_name);

            // Maps each temporary CSV path to its entry name in the archive; the keys are used
            // after the zip is saved to delete the temp files.
            Dictionary<string, string> dict_of_files = new Dictionary<string, string>();
            // The target directory must exist before zip.Save writes into it.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            using (ZipFile zip = new ZipFile())
            {
                // The entry name is <DPI code>-<district code>-<today as yyyyMMdd>.csv, using the
                // padded four-digit codes.
                string export_filename = dpi_code + "-" + district_code + "-" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                // GetTempFileName creates an empty file, and FileMode.Create below truncates it
                // before the CSV is written.
                string path_of_csv = System.IO.Path.GetTempFileName();

                StreamWriter myWriter = new StreamWriter(new FileStream(path_of_csv, FileMode.Create));

                // The export covers grade 12 only, while the grid can show grades 11 and 12.
                string grade_levels_filter = "Grade = 12 ";
                // Works on a copy, so removing columns does not change the table returned by the
                // calculations. Each name must match an alias in the GetDAWCalculations query, or
                // Remove throws. These are working columns for the grid and the helpers, and they
                // are left out of the file.
                DataTable dt_daw = GetDAWCalculations(yearXXYY, district_name, district_code, grade_levels_filter, true, myConnection, first_bldg_client_num, dt_buildings).Copy();
                dt_daw.AcceptChanges();
                dt_daw.Columns.Remove("FullName");
                dt_daw.Columns.Remove("current_gpa_weighted");
                dt_daw.Columns.Remove("cumulative_gpa_weighted");
                dt_daw.Columns.Remove("MathCoursesPassed");
                dt_daw.Columns.Remove("IsOnTrackToGraduateDAW");
                dt_daw.Columns.Remove("StuRefNum");
                dt_daw.Columns.Remove("Grade");
                dt_daw.Columns.Remove("School_Year");
                dt_daw.Columns.Remove("Term");
                dt_daw.Columns.Remove("MathYears");
                
                ExportUtilities_thread_safe.SpillDataTableToWriter(dt_daw, myWriter, ",");
                // The writer is closed so that all buffered CSV text is on disk before the file is
                // added to the archive.
                myWriter.Close();
                // Replaces the entry name, so the archive shows the export name instead of the
                // random temp file name.
                zip.AddFile(path_of_csv).FileName = export_filename;
                dict_of_files.Add(path_of_csv, export_filename);

                zip.Save(zipFilePath);
            }

            foreach (string key in (new List<string>(dict_of_files.Keys)))
            {
                FileInfo mf = new FileInfo(key);
                mf.Delete();
            }

            return zipFilePath;
        }

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection, string district_name)
        {
            // district_name becomes part of the format string itself, so a name that contains "{"
            // or "}" makes string.Format throw FormatException. For example, "Example" with year
            // "2324" gives DAW_Example-2324.zip.
            string filename = string.Format("DAW_" + district_name + "-{0}.zip", yearXXYY);

            string zip_path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/DAW/" + filename);
            return zip_path;
        }

        // Logic for the below function is as follows:
        // 1. Gets list of all students
        // 2. Loop through all the students to calculate math years and if they are on-track to graduate
        protected DataTable GetDAWCalculations(string yearXXYY, string district_name, string building_code, string grade_levels_filter, bool is_export, MySqlConnection myConnection, int first_bldg_client_num, DataTable dt_buildings)
        {
            // These three table names are used as they are, unlike the students and buildings
            // tables, which are resolved per year below.
            string contacts_year_table = "Contacts";
            string stucontactref_year_table = "StuContactRef";
            string stucontactrefother_year_table = "StuContactRefOther";

            string buildings_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string students_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // For example, "2324" gives 2023. The query then derives the graduation year when
            // scro.GradYear is NULL or 0: grade 12 gives 2024, grade 11 gives 2025, grade 10 gives
            // 2026, and other grades give an empty string.
            int yearAsOfFall = Convert.ToInt32(GetYearAsOfFall(yearXXYY));

            string state_id_column = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
            short spec_count = 0;

            Lic_Specs_thread_safe.SchoolSpecsData[] szData = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out spec_count, myConnection);
            // Requires at least one spec entry; the district number is left-padded to four digits,
            // for example "123" becomes "0123".
            string dpi_code = szData[0].lic_DistNum.PadLeft(4, '0');

            // Returns one row for each member student flagged for direct admissions who matches
            // the grade filter. Only the district name is escaped. The subquery picks the lowest
            // RecordType 1 FamilyNumber, so a student with several families still gives one row.
            // The inner joins drop students who have no contact, no StuContactRefOther row or no
            // matching building. For Race Ethnicity, the first matching WHEN wins: for example,
            // Asian=2, White=2 and the others 0 add up to 4, so neither sum rule applies, and
            // Asian is the first flag equal to 2, which gives '3'. The empty-string columns are
            // filled in later by the Wisconsin helpers.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT '" + MySqlHelper.EscapeString(district_name) + "' AS 'District Name', '" + dpi_code + "' AS 'DPI District Code', sb.BuildingName AS 'High School Name', LPAD(s.DbBuildingNumber,4,'0') AS 'DPI School Code', s.FirstName AS 'Student First Name', IFNULL(s.MiddleName,'') AS 'Student Middle Name', s.LastName AS 'Student Last Name', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, " + state_id_column + " AS 'WISEID', IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Date of Birth', s.StudentID AS 'Local Student District ID', IF(scro.GradYear IS NOT NULL AND scro.GradYear <> 0, scro.GradYear, CASE WHEN s.Grade = 12 THEN '" + (yearAsOfFall + 1).ToString() + "' WHEN s.Grade = 11 THEN '" + (yearAsOfFall + 2).ToString() + "' WHEN s.Grade = 10 THEN '" + (yearAsOfFall + 3).ToString() + "' ELSE '' END ) AS 'Graduation Year', c.Address AS 'Street Address', c.City AS City, c.State AS State, c.Zip AS 'Zip Code', scro.EmailAddress AS 'Email Address', '' AS 'Tier Calculated', '' AS 'GPA', s.Gender AS 'Legal Sex', (CASE WHEN (scro.EthnicityHispanic + scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) >= 7 AND scro.EthnicityHispanic = 0 THEN '7' WHEN (scro.EthnicityHispanic + scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) >= 8 AND scro.EthnicityHispanic > 0 THEN '7' WHEN scro.EthnicityHispanic = 2 THEN '1' WHEN scro.EthnicityIndian = 2 THEN '2' WHEN scro.EthnicityAsian = 2 THEN '3' WHEN scro.EthnicityBlack = 2 THEN '4' WHEN scro.EthnicityPacificIslander = 2 THEN '5' WHEN scro.EthnicityWhite = 2 THEN '6' ELSE '6' END) AS 'Race Ethnicity', s.StuRefNum, s.Grade, '' AS 'current_gpa_weighted', '' AS 'cumulative_gpa_weighted', '' AS 'MathCoursesPassed', '' AS 'School_Year', '' AS 'Term', '' AS 'MathYears', s.IsOnTrackToGraduateDAW FROM " + students_year_table + " s JOIN " + stucontactrefother_year_table + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + stucontactref_year_table + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 1 AND scr.FamilyNumber = (SELECT FamilyNumber FROM StuContactRef WHERE StuRefNum=s.StuRefNum AND RecordType=1 ORDER BY FamilyNumber LIMIT 0,1) JOIN " + contacts_year_table + " c ON c.FamRefNum = scr.FamRefNum JOIN " + buildings_year_table + " sb ON sb.BuildingNumber = s.BuildingNumber WHERE " + grade_levels_filter + " AND s.IsMember = 1 AND s.IsDirectAdmissions = 1 ORDER BY FullName;", myConnection);

            // Get student calculation information for all the students in table
            Wisconsin.GetStudentCalculations(yearAsOfFall.ToString(), "", first_bldg_client_num, dt, dt_buildings, grade_levels_filter, myConnection, yearXXYY);
            
            // Gets math courses passed
            Wisconsin.FindMathCoursesStudentPassed(yearXXYY, "", myConnection, dt, dt_buildings);

            // Called after both helpers have filled the same table; is_export is passed through
            // unchanged.
            Wisconsin.DetermineAcademicTier(dt, is_export);
            
            return dt;
        }
    
        /// <summary>
        /// Takes the first two characters and adds "20" in front, so "2324" gives "2023"; a string
        /// shorter than two characters throws.
        /// </summary>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            string YY = yearXXYY.Substring(0, 2);
                        
            return "20" + YY;
        }
        protected string GetYearAsOfSpring(string yearXXYY)
        {
            string YY = yearXXYY.Substring(2, 2);

            return "20" + YY;
        }
        /// <summary>
        /// This function shouldn't have a Session available in it. Writes to an error log that is the equivalent of the SQL log.
        /// </summary>
        /// <param name="directoryAndLogFilePath">Directory where log file resides. Something like Log/20130901_sqldata.log</param>
        /// <param name="message">The message to write to the error log.</param>
        public static void WriteToErrorLogFileNoSession(string directoryAndLogFilePath, string message, string db_name)
        {
            if (Global.SavedApplicationState.App["DoWriteToLogFiles"].ToString().Equals("1"))
            {
                bool okay_to_log = true;
                try
                {
                    // Creates App_Data, Logs, Logs/<database name> and Logs/<database
                    // name>/DatabaseVersions one level at a time. Any failure is sent to the
                    // system event log and stops this message from being written.
                    string unmapped_app_data = "~/App_Data";
                    string application_data_path = HostingEnvironment.MapPath(unmapped_app_data);
                    if (!Directory.Exists(application_data_path))
                    {
                        Directory.CreateDirectory(application_data_path);
                    }

                    string unmapped_logs = "~/App_Data/Logs";
                    string mapped_logs_path = HostingEnvironment.MapPath(unmapped_logs);
                    if (!System.IO.Directory.Exists(mapped_logs_path))
                    {
                        Directory.CreateDirectory(mapped_logs_path);
                    }

                    string unmapped_logs_db = "~/App_Data/Logs/" + db_name;
                    string mapped_logs_db = HostingEnvironment.MapPath(unmapped_logs_db);
                    if (!System.IO.Directory.Exists(mapped_logs_db))
                    {
                        Directory.CreateDirectory(mapped_logs_db);
                    }
                  
                    string unmapped_logs_db_dbversions = "~/App_Data/Logs/" + db_name + "/DatabaseVersions";
                    string mapped_logs_db_dbversions = HostingEnvironment.MapPath(unmapped_logs_db_dbversions);

                    if (!System.IO.Directory.Exists(mapped_logs_db_dbversions))
                    {
                        Directory.CreateDirectory(mapped_logs_db_dbversions);
                    }
                }
                catch (Exception logexcep)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(logexcep);
                    okay_to_log = false;
                }

                string logPrefix = "";
                if (okay_to_log)
                {
                    string curruser;
                    string curruser_two;
                    curruser = "Unknown user";
                    curruser_two = "";

                    // Without a Session the user is fixed, so each entry begins "<yyyy-MM-dd
                    // HH:mm:ss>\tUnknown user\t(background)" followed by a line break and the
                    // message.
                    curruser_two = "(background)";

                    string basedate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    logPrefix = basedate + "\t" + curruser + "\t" + curruser_two + "\r\n";
                }

                if (okay_to_log)
                {
                    try
                    {
                        string unmapped_file_list_path = SqlGenericFunctions_thread_safe.BuildLogListPath(db_name);
                        string file_list_path = HostingEnvironment.MapPath(unmapped_file_list_path);
                        string abs_logpath = HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // After the list file is created, this method calls itself to record the
                        // list file in itself. In that inner call the list file already exists, so
                        // the recursion goes only one level deep.
                        if (!File.Exists(file_list_path))
                        {
                            File.Create(file_list_path).Close();
                            if (File.Exists(file_list_path))
                            {
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + file_list_path, db_name);
                            }
                        }
                        if (!File.Exists(abs_logpath))
                        {
                            // The new log path is recorded in the list file before the empty log
                            // file is created.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildLogListPath(db_name), "Writing " + abs_logpath, db_name);
                            File.Create(abs_logpath).Close();
                        }

                        // The static lock lets only one thread at a time in this process append to
                        // a log file.
                        lock (s_logfile_lock)
                        {
                            using (StreamWriter logfile = File.AppendText(abs_logpath))
                            {
                                logfile.WriteLine(logPrefix + message);
                                logfile.Flush();
                                logfile.Close();
                            }
                        }

                    }
                    catch (Exception logexcep)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(logexcep);
                    }
                }
            }
        }
        /// <summary>
        /// Shared by every call to WriteToErrorLogFileNoSession, whatever the database name.
        /// </summary>
        private static Object s_logfile_lock = new Object();

        protected void lb_opted_out_students_Click(object sender, EventArgs e)
        {
            string yearXXYY = Session["currentSQLYear"].ToString();
            string students_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // Students with IsDirectAdmissions = 0 from the current year's table, queried through
            // the default connection of TelmeLio.DataAccess rather than a passed-in one.
            DataTable dt_opted_out_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(Firstname, ' ', Lastname) AS StudentName FROM " + students_year_table + " WHERE IsDirectAdmissions = 0 ORDER BY LastName;");

            gv_Opt_Out.DataSource = dt_opted_out_students;
            gv_Opt_Out.DataBind();
            // Refreshes only the opt-out UpdatePanel, so the main grid is not re-rendered.
            up_Opt_Out.Update();
        }

        protected DataTable GetStudentTranscriptDataCSV(DataTable dt_buildings, string yearXXYY, MySqlConnection myConnection)
        {
            string students_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string term_dates_year_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
            string transcript_grades_building_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
            string transcript_courses_building_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
            string transcript_students_building_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LPAD(s.BuildingNumber, 3, '0'), s.GeneralStateID, s.Grade, ts.Year, tc.UserCourseID, tc.CourseName, tg.GradeName, tc.ScedCode, (CASE WHEN tg.ISGradeInGCR=1 OR ts.GradeNumber=0 THEN FORMAT(tc.CourseWeight/tc.Divisor,3) ELSE FORMAT(0.000,3) END), td.StartDate, td.EndDate FROM " + transcript_students_building_table + " ts JOIN " + transcript_courses_building_table + " tc ON tc.CourseNum = ts.CourseNum AND tc.Year = ts.Year AND tc.IsCourseInGCR = 1 JOIN " + transcript_grades_building_table + " tg ON tg.GradeNumber = ts.GradeNumber AND tg.Year = ts.Year JOIN " + students_year_table + " s ON s.StuRefNum = ts.StuRefNum JOIN " + term_dates_year_table + " td ON td.TermCode = ts.TermNumber WHERE s.Grade BETWEEN 11 AND 12 AND s.IsMember = 1 AND s.IsDirectAdmissions = 1 AND s.IsOnTrackToGraduateDAW = 1 ");          

            return dt;
        }

        protected void cb_on_track_to_graduate_CheckedChanged(object sender, EventArgs e)
        {
            string yearXXYY = Session["currentSQLYear"].ToString();
            string students_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The row's StuRefNum comes from the hidden lbl_sturefnum label in the same
            // GridViewRow, found through NamingContainer. ToInt64 throws on non-numeric text
            // before any SQL runs.
            CheckBox cb = (CheckBox)sender;

            // Converts the checkbox state to 0 or 1 for the IsOnTrackToGraduateDAW column.
            int isChecked = Convert.ToInt16(cb.Checked);
            long stuRefNum = Convert.ToInt64(((Label)((GridViewRow)cb.NamingContainer).FindControl("lbl_sturefnum")).Text);
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + students_year_table + " SET IsOnTrackToGraduateDAW = " + isChecked.ToString() + " WHERE StuRefNum = " + stuRefNum.ToString() + ";", myConnection);

            // Reloading rebinds the grid, so gv_daw_DataBound runs again on the updated rows.
            LoadStudentList(myConnection, yearXXYY);

            cb.Focus();
        }

        protected void lb_taken_math_Click(object sender, EventArgs e)
        {
            string yearXXYY = Session["currentSQLYear"].ToString();
            string students_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Parsing the CommandArgument to long and back means only numeric text reaches the SQL
            // string; anything else throws FormatException.
            string stuRefNum = Convert.ToInt64(((LinkButton)sender).CommandArgument).ToString();

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string buildings_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + buildings_year_table + ";", myConnection);

            DataTable dt_math = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, CONCAT(FirstName, ' ', LastName) AS FullName, grade, studentID, '' AS School_Year, '' AS 'MathCoursesPassed', '' AS 'Term', '' AS 'MathYears' FROM " + students_year_table + " WHERE StuRefNum = " + stuRefNum + ";", myConnection);

            Wisconsin.FindMathCoursesStudentPassed(yearXXYY, stuRefNum, myConnection, dt_math, dt_buildings);
            gv_specific_student_math_courses.DataSource = dt_math;
            gv_specific_student_math_courses.DataBind();

            // Assumes the student row exists; if StuRefNum matches no student, Rows[0] throws.
            lbl_student_name_data.Text = dt_math.Rows[0]["FullName"].ToString();
            lbl_student_grade_data.Text = dt_math.Rows[0]["Grade"].ToString();
            lbl_student_id_data.Text = dt_math.Rows[0]["StudentID"].ToString();           

            up_math_calculation.Update();
        }

        /// <summary>
        /// Runs after every bind of gv_daw and changes the rendered controls only; the stored
        /// IsOnTrackToGraduateDAW values stay as they are.
        /// </summary>
        protected void gv_daw_DataBound(object sender, EventArgs e)
        {
            GridViewRowCollection grid = gv_daw.Rows;
            Label lbl_math_years;
            LinkButton lb_taken_math;
            CheckBox cb_on_track_to_graduate;
            int manual_enter_count = 0;
            bool disable_cb_to_track_to_grad;
            double math_years = 0;

            foreach (GridViewRow gr in grid)
            {
                disable_cb_to_track_to_grad = false;

                lbl_math_years = (Label)(gr.FindControl("lbl_math_years"));
                lb_taken_math = (LinkButton)(gr.FindControl("lb_taken_math"));
                cb_on_track_to_graduate = (CheckBox)(gr.FindControl("cb_on_track_to_graduate"));

                math_years = 0;
                try
                {
                    // An empty or non-numeric label counts as 0 years.
                    math_years = Convert.ToDouble(lbl_math_years.Text);
                } catch (Exception) {
                    math_years = 0;
                }
                // With 3 years or more the on-track checkbox keeps its bound value. With 0 years
                // the link is disabled, and its client-side click script is cleared so it cannot
                // open the math popup.
                if (math_years >= 3)
                {                    
                    lb_taken_math.Text = "Completed 3 or more years";
                    disable_cb_to_track_to_grad = true;
                }
                else if (math_years == 0)
                {
                    lb_taken_math.Text = math_years.ToString() + " Years";
                    lb_taken_math.Enabled = false;
                    lb_taken_math.OnClientClick = "";
                }
                else
                {
                    lb_taken_math.Text = math_years.ToString() + " Years";
                    // Counts rows with more than 0 and fewer than 3 years; for example, 2.5 shows
                    // "2.5 Years" and is counted.
                    manual_enter_count++;
                }

                // Every row under 3 years, including 0, shows an unchecked and disabled checkbox.
                if (! disable_cb_to_track_to_grad)
                {
                    cb_on_track_to_graduate.Checked = false;
                    cb_on_track_to_graduate.Enabled = false;
                }
            }

            if (manual_enter_count == 0)
            {
                // Column index 2 depends on the column order in the markup. When no row falls
                // between 0 and 3 years, that column is hidden and export is disabled.
                gv_daw.Columns[2].Visible = false;
                btn_export.Enabled = false;
            }
        }
    }
}
