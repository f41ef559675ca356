/*
 * Builds a zip of comma-separated rostering and data files for one school year and, when FTP is
 * enabled, passes the files to an SFTP upload. CreateExport reads the licensed buildings and
 * derives three things from them: the site-ID padding width, the building filter and an optional
 * grade filter. Then, for each flag set in files_to_send, it writes one result table to a temp
 * file and adds that file to the archive under a fixed name. Most Get*Query methods only build
 * MySQL text; Grades_DT and the GPA and attendance methods run their own queries and return
 * tables. Every step receives dt_buildings, and the schools step replaces it with its own query
 * result, so the order of the steps matters.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using SolviVex;
using DalmeVia;
using Ionic.Zip;
using GalmeNia;
using RalraTo;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using Ionic.Zlib;

namespace ZENRETIX.Integration
{
	/// <summary>
	/// Holds no instance state besides the two constants; the connection, the year and the building
	/// list reach every step through parameters.
	/// </summary>
	public class Otus_Out
	{
		/// <summary>
		/// Subfolder name passed to the directory helper, the building-include lookup and the SFTP
		/// upload; GetExportPathAndFilename writes the same "OtusOut" segment as a literal, so both
		/// places name the folder the zip is saved into.
		/// </summary>
		private const string exportSubfolderName = "OtusOut";


		private const string IntegrationWorkingIn = "OtusOut";


		/// <summary>
		/// Scheduled entry point: it builds the export only when the daily-time check passes, and
		/// it drops the upload text that the full overload returns through its out parameter.
		/// </summary>
		public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values.Otus_Files_to_Send files_to_send)
		{
			if (IsTimeToCreateExport(yearXXYY, write_hour, write_minute, myConnection))
			{
				string ss;
				CreateExport(yearXXYY, myConnection, ftp_creds, files_to_send, out ss);
			}
		}


		/// <summary>
		/// Passes the target zip path together with the configured hour and minute to the shared
		/// daily-export check, so the decision is tied to the file for this database and year.
		/// </summary>
		protected bool IsTimeToCreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
		{
			return (ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, myConnection), write_hour, write_minute));
		}

		/// <summary>
		/// Maps a virtual path under App_Data to a physical path; the connection's database name
		/// keeps each client's exports in separate folders. For yearXXYY "2324" the virtual path
		/// ends in /OtusOut/Otus-2324.zip.
		/// </summary>
		public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
		{
			// create filename string
			string filename = string.Format("Otus-{0}.zip", yearXXYY);

			// return to calling module
			return (HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/OtusOut/" + filename));
		}


		/// <summary>
		/// Sets upload_text to the SFTP helper's result, or to an empty string when FTP is off. The
		/// building list must hold at least one row, because its first row supplies the client
		/// number that picks the grade filter and the GPA rules.
		/// </summary>
		public string CreateExport(string yearXXYY, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds, SFTP_Default_Values.Otus_Files_to_Send files_to_send, out string upload_text)
		{
			//  function returns the full path of the exported zipfile, which holds the selected
			//		rostering and data files
			var files_added = new Dictionary<string, string>();
			string local_filename; //  temp name local
			string sql;
			DataTable dt_buildings;
			DataTable dt_years;
			int first_bldg_client_num;
			int LPAD_length;
			// Building list from the licence specs. Rows[0] is read on the next line, and every
			// later per-building loop reads its BuildingNumber column.
			dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
			first_bldg_client_num = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);
			// Width for zero-padding site IDs. It is 3 unless some building number has four
			// characters; for example, buildings 12 and 1205 give 4, so "12" becomes "0012".
			LPAD_length = GetLPADLength(first_bldg_client_num, dt_buildings);
			// IN-list text for the buildings chosen for this export, spliced into the schools
			// query; several query builders compute it again from whatever dt_buildings holds at
			// that point.
			string SQL_building_filter = SFTP_Exports.GetBuildingsToInclude(dt_buildings, exportSubfolderName, myConnection);
			// Either empty or an SQL fragment that starts with AND and ends in a space, so every
			// query that takes it can place it between two WHERE conditions.
			string SQL_grade_filter = GetClientGradeFilter(first_bldg_client_num);

			//  get the list of years we want to export
			dt_years = GetYearsOfjmcClient(files_to_send.isWantAllYears, yearXXYY);

			// Creates the per-database subfolder before the zip is saved into it at the end of the
			// using block.
			ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
			string theExportFullPath = GetExportPathAndFilename(yearXXYY, myConnection);
			// The archive reaches disk only through Save at the end. DotNetZip's AddFile reads
			// each temp file when Save runs, so every temp file must stay on disk until then; they
			// are deleted only after the upload step.
			using (ZipFile the_zipfile = new ZipFile())
			{
				if (files_to_send.schools)
				{
					string new_export_file_name = "rostering_schools.csv";
					// GetTempFileName creates an empty, uniquely named file, so the path of each
					// step is distinct and can serve as a key in files_added; FileMode.Create then
					// truncates and reuses that file.
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					string static_buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
					// Pads each site number to LPAD_length; for example, building 7 with width 3
					// gives SiteID "007". DbBuildingNumber is selected under the alias
					// BuildingNumber so that the copy below can stand in for the building list.
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber AS BuildingNumber, LPAD(BuildingNumber," + LPAD_length + ",'0') AS 'SiteID', BuildingName AS 'SiteName' FROM " + static_buildings_tablename + " WHERE BuildingNumber IN (" + SQL_building_filter + ");", myConnection);
					// The copy is taken before the column is removed. From here on, later steps
					// loop over these filtered rows, whose BuildingNumber holds the database
					// building number, instead of the licence-spec rows.
					dt_buildings = dt.Copy();
					dt.Columns.Remove("BuildingNumber");
					dt.AcceptChanges();
					// Writes the table with a comma separator; closing the writer flushes the file
					// to disk before the zip reads it.
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					// The first parameter of the AddFile() method is the name of the file on your computer. This
					// file has been created by the export creation process, and won't be needed as a separate file later.

					// The second parameter is the name to show up inside the zip archive. Any subdir specs will be honored.
					// (aka., we don't want or need a '/' at the start of the filename...)
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
                    
					// Maps each temp path to its archive name; the SFTP upload receives this map,
					// and the cleanup after it deletes every key.
					files_added.Add(local_filename, new_export_file_name);
				}

				if (files_to_send.students)
                {
					string new_export_file_name = "rostering_students.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					// The student query filters on DbBuildingNumber against a building list
					// computed again from the current dt_buildings.
					sql = sql + GetStudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num, SQL_grade_filter);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}

				if (files_to_send.teachers)
                {
					string new_export_file_name = "rostering_teachers.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					// At most two passes. One building gives a single SELECT without HAVING; two
					// or more give a UNION of two SELECTs, the first filtered by HAVING COUNT(*) >
					// 1 and the second by HAVING COUNT(*) = 1.
					int theloopcount = GetTeacherLoopCount(dt_buildings);
					string sqlhvg = "";
					// With several buildings, the first SELECT keeps only teachers who have more
					// than one grouped join row inside the building filter.
					if (theloopcount > 1)
						sqlhvg = "HAVING COUNT(*) > 1";
					// loop to get file ready
					for (short j = 0; j < theloopcount; j++)
					{
						if (sql.Length > 0)  // we already did one or more so we have to add to the union
						{
							sql = sql + " UNION ";
							// On the second pass the condition flips. Teachers with exactly one
							// building row are listed under their own building, while teachers
							// with several are listed once under the first building's number.
							// Example: a teacher in buildings 3 and 5 counts 2 and gets site "003"
							// when building 3 is first.
							if (j > 0) sqlhvg = "HAVING COUNT(*) = 1";
						}
						// The row's building number is embedded as a literal only on pass 0; pass
						// 1 reads tb.BuildingNumber instead.
						short DbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[j]["BuildingNumber"]);
						sql = sql + OneBuildingTeachersQuery(yearXXYY, LPAD_length, j, sqlhvg,
							first_bldg_client_num, DbBuildingNumber, dt_buildings, myConnection);
					}
					// The ORDER BY after the last SELECT sorts the whole UNION.
					sql = sql + " ORDER BY Teacherid;";
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}

				if (files_to_send.terms)
                {
					string new_export_file_name = "rostering_terms.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					// One SELECT per building joined by UNION, sorted by site and then by term.
					sql = GetTermsQuery(dt_buildings, yearXXYY, first_bldg_client_num, LPAD_length);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}
				
				if (files_to_send.courses)
                {
					string new_export_file_name = "rostering_courses.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					sql = sql + GetCoursesQuery(dt_buildings, yearXXYY, LPAD_length, SQL_grade_filter);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}
				
				if (files_to_send.sections)
                {
					string new_export_file_name = "rostering_sections.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					sql = sql + GetSectionsQuery(dt_buildings, yearXXYY, LPAD_length);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}
				if (files_to_send.membership)
                {
					string new_export_file_name = "rostering_membership.csv";
					local_filename = Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					sql = sql + GetMembershipQuery(dt_buildings, yearXXYY, first_bldg_client_num, LPAD_length, SQL_grade_filter);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}
				if (files_to_send.groups)
                {
					string new_export_file_name = "rostering_groups.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					sql = sql + GetGroupsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, first_bldg_client_num, SQL_grade_filter);
					DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}
				if (files_to_send.grades)
                {
					string new_export_file_name = "data_grades.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					// Grades_DT runs its own query, covering every year in dt_years and every
					// building.
					DataTable dt = Grades_DT(myConnection, dt_buildings, dt_years, SQL_grade_filter);
					ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
					fileWriter.Close();
					the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
					files_added.Add(local_filename, new_export_file_name);
				}

				if (files_to_send.activities)
                {
					string new_export_file_name = "data_activities.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));

					sql = "";
					// The activities query covers each fall year in the fixed range that has data,
					// not the rows of dt_years.
					sql = sql + GetClientActivitiesQuery(yearXXYY, first_bldg_client_num, dt_buildings, SQL_grade_filter, myConnection);
					{
						DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
						ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
						fileWriter.Close();
						the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
						files_added.Add(local_filename, new_export_file_name);
					}
				}
				if (files_to_send.gpa)
                {
					string new_export_file_name = "data_gpa.csv";
					local_filename = Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					{
						// Returns a finished table: one row per student for each listed year, in
						// which only the cumulative unweighted GPA is filled.
						DataTable dt = GetClientGPAQuery(yearXXYY, first_bldg_client_num, dt_buildings, dt_years, myConnection, SQL_grade_filter);
						ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
						fileWriter.Close();
						the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
						files_added.Add(local_filename, new_export_file_name);
					}

				}
				if (files_to_send.attendance)
                {
					string new_export_file_name = "data_attendance_rates.csv";
					local_filename = System.IO.Path.GetTempFileName();
					var fileWriter = new StreamWriter(new FileStream(local_filename, FileMode.Create));
					sql = "";
					{
						// Returns one attendance table, built per year and per building, with days
						// present and days absent for each student.
						DataTable dt = GetClientAttendanceRateQuery(yearXXYY, first_bldg_client_num, dt_buildings, dt_years, myConnection, SQL_grade_filter);
						ExportUtilities_thread_safe.SpillDataTableToWriter(dt, fileWriter, ",");
						fileWriter.Close();
						the_zipfile.AddFile(local_filename).FileName = new_export_file_name;
						files_added.Add(local_filename, new_export_file_name);
					}
				}
				// Saved once, after every selected file has been added.
				the_zipfile.Save(theExportFullPath);
			}

			upload_text = "";
			// Runs before the cleanup loop because the map passed here still points at the temp
			// files.
			if (ftp_creds.isFtpEnabled)
			{
				upload_text = SFTP_Exports.UploadFilesToSFTPServer(yearXXYY, myConnection, ftp_creds, exportSubfolderName, files_added, theExportFullPath);
			}

			// The keys are copied to a list first; each temp file is deleted only after both the
			// zip save and the upload have had it.
			var keysToRemove = new List<string>(files_added.Keys);
			foreach (var key in keysToRemove)
			{
				FileInfo file = new FileInfo(key);
				file.Delete();
			}
			return (theExportFullPath);
		}



		protected string GetStudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num, string SQL_grade_filter)
		{
			// Thin wrapper that keeps the same argument list as the other query pairs; the client
			// number is not passed on.
			return (Default_StudentsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, SQL_grade_filter));
		}

		/// <summary>
		/// Selects one row per StudentID from the year's Students table joined to the contact
		/// table. The join is inner, so students without a contact row drop out.
		/// </summary>
		protected string Default_StudentsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, string SQL_grade_filter)
		{
			string student_sgo_tablename = "StuContactRefOther";
			string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string state_id = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
			string temp_SQL_building_filter = SFTP_Exports.GetBuildingsToInclude(dt_buildings, exportSubfolderName, myConnection);
			// Grades 1 to 12 become two digits, for example 7 gives "07". Otherwise the
			// KindergartenGroup value picks a fixed code, and any other value falls through to
			// 'Kindergarten'. Members with Grade 98 are left out.
			string SQL = "SELECT " +
				"s.StudentID AS 'StudentID', " +
				"s.FirstName AS 'FirstName', " +
				"s.LastName AS 'LastName', " +
				"IFNULL(scro.EmailAddress,'') AS 'Email', " +
				"(CASE " +
				"WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0') " +
				"WHEN s.KindergartenGroup = 6 THEN 'HK' " +
				"WHEN s.KindergartenGroup = 5 THEN 'EC' " +
				"WHEN s.KindergartenGroup = 4 THEN 'KD' " +
				"WHEN s.KindergartenGroup = 3 THEN 'KC' " +
				"WHEN s.KindergartenGroup = 2 THEN 'KB' " +
				"WHEN s.KindergartenGroup = 1 THEN 'KA' " +
				"WHEN s.KindergartenGroup = 0 THEN 'KG' " +
				"ELSE 'Kindergarten' END) AS 'Grade', " +
				"LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'SiteID', " +
				state_id + " AS 'State_id', " +
				"s.StuRefNum AS 'StudentNumber' " +
				"FROM " + students_tablename + " s " +
				"JOIN " + student_sgo_tablename + " scro ON scro.StuRefNum = s.StuRefNum " +
				"WHERE " +
				"s.IsMember = 1 " +
				"AND s.Grade <> 98 " + SQL_grade_filter +
				"AND s.DbBuildingNumber IN (" + temp_SQL_building_filter + ") " +
				"GROUP BY s.StudentID";
			return (SQL);
		}



		/// <summary>
		/// Wrapper; the client number is not passed on.
		/// </summary>
		protected string OneBuildingTeachersQuery(string yearXXYY, int LPAD_length, int loop_number, string sql_having, int first_bldg_client_num, int dbBuildingNumber, DataTable dt_buildings, MySqlConnection myConnection)
        {
			return (Default_w_Having_OneBuildingTeachersQuery(yearXXYY, LPAD_length, loop_number, sql_having, dbBuildingNumber, dt_buildings, myConnection));
		}

		/// <summary>
		/// Builds one SELECT of the teacher UNION. loop_number 0 writes the given building number
		/// as a literal SiteID; any other value uses the joined tb.BuildingNumber.
		/// </summary>
		protected  string Default_w_Having_OneBuildingTeachersQuery(string yearXXYY, int LPAD_length, int loop_number, string sql_having, int dbBuildingNumber, DataTable dt_buildings, MySqlConnection myConnection)
		{

			string syinfo_teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
			string syinfo_teachers_buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
			string strBuildingNum = dbBuildingNumber.ToString();
			string temp_SQL_building_filter = SFTP_Exports.GetBuildingsToInclude(dt_buildings, exportSubfolderName, myConnection);

			// Example: dbBuildingNumber 3 with width 3 gives LPAD('3',3,'0'), which is "003".
			string sql_bldg_line = "LPAD('" + strBuildingNum + "'," + LPAD_length + ",'0') ";
			if (loop_number != 0)
			{
				sql_bldg_line = "LPAD(tb.BuildingNumber," + LPAD_length + ",'0') ";
			}



			// TeacherId puts a T before a three-digit number, for example 5 gives "T005", which
			// matches the TeacherId format in the sections query. An empty first name becomes '_'.
			// Grouping by TeacherNumber lets the caller's HAVING count a teacher's building rows
			// inside the filter.
			string SQL = "SELECT " +
				"CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'TeacherId', " +
				"(CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'FirstName', " +
				"t.LastName AS 'LastName', t.Email AS 'Email', " + sql_bldg_line + " 'SiteID' " +
				"FROM " + syinfo_teachers_tablename + " t " +
				"JOIN " + syinfo_teachers_buildings_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber " +
				"WHERE " +
				"t.Teacher <> '' " +
				"AND t.LastName <> '' " +
				"AND tb.BuildingNumber IN (" + temp_SQL_building_filter + ") " +
				"GROUP BY t.TeacherNumber " + sql_having;
			return (SQL);
		}



		/// <summary>
		/// Wrapper that forwards all four arguments to the default builder.
		/// </summary>
		protected string GetTermsQuery(DataTable dt_buildings, string yearXXYY, int first_client_bldg_num, int LPAD_length)
		{
			return (GetTermsQuery_Default(dt_buildings, yearXXYY, first_client_bldg_num, LPAD_length));
		}

		/// <summary>
		/// Builds one SELECT per building against that building's term-dates table and tags each
		/// row with the fall year and the padded site number. For example, yearXXYY "2324" gives
		/// SchoolYear '2023'.
		/// </summary>
		protected string GetTermsQuery_Default(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num, int LPAD_length)
        {
			string static_terms_tablename = "Static_Terms";
			string sysinfo_termdates_tablename;
			string year_as_of_fall = GetYearAsOfFall(yearXXYY);
			string SQL = "";

			for (int i = 0; i < dt_buildings.Rows.Count; i++)
			{
				int nDbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
				sysinfo_termdates_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, nDbBuildingNumber);
				// The first SELECT has no leading UNION; every later one is joined to the text
				// before it.
				if (!string.IsNullOrEmpty(SQL)) SQL = SQL + " UNION ";
				SQL = SQL + "SELECT st.TermCode AS term_id, " +
					"st.TermCodeDescLong AS description, " +
					"'" + year_as_of_fall + "' AS SchoolYear, " +
					"td.StartDate AS FirstDay, " +
					"td.EndDate AS LastDay, " +
					"LPAD('" + nDbBuildingNumber.ToString() + "'," + LPAD_length + ",'0') AS SiteID " +
					"FROM " + static_terms_tablename + " st " +
					"JOIN " + sysinfo_termdates_tablename + " td ON td.TermCode = st.TermCode ";
			}
			// Placed after the last SELECT, so it sorts the rows of every building together.
			SQL = SQL + "ORDER BY SiteID, term_id ";
			return (SQL);

		}


		/// <summary>
		/// Lists, for each building, the courses that have at least one member student scheduled
		/// into a section with a period, a term and a named teacher. courseID joins the padded
		/// building number and a four-digit course number; for example, building 12, width 3,
		/// course 7 gives "0120007". The sections and membership queries build the same value.
		/// </summary>
		protected string GetCoursesQuery(DataTable dt_buildings, string yearXXYY, int LPAD_length, string SQL_grade_filter)
		{
			string SQL;
			string courses_tablename;
			string course_sections_tablename;
			string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string sysinfo_teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
			string schedulegrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);


			// build SQL
			string temp_sql = "";
			for (int i = 0; i < dt_buildings.Rows.Count; i++)
			{
				string strBuildingNumber = dt_buildings.Rows[i]["BuildingNumber"].ToString();
				int nBuildingNumber = Convert.ToInt32(strBuildingNumber);
				courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, nBuildingNumber);
				course_sections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, nBuildingNumber);
				if (!string.IsNullOrEmpty(temp_sql)) temp_sql = temp_sql + " UNION ";

				// courseCode puts the unpadded building number before UserCourseID. GROUP BY
				// c.CourseNum reduces each building's enrolment rows to one row per course.
				temp_sql = temp_sql + "SELECT CONCAT(LPAD('" + strBuildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.CourseNum, 4, '0')) AS 'courseID', " +
					"c.CourseName AS 'CourseName', CONCAT('Bldg " + strBuildingNumber + " - # ', c.UserCourseID) AS 'courseCode', " +
					"'' AS 'Subjects', '' AS 'SubjectCodes' " +
					"FROM " + students_tablename + " s " +
					"JOIN " + schedulegrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum " +
					"JOIN " + course_sections_tablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
					"JOIN " + courses_tablename + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + sysinfo_teachers_tablename + " t ON t.TeacherNumber = cs.Teacher " +
					"WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
					"AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
					" AND s.IsMember=1 " + " AND s.Grade!=98 " + SQL_grade_filter +
                    " AND s.DbBuildingNumber=" + nBuildingNumber + " " +
					"GROUP BY c.CourseNum ";
			}

			SQL = temp_sql;
			SQL = SQL + ";";
			return (SQL);
		}



		/// <summary>
		/// One SELECT per building over that building's own Courses, CourseSections and term-dates
		/// tables. It lists only sections with a named course, a nonzero term type, term and
		/// grading scheme, a period other than 255 and a named teacher. Unlike the courses and
		/// membership queries, it applies no student or grade filter.
		/// </summary>
		protected string GetSectionsQuery(DataTable dt_buildings, string yearXXYY, int LPAD_length)
		{

			string SQL;
			string courses_tablename;
			string course_sections_tablename;
			string sysinfo_teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
			string static_terms_tablename = "Static_Terms";
			string sysinfo_termdates_tablename;

			string temp_sql = "";
			for (int i = 0; i < dt_buildings.Rows.Count; i++)
			{
				if (!string.IsNullOrEmpty(temp_sql))
				{
					temp_sql = temp_sql + " UNION ";
				}
				string strBuildingNumber = dt_buildings.Rows[i]["BuildingNumber"].ToString();
				int nBuildingNumber = Convert.ToInt32(strBuildingNumber);
				courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, nBuildingNumber);
				course_sections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, nBuildingNumber);
				sysinfo_termdates_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, nBuildingNumber);

				// add this Building
				temp_sql = temp_sql + "SELECT CONCAT(LPAD('" + strBuildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.CourseNum, 4, '0')) AS 'courseID', " +
					"CONCAT(LPAD('" + strBuildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.CourseNum, 4, '0'), LPAD(cs.SectionID, 2, '0')) AS 'SectionID', " +
					"CONCAT(c.CourseName,' - #',c.UserCourseID,' - P',CAST(cs.Period AS CHAR),' - ',st.TermCodeDescShort) AS SectionName, " +
					"'' AS alternateID, '' AS Subject, '' AS Grade, st.TermCode AS TermID, CONCAT('T', LPAD(t.TeacherNumber, 3, '0')) AS 'TeacherId', " +
					"LPAD('" + strBuildingNumber + "'," + LPAD_length + ",'0') AS siteID, 'True' AS isPrimary " +
					"FROM " + course_sections_tablename + " cs " +
					"JOIN " + courses_tablename + " c ON c.CourseNum = cs.CourseNum " +
					"JOIN " + sysinfo_teachers_tablename + " t ON t.TeacherNumber = cs.Teacher " +
					"JOIN " + static_terms_tablename + " st ON st.TermCode = cs.TermCode " +
					"JOIN " + sysinfo_termdates_tablename + " td ON td.TermCode = cs.TermCode " +
					"WHERE c.CourseName <> '' " +
					"AND c.CourseTermType <> 0 " +
					"AND cs.TermCode <> 0 " +
					"AND cs.Period <> 255 " +
					"AND cs.TermCode IS NOT NULL " +
					"AND cs.Period IS NOT NULL " +
					"AND t.Teacher <> '' " +
					"AND c.GradingSchemeID IS NOT NULL " +
					"AND c.GradingSchemeID <> 0 ";
			}
			// The trailing ORDER BY sorts the combined rows of all buildings.
			SQL = temp_sql + " ORDER BY courseid,sectionid;";
			return (SQL);

		}


		/// <summary>
		/// Wrapper that reorders the arguments; the client number is not passed on.
		/// </summary>
		protected string GetMembershipQuery(DataTable dt_buildings, string yearXXYY, int first_bldg_client_num, int LPAD_length, string SQL_grade_filter)
		{
			return (GetMembershipQuery_Default(dt_buildings, yearXXYY, SQL_grade_filter, LPAD_length));
		}

		/// <summary>
		/// Lists each member student's enrolments, per building, as course, section and site IDs
		/// built exactly as in the courses and sections queries. Students must have
		/// DbBuildingNumber equal to that building, and section numbers must be above zero.
		/// </summary>
		protected string GetMembershipQuery_Default(DataTable dt_buildings, string yearXXYY, string SQL_grade_filter, int LPAD_length)
		{
			string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string schedulegrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
			string sysinfo_teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
			string sysinfo_teachers_buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
			string courses_tablename;
			string course_sections_tablename;

			string temp_sql = "";
			for (int i = 0; i < dt_buildings.Rows.Count; i++)
			{
				// This UNION has no leading space; the previous SELECT always ends with a space,
				// so the two still stay apart.
				if (!string.IsNullOrEmpty(temp_sql)) temp_sql = temp_sql + "UNION ";
				string strBuildingNumber = dt_buildings.Rows[i]["BuildingNumber"].ToString();
				int nBuildingNumber = Convert.ToInt32(strBuildingNumber);
				courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, nBuildingNumber);
				course_sections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, nBuildingNumber);

				temp_sql = temp_sql + "SELECT CONCAT(LPAD('" + strBuildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.CourseNum, 4, '0')) AS 'courseID', " +
					"CONCAT(LPAD('" + strBuildingNumber + "', " + LPAD_length + ", '0'), LPAD(c.CourseNum, 4, '0'), LPAD(cs.SectionID, 2, '0')) AS 'SectionID', " +
					"s.studentid AS StudentID, " +
					"LPAD('" + strBuildingNumber + "'," + LPAD_length + ",'0') AS siteID " +
					"FROM " + courses_tablename + " c " +
					"JOIN " + course_sections_tablename + " cs ON cs.CourseNum=c.CourseNum " +
					"JOIN " + sysinfo_teachers_tablename + " t ON t.TeacherNumber=cs.Teacher " +
					"JOIN " + schedulegrades_tablename + " sg ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
					"JOIN " + students_tablename + " s ON s.StuRefNum=sg.StuRefNum " +
					"WHERE c.CourseName!='' AND cs.TermCode!=0 AND cs.Period!=255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL " +
					"AND t.Teacher!='' AND s.Grade!=98 " + SQL_grade_filter + "AND s.IsMember=1 AND s.DbBuildingNumber = " + strBuildingNumber + " " +
					"AND sg.Sections>0 ";
			}
			return (temp_sql + " ORDER BY courseid,sectionid;");
		}



		/// <summary>
		/// Wrapper; the client number is not passed on.
		/// </summary>
		protected string GetGroupsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, int first_bldg_client_num, string SQL_grade_filter)
		{
			return (Default_GroupsQuery(dt_buildings, LPAD_length, yearXXYY, myConnection, SQL_grade_filter));
		}

		/// <summary>
		/// Assembles one demographics row per student from fixed columns, five state-dependent CASE
		/// expressions and the matching LEFT JOINs, all chosen by the licence state. The
		/// expressions use aliases (marss, eh, seh, pdc, pdis) that exist only when
		/// GetStateSpecificGroupsJoins adds them. So a state case added to one builder needs its
		/// counterpart in the join builder.
		/// </summary>
		protected string Default_GroupsQuery(DataTable dt_buildings, int LPAD_length, string yearXXYY, MySqlConnection myConnection, string SQL_grade_filter)
		{


			string student_sgo_tablename = "StuContactRefOther";
			string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string studentlunch_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
			string state = GetState(yearXXYY, myConnection);
			string state_id = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
			string temp_SQL_building_filter = SFTP_Exports.GetBuildingsToInclude(dt_buildings, exportSubfolderName, myConnection);

			// The profile stays empty outside WI; the builders compare it only inside their WI
			// cases.
			string wisconsin_profile = "";
			// Only WI reads a profile; its value "Public" switches the IEP, disability, 504 and
			// join builders to their history-based branches.
			if (state == "WI") wisconsin_profile = Common_thread_safe.GetWisconsinRalvoBexProfile(myConnection, yearXXYY);

			string sql05 = GetStateSpecificIEPSelect(state, wisconsin_profile);

			string sql06 = GetStateSpecificDisabilitySelect(state, wisconsin_profile);

			string sql07 = GetStateSpecificELLSelect(state);

			string sql08 = GetStateSpecificHighAbilitySelect(state, yearXXYY);

			string sql12 = GetStateSpecific504Select(state, wisconsin_profile, yearXXYY);


			// Race checks run in order: a flag sum above 6 gives 'M' first, then come Asian or
			// Pacific Islander, Black, Indian and White, and anything unmatched also gives 'W'.
			// Example: flags 2,2,2,1,1 sum to 8 and give 'M'. Asian 2 with the other four at 1
			// sums to 6, so the Asian check gives 'A'.
			string SQL = "SELECT " +
				"s.StudentID AS 'StudentID', " +
				"s.Gender AS 'Gender', " +
				"(CASE " +
				"WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' " +
				"WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' " +
				"WHEN scro.EthnicityBlack = 2 THEN 'B' " +
				"WHEN scro.EthnicityIndian = 2 THEN 'I' " +
				"WHEN scro.EthnicityWhite = 2 THEN 'W' " +
				"ELSE 'W' " +
				"END) AS 'Race', " +
				"(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino', " +
				"(" + sql05 + ") AS IEP, " +
				"LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'SiteID', " +
				state_id + " AS 'State_id', " +
				"s.StuRefNum AS 'StudentNumber', " +
				"IFNULL(s.GradStandardYear,'') AS Graduation_Year, " +
				"(" + sql06 + ") AS 'Primary_Disability', " +
				"(" + sql07 + ") AS 'LEP', " +
				"(" + sql08 + ") AS 'High_Ability', " +
				"(" + sql12 + ") AS '504' " +
				"FROM " + students_tablename + " s " +
				"JOIN " + student_sgo_tablename + " scro ON scro.StuRefNum = s.StuRefNum " +
				" LEFT JOIN " + studentlunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " + GetStateSpecificGroupsJoins(state, wisconsin_profile, yearXXYY) +
				"WHERE " +
				"s.IsMember = 1 " +
				"AND s.Grade <> 98 " + SQL_grade_filter +
				"AND s.DbBuildingNumber IN (" + temp_SQL_building_filter + ") " +
				"GROUP BY s.StudentID";

			return (SQL);
		}


		/// <summary>
		/// Reads the licence state from the first school-specs entry; the array returned by
		/// GetNuggetSpecs replaces the one allocated on the line before.
		/// </summary>
		protected string GetState(string yearXXYY, MySqlConnection myConnection)
        {
			short client_specs_count;
			Lic_Specs_thread_safe.SchoolSpecsData[] specsToEmail = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
			specsToEmail = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out client_specs_count, myConnection);
			string state = specsToEmail[0].lic_State;
			return (state);
		}


		/// <summary>
		/// Returns the IEP flag expression. MN and IA fall back on s.IsSpecialEducation when their
		/// history row is missing. The seh-based states test for any row chosen by
		/// GetSpecialEdHistoryJoin, and unlisted states use s.IepValue &gt; 0.
		/// </summary>
		protected string GetStateSpecificIEPSelect(string state, string wisconsin_profile)
        {
			string SqlSelectString = "";
			switch (state)
			{
				case "MN":
					SqlSelectString = "CASE WHEN marss.SpecialEdEvalStatus IN (4,6) THEN 'Y' WHEN marss.StuRefNum IS NULL AND s.IsSpecialEducation = 1 THEN 'Y' ELSE 'N' END ";
					break;
				case "IA":
					SqlSelectString = "CASE WHEN eh.IEPLevel IS NULL AND s.IsSpecialEducation = 1 THEN 'Y' WHEN eh.IEPLevel <= 3 THEN 'Y' ELSE 'N' END ";
					break;
				case "WI":
					if (wisconsin_profile == "Public")
					{
						SqlSelectString = "CASE WHEN seh.AutoSequenceID IS NOT NULL THEN 'Y' ELSE 'N' END ";
					}
					else
					{
						SqlSelectString = "CASE WHEN s.IsSpecialEducation = 1 THEN 'Y' ELSE 'N' END ";
					}
					break;
				case "NE":
				case "IL":
				case "KS":
				case "MO":
				case "YY":
					SqlSelectString = "CASE WHEN seh.AutoSequenceID IS NOT NULL THEN 'Y' ELSE 'N' END ";
					break;
				default:
					SqlSelectString = "CASE WHEN s.IepValue > 0 THEN 'Y' ELSE 'N' END ";
					break;
			}

			return (SqlSelectString);
		}


		/// <summary>
		/// Returns the disability text expression. IA and unlisted states report an empty string,
		/// and each listed state reads through the pdc or pdis alias that its join adds.
		/// </summary>
		protected string GetStateSpecificDisabilitySelect(string state, string wisconsin_profile)
		{
			string SqlSelectString = "";
			switch (state)
			{
				case "MN":
					SqlSelectString = "CASE WHEN marss.PrimaryDisability NOT IN (0,54) THEN pdc.DisabilityDesc ELSE '' END ";
					break;
				case "NE":
				case "IL":
					SqlSelectString = "CASE WHEN seh.PrimaryDisability NOT IN ('','0') THEN pdc.DisabilityDescription ELSE '' END ";
					break;
				case "WI":
					if (wisconsin_profile == "Public")
					{
						SqlSelectString = "CASE WHEN seh.PrimaryDisability NOT IN ('','N') THEN pdc.DisabilityDesc ELSE '' END ";
					}
					else
					{
						SqlSelectString = "CASE WHEN s.PrimaryDisability > 0 THEN pdc.DisabilityDesc ELSE '' END ";
					}
					break;
				case "KS":
				case "MO":
				case "YY":
					// A code from the per-student Disabilities row wins; otherwise the seh code
					// itself is reported.
					SqlSelectString = "CASE WHEN IFNULL(pdis.DisabilityCode,'') <> '' THEN pdis.DisabilityCode " +
								  "WHEN IFNULL(seh.PrimaryDisability,'') NOT IN ('','N') THEN seh.PrimaryDisability " + // don't report '' or 'N'
								  "ELSE '' END ";
					break;
				default:
					SqlSelectString = "'' ";
					break;
			}
			return (SqlSelectString);
		}

		/// <summary>
		/// WI also counts LEPPart 6 when LiepMonitorYear is 1 or 2. For example, LEPPart 3
		/// qualifies, but LEPPart 6 with monitor year 3 does not. KS, MO and YY always report an
		/// empty string.
		/// </summary>
		protected string GetStateSpecificELLSelect(string state)
		{
			string SqlSelectString = "";
			switch (state)
			{
				case "IA":
					SqlSelectString = "CASE WHEN s.LEPPart IN (1,2,7) THEN 'English Learner' ELSE '' END ";
					break;
				case "NE":
				case "IL":
					SqlSelectString = "CASE WHEN s.EnglishLearnerStatus IN (11,12) THEN 'English Learner' ELSE '' END ";
					break;
				case "WI":
					SqlSelectString = "CASE WHEN (s.LEPPart > 0 AND s.LEPPart < 6) OR (s.LEPPart = 6 AND s.LiepMonitorYear IN (1,2)) THEN 'English Learner' ELSE '' END ";
					break;
				case "KS":
				case "MO":
				case "YY":
					SqlSelectString = "'' ";
					break;
				default:
					SqlSelectString = "CASE WHEN s.LEPPart = 1 THEN 'English Learner' ELSE '' END ";
					break;
			}
			return (SqlSelectString);
		}


		/// <summary>
		/// MN and KS, MO and YY add a program-history EXISTS test, each with its own quoted code;
		/// NE and IL also accept IsHighAbilityLearnerCheck.
		/// </summary>
		protected string GetStateSpecificHighAbilitySelect(string state, string yearXXYY)
		{
			string SqlSelectString = "";
			switch (state)
			{
				case "MN":
					SqlSelectString = "CASE WHEN s.IsGifted = 1 OR " + GetProgramHistoryExists(yearXXYY, "'GT'") + " THEN 'Y' ELSE 'N' END ";
					break;
				case "NE":
				case "IL":
					SqlSelectString = "CASE WHEN s.IsHighAbilityLearnerCheck = 1 OR s.IsGifted = 1 THEN 'Y' ELSE 'N' END ";
					break;
				case "KS":
				case "MO":
				case "YY":
					SqlSelectString = "CASE WHEN " + GetProgramHistoryExists(yearXXYY, "'21'") + " THEN 'Y' ELSE 'N' END ";
					break;
				default:
					SqlSelectString = "CASE WHEN s.IsGifted = 1 THEN 'Y' ELSE 'N' END ";
					break;
			}
			return (SqlSelectString);
		}


		/// <summary>
		/// MN accepts either a PrimaryDisability of 54 or an active program-history row. WI Public
		/// and the seh-based states rely only on program history, and the rest read s.IsHas504Plan.
		/// </summary>
		protected string GetStateSpecific504Select(string state, string wisconsin_profile, string yearXXYY)
		{
			string SqlSelectString = "";
			switch (state)
			{
				case "MN":
					SqlSelectString = "CASE WHEN marss.PrimaryDisability = 54 OR " + GetProgramHistoryExists(yearXXYY, "'Section504'") + " THEN 'Y' ELSE 'N' END ";
					break;
				case "WI":
					if (wisconsin_profile == "Public")
					{
						SqlSelectString = "CASE WHEN " + GetProgramHistoryExists(yearXXYY, "'504'") + " THEN 'Y' ELSE 'N' END ";
					}
					else
					{
						SqlSelectString = "CASE WHEN s.IsHas504Plan = 1 THEN 'Y' ELSE 'N' END ";
					}
					break;
				case "NE":
				case "IL":
				case "KS":
				case "MO":
				case "YY":
					SqlSelectString = "CASE WHEN " + GetProgramHistoryExists(yearXXYY, "'47'") + " THEN 'Y' ELSE 'N' END ";
					break;
				default:
					SqlSelectString = "CASE WHEN s.IsHas504Plan = 1 THEN 'Y' ELSE 'N' END ";
					break;
			}
			return (SqlSelectString);
		}


		/// <summary>
		/// Builds a correlated EXISTS on alias s. program_code is spliced in as raw SQL, so callers
		/// pass it already quoted, as in "'GT'". A record counts only for the fall year of yearXXYY
		/// and only when today lies inside its begin and end dates, either of which may be null.
		/// </summary>
		protected string GetProgramHistoryExists(string yearXXYY, string program_code)
        {
			string programhistory_tablename = "ProgramHistory";
			string year_as_of_fall = GetYearAsOfFall(yearXXYY);
			return "EXISTS (SELECT 1 FROM " + programhistory_tablename + " ph WHERE ph.StuRefNum = s.StuRefNum AND ph.ProgramCode = " + program_code +
				" AND ph.YearAsOfFall = " + year_as_of_fall +
				" AND (ph.BeginDate IS NULL OR ph.BeginDate <= CURDATE()) AND (ph.EndDate IS NULL OR ph.EndDate >= CURDATE()))";

		}

		/// <summary>
		/// Returns the LEFT JOIN text for the state's aliases, or an empty string for unlisted
		/// states, whose expressions use only s columns. LEFT JOIN keeps students without history
		/// rows, so their flags fall to the ELSE branches.
		/// </summary>
		protected string GetStateSpecificGroupsJoins(string state, string wisconsin_profile, string yearXXYY)
        {
			string marss_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
			string spec_ed_history_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
			string disabilities_table_name = "Disabilities";
			string disabilities_tablename_MN = "static_primarydisCodes_MN";
			string disabilities_tablename_WI = "static_primarydisCodes_WI";
			string disabilities_tablename_RalvoBex = "static_primarydisCodes_RalvoBex";
			string year_as_of_fall = GetYearAsOfFall(yearXXYY);

			string SqlSelectString = "";
			switch (state)
			{
				case "MN":
					SqlSelectString = "LEFT JOIN " + marss_tablename + " marss ON marss.StuRefNum = s.StuRefNum " +
								  "LEFT JOIN " + disabilities_tablename_MN + " pdc ON pdc.CodeNumber = marss.PrimaryDisability ";
					break;
				case "IA":
					// Picks the student's row with the highest SequenceID in the year's
					// EnrollmentHistoryV3 table.
					SqlSelectString = "LEFT JOIN " + spec_ed_history_tablename + " eh ON eh.StuRefNum = s.StuRefNum AND eh.SequenceID = (SELECT MAX(SequenceID) FROM " + spec_ed_history_tablename + " WHERE StuRefNum = s.StuRefNum) ";
					break;
				case "NE":
					SqlSelectString = GetSpecialEdHistoryJoin(yearXXYY, "AND RecordType = 'SSEPA' AND SpecialEdStatus = 1 ") +
								  "LEFT JOIN " + disabilities_tablename_RalvoBex + " pdc ON pdc.DisabilityCode = seh.PrimaryDisability ";
					break;
				case "IL":
					SqlSelectString = GetSpecialEdHistoryJoin(yearXXYY, "AND SpecialEdStatus = 1 ") +
								  "LEFT JOIN " + disabilities_tablename_RalvoBex + " pdc ON pdc.DisabilityCode = seh.PrimaryDisability ";
					break;
				case "WI":
					// For WI Public, pdc rows apply only when the fall year lies inside their
					// start and end years; a null bound leaves that side open.
					if (wisconsin_profile == "Public")
					{
						SqlSelectString = GetSpecialEdHistoryJoin(yearXXYY, "AND RecordType = 'SSEPA' AND SpecialEdStatus = 1 ") +
									  "LEFT JOIN " + disabilities_tablename_WI + " pdc ON pdc.CodeID = seh.PrimaryDisability " +
									  "AND (pdc.StartYearAsOfFall IS NULL OR pdc.StartYearAsOfFall <= " + year_as_of_fall + ") " +
									  "AND (pdc.EndYearAsOfFall IS NULL OR pdc.EndYearAsOfFall >= " + year_as_of_fall + ") ";
					}
					else
					{
						SqlSelectString = "LEFT JOIN " + disabilities_tablename_WI + " pdc ON pdc.CodeNumber = s.PrimaryDisability " +
									  "AND (pdc.StartYearAsOfFall IS NULL OR pdc.StartYearAsOfFall <= " + year_as_of_fall + ") " +
									  "AND (pdc.EndYearAsOfFall IS NULL OR pdc.EndYearAsOfFall >= " + year_as_of_fall + ") ";
					}
					break;
				case "KS":
				case "MO":
				case "YY":
					// pdis is tied to the chosen seh row and to the fall year, and it is limited
					// to rows with OrderOfDisability 1.
					SqlSelectString = GetSpecialEdHistoryJoin(yearXXYY, "AND (RecordType = '' OR RecordType = 'SSEPA') ") +
								  "LEFT JOIN " + disabilities_table_name + " pdis ON pdis.YearAsOfFall = " + year_as_of_fall + " AND pdis.StuRefNum = s.StuRefNum " +
								  "AND pdis.ParentAutoSequenceID = seh.AutoSequenceID " +
								  "AND pdis.OrderOfDisability = 1 ";
					break;
			}
			return (SqlSelectString);
		}


		/// <summary>
		/// Joins at most one SpecialEdHistory row per student: among that fall year's rows that
		/// match SQL_record_filter and are active today, the one with the latest SpecialEdBeginDate
		/// (LIMIT 0,1). SQL_record_filter must start with AND and end with a space, as every
		/// caller's does, because it is pasted between two conditions.
		/// </summary>
		protected string GetSpecialEdHistoryJoin(string yearXXYY, string SQL_record_filter)
        {
			string spec_ed_history_tablename = "SpecialEdHistory";
			string year_as_of_fall = GetYearAsOfFall(yearXXYY);
			return "LEFT JOIN " + spec_ed_history_tablename + " seh ON seh.StuRefNum = s.StuRefNum " +
				"AND seh.AutoSequenceID = (SELECT AutoSequenceID FROM " + spec_ed_history_tablename +
				" WHERE StuRefNum = s.StuRefNum AND YearAsOfFall = " + year_as_of_fall + " " + SQL_record_filter +
				"AND (SpecialEdBeginDate IS NULL OR SpecialEdBeginDate <= CURDATE()) AND (SpecialEdEndDate IS NULL OR SpecialEdEndDate >= CURDATE()) " +
				"ORDER BY SpecialEdBeginDate DESC LIMIT 0,1) ";
		}

		/// <summary>
		/// Runs a single query that unions one SELECT per year in dt_years and per building, giving
		/// a row for each student, course and distinct grade value. Students must be members who
		/// are included in state reporting and belong to that building; sections need a real
		/// teacher, period and term.
		/// </summary>
		protected DataTable Grades_DT(MySqlConnection myConnection, DataTable dt_buildings, DataTable dt_years, string SQL_grade_filter)
		{
			string gradevalues_tablename;
			string courses_tablename;
			string course_sections_tablename;
			string students_tablename;
			string student_sgo_tablename = "StuContactRefOther";
			string sysinfo_teachers_tablename;
			string static_buildings_tablename;
			string schedulegrades_tablename;
			string static_terms_tablename = "Static_Terms";
			string this_year;
            string this_year_of_a_year_as_of_fall;

            string SQL = "";

            // for every year to export
            for (int j = 0; j < dt_years.Rows.Count; j++)
			{
                this_year = dt_years.Rows[j]["yearXXYY"].ToString();
                this_year_of_a_year_as_of_fall = dt_years.Rows[j]["Year_as_of_Fall"].ToString();
                students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", this_year);
				sysinfo_teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", this_year);
				static_buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", this_year);
				schedulegrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", this_year);
				string zenretixStuIdCol = DalmeVia.Utilities.getStateIDColumn(this_year, myConnection);


				for (int i = 0; i <= dt_buildings.Rows.Count - 1; i++)
				{
					int nBuildingNumber = Convert.ToInt32(dt_buildings.Rows[i]["BuildingNumber"]);
					courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", this_year, nBuildingNumber);
					course_sections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", this_year, nBuildingNumber);
					gradevalues_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", this_year, nBuildingNumber);
					// UNION goes before every SELECT except the very first one, where i and j are
					// both 0.
					if ((i > 0 || j > 0)) SQL = SQL + "UNION ";

					// A missing state ID becomes an empty string instead of NULL.
					SQL = SQL + "SELECT IFNULL(" + zenretixStuIdCol + ", '') AS 'state_student_number',";
					SQL = SQL + " '" + this_year_of_a_year_as_of_fall + "' AS 'school_year',";
					// Pads the building number and UserCourseID to at least three characters each,
					// without cutting longer values. For example, building 7 and course "42" give
					// "007042", while building 1205 keeps all four digits.
					SQL = SQL + " CONCAT(LPAD('" + nBuildingNumber.ToString() + "', GREATEST(3, CHAR_LENGTH('" + nBuildingNumber.ToString() + "')), '0'), LPAD(c.UserCourseID, GREATEST(3, CHAR_LENGTH(c.UserCourseID)), '0')) AS 'course_code',";
					SQL = SQL + " score.ScoreName AS 'letter_grade', ";
					SQL = SQL + " score.Score AS 'numeric_grade' ";

					SQL = SQL + "FROM " + students_tablename + " s ";
					SQL = SQL + "JOIN " + student_sgo_tablename + " scro ON scro.StuRefNum = s.StuRefNum ";
					SQL = SQL + "JOIN " + schedulegrades_tablename + " sg ON s.StuRefNum = sg.StuRefNum ";
					SQL = SQL + "JOIN " + course_sections_tablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
					SQL = SQL + "JOIN " + courses_tablename + " c ON c.CourseNum = cs.CourseNum ";
					SQL = SQL + "JOIN " + sysinfo_teachers_tablename + " t ON t.TeacherNumber = cs.Teacher ";
					SQL = SQL + "JOIN " + static_terms_tablename + " st ON st.TermCode = cs.TermCode ";
					SQL = SQL + "JOIN " + static_buildings_tablename + " sb on sb.BuildingNumber = s.BuildingNumber ";
					// The derived table turns each nonzero grade column into its own row, named by
					// the grade value. Plain UNION drops exact duplicates, so a section whose Qtr1
					// and Sem1 hold the same line number gives one row.
					SQL = SQL + "JOIN (SELECT sg.YearGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.YearGrade WHERE sg.YearGrade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Qtr1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Qtr1Grade WHERE sg.Qtr1Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Qtr2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Qtr2Grade WHERE sg.Qtr2Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Qtr3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Qtr3Grade WHERE sg.Qtr3Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Qtr4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Qtr4Grade WHERE sg.Qtr4Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Sem1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Sem1Grade WHERE sg.Sem1Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Sem2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Sem2Grade WHERE sg.Sem2Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Tri1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Tri1Grade WHERE sg.Tri1Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Tri2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Tri2Grade WHERE sg.Tri2Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Tri3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Tri3Grade WHERE sg.Tri3Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex1Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex1Grade WHERE sg.Hex1Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex2Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex2Grade WHERE sg.Hex2Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex3Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex3Grade WHERE sg.Hex3Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex4Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex4Grade WHERE sg.Hex4Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex5Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex5Grade WHERE sg.Hex5Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.Hex6Grade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.Hex6Grade WHERE sg.Hex6Grade <> 0 ";
					SQL = SQL + "UNION SELECT sg.SummerGrade AS score, sg.StuRefNum, sg.Courses, sg.Sections, gv.name AS ScoreName FROM " + schedulegrades_tablename + " sg JOIN " + gradevalues_tablename + " gv ON gv.LineNumber = sg.SummerGrade WHERE sg.SummerGrade <> 0 ";
					// Matching on student, course and section keeps each score with its own
					// enrolment.
					SQL = SQL + ") score ON score.StuRefNum = s.StuRefNum AND score.Courses = cs.CourseNum AND score.Sections = cs.SectionID ";
					SQL = SQL + "WHERE t.TeacherNumber>0 AND t.Teacher!='' AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 ";
					SQL = SQL + "AND s.IsMember=1 AND s.Grade!=98 " + SQL_grade_filter + "AND s.IsIncludeInStateReporting = 1 AND s.DbBuildingNumber=" + nBuildingNumber.ToString() + " ";
				}
			}
			return (DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection));
		}

		/// <summary>
		/// Wrapper; the client number is not passed on.
		/// </summary>
		protected string GetClientActivitiesQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, string SQL_grade_filter, MySqlConnection myConnection)
		{
			string SQL;

            SQL = SQL_Activities_Query(yearXXYY, dt_buildings, SQL_grade_filter, myConnection);

			// response
			return (SQL);
        }

        /// <summary>
        /// Probes each fall year in a fixed range for existing data. It then emits one SELECT per
        /// building per year that has data, all joined by UNION.
        /// </summary>
        protected string SQL_Activities_Query(string yearXXYY, DataTable dt_buildings, string SQL_grade_filter, MySqlConnection myConnection)
        {
            string SQL = "";
            string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string student_sgo_tablename = "StuContactRefOther";
            string zenretixStuIdCol = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);


            // get historical years with data
            int nFirstZenretix = 2009;
            int nLastZenretix = 2026;
            // The array is sized for the whole range; na counts the filled slots, so only cyaf[0]
            // to cyaf[na-1] are read.
            int nArraySize = (nLastZenretix - nFirstZenretix) + 1;
            int[] cyaf = new int[nArraySize];
            int na = 0;
            for (int year = nFirstZenretix; year <= nLastZenretix; year++)
            {
                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(year), myConnection.Database, myConnection))
                {
                    cyaf[na] = year;
                    na++;
                }
            }

            int year_as_of_fall;
            // loop through buildings
            foreach (DataRow dr in dt_buildings.Rows)
            {
                string BuildingNum = dr["BuildingNumber"].ToString();
                // The activity tables are per building, not per year; the WHERE test on ast.Year
                // picks the year.
                string iActivityTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt32(BuildingNum));
                string iADefTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", Convert.ToInt32(BuildingNum));
                string iYSDefTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", Convert.ToInt32(BuildingNum));

                // one SELECT per year per building, with a UNION between
                for (int ay = 0; ay < na; ay++)
                {

                    year_as_of_fall = cyaf[ay];

                    if (!string.IsNullOrEmpty(SQL)) SQL = SQL + " UNION ";

                    // Rows need a state ID that is neither empty nor null. The students table
                    // comes from the export year, while school_year carries the probed year.
                    SQL = SQL + "SELECT " + zenretixStuIdCol + " AS 'state_student_number', '" + year_as_of_fall.ToString() + "' AS 'school_year', a.ActivityName AS 'activity_name', ast.ActivityCodeSequenceID AS 'activity_code' " +
                      "FROM " + iActivityTable + " ast " +
                      "JOIN " + iADefTable + " a ON ast.ActivityCodeSequenceID = a.AutoSequenceID " +
                      "LEFT JOIN " + iYSDefTable + " a2 ON a.AutoSequenceID = a2.ActivityCodeSequenceID " +
                      "JOIN " + students_tablename + " s ON ast.SturefNum = s.sturefnum " +
                      "JOIN " + student_sgo_tablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                      "WHERE ast.Year = " + year_as_of_fall.ToString() + " AND " + zenretixStuIdCol + " <> '' " +
                      SQL_grade_filter +
                      " AND " + zenretixStuIdCol + " IS NOT NULL";

                } // end loop through years

            } // end loop through buildings

            // response
            return (SQL);

        }


        /// <summary>
        /// Wrapper that forwards every argument to SQL_GPA_DataTable.
        /// </summary>
        protected DataTable GetClientGPAQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, DataTable dt_years, MySqlConnection myConnection, string SQL_grade_filter)
		{
            return (SQL_GPA_DataTable(yearXXYY, first_bldg_client_num, dt_buildings, dt_years, myConnection, SQL_grade_filter));
		}


		/// <summary>
		/// Builds the GPA table year by year. For each row of dt_years it loads every member
		/// student with blank GPA columns, lets GetStudentCalculations fill them from transcripts,
		/// and drops the extra columns. It then merges the result, and Merge adds the incoming
		/// columns, so dt_stats ends with state_student_number, school_year,
		/// cumulative_gpa_unweighted and calculated_date.
		/// </summary>
		protected DataTable SQL_GPA_DataTable(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, DataTable dt_years, MySqlConnection myConnection, string SQL_grade_filter)
		{
			// get the data into a data-table
			string students_tablename;
			string student_sgo_tablename = "StuContactRefOther";
			string zenretixStuIdCol = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);

			string temp_sql;
			string this_year_of_a_year_as_of_fall;

			DataTable dtTemp;

			// construct column to control output
			DataTable dt_stats = new DataTable(); // summary dt
			DataColumn dc = new DataColumn();
			dc.ColumnName = "state_student_number";
			dc.DataType = typeof(string);
			DataColumn dc2 = new DataColumn();
			dc2.ColumnName = "school_year";
			dc2.DataType = typeof(string);
			DataColumn dc3 = new DataColumn();
			dc3.ColumnName = "cumulative_gpa_unweighted";
			dc3.DataType = typeof(string);
			DataColumn dc4 = new DataColumn();
			dc4.ColumnName = "calculated_date";
			dc4.DataType = typeof(string);

			for (int j = 0; j < dt_years.Rows.Count; j++)
			{
				// The students table always comes from yearXXYY; only the school_year text changes
				// from one loop to the next.
				students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
				this_year_of_a_year_as_of_fall = dt_years.Rows[j]["Year_as_of_Fall"].ToString();
				// calculated_date is today's date in mm/dd/yyyy form from MySQL NOW(). StuRefNum
				// stays in the table until the calculation has matched rows by it.
				temp_sql = "SELECT s.StuRefNum, IFNULL(" + zenretixStuIdCol + ",'') AS 'state_student_number', '" + this_year_of_a_year_as_of_fall + "' AS 'school_year', '' AS 'current_gpa_weighted', " +
									"'' AS 'current_gpa_unweighted', '' AS 'cumulative_gpa_weighted', '' AS 'cumulative_gpa_unweighted', DATE_FORMAT(NOW(), '%m/%d/%Y') AS 'calculated_date' " +
								   "FROM " + student_sgo_tablename + " scro " +
								   "JOIN " + students_tablename + " s ON s.StuRefNum = scro.StuRefNum " +
								   "WHERE s.Grade <> 98 " + SQL_grade_filter + "AND s.IsMember = 1;";
				dtTemp = DataAccess_thread_safe.RunSqlQuerywithDataTable(temp_sql, myConnection);

				// The fall-year string is passed as the year that transcript years are compared
				// against.
				GetStudentCalculations(this_year_of_a_year_as_of_fall, first_bldg_client_num, dtTemp, dt_buildings,
					   myConnection, yearXXYY);
				// Only now are the helper columns removed, because GetStudentCalculations writes
				// into them.
				dtTemp.Columns.Remove("current_gpa_weighted");
				dtTemp.Columns.Remove("current_gpa_unweighted");
				dtTemp.Columns.Remove("cumulative_gpa_weighted");
				dtTemp.Columns.Remove("StuRefNum");
				dt_stats.Merge(dtTemp);
			}
			return (dt_stats);
		}


		/// <summary>
		/// Wrapper; the year and the client number are not passed on.
		/// </summary>
		protected DataTable GetClientAttendanceRateQuery(string yearXXYY, int first_bldg_client_num, DataTable dt_buildings, DataTable dt_years, MySqlConnection myConnection, string SQL_grade_filter)
		{
			return (SQL_Attendance_Rate(dt_buildings, dt_years, myConnection, SQL_grade_filter));
		}

        /// <summary>
        /// For each year in dt_years and each building, it works out the day range and the
        /// membership days, loads the special-day codes and a per-student template, and lets
        /// CalcAttendance fill the counters. The renamed result is merged into dt_overall.
        /// </summary>
        protected DataTable SQL_Attendance_Rate(DataTable dt_buildings, DataTable dt_years, MySqlConnection myConnection, string SQL_grade_filter)
        {
            string studentstable_tablename;
            string attendanceview_tablename;
            string attlastlocation_tablename;
            string kg_tablename = "static_kindergartengroups";
            string student_sgo_tablename = "StuContactRefOther";
            string get_date_today;
            string zenretixStuIdCol;
            int temp_int;
            int nDayNumber;
            int first_day;
            int nZenretixS;
            int nZenretixE;
            int nDbBuildingNumber;
            int membership_days;
            DataTable dttemp1;
            DataTable dt_att_codes_minutes = null;
            DataTable[] dt_attview_specific_codes;
            DataTable dt_special_days;
            DataTable dt_students_att;
            DataTable dt_overall_rep;
            string year_as_of_fall;
            string yearXXYY;
            // overall stats table
            DataTable dt_overall = new DataTable(); // summary dt
            DataColumn dcol = new DataColumn();
            dcol.DataType = System.Type.GetType("System.String");
            dcol.ColumnName = "school_year";
            dt_overall.Columns.Add(dcol);

            for (int j = 0; j < dt_years.Rows.Count; j++)
            {
                year_as_of_fall = dt_years.Rows[j]["Year_as_of_Fall"].ToString();
                yearXXYY = dt_years.Rows[j]["yearXXYY"].ToString();
                studentstable_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                attendanceview_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
                attlastlocation_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);
                zenretixStuIdCol = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
                // The short date string of today is used both to find the nearest day number and
                // to match DayDateString below.
                get_date_today = System.DateTime.Now.ToString("d");
                // Day number nearest today for that year; it ends the range when days are counted
                // per grade.
                nDayNumber = Common_thread_safe.FindClosestDayNumber(get_date_today, yearXXYY, false, myConnection);

                // The upper grade bound drops by one for each year row: the first row covers
                // grades 0 to 12, the second 0 to 11, and so on. For example, j = 3 gives 0 to 9.
                temp_int = 12 - j;
                dttemp1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + studentstable_tablename + " WHERE Grade >= 0 AND GRADE <= " + temp_int + " GROUP BY DbBuildingNumber, Grade;", myConnection);

                foreach (DataRow drRow in dt_buildings.Rows)
                {
                    nDbBuildingNumber = Convert.ToInt32(drRow["BuildingNumber"]);
                    // get the first day
                    dt_att_codes_minutes = Common_thread_safe.LoadDaysByBuilding(nDbBuildingNumber, yearXXYY, myConnection);
                    // The building's first DayNumber starts every attendance range, so the day
                    // list must have at least one row.
                    first_day = Convert.ToInt32(dt_att_codes_minutes.Rows[0]["DayNumber"]);

                    dt_attview_specific_codes = RalraTo.Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(nDbBuildingNumber, yearXXYY, myConnection);
                    nZenretixS = 1;

                    // get maximum day count over the grades of this building
                    membership_days = 0;
                    // membership_days is the largest day count among the grades present in the
                    // building, counted from day 1 to nDayNumber with half days counted as whole
                    // days. For example, grades with 170 and 172 days give 172.
                    foreach (DataRow drGrade in dttemp1.Select("DbBuildingNumber = " + nDbBuildingNumber.ToString()))
                    {
                        int grade_day_count = RalraTo.Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(drGrade["Grade"]), 0, nDbBuildingNumber, yearXXYY, nZenretixS.ToString(), nDayNumber.ToString(), dt_attview_specific_codes, myConnection);
                        if (grade_day_count > membership_days)
                            membership_days = grade_day_count;
                    }


                    // select the days this _building_ was open, and make sure that the current date was able to applied
                    DataRow[] foundRows;
                    // The range ends at today's DayNumber if today is in the building's day list;
                    // otherwise it ends at the list's last day.
                    foundRows = dt_att_codes_minutes.Select("DayDateString = '" + get_date_today + "'");
                    if (foundRows.Length > 0) // found current day
                    {
                        nZenretixE = Convert.ToInt32(foundRows[0]["DayNumber"]);
                    }
                    else
                    {
                        nZenretixE = Convert.ToInt32(dt_att_codes_minutes.Rows[dt_att_codes_minutes.Rows.Count - 1]["DayNumber"]);
                    }

					// Loads the AM and PM codes of each included student for days first_day to
					// nZenretixE. The LEFT JOIN keeps students without attendance rows, with day
					// and codes set to 0.
					dt_special_days = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays("SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , " +
						"CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
						"CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , " +
						"(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , " +
						"(CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , " +
						"CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom , '" + year_as_of_fall + "' AS 'school_year' " +
						"FROM " + studentstable_tablename + " s " +
						"LEFT JOIN " + attendanceview_tablename + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + first_day + " AND " + nZenretixE + " " +
						"LEFT JOIN " + kg_tablename + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
						"WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + nDbBuildingNumber + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 " + SQL_grade_filter + ";",
						nDbBuildingNumber, yearXXYY, myConnection);

					// Per-student template with zeroed counters and the shared membership_days,
					// which CalcAttendance fills in. The day-range test sits in the inner join on
					// the contact table, so only students with an attendance row in the range
					// appear.
					dt_students_att = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(" + zenretixStuIdCol + ",'') AS 'state_student_number' , '" + year_as_of_fall + "' AS 'school_year' , " +
							   "s.Grade AS 'Grade' , NOW() AS run_date , '" + membership_days + "' AS membership_days , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , " +
							   "0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.StuRefNum " +
							   "FROM " + studentstable_tablename + " s " +
							   "LEFT JOIN " + attendanceview_tablename + " a ON s.StuRefNum = a.StuRefNum " +
							   "JOIN " + student_sgo_tablename + " scro ON scro.StuRefNum = s.StuRefNum AND a.DayNumber BETWEEN " + first_day + " AND " + nZenretixE + " " +
							   "LEFT JOIN " + attlastlocation_tablename + " l ON s.StuRefNum = l.StuRefNum " +
							   "LEFT JOIN " + kg_tablename + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " + "WHERE s.LastName <> '' AND s.FirstName <> '' " +
							   "AND s.DbBuildingNumber = " + nDbBuildingNumber + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 " + SQL_grade_filter, myConnection);

					//  getting stats for the current _building_
					dt_overall_rep = RalraTo.Attendance_thread_safe.CalcAttendance(dt_special_days, dt_students_att, first_day, nZenretixE);

					// Renames the absence and presence totals and drops the other counters. Merge
					// adds any column that dt_overall lacks, so the first merged building sets the
					// column set beyond school_year.
					dt_overall_rep.Columns["AbsT"].ColumnName = "days_absent";
                    dt_overall_rep.Columns["PresT"].ColumnName = "days_present";
                    dt_overall_rep.Columns.Remove("StuRefNum");
                    dt_overall_rep.Columns.Remove("NonmT");
                    dt_overall_rep.Columns.Remove("AbsE");
                    dt_overall_rep.Columns.Remove("TdyT");
                    dt_overall_rep.Columns.Remove("TdyU");
                    dt_overall_rep.Columns.Remove("TdyE");

                    dt_overall.Merge(dt_overall_rep);
                }
            }


            // response
            return (dt_overall);

        }


        /// <summary>
        /// Returns 3 unless some building number trims to exactly four characters. For example, 12
        /// and 305 give 3, while 12 and 1205 give 4.
        /// </summary>
        protected int GetLPADLength(int first_bldg_client_num, DataTable dt_buildings)
		{
			int LPAD_length = 3;

			{
				foreach (DataRow dr in dt_buildings.Rows)
				{
					if (dr["BuildingNumber"].ToString().Trim().Length == 4)
					{
						LPAD_length = 4;
						break;
					}
				}
			}
			return (LPAD_length);
		}

		/// <summary>
		/// Takes the first two characters and prefixes "20", so "2324" gives "2023". An input
		/// shorter than two characters makes Substring throw.
		/// </summary>
		protected string GetYearAsOfFall(string yearXXYY)
		{
			string sv1;
			sv1 = yearXXYY.Substring(0, 2);
			return ("20" + sv1);
		}

		/// <summary>
		/// Takes characters 3 and 4 and prefixes "20", so "2324" gives "2024".
		/// </summary>
		protected string GetYearAsOfSpring(string yearXXYY)
		{
			string sv2;
			sv2 = yearXXYY.Substring(2, 2);
			return ("20" + sv2);
		}

		/// <summary>
		/// 0 rows give 0, 1 gives 1, and any larger count is capped at 2, which is the number of
		/// passes the teachers UNION uses.
		/// </summary>
		protected int GetTeacherLoopCount(DataTable dt)
		{
			int theLoopCount = dt.Rows.Count;
			if (theLoopCount > 1)
			{
				theLoopCount = 2;
			}
			return (theLoopCount);
		}

		# region Student Calcs

		/// <summary>
		/// Fills GPA columns in dt_students, matched by StuRefNum, from each building's transcript
		/// tables. A student's rows must arrive together and in year order, as ORDER BY StuRefNum,
		/// Year ensures, because the running totals reset only when the student changes. The totals
		/// span all transcript years, but current and cumulative values are computed only at the
		/// student-year equal to tYear_as_of_spring.
		/// </summary>
		protected void GetStudentCalculations(string tYear_as_of_spring, int first_bldg_client_num, DataTable dt_students, DataTable dt_buildings, MySqlConnection myConnection, string yearXXYY)
		{
    	    foreach (DataRow dr in dt_buildings.Rows) {
				int nDbBuildingNumber = Convert.ToInt32(dr["BuildingNumber"]);
				string transcript_courses_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", nDbBuildingNumber);
				string transcript_grades_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", nDbBuildingNumber);
				string transcript_students_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", nDbBuildingNumber);
				string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

				// By default, transcript rows are limited to students of this building.
				string gpapredsql = "WHERE s.DbBuildingNumber = " + nDbBuildingNumber + " ";

				// For this client number the building condition is replaced by a grade condition;
				// the fragment starts with AND and is appended after the ON of the students join.
				if (first_bldg_client_num == 1339)
				{
					gpapredsql = "AND s.Grade IN (11,12) ";
				}

				// Number of decimal places used both for rounding and for the "N" format of the
				// current GPA.
				int round_val = Lic_Specs.RoundGPAToXPlacesClientSetting(first_bldg_client_num);
				// get the list of year/students we will need to calculate

				DataTable dtstudentyear = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear, StuRefNum FROM " + transcript_students_tablename + " ORDER BY StuRefNum, Year;", myConnection);

				// Loads all transcript rows of the building with their grade values and course
				// weight. Where a LEFT JOIN finds nothing, DBNull.ToString() gives an empty
				// string, which the parsing below treats as a default.
				DataTable dttranscript = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.StuRefNum"
				+ ", a.Year, a.CourseNum, a.GradeNumber"
				+ ", a.IsStudentInGPA, a.IsStudentInGCR"
				+ ", a.GradeLevel, b.GradeValue"
				+ ", b.RaisedValue, b.LoweredValue"
				+ ", b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR"
				+ ", FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride"
				+ ", c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR"
				+ ", c.GradingScaleType AS GradingType"
				+ " FROM " + transcript_students_tablename + " a"
				+ " LEFT JOIN " + transcript_grades_tablename + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year"
				+ " LEFT JOIN " + transcript_courses_tablename + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year"
                + " JOIN " + students_tablename + " s ON s.StuRefNum = a.StuRefNum " + gpapredsql
                + " ORDER BY StuRefNum, Year;", myConnection);

				double CreditsAttempted = 0.0;
				double CreditsEarned = 0.0;
				double CreditsAttempted_Val = 0.0;
				double CumulativeGPAWeighted = 0.0;
				double CumulativeGPAUnweighted = 0.0;
				string CurrentGPAUnweighted = "";
				string curstudent = "";
				string curYear;
				int coursecount;

				foreach (DataRow drt in dtstudentyear.Rows)
				{
					curYear = drt["TheYear"].ToString();
					string curStudentNum = drt["StuRefNum"].ToString();
					DataRow[] foundRows;
					foundRows = dttranscript.Select("StuRefNum = '" + curStudentNum + "' AND Year = '" + curYear + "'");
					// A new student starts fresh totals; the same student carries totals from year
					// to year.
					if (curstudent != curStudentNum)
					{
						CreditsAttempted = 0.0;
						CreditsEarned = 0.0;
						CreditsAttempted_Val = 0.0;
						CurrentGPAUnweighted = "";
					}
					// Per-year sums; they join the running totals only on the year's last row.
					double CreditsAttemptedTmp = 0.0;
					double CreditsEarnedTmp = 0.0;
					double CreditsAttempted_ValTmp = 0.0;

					coursecount = foundRows.Length;
					int courseno = 0;

					foreach (DataRow dr_gpa in foundRows)
					{
						Convert.ToInt32(dr_gpa["Year"]);
						Convert.ToInt32(dr_gpa["CourseNum"]);
						if (dr_gpa["Divisor"].ToString() != "")
						{
							Convert.ToInt32(dr_gpa["Divisor"]);
						}
						if (dr_gpa["GradeNumber"].ToString() != "")
						{
							Convert.ToInt32(dr_gpa["GradeNumber"]);
						}
						int tgrad = 0;
						if (dr_gpa["GradingType"].ToString() != "")
						{
							tgrad = Convert.ToInt32(dr_gpa["GradingType"]);
						}
						if (dr_gpa["IsStudentInGCR"].ToString() != "")
						{
							Convert.ToBoolean(dr_gpa["IsStudentInGCR"]);
						}
						// Empty flags count as included: stud_val, grad_val and course_val all
						// default to true.
						bool stud_val = true;
						if (dr_gpa["IsStudentInGPA"].ToString() != "")
						{
							stud_val = Convert.ToBoolean(dr_gpa["IsStudentInGPA"]);
						}
						if (dr_gpa["IsGradeInGCR"].ToString() != "")
						{
							Convert.ToBoolean(dr_gpa["IsGradeInGCR"]);
						}
						bool grad_val = true;
						if (dr_gpa["IsGradeInGPA"].ToString() != "")
						{
							grad_val = Convert.ToBoolean(dr_gpa["IsGradeInGPA"]);
						}
						if (dr_gpa["IsCourseInGCR"].ToString() != "")
						{
                            Convert.ToBoolean(dr_gpa["IsCourseInGCR"]);
						}
                        bool course_val = true;
						if (dr_gpa["IsCourseInGPA"].ToString() != "")
						{
							course_val = Convert.ToBoolean(dr_gpa["IsCourseInGPA"]);
						}
						Convert.ToInt32(dr_gpa["GradeLevel"]);
						float course_weight = 0.0f;
						if (dr_gpa["CourseWeight"].ToString() != "")
						{
							course_weight = float.Parse(dr_gpa["CourseWeight"].ToString());
						}
						float credit_attempt_ov = 0.0f;
						if (dr_gpa["CreditsAttemptedOverride"].ToString() != "")
						{
							credit_attempt_ov = float.Parse(dr_gpa["CreditsAttemptedOverride"].ToString());
						}
						if (dr_gpa["CreditsEarnedOverride"].ToString() != "")
						{
                            float.Parse(dr_gpa["CreditsEarnedOverride"].ToString());
						}
						float g_val = 0.0f;
						if (dr_gpa["GradeValue"].ToString() != "")
						{
							g_val = float.Parse(dr_gpa["GradeValue"].ToString());
						}
						float g_val_low = 0.0f;
						if (dr_gpa["LoweredValue"].ToString() != "")
						{
							g_val_low = float.Parse(dr_gpa["LoweredValue"].ToString());
						}
						float g_val_high = 0.0f;
						if (dr_gpa["RaisedValue"].ToString() != "")
						{
							g_val_high = float.Parse(dr_gpa["RaisedValue"].ToString());
						}

						double g_tag = 0.0;
						// A row counts only when student, grade and course all allow GPA. Its
						// weight is the attempted-credits override when that is above 0; otherwise
						// it is the course weight, CourseWeight/Divisor to three places.
						if (stud_val & course_val & grad_val)
						{
							if (credit_attempt_ov > 0)
							{
								g_tag = credit_attempt_ov;
							}
							else
							{
								g_tag = course_weight;
							}
							CreditsAttemptedTmp += g_tag;

							// GradingType 1 values the row by RaisedValue, 2 by LoweredValue and
							// anything else by GradeValue, while earned points always use
							// GradeValue. Example: weight 1.0, GradeValue 3.0 and RaisedValue 3.5
							// with type 1 add 3.5 to the valued sum and 3.0 to the earned sum.
							switch (tgrad)
							{
								case 1: // High
									CreditsAttempted_ValTmp = CreditsAttempted_ValTmp + (Math.Round(g_val_high, 3, MidpointRounding.AwayFromZero) * g_tag);
									break;
								case 2: // Low
									CreditsAttempted_ValTmp = CreditsAttempted_ValTmp + (Math.Round(g_val_low, 3, MidpointRounding.AwayFromZero) * g_tag);
									break;
								default: // Normal
									CreditsAttempted_ValTmp = CreditsAttempted_ValTmp + (Math.Round(g_val, 3, MidpointRounding.AwayFromZero) * g_tag);
									break;
							}

							CreditsEarnedTmp += Math.Round(g_val, 3, MidpointRounding.AwayFromZero) * g_tag;
						}
						courseno++;
						// True on the last row of the student-year. The year's sums join the
						// running totals before the division below, so the cumulative figures
						// include the current year.
						bool isyearcrs = courseno == coursecount;

						if (isyearcrs)
						{
							CreditsAttempted += CreditsAttemptedTmp;
							CreditsAttempted_Val += CreditsAttempted_ValTmp;
							CreditsEarned += CreditsEarnedTmp;
						}

						// Only the matching year computes GPA. Example with round_val 2: two
						// courses of weight 1.0, worth 4.0 and 3.0, give 7.0 / 2.0 = 3.50.
						if (curYear == tYear_as_of_spring & isyearcrs)
						{
							if (CreditsAttempted_ValTmp > 0.0)
							{
								double d = Math.Round(CreditsAttempted_ValTmp / CreditsAttemptedTmp, round_val, MidpointRounding.AwayFromZero);
								CurrentGPAUnweighted = d.ToString("N" + round_val.ToString());
							}
							else
							{
								int i = 0;
								CurrentGPAUnweighted = i.ToString("N" + round_val.ToString());
							}

							// summary tag
							if (CreditsEarned > 0.0)
							{
								// The > 0 checks keep the division off zero credits; a student
								// with nothing counted gets 0.
								CumulativeGPAUnweighted = Math.Round(CreditsEarned / CreditsAttempted, round_val, MidpointRounding.AwayFromZero);
							}
							else
							{
								CumulativeGPAUnweighted = 0.0;
							}
							if (CreditsAttempted_Val > 0.0)
							{
								CumulativeGPAWeighted = Math.Round(CreditsAttempted_Val / CreditsAttempted, round_val, MidpointRounding.AwayFromZero);
							}
							else
							{
								CumulativeGPAWeighted = 0.0;
							}


						}



					}
					// Written only once the target year has been reached for this student.
					// CurrentGPAUnweighted is not cleared between years of the same student, so
					// later years write the same values again.
					if ((!string.IsNullOrEmpty(CurrentGPAUnweighted)))
					{
						DataRow[] foundrows;
						// The filter puts StuRefNum in unquoted, so the value has to be numeric
						// text.
						foundrows = dt_students.Select("StuRefNum = " + curStudentNum);
						if (foundrows.Length > 0)
						{
							// Of the three values written, SQL_GPA_DataTable keeps only
							// cumulative_gpa_unweighted.
							int i = dt_students.Rows.IndexOf(foundrows[0]);
							dt_students.Rows[i]["current_gpa_weighted"] = CurrentGPAUnweighted;
							dt_students.Rows[i]["cumulative_gpa_unweighted"] = CumulativeGPAUnweighted;
							dt_students.Rows[i]["cumulative_gpa_weighted"] = CumulativeGPAWeighted;
						}
					}
					curstudent = curStudentNum;
				} // end student-year loop
			}

		}

		#endregion

		/// <summary>
		/// Returns Year_as_of_Fall and yearXXYY rows: either only the export year, or every fall
		/// year in the fixed range that has data. For example, fall year 2023 gives yearXXYY "23" +
		/// "24" = "2324", and the export year "2324" alone gives "2023".
		/// </summary>
		protected DataTable GetYearsOfjmcClient(bool is_include_all_years, string yearXXYY)
		{
			DataTable dt_return = new DataTable();
			DataRow dr;
			DataColumn dc;

			dc = new DataColumn();
			dc.ColumnName = "Year_as_of_Fall";
			dc.DataType = typeof(string);
			dt_return.Columns.Add(dc);
			dc = new DataColumn();
			dc.ColumnName = "yearXXYY";
			dc.DataType = typeof(string);
			dt_return.Columns.Add(dc);

			if (is_include_all_years)
			{
				int first_zenretix_year = 2009;
				int last_zenretix_year = 2026;
				for (int i = first_zenretix_year; i <= last_zenretix_year; i++)
				{
					// This data check is called without a connection, unlike the probe in
					// SQL_Activities_Query.
					if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
					{
						dr = dt_return.NewRow();
						dr["Year_as_of_Fall"] = i;
						dr["yearXXYY"] = i.ToString().Substring(2, 2) + (i + 1).ToString().Substring(2, 2);
						dt_return.Rows.Add(dr);
					}
				}
			}
			else
            {
				dr = dt_return.NewRow();
				dr["Year_as_of_Fall"] = "20" + yearXXYY.Substring(0, 2);
				dr["yearXXYY"] = yearXXYY;
				dt_return.Rows.Add(dr);
            }

			return dt_return;
		}


		/// <summary>
		/// Empty for every client except one number, which limits all grade-filtered queries to
		/// grades 9 through 12. The fragment keeps its leading AND and trailing space because
		/// callers splice it between conditions.
		/// </summary>
		protected string GetClientGradeFilter(int first_bldg_client_num)
		{
			string sqlGrade = "";
			if (first_bldg_client_num == 7035)
			{
				sqlGrade = "AND s.Grade IN (9,10,11,12) ";
			}
			return sqlGrade;
		}



	}
}
