/*
 * Pulls grade items from an LMS web service and records them against courses, sections, grading
 * terms and students in the year's MySQL tables, writing a comma-separated results report per
 * building. The timed ImportData overload checks a stamp file first. The main ImportData opens the
 * report, loads and filters the district's buildings and fetches the grade data. For each building
 * it loads term dates, validates each distinct grade item with AnalyzeFileContents, then saves
 * per-student scores with ImportTheData, passing the same StreamWriter, connection and year code
 * throughout. Both report and stamp live under App_Data/Exports/<database name>/OpenLMS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using System.Web.Security;

using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;

namespace ZENRETIX.Integration
{
	public partial class OpenLMS_in
	{
		#region definitions

		// OpenLMS constants
			const string exportSubfolderName = "OpenLMS";
			/// <summary>
			/// These score codes are strings, not numbers, and together they fill the range 99992
			/// to 99999 with one distinct value each; none of them is read anywhere in this class.
			/// </summary>
			public const string ExemptScore = "99999";
			public const string LateExemptScore = "99998";
			public const string LateIncludedScore = "99997";
			public const string MissingExemptScore = "99996";
			public const string MissingIncludedScore = "99995";
			public const string HandedIn_ExemptScore = "99994";
			public const string PendingScore = "99993";
			public const string IncompleteScore = "99992";

		#endregion






		#region Service Responses

		/// <summary>
		/// Sends one form-encoded POST to the REST endpoint named by api_to_call and returns the
		/// raw JSON body as a string. The token and function name go in the query string, and
		/// postData goes in the body. It neither parses the reply nor checks it for errors;
		/// GetResponse throws a WebException on a non-success HTTP status, and that exception
		/// propagates to the caller.
		/// </summary>
		protected static string RunWantedMoodleAPICall(string postData, string api_to_call)
		{
			string token = "YOUR_MOODLE_WS_TOKEN";

			string serverUrl = String.Format("https://lms-sandbox.example/webservice/rest/server.php?wstoken=" + "{0}&wsfunction={1}&moodlewsrestformat=json", token, api_to_call);

			System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(serverUrl);
			httpRequest.Method = "POST";
			httpRequest.ContentType = "application/x-www-form-urlencoded";
			Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(postData);
			// ContentLength must be set before GetRequestStream is called, and it counts UTF-8
			// bytes rather than characters, so non-ASCII course IDs still give the right length.
			httpRequest.ContentLength = bytes.Length;

			using (System.IO.Stream os = httpRequest.GetRequestStream())
			{
				os.Write(bytes, 0, bytes.Length);
			}

			System.Net.WebResponse webResponse = httpRequest.GetResponse();

			StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
			string responseData = responseReader.ReadToEnd();
			return responseData;
		}

		#endregion














		/// <summary>
		/// Scheduled entry point: runs the full import only when the stamp-file check says today's
		/// run is due. Its bool-free signature lets a timer call it repeatedly without caring
		/// whether work happened.
		/// </summary>
		public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
		{
			if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
			{
				ImportData(yearXXYY, myConnection);
			}
		}

		/// <summary>
		/// Judging whether it is time is left entirely to IsTimeToCreateDailyExport, given the
		/// stamp path and the configured hour and minute; this method only resolves the
		/// per-database stamp path.
		/// </summary>
		protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
		{
			string stampPathAndFilename = GetStampPathAndFilename(yearXXYY, myConnection);

			return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(stampPathAndFilename, write_hour, write_minute);
		}




		/// <summary>
		/// Maps the virtual results-report path to a disk path; one file per database and year
		/// code, for example OpenLMSImportResults-2122.txt for year code 2122. Each run overwrites
		/// it.
		/// </summary>
		public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
		{
			string file_name = String.Format("OpenLMSImportResults-{0}.txt", yearXXYY);

			string serverFilePath = "~/App_Data/Exports/" + myConnection.Database + "/OpenLMS/" +
				file_name;
				
			return HostingEnvironment.MapPath(serverFilePath);
		}

		/// <summary>
		/// Same folder as the report but a separate file, so rewriting the report never disturbs
		/// the stamp that the timing check reads.
		/// </summary>
		protected string GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
		{
			string file_name = String.Format("ImportChecked-{0}.txt", yearXXYY);

			string serverFilePath = "~/App_Data/Exports/" + myConnection.Database + "/OpenLMS/" +
				file_name;
				
			return HostingEnvironment.MapPath(serverFilePath);
		}

		/// <summary>
		/// Overwrites the stamp with a single timestamp line. The directory is ensured first
		/// because FileMode.Create fails if the folder is missing.
		/// </summary>
		protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
		{
			ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

			//next open the file
			StreamWriter writer = new StreamWriter(
				new FileStream(GetStampPathAndFilename(yearXXYY, myConnection), FileMode.Create));

			writer.WriteLine("OpenLMS Import Checked " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

			writer.Close();
		}


		/// <summary>
		/// Performs one complete import and returns the report path. The order matters: directory,
		/// then report, then buildings, then fetch, then the stamp (only when rows came back), then
		/// per-building analysis and import. Any exception after the writer opens leaves the report
		/// partly written and unclosed.
		/// </summary>
		public string ImportData(string yearXXYY, MySqlConnection myConnection)
		{
			ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

			string export_pathAndFilename = GetExportPathAndFilename(yearXXYY, myConnection);
			StreamWriter writer = new StreamWriter(
				new FileStream(export_pathAndFilename, FileMode.Create));

			writer.WriteLine("Results of OpenLMS Import " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));







			// Get information for our buildings in this school district, so that we know which buildings to import student information into
				DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
				// Read from the first building row before filtering, so an empty building table
				// throws here. The value is later handed to ImportTheData for assignment creation.
				int first_bldg_client_num = Convert.ToInt32(dt_buildings.Rows[0]["BuildingClientNumber"]);








			// Remove any DataRows in this DataTable for buildings in this school district that the district administrator doesn't want us to import student data into
				dt_buildings = FilterOutExemptBuildings(yearXXYY, myConnection, dt_buildings);

			// Get grades from OpenLMS web service
				string errors;
				// errors is filled here but not written to the report; only the row count decides
				// between the import branch and the error line below.
				DataTable dt_all = GetAllCourseAndUserGradeData(yearXXYY, myConnection, dt_buildings, out errors);
			// If everything went fine in the previous method, then continue
				if (dt_all.Rows.Count > 0)
				{
					//first we make a stamp file to indicate the date and time of the OpenLMS import
					CreateStampFile(yearXXYY, myConnection);




					// Go through the list of buildings in this school district to see if there is any student data to import
					for (short loop = 0; loop < dt_buildings.Rows.Count; loop++)
					{
						// Reads BuildingNumber from the table FilterOutExemptBuildings returned,
						// whose columns are Checked, DbBuildingNumber and BuildingName.
						short bldgNum = Convert.ToInt16(dt_buildings.Rows[loop]["BuildingNumber"]);
						string schoolName = Convert.ToString(dt_buildings.Rows[loop]["BuildingName"]);


						// Load the term dates for this building to minimize how often we need to run a database query.
						DataTable dt_term_data = LoadTermDateRanges(yearXXYY, myConnection, bldgNum);




						// First let's do pre-analysis on the file contents
							DataTable dt_all1 = AnalyzeFileContents(yearXXYY, myConnection, bldgNum, dt_all, dt_term_data);
						// If there was data to process
							if (dt_all1.Rows.Count > 0)
							{
								writer.WriteLine("");
								writer.WriteLine("");
								writer.WriteLine("Validation of OpenLMS Grade Items - " + schoolName + ":");
								writer.WriteLine("");

								// Works on a copy so that removing the helper columns for the
								// report leaves dt_all1 intact; ImportTheData still needs
								// create_category, create_assignment and categoryID from it.
								DataTable dt2 = dt_all1.Copy();

								// Remove invisible columns
									dt2.Columns.Remove("categories_exist");
									dt2.Columns.Remove("enable_category_ddl");
									dt2.Columns.Remove("create_category");
									dt2.Columns.Remove("create_assignment");
									dt2.Columns.Remove("categoryID");
									dt2.Columns.Remove("sortOrder");
									dt2.Columns.Remove("grade_term_code");

								// Spill the results to our export file
									ExportUtilities_thread_safe.SpillDataTableToWriter(dt2, writer, ",");


								// Now let's do the actual importing
									DataTable dt3 = ImportTheData(yearXXYY, myConnection, bldgNum, dt_all, dt_term_data, dt_all1, first_bldg_client_num);





								// If there was data to process
									if (dt3.Rows.Count > 0)
									{
										writer.WriteLine("");
										writer.WriteLine("");
										writer.WriteLine("Import of OpenLMS Grade Items - " + schoolName + ":");
										writer.WriteLine("");


										// Spill the results to our export file
											ExportUtilities_thread_safe.SpillDataTableToWriter(dt3, writer, ",");
									} // end if there was data to process
							} // end if there was data to process

					} // Finished going through the list of buildings in this school district
				}
				else
				{
					writer.WriteLine("There was an error getting the data from the server.");
				}





			// Clean up
				writer.Close();


			return export_pathAndFilename;
		} // end ImportData

		/// <summary>
		/// Returns a new table with no columns or rows.
		/// </summary>
		protected DataTable FileContentsToTable()
		{
			DataTable dt_file_contents = new DataTable();
			
			return dt_file_contents;
		}

		/// <summary>
		/// Reduces the raw feed to one row per distinct grade item for one building. It parses each
		/// section code, finds the grading term whose date range holds the due date, and checks the
		/// database for a matching assignment or category. The Result, sortOrder and create_* flags
		/// it sets drive the report and ImportTheData. Rows coded for other buildings are dropped
		/// without a report line.
		/// </summary>
		protected DataTable AnalyzeFileContents(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt, DataTable dt_term_data)
		{
			DataTable dt_all1 = new DataTable();
			if (dt.Rows.Count > 0)
			{
				string courseName, sectionID, assignment_title, due_date, max_points, category_name, category_calculation_type, category_weight, category_drop_lowest;
				DataRow dr;

					// Create the count columns we will need
					DataColumn dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "CourseName";
					dc.Caption = "Course Name";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "SectionID";
					dc.Caption = "Section ID";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "AssignmentTitle";
					dc.Caption = "Assignment Title";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "AssignmentDueDate";
					dc.Caption = "Assignment Due Date";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "MaxPoints";
					dc.Caption = "Max Points";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "Result";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "course_number";
					dc.Caption = "zenretix Course Number";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "InternalCourseNumber";
					dc.Caption = "zenretix Course Number";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "course_section_id";
					dc.Caption = "zenretix Section ID";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "grade_term_code";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "DisplayGradeTerm";
					dc.Caption = "Grading Term";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.Boolean");
					dc.ColumnName = "categories_exist";
					dt_all1.Columns.Add(dc);

						dc = new DataColumn();
						dc.DataType = System.Type.GetType("System.Boolean");
						dc.ColumnName = "enable_category_ddl";
						dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "category_name";
					dc.Caption = "Grading Category Title";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "category_calculation_type";
					dc.Caption = "Category Calculation Type";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "category_weight";
					dc.Caption = "Category Weight";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "category_drop_lowest";
					dc.Caption = "Category Drop Lowest";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.Boolean");
					dc.ColumnName = "create_category";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.Boolean");
					dc.ColumnName = "create_assignment";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.String");
					dc.ColumnName = "categoryID";
					dt_all1.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = System.Type.GetType("System.Int32");
					dc.ColumnName = "sortOrder";
					dt_all1.Columns.Add(dc);

					// A row with a repeated (SectionID, AssignmentTitle, AssignmentDueDate) makes
					// Rows.Add throw. The empty catch below relies on this, so only the first such
					// row is kept.
					UniqueConstraint unique1 = new UniqueConstraint(new DataColumn[] { 
						dt_all1.Columns["SectionID"], 
						dt_all1.Columns["AssignmentTitle"], 
						dt_all1.Columns["AssignmentDueDate"] });

					dt_all1.Constraints.Add(unique1);


				// We need to get a list of the sections the user owns
					DataTable dt_sections = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);


				// We only need to get the unique set of assignments
					// get the data rows looking at just these columns:
					dt = GalmeNia.Common_thread_safe.SelectDistinct(dt, new string[] { 
						"Course_Name", "Section_School_Code", "Grade_Item_Title", "Due_Date", "Max_Points",
							"Category_Title", "Category_Calculation_Type", "Category_Weight", "Category_Drop_Lowest"
						});


				// For each grade item...
					foreach (DataRow dr2 in dt.Rows)
					{
						// Category titles lose double quotes and outer spaces and are cut to 128
						// characters. ImportTheData cleans Category_Title the same way, and the
						// title below is trimmed there but not here.
						category_name = dr2["Category_Title"].ToString().Replace("\"", "").Trim();
						if (!String.IsNullOrEmpty(category_name))
						{
							category_name = CleanEmojiOut(category_name);
						}
						if (category_name.Length > 128)
						{
							category_name = category_name.Substring(0, 128);
						}


						assignment_title = dr2["Grade_Item_Title"].ToString().Replace("\"", "");
						if (!String.IsNullOrEmpty(assignment_title))
						{
							assignment_title = CleanEmojiOut(assignment_title);
						}
						if (assignment_title.Length > 128)
						{
							assignment_title = assignment_title.Substring(0, 128);
						}


						courseName = dr2["Course_Name"].ToString().Replace("\"", "");

						// school code holds the building key in characters 5-8, then the course number, then a 2-digit section number
						sectionID = dr2["Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');

						due_date = dr2["Due_Date"].ToString().Replace("\"", "");
						max_points = dr2["Max_Points"].ToString().Replace("\"", "");
						category_calculation_type = dr2["Category_Calculation_Type"].ToString().Replace("\"", "");
						category_weight = dr2["Category_Weight"].ToString().Replace("\"", "");
						category_drop_lowest = dr2["Category_Drop_Lowest"].ToString().Replace("\"", "");

						// Now break sectionID apart into its pieces
						int building_key = 0;
						int course_number = 0;
						int course_section_ID = 0;
						if (sectionID.Length == 14)
						{
							// Characters 5 through 8, counted from zero, carry the building key;
							// the first five characters are not read.
							building_key = My_atol(sectionID.Substring(5, 4));

							// Throws if yearXXYY is not numeric. Because only 14-character codes
							// reach here, both branches take the same slices: 14 - 2 - 9 = 3
							// course-number characters at index 9 and two section characters at
							// index 12.
							if (Convert.ToInt32(yearXXYY) >= 2122)
							{
								// Course # runs from character 9 up to the 2-character section number at the end
								int section_id_or_course_number_len = sectionID.Length - 2 - 9;
								course_number = My_atol( sectionID.Substring(9, section_id_or_course_number_len) );
								course_section_ID = My_atol (sectionID.Substring(sectionID.Length - 2, 2));
							}
							else
							{
								course_number = My_atol( sectionID.Substring(9, 3) );
								course_section_ID = My_atol (sectionID.Substring(12, 2));
							}
						}


						string due_date_str = "";
						DateTime tdue_date = DateTime.MinValue;
						if (due_date.Length > 0)
						{
							// The time part is dropped so the inclusive term comparisons work on
							// whole days. An unparsable date throws and aborts the whole import,
							// while an empty one leaves the MinValue sentinel tested below.
							tdue_date = Convert.ToDateTime(due_date).Date;
							due_date_str = tdue_date.ToShortDateString();
						}



						dr = dt_all1.NewRow();
						dr["sectionID"] = sectionID;
						dr["CourseName"] = courseName;
						dr["AssignmentTitle"] = assignment_title;
						dr["AssignmentDueDate"] = due_date_str;
						dr["MaxPoints"] = max_points;
						dr["course_number"] = course_number;
						dr["course_section_id"] = course_section_ID;
						dr["grade_term_code"] = 0;
						dr["DisplayGradeTerm"] = "";
						dr["categories_exist"] = true;
						dr["enable_category_ddl"] = true;
						dr["category_name"] = category_name;
						// Any calculation type other than "2", including blank, is stored as "1".
						dr["category_calculation_type"] = (category_calculation_type == "2" ? "2" : "1");
						dr["category_weight"] = category_weight;
						dr["category_drop_lowest"] = category_drop_lowest;
						dr["create_category"] = false;
						dr["create_assignment"] = false;
						dr["categoryID"] = "";
						dr["sortOrder"] = 0;


						// Term rows for this course and section, sorted ascending by
						// GradeTermCode. The term loop below therefore tries the lowest term code
						// first, and InternalCourseNumber comes from that first row.
						DataRow[] course_rows = dt_sections.Select("CourseNumber=" + course_number + " AND SectionID=" + course_section_ID, "GradeTermCode");
						if (course_rows.Length > 0)
						{
							dr["InternalCourseNumber"] = course_rows[0]["InternalCourseNumber"];
						}



						// Has this assignment already been added to a course at this school?
							// Only continue on if this data appears to have been exported from this school
							if (building_key == bldgNum)
							{
								// Sort codes rank the outcomes in the report: invalid section 0,
								// ambiguous match 3, blank category 6, missing date 8, new item 9,
								// existing item 10, outside every term 20.
								if (course_number == 0)
								{
									dr["Result"] = "Error - Invalid section_id.";
									dr["sortOrder"] = 0;
									dr["categories_exist"] = false;
								}
								else if (tdue_date == DateTime.MinValue)
								{
									dr["Result"] = "Error - Missing assignment date.";
									dr["sortOrder"] = 8;
									dr["categories_exist"] = false;
								}
								else
								{
									// First, find the matching grade term based on assignment date
									int grade_term_code_found = 0;

									// The first term whose StartDate ≤ due date ≤ EndDate wins,
									// with both ends inclusive. A term missing from dt_term_data,
									// or one with a blank start or end, is skipped. Term code 0
									// therefore means no match.
									foreach (DataRow row in course_rows)
									{
										int grade_term_code = Convert.ToInt16(row["GradeTermCode"]);

										string filter = "TermCode=" + grade_term_code;
										string sort = "TermCode";
										DataRow[] found_term_clones = dt_term_data.Select(filter, sort);

										if (found_term_clones.Length > 0)
										{
											string start_date = found_term_clones[0]["StartDate"].ToString();
											string end_date = found_term_clones[0]["EndDate"].ToString();

											if (start_date.Length > 0 && end_date.Length > 0)
											{
												DateTime start_date2 = Convert.ToDateTime(start_date);
												DateTime end_date2 = Convert.ToDateTime(end_date);

												// Is Time 1 equal to or greater than Time 2?
												if (DateTime.Compare(tdue_date, start_date2) >= 0)
												{
													// Is Time 1 less than or equal to Time 2
													if (DateTime.Compare(tdue_date, end_date2) <= 0)
													{
														grade_term_code_found = grade_term_code;
														dr["grade_term_code"] = grade_term_code_found;
														dr["DisplayGradeTerm"] = found_term_clones[0]["TermCodeDesc"].ToString();
														break;
													}
												}
											}
										}
									}

									if (grade_term_code_found == 0)
									{
										dr["Result"] = "Warning - Date falls outside term time span.";
										dr["sortOrder"] = 20;
										dr["categories_exist"] = false;
									}
									else
									{
										// Next, identify (as best you can) which assignments it could belong to (this is why looping these ImportTheData calls outside doesn't seem to work)
											// This requires checking the database contents for an assignment matching the name
											DataTable dt_course_assignment_match_checks = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, course_number, course_section_ID, grade_term_code_found, 
												(grade_term_code_found == 0 ? "" : assignment_title));

											// Exactly one assignment with this title in the
											// section and term counts as a match; its category is
											// fixed, so the category drop-down is disabled.
											if (dt_course_assignment_match_checks.Rows.Count == 1)
											{
												string match_categoryID = dt_course_assignment_match_checks.Rows[0]["CategoryID"].ToString();
												dr["Result"] = "OK - Existing Assignment.";
												dr["sortOrder"] = 10;
												dr["enable_category_ddl"] = false;
												dr["categoryID"] = match_categoryID;
											}
											else if (dt_course_assignment_match_checks.Rows.Count > 1)
											{
												dr["Result"] = "Error - More than one matching assignment found.";
												dr["sortOrder"] = 3;
											}
											else if (category_name.Length == 0)
											{
												dr["Result"] = "Error - Category Title is blank.";
												dr["sortOrder"] = 6;
											}
											else
											{
												// Load the section's category definitions
												DataTable dt_categories = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, course_number, course_section_ID, grade_term_code_found);

												// See if we can match the named category
												string matching_categoryID = FindCategoryByName(category_name, dt_categories);
												// A blank ID from FindCategoryByName means no
												// category has this name. The row is then flagged to
												// create both category and assignment, and the
												// drop-down stays enabled.
												if (matching_categoryID != "")
												{
													dr["categoryID"] = matching_categoryID;
													dr["Result"] = "OK - New Assignment.";
													dr["sortOrder"] = 9;
													dr["enable_category_ddl"] = false;
													dr["create_assignment"] = true;
												}
												else
												{
													dr["categoryID"] = "";
													dr["Result"] = "OK - New Category.";
													dr["sortOrder"] = 9;
													dr["create_category"] = true;
													dr["create_assignment"] = true;
												}
											}

									}
								}






								// The catch swallows the constraint violation from a repeated
								// section, title and date, discarding that row.
								try
								{
									dt_all1.Rows.Add(dr);
								}
								catch (Exception)
								{
								} // end try-catch
							}
					}





				// Sorted for the report by course, section, term, date and title. sortOrder comes
				// late here, unlike ImportTheData, which sorts by outcome first.
				DataView dv = new DataView(dt_all1);
				dv.Sort = "CourseName, course_number, course_section_id, grade_term_code, AssignmentDueDate, AssignmentTitle, sortOrder, sectionID";
				dt_all1 = dv.ToTable();
			}

			return dt_all1;
		} // end AnalyzeFileContents



		/// <summary>
		/// Creates the assignments flagged during analysis, then walks every raw feed row, one per
		/// student and grade item. For each it resolves the student, term and existing assignment
		/// and saves the score, returning a report table sorted so that problems come before
		/// successes.
		/// </summary>
		protected DataTable ImportTheData(string yearXXYY, MySqlConnection myConnection, int bldgNum, DataTable dt_full_file, DataTable dt_term_data, DataTable dt_all1, int first_bldg_client_num)
		{
			// Runs before the per-row loop, so the assignment lookups below query the database
			// after any creation it performs.
			CreateMissingAssignments(yearXXYY, myConnection, bldgNum, dt_all1, first_bldg_client_num);





			// Now let's update the student's grades
				string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(("Students"), yearXXYY);
				string schedulegrades_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(("ScheduleGrades"), yearXXYY);
				string courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(("Courses"), yearXXYY, bldgNum);

				// Make a results table
				DataTable dt_results = dt_full_file;
				string userID, courseName, sectionID, assignment_title, due_date, max_points, score, exception_code, assignment_type;

				DataTable dt_results2 = new DataTable();
				DataTable dt_student_IDs = new DataTable();
				DataRow dr;

				// Create the count columns we will need
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "User ID";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Full Name";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Course Name";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Section ID";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Assignment Title";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Assignment Due Date";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Max Points";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Score";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "Result";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				dc.ColumnName = "grade_term_code";
				dt_results2.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.Int32");
				dc.ColumnName = "sortOrder";
				dt_results2.Columns.Add(dc);




				DataTable dt_sections = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);


				foreach (DataRow dr1 in dt_results.Rows)
				{
					assignment_type = dr1["Category_Title"].ToString().Replace("\"", "").Trim();
					if (!String.IsNullOrEmpty(assignment_type))
					{
						assignment_type = CleanEmojiOut(assignment_type);
					}
					if (assignment_type.Length > 128)
					{
						assignment_type = assignment_type.Substring(0, 128);
					}


					assignment_title = dr1["Grade_Item_Title"].ToString().Replace("\"", "").Trim();
					if (!String.IsNullOrEmpty(assignment_title))
					{
						assignment_title = CleanEmojiOut(assignment_title);
					}
					if (assignment_title.Length > 128)
					{
						assignment_title = assignment_title.Substring(0, 128);
					}


					userID = dr1["Unique_User_ID"].ToString().Replace("\"", "");
					courseName = dr1["Course_Name"].ToString().Replace("\"", "");
					sectionID = dr1["Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');
					due_date = dr1["Due_Date"].ToString().Replace("\"", "");
					max_points = dr1["Max_Points"].ToString().Replace("\"", "");
					score = dr1["Numeric_Grade"].ToString().Replace("\"", "");
					exception_code = dr1["Exception_Code"].ToString().Replace("\"", "");


					// Now break sectionID apart into it's pieces
					int building_key = 0;
					int course_number = 0;
					int course_section_ID = 0;
					if (sectionID.Length == 14)
					{
						// Unlike AnalyzeFileContents, this split has no year check. It always
						// takes three course-number characters at index 9 and two section
						// characters at index 12.
						building_key = My_atol(sectionID.Substring(5, 4));
						course_number = My_atol(sectionID.Substring(9, 3));
						course_section_ID = My_atol(sectionID.Substring(12, 2));
					}

					string due_date_str = "";
					DateTime tdue_date = DateTime.MinValue;
					if (due_date.Length > 0)
					{
						tdue_date = Convert.ToDateTime(due_date).Date;
						due_date_str = tdue_date.ToShortDateString();
					}



					dr = dt_results2.NewRow();
					dr["User ID"] = userID;
					dr["Full Name"] = "";
					dr["Course Name"] = courseName;
					dr["Section ID"] = sectionID;
					dr["Assignment Title"] = assignment_title;
					dr["Assignment Due Date"] = due_date_str;
					dr["Max Points"] = max_points;
					dr["Score"] = score;
					dr["grade_term_code"] = 0;
					dr["sortOrder"] = 0;




					// Has this assignment already been added to a course at this school?
						// Only continue on if this data appears to have been exported from this school
							if (building_key == bldgNum)
							{
								if (course_number == 0)
								{
									dr["Result"] = "Error - Invalid section_id.";
									dr["sortOrder"] = 0;
								}
								else
								{
									// Get the StuRefNum from the file
										MySqlCommand student_cmd = new MySqlCommand(
											"SELECT DISTINCT s.StuRefNum, s.StudentID, CONCAT(s.LastName,', ',s.FirstName) AS FullName " +
											"FROM " + students_tablename + " s " +
											"JOIN " + schedulegrades_tablename + " sg ON sg.StuRefNum=s.StuRefNum " +
											"JOIN " + courses_tablename + " c ON c.CourseNum = sg.Courses " +
											"WHERE s.DbBuildingNumber=" + bldgNum + " AND s.StudentID=@studentID AND c.UserCourseID=" + course_number + " AND sg.Sections=" + course_section_ID + ";",
											myConnection
											);
										student_cmd.Parameters.AddWithValue("@studentID", userID);
										dt_student_IDs = new DataTable();
										using (MySqlDataAdapter student_adapter = new MySqlDataAdapter(student_cmd))
										{
											student_adapter.Fill(dt_student_IDs);
										}






									if (dt_student_IDs.Rows.Count > 1)
									{
										dr["Result"] = "Error - More than one student matched criteria";
										dr["sortOrder"] = 3;
									}
									else if (dt_student_IDs.Rows.Count == 1)
									{
										// Reads "fullName" for the FullName alias; DataTable
										// column lookup ignores case when no other column differs
										// only by case.
										dr["Full Name"] = dt_student_IDs.Rows[0]["fullName"].ToString();


										// First, find the matching grade term based on assignment date
										int grade_term_code_found = 0;

										// Same inclusive date-range term search as
										// AnalyzeFileContents. Here a failed search leaves the
										// code at 0, and that 0 is still passed to the assignment
										// lookup instead of ending in a warning.
										DataRow[] found_rows = dt_sections.Select("CourseNumber=" + course_number + " AND SectionID=" + course_section_ID, "GradeTermCode");
										foreach (DataRow dr2 in found_rows)
										{
											int grade_term_code = Convert.ToInt16(dr2["GradeTermCode"]);

											string filter = "TermCode=" + grade_term_code;
											string sort = "TermCode";
											DataRow[] found_term_clones = dt_term_data.Select(filter, sort);

											if (found_term_clones.Length > 0)
											{
												string start_date = found_term_clones[0]["StartDate"].ToString();
												string end_date = found_term_clones[0]["EndDate"].ToString();

												if (start_date.Length > 0 && end_date.Length > 0)
												{
													DateTime start_date2 = Convert.ToDateTime(start_date);
													DateTime end_date2 = Convert.ToDateTime(end_date);

													// Is Time 1 equal to or greater than Time 2?
													if (DateTime.Compare(tdue_date, start_date2) >= 0)
													{
														// Is Time 1 less than or equal to Time 2
														if (DateTime.Compare(tdue_date, end_date2) <= 0)
														{
															grade_term_code_found = grade_term_code;
															dr["grade_term_code"] = grade_term_code_found;
															break;
														}
													}
												}
											}
										}




										// Next, identify (as best you can) which assignments it could belong to (this is why looping these ImportTheData calls outside doesn't seem to work)
											// This requires checking the database contents for an assignment matching the name
											DataTable dt_course_assignment_match_checks = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, course_number, course_section_ID, grade_term_code_found,
												assignment_title);




											if (dt_course_assignment_match_checks.Rows.Count == 1)
											{
												// Exception codes override the numeric grade:
												// "Missing" becomes "Missing", and "Excused" or "EX"
												// become "X". Any other code keeps the feed's
												// number, and a blank number with no code is
												// reported as an error.
												if (exception_code == "Missing")
												{
													score = "Missing";
												}
												else if (exception_code == "Excused" || exception_code == "EX")
												{
													score = "X";
												}

												if (score == "")
												{
													dr["Result"] = "Error - Numeric Grade is blank.";
													dr["sortOrder"] = 7;
												}
												else
												{
													string match_categoryID = dt_course_assignment_match_checks.Rows[0]["CategoryID"].ToString();
													string match_assignmentID = dt_course_assignment_match_checks.Rows[0]["AssignmentID"].ToString();

													Int64 StuRefNum = Convert.ToInt64(dt_student_IDs.Rows[0]["StuRefNum"]);
													// Builds the score key from the matched IDs with a
													// fixed Y0 suffix; for example, category 12 and
													// assignment 345 give "score_12X345Y0".
													string full_student_asgn = "score_" + match_categoryID + "X" + match_assignmentID + "Y" + 0;

													// Converts the feed words into stored codes: Excused
													// or EX become "X" and Missing becomes "MI". Any
													// other value, such as a number, passes through
													// unchanged.
													string score_str = score;
													if (score_str == "Excused" || score_str == "EX")
													{
														score_str = "X";
													}
													else if (score_str == "Missing")
													{
														score_str = "MI";
													}

													// Go ahead and save the score
													if (LowLvl_DoSaveScore(yearXXYY, myConnection, bldgNum, 
														StuRefNum, 
														full_student_asgn, 
														course_number, 
														course_section_ID, 
														grade_term_code_found, 
														score_str))
													{
														dr["Result"] = "OK - Updated Score.";
														dr["sortOrder"] = 10;
													}
													else
													{
														dr["Result"] = "An error occurred updating the score.";
														dr["sortOrder"] = 6;
													}
												}
											}
											else if (dt_course_assignment_match_checks.Rows.Count > 1)
											{
												dr["Result"] = "More than one matching assignment found.  Unable to update the score.";
												dr["sortOrder"] = 5;
											}
											else if (assignment_type.Length == 0)
											{
												dr["Result"] = "Error - Category Title is blank.";
												dr["sortOrder"] = 6;
											}
											else
											{
												dr["Result"] = "No matching assignment found.  Unable to update the score.";
												dr["sortOrder"] = 4;
											}

									}
									else
									{
										dr["Result"] = "No student matched criteria in Course #" + course_number.ToString() + ", SectionID " + course_section_ID.ToString();
										dr["sortOrder"] = 4;
									}
								}


							// Only rows whose building key matches this building are reported;
							// rows coded for other buildings vanish without a line.
							dt_results2.Rows.Add(dr);
							}
				}




			// Finalize the temporary table contents
			DataView dv = new DataView(dt_results2);
			// Lower sortOrder comes first, so errors (0, 3) and unmatched rows (4, 5) sort ahead
			// of failures (6, 7) and updated scores (10); the helper columns are removed after
			// sorting.
			dv.Sort = "sortOrder, [Course Name], grade_term_code, [Assignment Due Date], [Assignment Title], [Section ID], [Full Name]";
			dt_results2 = dv.ToTable();

			// Remove invisible columns
			dt_results2.Columns.Remove("sortOrder");
			dt_results2.Columns.Remove("grade_term_code");
			dt_results2.Columns.Remove("Max Points");




			return dt_results2;
		} // end ImportTheData



		/// <summary>
		/// Builds a new table of licensed buildings with an enabled flag read from a per-building
		/// preference and returns it in place of the input. The input is used only to check for at
		/// least one row.
		/// </summary>
		protected DataTable FilterOutExemptBuildings(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings_in_district)
		{
			// Let's identify the buildings we don't want to import, per the district administrator's request
				// initialize the table to interface buildings as a datatable
				// column a is name
				// column 2 is checked value
					DataTable dt_buildings_list = new DataTable();
					dt_buildings_list.Columns.Add("Checked", typeof(System.Boolean));
					dt_buildings_list.Columns.Add("DbBuildingNumber", typeof(System.String));
					dt_buildings_list.Columns.Add("BuildingName", typeof(System.String));

			// Now use the dt_buildings parameter to populate the interface
				if (dt_buildings_in_district.Rows.Count > 0)
				{
					short numBuildings;
					bool hasCentral = false;

					//check the number of buildings to get the specs for
					Lic_Specs_thread_safe.SchoolSpecsData [] schools = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
					// Overwrites the array just allocated; numBuildings, set by the call, bounds
					// the loop below.
					schools = Lic_Specs_thread_safe.GetNuggetSpecs( yearXXYY, out numBuildings, myConnection);





					// Now populate the buildings list so that our interface can use it
					for (short schoolsLoop = 0; schoolsLoop < numBuildings; schoolsLoop++)
					{
						int db_num = Convert.ToInt16(schools[schoolsLoop].lic_Number);

						// Ignore instances where there is no building number at this spot
						if (db_num != 0)
						{
							string school_name = schools[schoolsLoop].lic_Name.ToString();

							DataRow dr;
							dr = dt_buildings_list.NewRow();
							dr["DbBuildingNumber"] = db_num;
							if (school_name.Contains("'"))
							{
								school_name = school_name.Replace("'", "");
							}
							dr["BuildingName"] = school_name;
							dt_buildings_list.Rows.Add(dr);





							// Each building's flag is stored under a key like OpenLMS_5 for
							// building 5. A missing or non-boolean value fails TryParse and leaves
							// the building enabled.
							string prefKey = "OpenLMS_" + db_num.ToString();
							string pref_for_enabled = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(
								0, (-1), prefKey, "", myConnection
								);

							bool checkbox_enabled;
							if (!bool.TryParse(pref_for_enabled, out checkbox_enabled))
							{
								// We will default to 'true' so that we don't arbitrarily cause the user harm if we are not able to retrieve the preference
								checkbox_enabled = true;
							}


							

							// A slot whose lic_Number is 0 adds no row, so later slots sit one row
							// lower. For example, with slots 0, 5 and 7, slot 1 (building 5)
							// writes row 0 and slot 2 writes row 1.
							if (hasCentral)
							{
								dt_buildings_list.Rows[schoolsLoop - 1]["Checked"] = checkbox_enabled;
							}
							else
							{
								dt_buildings_list.Rows[schoolsLoop]["Checked"] = checkbox_enabled;
							}
						}
						else
						{
							hasCentral = true;
						}
					}
				}


			return dt_buildings_list;
		}



		/// <summary>
		/// Fetches grade items per building only when exactly one enabled OpenLMS integration row
		/// with FTP enabled exists. errors ends as the last building's exception text or
		/// "Success!", since each iteration overwrites it.
		/// </summary>
		protected DataTable GetAllCourseAndUserGradeData(string yearXXYY, MySqlConnection myConnection, DataTable dt_buildings, out string errors)
		{
			errors = "";


			// The vendor ID is the OpenLMS enum value cast to Int16 and concatenated into the SQL,
			// so no user text reaches this query.
			string integrations_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename(("Integrations"), yearXXYY);

			// Check if OpenLMS has been enabled in the Integrations management area
			DataTable row_classlink_enabled = DataAccess_thread_safe.RunSqlQuerywithDataTable
				(
					"SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrations_tablename + " WHERE IsEnabled=1 AND VendorID=" + Convert.ToInt16(ProvidedIntegrations_thread_safe.VendorTypes.OpenLMS) + " AND IsFTPEnabled=1;",
					myConnection
				);

			DataTable dt_return = new DataTable();



			if (row_classlink_enabled.Rows.Count == 1)
			{
				// Response is course ID linked to all grade items in that course
				foreach (DataRow dr in dt_buildings.Rows)
				{
					short bldgNum = Convert.ToInt16(dr["BuildingNumber"]);


					DataTable courses = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);

					string postData = "";
					int counter = 0;
					string course;
					// Builds indexed form fields such as
					// courseid[0][courseid]=A&courseid[1][courseid]=B; the counter restarts at 0
					// for each building.
					foreach (DataRow row in courses.Rows)
					{
						// Getting a malformed data element.  Ampersands will mess us up.
						course = row["CourseNum"].ToString().Replace('&', '-');

						if (!String.IsNullOrEmpty(postData))
						{
							postData += "&";
						}
						postData += String.Format("courseid["+counter.ToString()+"][courseid]={0}", course);
						counter++;
					}





					string jsonString = RunWantedMoodleAPICall(postData, "gradereport_user_get_grade_items");


					var ser = new JavaScriptSerializer();
					// Any reply containing the text "exception" anywhere, even inside a course or
					// item name, is parsed as an error object instead of the grade list.
					if (jsonString.Contains("exception"))
					{
						var m_courses = ser.Deserialize<MoodleException>(jsonString);
						errors = m_courses.exception;
					}
					else
					{
						var m_grades = ser.Deserialize<List<MoodleCourseGrades>>(jsonString);
						errors = "Success!";
					}
				}
			}

			// Whatever dt_return holds when this line is reached is what the caller's row-count
			// test sees.
			return dt_return;
		}

	}
}
