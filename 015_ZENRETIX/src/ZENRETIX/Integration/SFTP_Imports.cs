/*
 * Fetches a gradebook CSV from an SFTP server, turns it into a DataTable and writes the scores
 * into the building's gradebook tables. DownloadFileFromFTP picks a file matching a name pattern
 * read from preferences, downloads it through a temporary file and returns its text.
 * FileContentsToTable builds a FileHelpers record class from the header row, renaming headers with
 * ReplaceFieldNameWithWantedName and adding default category columns. ImportTheData first runs
 * CreateMissingAssignments, which can call AddOrUpdateGradeBookCategory, then matches each row to
 * a student, section, grade term and assignment and returns a sorted results table. The
 * integration name selects header mappings, section-code parsing and update behaviour throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Net.Mail;
using GalmeNia;
using SolviVex;
using VelleLor;
using ZENRETIXEmailMessaging_thread_safe;
using System.ServiceProcess;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;
using System.Net.Http;
using FileHelpers;
using System.Runtime.InteropServices;
using static FileHelpers.Dynamic.ClassBuilder;
using static FileHelpers.Dynamic.DelimitedClassBuilder;
using KellermanSoftware.NetSFtpLibrary;
using System.Threading;

namespace ZENRETIX.Integration
{
    public partial class SFTP_Imports
    {

        /// <summary>
        /// Converts a Dynamic Field List to a DataTable from .CSV whose file contents are stored in a String.
        /// The process applies the DataTable cleaning routines also
        /// </summary>
        /// <param name="fileContentStr"></param>
        /// <returns></returns>
        public static DataTable FileContentsToTable(string fileContentStr, string integration_working_in)
        {
            //--------- Take first row of deemed good text file data file and start building Dynamic Class to do the code to reader
            FileHelpers.Dynamic.DelimitedClassBuilder cb = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentResult", ",");
            // Blank lines in the CSV produce no records, so trailing newlines do not turn into
            // empty rows in the resulting table.
            cb.IgnoreEmptyLines = true;
            // The header line is part of the same string handed to the parser below. Its names
            // become field names instead, so it must be skipped as data.
            cb.IgnoreFirstLines = 1;

            // Splitting on both CR and LF with RemoveEmptyEntries means CRLF endings leave no
            // empty entries between lines. Only element 0, the header, is used here. An empty
            // input string gives no lines, and no fields are added.
            string[] lines_array = fileContentStr.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            if (lines_array.Length > 0)
            {
                // The header is split on bare commas. Quote characters are removed afterwards from
                // each name on its own.
                var test_header_values = lines_array[0].Split(',');

                foreach (string header_name_preclean in test_header_values)
                {
                    // Renaming must happen after quotes are stripped, because the mapping compares
                    // the bare text. Example under CanvasImport: "ASSIGNMENT_NAME" becomes
                    // ASSIGNMENT_NAME, then "Grade Item Title".
                    var fixed_up_header_name = header_name_preclean.Trim().Replace("\"", "");
                    // This call comes before spaces are replaced, because mapped names such as
                    // "Grade Item Title" contain spaces. Schoology's header is also compared in
                    // its spaced form.
                    fixed_up_header_name = ReplaceFieldNameWithWantedName(fixed_up_header_name, integration_working_in);
                    // Spaces become underscores, so "Grade Item Title" ends up as
                    // Grade_Item_Title, the same text as TITLE_COL_NAME in ImportTheData. The
                    // literal "???" is also removed.
                    fixed_up_header_name = fixed_up_header_name.Replace(" ", "_").Replace("???", "");

                    //THIS WILL ADD ALL FIELDS AS STRING
                    cb.AddField(fixed_up_header_name, typeof(string));
                    // Each field may or may not be wrapped in quotes. OptionalForBoth lets both
                    // quoted and unquoted values parse for reading and writing.
                    cb.LastField.FieldQuoted = true;
                    cb.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
                }

            }
            // The whole text, header included, is passed with the generated record class. Every
            // field was added as string, so all file values arrive as text.
            DataTable contents_import = TextUtilities.StringToDataTable(fileContentStr, cb.CreateRecordClass()); //'Send in text file string to import

            //---------------
            if (integration_working_in == "OtusImport")
            {
                //----Add Default values to every record, not in the CSV file being read in
                DataColumn category_calculation_type = new DataColumn();
                // Otus files carry no category settings. These three string columns are appended
                // after loading and then filled for every row below.
                category_calculation_type.ColumnName = "category_calculation_type";
                category_calculation_type.DataType = typeof(string);
                // These are the same column names that CreateMissingAssignments reads from its row
                // table as category_calculation_type, category_weight and category_drop_lowest.
                contents_import.Columns.Add(category_calculation_type);

                DataColumn category_weight = new DataColumn();
                category_weight.ColumnName = "category_weight";
                category_weight.DataType = typeof(string);
                contents_import.Columns.Add(category_weight);

                DataColumn category_drop_lowest = new DataColumn();
                category_drop_lowest.ColumnName = "category_drop_lowest";
                category_drop_lowest.DataType = typeof(string);
                contents_import.Columns.Add(category_drop_lowest);

                //---------
                foreach (DataRow dr in contents_import.Rows)
                {
                    dr["category_calculation_type"] = "1"; //By Points
                    dr["category_weight"] = "0"; //Not weighted
                    dr["category_drop_lowest"] = "0"; //Do not drop lowest
                }
            }
            else if (integration_working_in == "CanvasImport")
            {
                //----Add Default values to every record, not in the CSV file being read in
                DataColumn category_calculation_type = new DataColumn();
                // Canvas gets the same three default category columns as Otus, plus an
                // Exception_Code column.
                category_calculation_type.ColumnName = "category_calculation_type";
                category_calculation_type.DataType = typeof(string);
                contents_import.Columns.Add(category_calculation_type);

                DataColumn category_weight = new DataColumn();
                category_weight.ColumnName = "category_weight";
                category_weight.DataType = typeof(string);
                contents_import.Columns.Add(category_weight);

                DataColumn category_drop_lowest = new DataColumn();
                category_drop_lowest.ColumnName = "category_drop_lowest";
                category_drop_lowest.DataType = typeof(string);
                contents_import.Columns.Add(category_drop_lowest);

                // Exception_Code is added empty here, so existing rows hold DBNull, which ToString
                // turns into "". ImportTheData reads this column for every row, so other
                // integrations must supply it from the file itself.
                DataColumn exception_code = new DataColumn();
                exception_code.ColumnName = "Exception_Code";
                exception_code.DataType = typeof(string);
                contents_import.Columns.Add(exception_code);

                //---------
                foreach (DataRow dr in contents_import.Rows)
                {
                    // Exception_Code is deliberately left unset. An empty code means no Missing or
                    // Excused translation happens in ImportTheData.
                    dr["category_calculation_type"] = "1"; //By Points
                    dr["category_weight"] = "0"; //Not weighted
                    dr["category_drop_lowest"] = "0"; //Do not drop lowest
                }
            }

            //---------------

            return contents_import;
        }

        /// <summary>
        /// Renames the field to what is required in internal system processing
        /// </summary>
        /// <param name="field_name"></param>
        /// <param name="integration_working_in"></param>
        /// <returns></returns>
        protected static string ReplaceFieldNameWithWantedName(string field_name, string integration_working_in)
        {
            // Headers with no mapping pass through unchanged. Matching is case-insensitive through
            // ToUpper, but the replacement names have fixed casing.
            string out_name = field_name;

            // Only SchoologyImport and CanvasImport have mappings. OtusImport and any other
            // integration name return the header as given.
            switch (integration_working_in)
            {
                case "SchoologyImport":
                    // "Comments (show to students)", in any letter case, is renamed to an
                    // underscore form.
                    if (field_name.ToUpper() == "COMMENTS (SHOW TO STUDENTS)") out_name = "Comments_show_to_students";
                    break;
                case "CanvasImport":
                    // Canvas export headers are mapped onto the internal gradebook names. After
                    // the caller replaces spaces, they match the column constants in
                    // ImportTheData.
                    switch (field_name.ToUpper())
                    {
                        case "SCORE":
                            // Becomes Numeric_Grade after space replacement, which ImportTheData
                            // reads as the score.
                            out_name = "Numeric Grade";
                            break;
                        case "GRADE":
                            out_name = "Letter Grade";
                            break;
                        case "ASSIGNMENT_ID":
                            out_name = "Grade Item ID";
                            break;
                        case "COURSE_SIS_ID":
                            // Course SIS ids become "Course Code". The Course_Name column read by
                            // ImportTheData comes from COURSE_NAME further down.
                            out_name = "Course Code";
                            break;
                        case "ASSIGNMENT_NAME":
                            out_name = "Grade Item Title";
                            break;
                        case "ASSIGNMENT_DUE_AT":
                            out_name = "Due Date";
                            break;
                        case "ASSIGNMENT_POINTS_POSSIBLE":
                            out_name = "Max Points";
                            break;
                        case "ASSIGNMENT_DESCRIPTION":
                            out_name = "Grade Item Description";
                            break;
                        case "ASSIGNMENT_POST_TO_SIS":
                            // The post-to-SIS flag is kept as a column named IsImportAssignment.
                            out_name = "IsImportAssignment";
                            break;
                        case "ASSIGNMENT_GROUP_ID":
                            out_name = "Category ID";
                            break;
                        case "ASSIGNMENT_GROUP_NAME":
                            out_name = "Category Title";
                            break;
                        case "COURSE_NAME":
                            out_name = "Course Name";
                            break;
                        //Start Section Fix up
                        case "SECTION_ID": //Canvas
                            // Both section ids are kept under different names. ImportTheData
                            // parses SIS_Section_School_Code, so for Canvas the SIS section id is
                            // the one that carries building, course and section digits.
                            out_name = "Section School Code";
                            break;
                        case "SECTION_SIS_ID":
                            out_name = "SIS Section School Code";
                            break;
                        case "SECTION_NAME":
                            out_name = "Section Name";
                            break;
                        case "TERM_ID":
                            // Becomes Grading_Period_ID, the key ImportTheData looks up in
                            // gradingPeriodMap.
                            out_name = "Grading Period ID";
                            break;
                        case "TERM_SIS_ID":
                            out_name = "Grading Period Title";
                            break;
                        //End Section Fix up

                        case "USER_SIS_USER_ID":
                            // Becomes Unique_User_ID, which ImportTheData matches against
                            // Students.StudentID.
                            out_name = "Unique User ID";
                            break;
                        case "USER_NAME":
                            out_name = "Username";
                            break;
                    }
                    break;
            }

            return out_name;
        }

        /// <summary>
        /// Returns false only when an exception is caught. A disabled connection, a protocol other
        /// than SFTP, or no matching file all return true. Callers must check resultStr and whether
        /// ftpFileName is empty to know whether content came back.
        /// </summary>
        public static bool DownloadFileFromFTP(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, string integration_working_in, string default_key_value_export_location, string default_key_value_file_name, out string ftpFileName, out string fileContentStr, out string resultStr)
        {
            ftpFileName = "";
            fileContentStr = "";
            // All out parameters are set before any branch, so the disabled path returns true with
            // this message and empty name and content.
            resultStr = "SFTP Not Enabled";

            // Stays true unless the catch block below runs.
            bool isSuccessfulDownload = true;

            if (ftp_creds.isFtpEnabled)
            {
                try
                {
                    fileContentStr = "";
                    ftpFileName = "";
                    //---Do FTP operations on the temporary file, temporary because we need a unique file name or else simultaneous processes will share the same file name
                    string tempFile = System.IO.Path.GetTempFileName();
                    // FileMode.Create truncates the empty temporary file that GetTempFileName has
                    // already created. The stream is the download target.
                    using (FileStream fs = new FileStream(tempFile, System.IO.FileMode.Create))
                    {
                        //---Download the newest matching file to a local temporary file, then read the file's contents into a local string
                        string export_location = Common_thread_safe.LoadKeyValueFromPreference(0, -1, integration_working_in + "_GradeItems_ExportLocation", default_key_value_export_location, myConnection);
                        // Both settings come from preference keys built from the integration name,
                        // for example CanvasImport_GradeItems_ExportLocation, with the passed
                        // defaults as fallbacks. " *" is appended so the listing filter matches
                        // names that start with the base name followed by a space.
                        string export_file_name = Common_thread_safe.LoadKeyValueFromPreference(0, -1, integration_working_in + "_GradeItems_FilenameBase", default_key_value_file_name, myConnection) + " *";

                        // Only the exact string "SFTP" triggers a download. Any other protocol
                        // leaves ftpFileName empty and resultStr at "SFTP Not Enabled", and the
                        // method still returns true.
                        if (ftp_creds.protocol.Equals("SFTP"))
                        {
                            // The client is built with license values held in
                            // ExportUtilities_thread_safe. Host, user and password come from the
                            // passed credentials.
                            SFTP sftp = new SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                            sftp.HostAddress = ftp_creds.host;
                            sftp.UserName = ftp_creds.username;
                            sftp.Password = ftp_creds.password;
                            // A port of 0 means the client keeps its own default port.
                            if (ftp_creds.port != 0) { sftp.Port = ftp_creds.port; }

                            if (ftp_creds.isPrivateKey)
                            {
                                // With key authentication, the key file path is built from the
                                // connection's database name: App_Data/Keys/<db>/<db>_canvas.pem.
                                // The same file name pattern is used whatever the integration.
                                sftp.SshKeyFile = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Keys/" + myConnection.Database + "/" + myConnection.Database + "_canvas.pem");
                            }

                            sftp.Timeout = 10000;
                            sftp.Connect();

                            // Changing directory first makes the listing filter and the downloaded
                            // file name relative to the export location.
                            sftp.CurrentDirectory = export_location;

                            var resultdir = sftp.GetDirectoryListing(export_file_name, false);

                            if (resultdir.Count > 0) //more than one file could be located
                            {
                                // The listing is sorted by modification time, and whichever entry
                                // comes first after this sort is the single file downloaded. Other
                                // matching files are ignored.
                                sftp.SortDirectoryListing(resultdir, false, FtpSortColumn.Modified, false);

                                ftpFileName = resultdir[0].FileName;

                                // The download runs asynchronously into fs. The polling loop below
                                // waits every 100 milliseconds until IsBusy clears, so the stream
                                // is not closed and the file is not read before the transfer ends.
                                sftp.DownloadStreamAsync(fs, ftpFileName);

                                if (sftp.IsBusy)
                                {
                                    while (sftp.IsBusy)
                                    {
                                        //Do Async busy cycle while downloading from the SFTP site
                                        System.Threading.Thread.Sleep(100);
                                    }
                                }

                                //-------------

                                resultStr = "Success";
                            }
                            else
                            {
                                // ftpFileName stays empty, so the temporary file is not read and
                                // fileContentStr remains "".
                                resultStr = "There were no matching files on server.";
                            }

                            sftp.Disconnect();
                            sftp.Dispose();
                        }

                        // The stream is closed before the file is read, so everything written is
                        // flushed to disk before ReadAllText opens the file again.
                        fs.Close();
                    }

                    // Content is read only when a remote file name was chosen. This is the only
                    // place fileContentStr receives data.
                    if (ftpFileName != "")
                    {
                        //---Read the stream to contents of local temporary file
                        fileContentStr = System.IO.File.ReadAllText(tempFile);
                    }
                }
                catch (Exception ex)
                {
                    // The exception text replaces the status. ftpFileName may already hold the
                    // chosen name even though fileContentStr is still empty.
                    resultStr = ex.Message;
                    isSuccessfulDownload = false;
                }
            }

            return isSuccessfulDownload;
        }


        //----------

        /// <summary>
        /// Imports a gradebook file into the Student Gradebook module:
        ///1. Creates any missing categories and assignments first
        ///2. Goes through DataTable (read in from file already and a cleaning already performed)
        ///3. Ignores records that do not belong to the building being processed
        ///4. Matches the student, course section and grade term code, then the assignment
        ///5. Checks a number of things to decide "Result" and "Sort Order" in data table result
        ///6. Outputs a sorted results data table so Web UI may display a results grid
        /// </summary>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <param name="integration_working_in"></param>
        /// <param name="dt_full_file">Full file data</param>
        /// <param name="gradingPeriodMap">Grading period mapping ID to grade term code</param>
        /// <returns></returns>
        public static DataTable ImportTheData(string yearXXYY, MySqlConnection myConnection, string integration_working_in, int bldgNum, DataTable dt_full_file, DataTable dt_term_data, DataTable dt_all1, Dictionary<string, string> gradingPeriodMap, int first_bldg_client_num)
        {
            // Categories and assignments flagged in dt_all1 are created first. The assignment
            // lookup in the row loop below can then find them when scores are saved.
            CreateMissingAssignments(yearXXYY, myConnection, integration_working_in, bldgNum, dt_all1, first_bldg_client_num);

            // Students and ScheduleGrades tables depend only on the school year. Courses also
            // depends on the building number.
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string courseSectionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            DataTable source_dt = dt_full_file; //All records in file

            // These constants are the cleaned header names produced by FileContentsToTable. Each
            // row must have every one of them, or the DataRow indexer throws.
            string USER_COL_NAME = "Unique_User_ID";
            string COURSE_NAME_COL_NAME = "Course_Name";
            string SECTION_CODE_COL_NAME = "SIS_Section_School_Code";
            string ASSIGNMENT_ID_COL_NAME = "Grade_Item_ID";
            string TITLE_COL_NAME = "Grade_Item_Title";
            string DUE_DATE_COL_NAME = "Due_Date";
            string MAX_COL_NAME = "Max_Points";
            string SCORE_COL_NAME = "Numeric_Grade";
            string RESULT_COL_NAME = "Exception_Code";
            string CATEGORY_NAME_COL_NAME = "Category_Title";
            string GP_COL_NAME = "Grading_Period_ID";

            // Holds one result row per processed record. It is what the web UI displays after the
            // sort at the end.
            DataTable dt_good_data = new DataTable();

            //------------
            DataRow new_row;

            #region "For Processing special results information on data table"

            // Every display column is string-typed. Only sortOrder is Int32, so the final sort on
            // the other columns, due date included, is textual.
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "User ID";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Full Name";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Course Name";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Section ID";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Assignment ID";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Assignment Title";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Assignment Due Date";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Max Points";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Score";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Result";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            // grade_term_code and sortOrder exist only to drive the final sort and are removed
            // before returning.
            column.ColumnName = "grade_term_code";
            dt_good_data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "sortOrder";
            dt_good_data.Columns.Add(column);

            #endregion

            //------ Some other useful information if needed in here
            DataTable dt_matchingTeacherCourseSections = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);
            // A null or empty map sends every row to the date-based term lookup further down.
            bool has_at_least_one_gp = (gradingPeriodMap != null && gradingPeriodMap.Count > 0);

            //--------------------------------------- Bust through all records and decide what can be done with the data
            foreach (DataRow dr in source_dt.Rows)
            {
                //------ Prepared data from Datat table
                string category_title_char_translation = dr[CATEGORY_NAME_COL_NAME].ToString().Replace("\"", "").Trim();
                // The title is cleaned only when non-empty. The blank check near the end of the
                // loop uses the result to report a missing category title.
                if (!string.IsNullOrEmpty(category_title_char_translation))
                {
                    category_title_char_translation = CleanEmojiOut(category_title_char_translation);
                }
                // Titles are capped at 128 characters after cleaning, so a long title becomes its
                // first 128 characters.
                if (category_title_char_translation.Length > 128) category_title_char_translation = category_title_char_translation.Substring(0, 128);

                string assignment_title_char_translation = dr[TITLE_COL_NAME].ToString().Replace("\"", "").Trim();
                if (!string.IsNullOrEmpty(assignment_title_char_translation))
                {
                    assignment_title_char_translation = CleanEmojiOut(assignment_title_char_translation);
                }
                // The assignment title is cleaned and capped the same way. This truncated form is
                // the name used to look up the assignment.
                if (assignment_title_char_translation.Length > 128) assignment_title_char_translation = assignment_title_char_translation.Substring(0, 128);

                //------Strings
                string userId = dr[USER_COL_NAME].ToString().Replace("\"", "");
                string courseSectionName = dr[COURSE_NAME_COL_NAME].ToString().Replace("\"", "");
                string assignmentId = dr[ASSIGNMENT_ID_COL_NAME].ToString().Replace("\"", "");
                // Left padding to seven zeros makes a blank section code exactly "0000000", which
                // the next check skips. "12345" becomes "0012345"; codes of seven or more
                // characters are unchanged.
                string courseSectionId = dr[SECTION_CODE_COL_NAME].ToString().Replace("\"", "").PadLeft(7, '0'); //Pad blanks from left
                string assignmentDueDateStr = dr[DUE_DATE_COL_NAME].ToString().Replace("\"", "");
                string maxPointsStr = dr[MAX_COL_NAME].ToString().Replace("\"", "");
                string scoreStr = dr[SCORE_COL_NAME].ToString().Replace("\"", "");
                // Exception_Code can turn a score into Missing or Excused further down. It is
                // empty when the column holds DBNull.
                string resultStr = dr[RESULT_COL_NAME].ToString().Replace("\"", "");
                //------Integers
                int courseNumberInt;
                int sectionIdInt;

                #region "Analyze Row Record"

                // Rows with a blank section code are dropped without a result row.
                if (courseSectionId != "0000000") //Students will have this value, Staff will not be processed...because this is designed for students in Grade book in this logic
                {
                    courseNumberInt = 0;
                    // "0" marks a course code that could not be parsed. Such rows are reported as
                    // invalid instead of queried.
                    string courseRegexStr = "0";
                    sectionIdInt = 0;
                    // Schoology codes are parsed only at exactly 14 characters. Example
                    // "AAAAA012304506": characters 5-8 "0123" give the building number, 9-11 "045"
                    // the course, and 12-13 "06" the section.
                    if (courseSectionId.Length == 14 && integration_working_in == "SchoologyImport")
                    {
                        courseNumberInt = My_atol(courseSectionId.Substring(5, 4));
                        courseRegexStr = courseSectionId.Substring(9, 3);
                        sectionIdInt = My_atol(courseSectionId.Substring(12, 2));
                    }
                    else if (integration_working_in == "CanvasImport")
                    {
                        // Canvas layout: four building characters, then the course, two skipped
                        // characters, two section characters and five trailing ones. Example
                        // "0123045XX06YYYYY" has length 16, so the course is 16-13=3 characters
                        // "045" and the section starts at 9, giving "06". At 13 characters or
                        // fewer the course stays "0".
                        courseNumberInt = My_atol(courseSectionId.Substring(0, 4));
                        int len = courseSectionId.Length;
                        int stdeposition = len - 13;
                        if (stdeposition > 0)
                        {
                            courseRegexStr = courseSectionId.Substring(4, stdeposition);
                        }
                        sectionIdInt = My_atol(courseSectionId.Substring(len - 7, 2));
                    }
                    else if (integration_working_in == "OtusImport")
                    {
                        // Otus layout: three building characters, then the course, two section
                        // characters and five trailing ones. Example "12304506YYYYY" has length
                        // 13, so the course is 13-10=3 characters "045" and the section is "06" at
                        // index 6. At 10 characters or fewer the course stays "0".
                        courseNumberInt = My_atol(courseSectionId.Substring(0, 3));
                        int len = courseSectionId.Length;
                        int stdeposition = len - 10;
                        if (stdeposition > 0)
                        {
                            courseRegexStr = courseSectionId.Substring(3, stdeposition);
                        }
                        sectionIdInt = My_atol(courseSectionId.Substring(len - 7, 2));
                    }

                    string assignmentDueDate = "";
                    DateTime assignmentEntryDate = DateTime.MinValue;
                    // The due date is parsed with Convert.ToDateTime and its time part is dropped,
                    // so an unparseable date throws out of the method. A blank date leaves
                    // DateTime.MinValue, which is never inside a term's range.
                    if (assignmentDueDateStr.Length > 0)
                    {
                        assignmentEntryDate = Convert.ToDateTime(assignmentDueDateStr).Date;
                        assignmentDueDate = assignmentEntryDate.ToShortDateString();
                    }

                    #region "Add assumptions about entire record"

                    // A row is prepared for every parsed record, but it is added to the results
                    // only inside the building check below.
                    new_row = dt_good_data.NewRow();
                    new_row["User ID"] = userId;
                    new_row["Full Name"] = "";
                    new_row["Course Name"] = courseSectionName;
                    new_row["Section ID"] = courseSectionId;
                    new_row["Assignment Title"] = assignment_title_char_translation;
                    new_row["Assignment Due Date"] = assignmentDueDate;
                    new_row["Max Points"] = maxPointsStr;
                    new_row["Score"] = scoreStr;
                    // Zero means no grade term was found. It is overwritten once the map or the
                    // date match succeeds.
                    new_row["grade_term_code"] = 0;
                    new_row["sortOrder"] = 0;

                    #endregion

                    // Records whose building digits do not equal bldgNum are discarded silently,
                    // with no result row.
                    if (courseNumberInt == bldgNum) // This row is applicable to this building, district
                    {
                        // The course string is placed unquoted into the SQL below as
                        // c.UserCourseID, so only all-digit values go on to be queried.
                        if (courseRegexStr == "0" || !Regex.IsMatch(courseRegexStr, "^[0-9]+$"))
                        {
                            new_row["Result"] = "Error - Invalid section_id.";
                            new_row["sortOrder"] = 0;
                        }
                        else
                        {
                            //----Pull any matching students from this record
                            string sqlQuery = "SELECT DISTINCT s.StuRefNum, s.StudentID, CONCAT(s.LastName,', ',s.FirstName) AS FullName " +
                                "FROM " + students_tablename + " s " +
                                      "JOIN " + courseSectionsTable + " sg ON sg.StuRefNum=s.StuRefNum " +
                                      "JOIN " + coursesTablename + " c ON c.CourseNum = sg.Courses " +
                                "WHERE s.DbBuildingNumber=" + bldgNum;
                            // Schoology and Canvas users are matched on StudentID only. Otus user
                            // ids may be either a StuRefNum or a StudentID.
                            if (integration_working_in == "SchoologyImport" || integration_working_in == "CanvasImport")
                            {
                                sqlQuery += " AND s.StudentID='" + Common_thread_safe.StringCleaner(userId) + "'"; //user is matched here
                            }
                            else if (integration_working_in == "OtusImport")
                            {
                                sqlQuery += " AND (s.StuRefNum = '" + Common_thread_safe.StringCleaner(userId) + "' OR s.StudentID = '" + Common_thread_safe.StringCleaner(userId) + "')"; //user is matched here
                            }
                            // The student must be scheduled in the parsed course and section. The
                            // numeric section is compared with sg.Sections.
                            sqlQuery += " AND c.UserCourseID=" + courseRegexStr + " AND sg.Sections=" + sectionIdInt.ToString();
                            sqlQuery += ";";

                            // DISTINCT collapses duplicate join rows, so more than one row here
                            // means genuinely different students matched.
                            DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);
                            if (dt_students.Rows.Count > 1)
                            {
                                new_row["Result"] = "Error - More than one student matched criteria";
                                new_row["sortOrder"] = 3;
                            }
                            else if (dt_students.Rows.Count == 1)
                            {
                                // The query aliases the column as FullName. DataTable column
                                // lookup falls back to a case-insensitive match, so "fullName"
                                // finds it.
                                new_row["Full Name"] = dt_students.Rows[0]["fullName"].ToString();

                                //----Determine GradeTermCode by the grading period map, if one is given, else by the assignment due date
                                int courseGradeTermCodeInt = 0;
                                // The grading period map takes precedence over dates. For example,
                                // with a map of {"77":"3"} and Grading_Period_ID "77", the term
                                // code is 3.
                                if (has_at_least_one_gp) //mapping 
                                {
                                    //------If client passes us grading periods its intent on allowing us to use
                                    string grading_period_id = dr[GP_COL_NAME].ToString().Replace("\"", "");
                                    string outval = "";
                                    // A missing key or an empty mapped value leaves the code at 0.
                                    // A non-numeric mapped value makes Convert.ToInt32 throw.
                                    if (gradingPeriodMap.TryGetValue(grading_period_id, out outval) && outval != "")
                                    {
                                        courseGradeTermCodeInt = Convert.ToInt32(outval);
                                        new_row["grade_term_code"] = courseGradeTermCodeInt;
                                    }
                                }

                                // Fallback: terms for this course and section are tried in
                                // GradeTermCode order. The first whose StartDate to EndDate range
                                // contains the due date, both ends inclusive, is chosen. If none
                                // contains it, the term stays 0, and 0 is still used to look up
                                // the assignment.
                                if (courseGradeTermCodeInt == 0) //not match by grading period above, do it the tough way
                                {
                                    //------grade term code based on date, by course section
                                    var sel_source_cs = dt_matchingTeacherCourseSections.Select("CourseNumber=" + courseRegexStr.ToString() + " AND SectionID=" + sectionIdInt.ToString(), "GradeTermCode");
                                    foreach (DataRow dr2 in sel_source_cs)
                                    {
                                        // Converted to Int16, so term codes must fit in that
                                        // range.
                                        int course_gtCode = Convert.ToInt16(dr2["GradeTermCode"]);
                                        //-------get dates
                                        var sel_gp = dt_term_data.Select("TermCode=" + course_gtCode.ToString(), "TermCode"); //match code to date range
                                        if (sel_gp.Length > 0)
                                        {
                                            string start_date = sel_gp[0]["StartDate"].ToString();
                                            string end_date = sel_gp[0]["EndDate"].ToString();


                                            // Terms with a blank start or end date are skipped,
                                            // not treated as open-ended.
                                            if (start_date.Length > 0 && end_date.Length > 0)
                                            {
                                                DateTime start_date_obj = Convert.ToDateTime(start_date);
                                                DateTime end_date_obj = Convert.ToDateTime(end_date);

                                                // Example: if the due date falls inside term 2's
                                                // range but not term 1's, term 1 is passed over and
                                                // the loop stops at term 2.
                                                if (DateTime.Compare(assignmentEntryDate, start_date_obj) >= 0 && DateTime.Compare(assignmentEntryDate, end_date_obj) <= 0)
                                                {
                                                    courseGradeTermCodeInt = course_gtCode;
                                                    new_row["grade_term_code"] = courseGradeTermCodeInt; //Mark record
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                //---see if number of assignments with same name has the exact same name, if more than one, user's challenge.
                                DataTable dt_assignments = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, courseRegexStr, sectionIdInt, courseGradeTermCodeInt, assignment_title_char_translation, assignmentId, first_bldg_client_num, integration_working_in);

                                // A score is saved only when exactly one assignment matches the
                                // course, section, term, title and id.
                                if (dt_assignments.Rows.Count == 1) //one assignment, named as given
                                {
                                    // The exception code overrides the file's score: Missing
                                    // becomes "Missing", and Excused or EX becomes "X". A row with
                                    // no score but such a code is therefore still saved.
                                    if (resultStr == "Missing")
                                    {
                                        scoreStr = "Missing";
                                    }
                                    else if (resultStr == "Excused" || resultStr == "EX")
                                    {
                                        scoreStr = "X";
                                    }

                                    // A blank score with no exception code is reported with
                                    // sortOrder 7 and nothing is saved.
                                    if (scoreStr == "")
                                    {
                                        new_row["Result"] = "Error - Numeric Grade is blank.";
                                        new_row["sortOrder"] = 7;
                                    }
                                    else
                                    {
                                        string categoryIdInt = dt_assignments.Rows[0]["CategoryID"].ToString();
                                        string assignmentIdInt = dt_assignments.Rows[0]["AssignmentID"].ToString();
                                        // The variable holds the matched student's StuRefNum,
                                        // which identifies the student to LowLvl_DoSaveScore.
                                        long scoreNumber = Convert.ToInt64(dt_students.Rows[0]["StuRefNum"]);
                                        // The key has the form
                                        // score_<CategoryID>X<AssignmentID>Y0. For example,
                                        // category 12 and assignment 345 give "score_12X345Y0".
                                        string curFieldArray_key = "score_" + categoryIdInt + "X" + assignmentIdInt + "Y" + "0";
                                        string curFieldArray_value = scoreStr;
                                        // The score text is checked again so that Excused or EX
                                        // written directly in the score column also becomes "X".
                                        // "Missing" becomes "MI".
                                        if (curFieldArray_value == "Excused" || curFieldArray_value == "EX")
                                        {
                                            curFieldArray_value = "X";
                                        }
                                        else if (curFieldArray_value == "Missing")
                                        {
                                            curFieldArray_value = "MI";
                                        }

                                        // The save is reported as success with sortOrder 10 or
                                        // failure with sortOrder 6. In the final sort, successful
                                        // rows come after all error rows.
                                        if (LowLvl_DoSaveScore(yearXXYY, myConnection, bldgNum, scoreNumber, curFieldArray_key, courseRegexStr, sectionIdInt, courseGradeTermCodeInt, curFieldArray_value))
                                        {
                                            new_row["Result"] = "OK - Updated Score.";
                                            new_row["sortOrder"] = 10;
                                        }
                                        else
                                        {
                                            new_row["Result"] = "An error occurred updating the score.";
                                            new_row["sortOrder"] = 6;
                                        }
                                    }

                                }
                                else if (dt_assignments.Rows.Count > 1)
                                {
                                    // Ambiguous matches are never guessed at and are reported with
                                    // sortOrder 5.
                                    new_row["Result"] = "More than one matching assignment found.  Unable to update the score.";
                                    new_row["sortOrder"] = 5;
                                }
                                else
                                {
                                    // When no assignment matched, a blank category title is
                                    // reported with its own sortOrder 6 instead of the generic
                                    // not-found message.
                                    if (category_title_char_translation.Length == 0)
                                    {
                                        new_row["Result"] = "Error - Category Title is blank.";
                                        new_row["sortOrder"] = 6;
                                    }
                                    else
                                    {
                                        new_row["Result"] = "No matching assignment found.  Unable to update the score.";
                                        new_row["sortOrder"] = 4;
                                    }
                                }
                            }
                            else
                            {
                                // Zero matching students is reported with the parsed course and
                                // section so the record can be traced. It shares sortOrder 4 with
                                // the not-found assignment case.
                                new_row["Result"] = "No student matched criteria in Course #" + courseRegexStr.ToString() + ", SectionID " + sectionIdInt.ToString();
                                new_row["sortOrder"] = 4;
                            }
                        }

                        // Every record inside the building gets exactly one result row, whatever
                        // its outcome.
                        dt_good_data.Rows.Add(new_row);
                    } //not-applicable building, totally ignore record altogether
                }

                #endregion
            }


            // The sort is ascending, so invalid section codes (0) come first and updated scores
            // (10) come last. Within each group, rows follow course name, term, due date text,
            // title, section and name.
            dt_good_data = new System.Data.DataView(dt_good_data) { Sort = "sortOrder, [Course Name], grade_term_code, [Assignment Due Date], [Assignment Title], [Section ID], [Full Name]" }.ToTable();
            // The helper columns are dropped only after sorting. Max Points is also removed from
            // the displayed result.
            dt_good_data.Columns.Remove("sortOrder");
            dt_good_data.Columns.Remove("grade_term_code");
            dt_good_data.Columns.Remove("Max Points");

            return dt_good_data;
        }

        /// <summary>
        /// Automatically drops in missing categories and assignments based on given data table parameters.
        /// </summary>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <param name="integration_working_in"></param>
        /// <param name="bldgNum"></param>
        /// <param name="dt_analyze"></param>
        /// <param name="first_bldg_client_num"></param>
        protected static void CreateMissingAssignments(string yearXXYY, MySqlConnection myConnection, string integration_working_in, int bldgNum, DataTable dt_analyze, int first_bldg_client_num)
        {
            //This ends up meaning any records present for import
            foreach (DataRow dr in dt_analyze.Rows)
            {
                // Each analysis row must carry these flag columns with values Convert.ToBoolean
                // accepts.
                bool do_create_category = Convert.ToBoolean(dr["create_category"]);
                bool do_create_assignment = Convert.ToBoolean(dr["create_assignment"]);

                // A row is acted on only when it asks for a category or an assignment and its
                // categories_exist flag is true.
                if ((do_create_assignment || do_create_category) && Convert.ToBoolean(dr["categories_exist"]))
                {
                    string analyze_course_number = dr["course_number"].ToString();
                    // InternalCourseNumber is what the category insert stores as CourseNumber. The
                    // textual course_number is used for the lookups.
                    Int32 analyze_InternalCourseNumber = Convert.ToInt32(dr["InternalCourseNumber"]);
                    Int32 analyze_course_section_id = Convert.ToInt32(dr["course_section_id"]);
                    Int32 analyze_grade_term_code = Convert.ToInt32(dr["grade_term_code"]);

                    string analyze_category_name = Convert.ToString(dr["category_name"]);
                    string analyze_calculation_type = Convert.ToString(dr["category_calculation_type"]); //"1", by points
                    string analyze_category_weight = Convert.ToString(dr["category_weight"]);
                    // Blank weight and drop values default to "0", so the numeric conversions in
                    // AddOrUpdateGradeBookCategory receive digits.
                    if (string.IsNullOrEmpty(analyze_category_weight)) analyze_category_weight = "0";
                    string analyze_drop_lowest = Convert.ToString(dr["category_drop_lowest"]);
                    if (string.IsNullOrEmpty(analyze_drop_lowest)) analyze_drop_lowest = "0";

                    string analyze_category_id = Convert.ToString(dr["categoryID"]);

                    // A lookup by name happens only when no category id was supplied and the name
                    // is non-empty. A blank name with no id leaves the id empty, so the row is
                    // skipped below.
                    if (analyze_category_id == "" && analyze_category_name.Length > 0)
                    {
                        //---Grab user course section record
                        DataTable source_data_table = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, analyze_course_number, analyze_course_section_id, analyze_grade_term_code);
                        // An empty return means no category of that name exists for this course
                        // section and term.
                        analyze_category_id = FindCategoryByName(analyze_category_name, source_data_table);
                        // The category is created through the insert path with category id "0": no
                        // date, not stand-alone, not extra credit, max score and sort order 0. The
                        // new identity comes back in analyze_category_id.
                        if (analyze_category_id == "")
                        {
                            //---If not found by name, let's create it
                            AddOrUpdateGradeBookCategory(yearXXYY, myConnection, integration_working_in, bldgNum, analyze_course_number.ToString(), analyze_course_section_id.ToString(), analyze_grade_term_code.ToString(), "0", analyze_category_name, "", analyze_category_weight, false, false, analyze_calculation_type, analyze_drop_lowest, "0", "0", analyze_InternalCourseNumber.ToString(), out analyze_category_id);
                        }
                    }

                    //---If we don't know the category, how do we possibly create missing assignments in it?
                    if (analyze_category_id != "")
                    {
                        // The assignment fields are read only once a category id is known, because
                        // a new assignment is created inside that category.
                        string analyze_assignment_id = dr["AssignmentID"].ToString();
                        string analyze_assignment_name = dr["AssignmentTitle"].ToString();
                        string analyze_assignment_duedate = dr["AssignmentDueDate"].ToString();
                        string analyze_max_points = dr["MaxPoints"].ToString();

                        // The same name, date and id lookup that ImportTheData uses, so anything
                        // created here is what the score save later finds.
                        DataTable source_data_table = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, analyze_course_number, analyze_course_section_id, analyze_grade_term_code, analyze_assignment_name, analyze_assignment_id, first_bldg_client_num, integration_working_in);

                        bool discrepancy_found = false;
                        // "0" tells AddOrUpdateGradeBookAssignment to create a new assignment. It
                        // is replaced with an existing id only in the branch below.
                        string found_assignment_id = "0"; //New Assignment created
                        //-----Wrinkle here for 1121
                        if (source_data_table.Rows.Count > 0 && first_bldg_client_num == 1121)
                        {
                            // Applies only when first_bldg_client_num is 1121 and a match exists.
                            // If the stored AssignmentPoints differ from the imported MaxPoints,
                            // for example 10 stored against 20 in the file, the existing
                            // assignment is updated, keeping its stored name.
                            double found_max_points = Convert.ToDouble(source_data_table.Rows[0]["AssignmentPoints"]);
                            double import_max_points = Convert.ToDouble(analyze_max_points);
                            if (found_max_points != import_max_points)
                            {
                                discrepancy_found = true;
                                analyze_assignment_name = source_data_table.Rows[0]["AssignmentName"].ToString();
                                found_assignment_id = source_data_table.Rows[0]["AssignmentID"].ToString();
                            }
                        }
                        //----
                        if (source_data_table.Rows.Count == 0 | discrepancy_found)
                        {
                            // Runs when nothing matched or a points discrepancy was found. A
                            // matching assignment with equal points is left untouched.
                            string out_new_or_existing_ass_id = "";
                            AddOrUpdateGradeBookAssignment(yearXXYY, myConnection, bldgNum, "0.0", analyze_assignment_duedate, analyze_max_points, "0", analyze_assignment_name, analyze_assignment_id, analyze_category_id, found_assignment_id, out out_new_or_existing_ass_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds or updates a gradebook category. A blank category name is stored as "_".
        /// </summary>
        /// <param name="in_course_number"></param>
        /// <param name="in_section_id"></param>
        /// <param name="in_category_id"></param>
        /// <param name="in_category_name"></param>
        /// <param name="in_category_date"></param>
        /// <param name="in_category_weight"></param>
        /// <param name="in_stand_alone"></param>
        /// <param name="in_extra_credit"></param>
        /// <param name="in_assignment_weights_type"></param>
        /// <param name="in_low_drop_scores"></param>
        /// <param name="in_category_max_score"></param>
        /// <param name="in_category_sort"></param>
        /// <param name="out_category_id"></param>
        protected static void AddOrUpdateGradeBookCategory(string yearXXYY, MySqlConnection myConnection, string integration_working_in, int bldgNum, 
            string in_course_number, string in_section_id, string in_grade_term_code, string in_category_id, string in_category_name, string in_category_date, string in_category_weight, 
            bool in_stand_alone, bool in_extra_credit, string in_assignment_weights_type, string in_low_drop_scores, string in_category_max_score, string in_category_sort, 
            string in_internal_course_number, out string out_category_id)
        {
            // in_category_id must parse as an integer. A value of 0 or less takes the insert path,
            // a positive value the update path. On update the out id simply echoes the input.
            int input_category_id = Convert.ToInt32(in_category_id);
            out_category_id = in_category_id;

            // The stored CourseNumber is taken from in_internal_course_number. The section and
            // term arrive as strings and are parsed here.
            int input_course_number = Convert.ToInt32(in_internal_course_number);
            int input_section_id = Convert.ToInt32(in_section_id);
            int input_grade_term_code = Convert.ToInt32(in_grade_term_code);
            string gb_categories_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string gb_assignments_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);

            string category_name = in_category_name.Trim();
            // The name is trimmed and passed through StringCleaner before being placed inside
            // quotes in the SQL. A name that ends up empty is stored as "_".
            category_name = Common_thread_safe.StringCleaner(category_name);
            if (category_name == "") category_name = "_";

            string category_date = in_category_date.Trim();
            // A non-blank date is reformatted and quoted as a SQL literal. A blank date becomes
            // the bare keyword NULL.
            if (category_date != "")
            {
                category_date = Common_thread_safe.ReformatDateForMySQL(category_date);

                category_date = "'" + category_date + "'";
            }
            else
            {
                category_date = "NULL";
            }

            // All numeric inputs must be parseable. From CreateMissingAssignments they arrive as
            // weight "0", drop "0", max "0", sort "0" and a type such as "1".
            double category_weight = Convert.ToDouble(in_category_weight);
            bool stand_alone = in_stand_alone;
            bool extra_credit = in_extra_credit;
            int assignment_weights_type = Convert.ToInt32(in_assignment_weights_type);
            int low_drop_scores = Convert.ToInt32(in_low_drop_scores);
            double category_max_score = Convert.ToDouble(in_category_max_score);
            int category_sort = Convert.ToInt32(in_category_sort);

            if (input_category_id > 0)
            {
                // On update, a category that is not stand-alone always has its date cleared to
                // NULL, whatever date was passed.
                if (!stand_alone) category_date = "NULL";

                // Weight settings are written only for integrations other than Canvas and Otus.
                // For those two, the existing weight type, category weight and drop count are
                // kept.
                string optional_clause_for_update = ", AssignmentWeights = " + assignment_weights_type.ToString() + " , CategoryWeight = " + category_weight.ToString() + " , LowScoresToDrop = " + low_drop_scores.ToString();
                if (integration_working_in == "CanvasImport" || integration_working_in == "OtusImport")
                {
                    optional_clause_for_update = "";
                }

                // bool.ToString yields "True" or "False", which MySQL accepts as boolean literals.
                // The WHERE clause also requires course, section and term to match, so an id from
                // another section updates nothing.
                string UpdateCatScoreString = "UPDATE " + gb_categories_table +
                    " SET CategoryName = '" + category_name + "' " +
                    ", CategoryDate = " + category_date +
                    ", CategoryPoints = " + category_max_score.ToString() +
                    ", IsSingleAssignmentCategory = " + stand_alone.ToString() +
                    ", IsExtraCredit = " + extra_credit.ToString() +
                    ", SortOrder = " + category_sort.ToString() + " " +
                    optional_clause_for_update +
                    " WHERE CategoryId = " + input_category_id.ToString() + " AND CourseNumber = " + input_course_number.ToString() + " AND SectionID = " + input_section_id.ToString() + " AND GradeTermCode = " + input_grade_term_code.ToString()
                    + ";";
                DataAccess_thread_safe.RunNonQueryTransaction(UpdateCatScoreString, myConnection);

                //Assignment weights are recalculated for all imports except Canvas and Otus
                if (integration_working_in != "CanvasImport" && integration_working_in != "OtusImport")
                {
                    //----------

                    string GetAssignsByCatScoreString = "SELECT AssignmentID , AssignmentName , AssignmentPoints , AssignmentWeight FROM " + gb_assignments_table +
                        " WHERE CategoryID = " + input_category_id.ToString() +
                        ";";
                    // Assignment weights are rebuilt from the category's current assignments right
                    // after the category update, using the weight type just written.
                    DataTable dtAssignments = DataAccess_thread_safe.RunSqlQuerywithDataTable(GetAssignsByCatScoreString, myConnection);

                    double assignments_count = dtAssignments.Rows.Count;
                    // A count of zero is raised to one so the division below never divides by
                    // zero. The following greater-than-zero check therefore always passes.
                    if (assignments_count == 0) assignments_count = 1;

                    string all_query_statements = "";
                    if (assignment_weights_type == 1) //Equal
                    {
                        double calculated_equal_weight = 0;
                        if (assignments_count > 0)
                        {
                            // Equal weighting divides 100 by the assignment count and rounds to
                            // one decimal. Three assignments give 33.3 each; eight give 12.5. One
                            // UPDATE applies the value to the whole category.
                            calculated_equal_weight = Math.Round(100 / assignments_count, 1, MidpointRounding.AwayFromZero);
                        }
                        all_query_statements = "UPDATE " + gb_assignments_table + " SET AssignmentWeight = " + calculated_equal_weight.ToString() + " WHERE CategoryID = " + input_category_id.ToString() + ";";
                        DataAccess_thread_safe.RunNonQueryTransaction(all_query_statements, myConnection);
                    }
                    // Points weighting gives each assignment its share of the category's maximum
                    // score. For example, 15 points in a category with a maximum of 60 gives 25. A
                    // maximum of 0 leaves every weight at 0. Weight types other than 1 or 2 change
                    // nothing.
                    if (assignment_weights_type == 2) //Points
                    {
                        for (int i = 0; i < dtAssignments.Rows.Count; i++)
                        {
                            int assignment_id = Convert.ToInt32(dtAssignments.Rows[i]["AssignmentID"]);
                            double assignment_points = Convert.ToDouble(dtAssignments.Rows[i]["AssignmentPoints"]);

                            double calculated_equal_weight = 0;
                            if (category_max_score > 0)
                            {
                                calculated_equal_weight = Math.Round(((assignment_points / category_max_score) * 100), 1, MidpointRounding.AwayFromZero);
                            }
                            // The per-assignment updates are concatenated and sent in a single
                            // call. Nothing is sent when the category has no assignments.
                            all_query_statements += "UPDATE " + gb_assignments_table + " SET AssignmentWeight = " + calculated_equal_weight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                        }
                        if (all_query_statements.Length > 0)
                        {
                            DataAccess_thread_safe.RunNonQueryTransaction(all_query_statements, myConnection);
                        }
                    }
                }
            }
            else
            {
                //we've added this additional logic here because some of the client api import data files may still have bad or missing data,
                //so it costs us this time to go back and fetch an allowable value for teacherID, per each category add context

                //---Grab user course section record
                string queryTeacherNumberByCS = "SELECT cs.Teacher FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum) +
                    " cs " +
                    "WHERE cs.CourseNum=" + input_course_number.ToString() + " " +
                    "AND cs.SectionID=" + in_section_id + ";";
                // The teacher number comes from the course section row, since import files may
                // lack a usable teacher id. The first row found is used.
                DataTable cstDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(queryTeacherNumberByCS, myConnection);

                // With no matching course section, the category is inserted with teacher number 0.
                string teacher_number = "0";
                if (cstDataTable.Rows.Count > 0)
                {
                    teacher_number = cstDataTable.Rows[0]["Teacher"].ToString();
                }

                //----
                string CreateNewCatsString = "INSERT INTO " + gb_categories_table + " (" +
                        "TeacherNumber" +
                        ", CourseNumber" +
                        ", SectionID" +
                        ", GradeTermCode" +
                        ", CategoryName" +
                        ", CategoryDate" +
                        ", CategoryPoints" +
                        ", CategoryWeight" +
                        ", AssignmentWeights" +
                        ", LowScoresToDrop" +
                        ", IsSingleAssignmentCategory" +
                        ", IsExtraCredit" +
                        ", SortOrder" +
                        ", CategoryColor" +
                                    ") VALUES (" +
                        teacher_number + ", " + input_course_number.ToString() + ", " + input_section_id.ToString() + ", " + input_grade_term_code.ToString() +
                        ", '" + category_name + "'" +
                        ", " + category_date +
                        ", " + category_max_score +
                        ", " + category_weight +
                        ", " + assignment_weights_type.ToString() +
                        ", " + low_drop_scores.ToString() +
                        ", " + stand_alone.ToString() +
                        ", " + extra_credit.ToString() +
                        ", " + category_sort.ToString() +
                        ", '#FFFFFF'" +
                    ");";
                // The insert writes the cleaned name, date literal, numeric settings and a white
                // colour, then returns the new identity. That identity becomes out_category_id,
                // which CreateMissingAssignments uses to add assignments.
                int InstanceNewRecordId = DataAccess_thread_safe.RunInsertTranReturnIdentity(CreateNewCatsString, myConnection);

                out_category_id = InstanceNewRecordId.ToString();
            }
        }


    }
}
