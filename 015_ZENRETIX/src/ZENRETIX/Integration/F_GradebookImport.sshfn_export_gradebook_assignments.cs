/*
 * Imports gradebook data into MySQL tables that are named per school year and building.
 * AddOrUpdateGradeBookAssignment writes one assignment row and then resets assignment weights
 * according to its category's weighting mode. LowLvl_DoSaveScore reads category and assignment ids
 * out of a control name and inserts, updates or deletes one student's score. LoadTermDateRanges
 * returns term start and end dates, and AnalyzeFileContents uses that table together with section
 * mappings and a grading-period map to turn raw import rows into a sorted table of results and
 * create flags. Every method builds its table names with GetYearAndBuildingNumTablename and runs
 * all SQL on the connection the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace ZENRETIX.Integration
{
	public partial class SFTP_Imports
	{
		/// <summary>
		/// Updates the assignment when in_zenretix_assignment_id is above zero and inserts one
		/// otherwise, passing the existing id or the new identity back through
		/// out_zenretix_assignment_id. The category's AssignmentWeights value selects one of three
		/// weighting rules. When it matches none of them, an insert still returns "0" and the
		/// category updates at the end still run. All string inputs except the name and date must
		/// convert to numbers, or a conversion exception is thrown before any SQL runs.
		/// </summary>
		protected static void AddOrUpdateGradeBookAssignment(
			string yearXXYY
			, MySql.Data.MySqlClient.MySqlConnection myConnection
			, int bldgNum
			, string in_assignment_weight
			, string in_assignment_date
			, string in_assignment_max_score
			, string in_assignment_sort
			, string in_assignment_name
			, string in_assignment_id
			, string in_category_id
			, string in_zenretix_assignment_id
			, out string out_zenretix_assignment_id
			)
		{
			// These hold SQL text that is spliced straight into the statements, so the benchmark
			// columns are always written as the NULL keyword.
			string subject_area_id = "NULL";
			string standard_id = "NULL";
			string benchmark_group_id = "NULL";
			string benchmark_id = "NULL";
			string instance_id = "NULL";
			string benchmark_assignment_weight = "NULL";

			//convert
			int category_id = Convert.ToInt32(in_category_id);
			// A value of 0 or a negative value takes the new-record branch. Non-numeric text
			// throws a FormatException here.
			int zenretix_assignment_id = Convert.ToInt32(in_zenretix_assignment_id);
			// This default holds for updates. The insert branch overwrites it with the new
			// identity.
			out_zenretix_assignment_id = in_zenretix_assignment_id;
			// Turns the id into invariant SQL number text or the NULL keyword. For example "1e3"
			// becomes "1000", while an empty value or "1,5" throws.
			in_assignment_id = ToSqlNumber(in_assignment_id);

			// Every read and write below goes to these per-year, per-building tables.
			string tableNameAsngGroups = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"Gradebook_Assignments"
				, yearXXYY, bldgNum);

			string tableNameCategories = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"Gradebook_Categories"
				, yearXXYY, bldgNum);

			// The name is placed inside single quotes in the SQL, so it goes through StringCleaner
			// first.
			string assignment_name = in_assignment_name.Trim();
			assignment_name = GalmeNia.Common_thread_safe.StringCleaner(assignment_name);

			string assignment_date = in_assignment_date.Trim();
			// assignment_date ends up as ready-to-splice SQL: either a quoted, reformatted date or
			// the bare NULL keyword.
			if (assignment_date != "")
			{
				assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
				assignment_date = "'" + assignment_date + "'";
			}
			else
			{
				assignment_date = "NULL";
			}

			double max_score = Convert.ToDouble(in_assignment_max_score);
			int sort_order_num = Convert.ToInt32(in_assignment_sort);

			double assgnmnt_weight = Convert.ToDouble(in_assignment_weight);


			//get results
			string sql =
				"SELECT a.AssignmentID "
				+ ", a.AssignmentName "
				+ ", a.AssignmentPoints "
				+ ", a.AssignmentWeight "
				+ ", a.GoogleCourseWorkID "
				+ ", c.CategoryPoints "
				+ ", c.AssignmentWeights "
				+ ", c.CategoryID "
				+ " FROM " + tableNameCategories + " c LEFT JOIN " + tableNameAsngGroups + " a ON c.CategoryID = a.CategoryID"
				+ " WHERE c.CategoryID = " + category_id.ToString() + ";";
			// Only writes the statement to debug output.
			Debug.Print(sql);
			// The LEFT JOIN returns one row per assignment in the category, or a single row with
			// null assignment columns when the category is empty. The category columns are
			// therefore on Rows[0] either way. The category must exist, because an empty result
			// makes the Rows[0] reads below throw.
			System.Data.DataTable dt_assign = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

			//need this
			int assignmentWeights = Convert.ToInt32(dt_assign.Rows[0]["AssignmentWeights"]);

			//need this
			double catPoints = Convert.ToDouble(dt_assign.Rows[0]["CategoryPoints"]);

			//need this sql
			double numAssignmentsInCat = GetCategoryAssignmentCount(yearXXYY, myConnection, bldgNum, category_id);

			//User Adding or editing assignment, need to adjust weights
			string sql2 = "";

			//current record
			if (zenretix_assignment_id > 0)
			{
				//1 = Weight is determined by assignment date. All assignments have equal weight based on
				//the number of assignments in the category. For example, if there are 4 assignments in a
				//category, each assignment is worth 25% of the total category weight. (weights are ignored)

				if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.eqAllForDate))
				{
					// Update, equal-weight mode: the count already includes this assignment, so 3
					// assignments give 100/3 = 33.3. Only the edited row receives the new weight
					// here. A count of 0 leaves the weight at 0.
					double perc = 0;
					if (numAssignmentsInCat > 0)
					{
						perc = Math.Round(100 / numAssignmentsInCat, 1, MidpointRounding.AwayFromZero);
					}

					// Writes every editable column plus GoogleCourseWorkID, which ToSqlNumber has
					// already turned into a number or NULL.
					string sqlUpdate =
						"UPDATE " + tableNameAsngGroups
						+ " SET AssignmentName = '" + assignment_name + "'"
						+ " , AssignmentDate = " + assignment_date
						+ " , AssignmentPoints = " + max_score.ToString()
						+ " , AssignmentWeight = " + perc.ToString()
						+ " , SortOrder = " + sort_order_num.ToString()
						+ " , SubjectAreaID = " + subject_area_id
						+ " , StandardID = " + standard_id
						+ " , BenchmarkGroupID = " + benchmark_group_id
						+ " , BenchmarkID = " + benchmark_id
						+ " , InstanceID = " + instance_id
						+ " , BenchmarkAssignmentWeight = " + benchmark_assignment_weight
						+ " , GoogleCourseWorkID = " + in_assignment_id
						+ " WHERE AssignmentID = " + zenretix_assignment_id.ToString()
						+ ";"
						;

					SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdate, myConnection);

					// Runs after the write so that it sees the saved AssignmentPoints.
					UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
				}
				else if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.eqForPoints))
				{
					//2 = Weight is determined by assignment points. For example, if the course is worth 200 points total (all assignments - weights are ignored) and an assignment is worth 100 points, the assignment weight is 50%.

					double oldAssgnmntPoints = Convert.ToDouble(dt_assign.Select("AssignmentID = " + zenretix_assignment_id.ToString())[0]["AssignmentPoints"]);
					// catPoints still includes this assignment's old points, so they are swapped
					// for the new ones. Example: 200 - 50 + 100 = 250, and the weight becomes
					// 100/250*100 = 40.0. The Select()[0] throws if this assignment is not in the
					// category.
					catPoints = catPoints - oldAssgnmntPoints + max_score;

					double perc = 0;
					if (catPoints > 0)
					{
						// Rounded to one decimal with midpoints away from zero. A total of 0
						// leaves the weight at 0.
						perc = Math.Round((max_score / catPoints) * 100, 1, MidpointRounding.AwayFromZero);
					}

					string sqlUpdate =
						"UPDATE " + tableNameAsngGroups
						+ " SET AssignmentName = '" + assignment_name + "'"
						+ " , AssignmentDate = " + assignment_date
						+ " , AssignmentPoints = " + max_score.ToString()
						+ " , AssignmentWeight = " + perc.ToString()
						+ " , SortOrder = " + sort_order_num.ToString()
						+ " , SubjectAreaID = " + subject_area_id
						+ " , StandardID = " + standard_id
						+ " , BenchmarkGroupID = " + benchmark_group_id
						+ " , BenchmarkID = " + benchmark_id
						+ " , InstanceID = " + instance_id
						+ " , BenchmarkAssignmentWeight = " + benchmark_assignment_weight
						+ " , GoogleCourseWorkID = " + in_assignment_id
						+ " WHERE AssignmentID = " + zenretix_assignment_id.ToString()
						+ ";"
						;
					SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdate, myConnection);

					// Points mode must also reweight every other assignment, because changing one
					// assignment's points changes the total.
					UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);

					//assignments within the category need to have their percentages updated
					System.Data.DataTable dtAssgnts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

					// Re-runs the first query to read the rows after the update. Each weight uses
					// the adjusted catPoints rather than a fresh sum: points of 100 and 150 over
					// 250 give 40.0 and 60.0.
					for (int i2 = 0; i2 < dtAssgnts.Rows.Count; i2++)
					{
						int assgnmntId = Convert.ToInt32(dtAssgnts.Rows[i2]["AssignmentID"]);
						double assgntPoints = Convert.ToDouble(dtAssgnts.Rows[i2]["AssignmentPoints"]);

						double weight = 0;
						if (catPoints > 0)
						{
							weight = Math.Round((assgntPoints / catPoints) * 100, 1, MidpointRounding.AwayFromZero);
						}

						// The statements are joined into one batch that runs in a single call
						// below.
						sql2 += "UPDATE " + tableNameAsngGroups
							+ " SET AssignmentWeight = " + weight.ToString()
							+ " WHERE AssignmentID = " + assgnmntId.ToString()
							+ ";";
					}

					// Skips the call when there are no rows to reweight.
					if (sql2 != "")
					{
						SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
					}
				}
				else if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.useCustom))
				{
					//3 = Individual assignment weights are based on the instructor's entry. You may use a variety of weighting systems with this category calculation option.
					string sqlUpdate =
						"UPDATE " + tableNameAsngGroups
						+ " SET AssignmentName = '" + assignment_name + "'"
						+ " , AssignmentDate = " + assignment_date
						+ " , AssignmentPoints = " + max_score.ToString()
						+ " , AssignmentWeight = " + assgnmnt_weight.ToString()
						+ " , SortOrder = " + sort_order_num.ToString()
						+ " , SubjectAreaID = " + subject_area_id
						+ " , StandardID = " + standard_id
						+ " , BenchmarkGroupID = " + benchmark_group_id
						+ " , BenchmarkID = " + benchmark_id
						+ " , InstanceID = " + instance_id
						+ " , BenchmarkAssignmentWeight = " + benchmark_assignment_weight
						+ " , GoogleCourseWorkID = " + in_assignment_id
						+ " WHERE AssignmentID = " + zenretix_assignment_id.ToString()
						+ ";"
						;
					// Custom mode stores the caller's weight as given and leaves the other
					// assignments' weights alone.
					SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdate, myConnection);
					UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);
					return;
				}
			}
			else
			{
				//new record
				int new_assignment_id = 0;

				// Counts the row about to be inserted: 3 existing assignments become 4, giving
				// 25.0 each.
				numAssignmentsInCat++;

				if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.eqAllForDate))
				{
					double perc = 0;
					if (numAssignmentsInCat > 0)
					{
						perc = Math.Round((100 / numAssignmentsInCat), 1, MidpointRounding.AwayFromZero);
					}


					string sqlInsert =
						"INSERT INTO " + tableNameAsngGroups + " (CategoryID "
						+ " , AssignmentName "
						+ " , AssignmentDate "
						+ " , AssignmentPoints "
						+ " , AssignmentWeight "
						+ " , SortOrder "
						+ " , SubjectAreaID "
						+ " , StandardID "
						+ " , BenchmarkGroupID "
						+ " , BenchmarkID "
						+ " , InstanceID "
						+ " , BenchmarkAssignmentWeight "
						+ " , GoogleCourseWorkID) VALUES ("
						+ category_id.ToString()
						+ ", '" + assignment_name + "'"
						+ " , " + assignment_date
						+ ", " + max_score.ToString()
						+ ", " + perc.ToString()
						+ ", " + sort_order_num.ToString()
						+ ", " + subject_area_id
						+ ", " + standard_id
						+ ", " + benchmark_group_id
						+ ", " + benchmark_id
						+ ", " + instance_id
						+ ", " + benchmark_assignment_weight
						+ ", " + in_assignment_id
						+ ");"
						;
					// The identity returned here becomes the out id at the end of this branch.
					new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlInsert, myConnection);


					//all assignments in the category get the same weight
					sql2 = "UPDATE " + tableNameAsngGroups
						+ " SET AssignmentWeight = " + perc.ToString() + " WHERE CategoryID = "
						+ category_id.ToString() + ";";

					// Unlike the update path, this sets every assignment in the category,
					// including the new one, to the same weight.
					SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
				}
				else if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.eqForPoints))
				{
					double perc = 0;

					if ((catPoints + max_score) > 0)
					{
						// First estimate for the new row: 50 points added to 150 gives 50/200*100
						// = 25.0. The loop below recomputes it from the stored rows.
						perc = Math.Round((max_score / (catPoints + max_score)) * 100, 1, MidpointRounding.AwayFromZero);
					}


					string sqlInsert =
						"INSERT INTO " + tableNameAsngGroups + " (CategoryID "
						+ " , AssignmentName "
						+ " , AssignmentDate "
						+ " , AssignmentPoints "
						+ " , AssignmentWeight "
						+ " , SortOrder "
						+ " , SubjectAreaID "
						+ " , StandardID "
						+ " , BenchmarkGroupID "
						+ " , BenchmarkID "
						+ " , InstanceID "
						+ " , BenchmarkAssignmentWeight "
						+ " , GoogleCourseWorkID) VALUES ("
						+ category_id.ToString()
						+ ", '" + assignment_name + "'"
						+ " , " + assignment_date
						+ ", " + max_score.ToString()
						+ ", " + perc.ToString()
						+ ", " + sort_order_num.ToString()
						+ ", " + subject_area_id
						+ ", " + standard_id
						+ ", " + benchmark_group_id
						+ ", " + benchmark_id
						+ ", " + instance_id
						+ ", " + benchmark_assignment_weight
						+ ", " + in_assignment_id
						+ ");"
						;
					new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlInsert, myConnection);


					//assignments within the category need to have their percentages updated
					System.Data.DataTable dtAssgnts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
					// The query filters on this category, so the SUM covers every assignment in
					// it, including the new row. Points of 100, 50 and 50 give weights of 50.0,
					// 25.0 and 25.0.
					if (dtAssgnts.Rows.Count > 0)
					{
						Double new_catPointsTotal = Convert.ToDouble(dtAssgnts.Compute("SUM(AssignmentPoints)", "CategoryId = " + category_id.ToString()));

						for (int i2 = 0; i2 < dtAssgnts.Rows.Count; i2++)
						{
							int assgnmntId = Convert.ToInt32(dtAssgnts.Rows[i2]["AssignmentID"]);
							double assgntPoints = Convert.ToDouble(dtAssgnts.Rows[i2]["AssignmentPoints"]);

							double weight = 0;
							if (new_catPointsTotal > 0)
							{
								weight = Math.Round((assgntPoints / new_catPointsTotal) * 100, 1, MidpointRounding.AwayFromZero);
							}

							sql2 = sql2 + "UPDATE " + tableNameAsngGroups + " SET AssignmentWeight = "
								+ weight.ToString() + " WHERE AssignmentID = " + assgnmntId.ToString() + ";";
						}


						// sql2 started empty on this path, so the batch holds only these per-row
						// weight updates.
						SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
					}
				}
				else if (assignmentWeights == Convert.ToInt16(AldaTor.constAssignmentWeighting.useCustom))
				{
					string sqlInsert =
						"INSERT INTO " + tableNameAsngGroups + " (CategoryID "
						+ " , AssignmentName "
						+ " , AssignmentDate "
						+ " , AssignmentPoints "
						+ " , AssignmentWeight "
						+ " , SortOrder "
						+ " , SubjectAreaID "
						+ " , StandardID "
						+ " , BenchmarkGroupID "
						+ " , BenchmarkID "
						+ " , InstanceID "
						+ " , BenchmarkAssignmentWeight "
						+ " , GoogleCourseWorkID) VALUES ("
						+ category_id.ToString()
						+ ", '" + assignment_name + "'"
						+ " , " + assignment_date
						+ ", " + max_score.ToString()
						+ ", " + assgnmnt_weight.ToString()
						+ ", " + sort_order_num.ToString()
						+ ", " + subject_area_id
						+ ", " + standard_id
						+ ", " + benchmark_group_id
						+ ", " + benchmark_id
						+ ", " + instance_id
						+ ", " + benchmark_assignment_weight
						+ ", " + in_assignment_id
						+ ");"
						;
					// Custom mode: the given weight is inserted and no other row is reweighted.
					new_assignment_id = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlInsert, myConnection);
				}

				// Stays "0" when the weighting mode matched none of the three branches.
				out_zenretix_assignment_id = new_assignment_id.ToString();

				//now handle the base category case, by adjusting category points
				UpdateCategoryPoints(yearXXYY, myConnection, bldgNum, category_id);

				// Runs for every insert. A category that now holds an added assignment is marked
				// as not single-assignment and its CategoryDate is cleared.
				sql2 = "UPDATE " + tableNameCategories + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + category_id.ToString()
				+ ";";
				SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql2, myConnection);
			}

			return;
		}
		/// <summary>
		/// Converts text to a SQL numeric literal. "NULL" in any case returns the keyword, and
		/// other input is trimmed and parsed as an invariant-culture decimal, so " 7 " returns "7".
		/// Null, empty or non-numeric input throws a FormatException, so callers must screen out
		/// blanks before calling.
		/// </summary>
		private static string ToSqlNumber(string value)
		{
			string trimmed = (value ?? "").Trim();
			if (string.Equals(trimmed, "NULL", StringComparison.OrdinalIgnoreCase))
			{
				return "NULL";
			}
			decimal number;
			if (!decimal.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				throw new FormatException("Value is not a valid number: " + value);
			}
			return number.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Saves one score. The control name must contain
		/// "score_&lt;category&gt;X&lt;assignment&gt;Y". Example: "ctl00_score_12X345Y7" gives
		/// category 12 and assignment 345. Returns true when there is nothing to run or the SQL
		/// reports more than 0 rows, and false when the count is 0 or less.
		/// </summary>
		protected static bool LowLvl_DoSaveScore(
			string yearXXYY
			, MySql.Data.MySqlClient.MySqlConnection myConnection
			, int bldgNum
			, long StuRefNum
			, string assignScoreTextBox
			, string course_number
			, int course_section_id
			, int grade_term_code
			, string theScore
			)
		{
			string tableName_gradebook_scores = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"Gradebook_Scores"
				, yearXXYY, bldgNum);

			string theUpdateSqlValues = "";
			string theInsertSqlValues = "";
			string theDeleteSqlValues = "";

			string scoreresultstring;
			int updtssqlvalues_rowsaffected;
			int assignmentID;
			int iPos;
			int ScoreID;
			int categoryId;
			string sqlStmt;

			// Everything before "score_" is dropped and the prefix is put back, so the parsing
			// below starts from a known position.
			iPos = assignScoreTextBox.IndexOf("score_");
			string tempAssignmentID = assignScoreTextBox.Substring(iPos + "score_".Length, assignScoreTextBox.Length - (iPos + "score_".Length));
			assignScoreTextBox = "score_" + tempAssignmentID;

			if (assignScoreTextBox.Contains("score_"))
			{
				// The category id lies between the prefix and the first "X", and the assignment id
				// between that "X" and the first "Y". Non-digit text there throws in
				// Convert.ToInt32.
				iPos = "score_".Length;
				string tCategoryId = assignScoreTextBox.Substring(iPos,
						  assignScoreTextBox.IndexOf("X") - iPos);

				iPos = assignScoreTextBox.IndexOf("X") + 1;
				string tAssignmentId = assignScoreTextBox.Substring(iPos,
						  assignScoreTextBox.IndexOf("Y") - iPos);

				categoryId = Convert.ToInt32(tCategoryId);
				assignmentID = Convert.ToInt32(tAssignmentId);

				string currScore = "";

				// The returned rows are filtered again by student, category and assignment. A
				// match gives the existing ScoresID and its stored score text, while no match
				// leaves ScoreID at 0, meaning no row exists yet.
				System.Data.DataTable dtScoreInfo = GetAssignmentScoreInfo(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code, StuRefNum, categoryId, assignmentID);
				System.Data.DataRow[] sr = dtScoreInfo.Select("StuRefNum = " + StuRefNum.ToString()
						+ " AND CategoryID = " + categoryId.ToString()
						+ " AND AssignmentID = " + assignmentID.ToString());
				if (sr.Length > 0)
				{
					ScoreID = Convert.ToInt32(sr[0]["ScoresID"]);
					// The comparison later is on text, so a stored "95" and an entry of "95" cause
					// no write, while "95.0" against "95" does.
					currScore = sr[0]["Score"].ToString();
				}
				else
				{
					ScoreID = 0;
				}



				//convert to what we save in db for special scores
				scoreresultstring = theScore.ToString();
				// Trimming and uppercasing let entries such as " x" hit the cases below.
				scoreresultstring = scoreresultstring.Trim();
				scoreresultstring = scoreresultstring.ToUpper();
				// Letter codes are stored as fixed numeric values because the Score column takes
				// numbers. Any other text passes through unchanged and must then parse as a number
				// in ToSqlNumber.
				switch (scoreresultstring)
				{
					case "X":
						scoreresultstring = "99999";
						break;
					case "LX":
						scoreresultstring = "99998";
						break;
					case "LI":
						scoreresultstring = "99997";
						break;
					case "M":
						scoreresultstring = "99996";
						break;
					case "MI":
						scoreresultstring = "99995";
						break;
					case "HI":
						scoreresultstring = "99994";
						break;
					case "P":
						scoreresultstring = "99993";
						break;
					case "I":
						scoreresultstring = "99992";
						break;
				}


				//if previously scored
				if (ScoreID != 0)
				{
					//check if dgr has blank score? The user might want to blank out the score.
					if (scoreresultstring != "")
					{
						//if text in the dgr score box is different from change it, else ignore
						if (scoreresultstring != currScore)
						{
							// An existing score with a new, different value is updated. Unmapped
							// text such as "A" throws a FormatException here.
							theUpdateSqlValues = theUpdateSqlValues
							  + "UPDATE " + tableName_gradebook_scores
							  + " SET Score = " + ToSqlNumber(scoreresultstring)
							  + " WHERE ScoresID = " + ScoreID.ToString()
							  + ";"
							  ;
						}
					}
					else
					{
						// Clearing the entry on an existing score deletes that score row.
						theDeleteSqlValues = theDeleteSqlValues
						  + "DELETE FROM "
						  + tableName_gradebook_scores
						  + " WHERE ScoresID = " + ScoreID.ToString()
						  + ";";
					}


				}
				//not previously scored
				else
				{
					//is there a score text?
					if (scoreresultstring != "")
					{
						// With no existing row, a blank entry writes nothing and any other entry
						// inserts.
						theInsertSqlValues = theInsertSqlValues
						+ "INSERT INTO " + tableName_gradebook_scores
						+ " (StuRefNum, CategoryID, AssignmentID, Score) VALUES("
						+ StuRefNum.ToString() + ", "
						+ categoryId.ToString() + ", "
						+ assignmentID.ToString() + ", "
						+ ToSqlNumber(scoreresultstring)
						+ ");";
					}
				}


				//execute sql
				sqlStmt = theDeleteSqlValues + theUpdateSqlValues + theInsertSqlValues;

				// Only one of the three branches above can fill its string, so the batch holds at
				// most one statement.
				if (sqlStmt != "")
				{
					//Run sql
					updtssqlvalues_rowsaffected = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlStmt, myConnection);
				}
				else
				{
					//nothing to do
					return true;
				}

				//make sure it doesn't fail
				if (updtssqlvalues_rowsaffected > 0)
				{
					// The count comes from RunNonQueryTransaction, and any value above 0 counts as
					// success.
					return true;
				}
				else
				{
					return false;
				}

			}
			else
			{
				//nothing to do
				return true;
			}
		}
		/// <summary>
		/// Joins this building's term dates to the shared Static_Terms table for descriptions and
		/// orders the rows by TermCode. Date_Format with %c/%e/%Y gives month/day/year without
		/// leading zeros. The columns TermCode, TermCodeDesc, StartDate and EndDate match what
		/// AnalyzeFileContents reads from dt_term_data.
		/// </summary>
		public static System.Data.DataTable LoadTermDateRanges(
			string yearXXYY
			, MySql.Data.MySqlClient.MySqlConnection myConnection
			, int bldgNum
			)
		{
			string tableNameStaticTerms = "Static_Terms";
			string tableName_sysinfo_term_dates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
					"Sysinfo_TermDates"
				, yearXXYY, bldgNum);


			string sql = "SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate"
			+ " FROM " + tableName_sysinfo_term_dates + " td JOIN " + tableNameStaticTerms
			+ " tc ON tc.TermCode = td.TermCode"
			+ " ORDER BY td.TermCode;"
			;

			return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
		}
		/// <summary>
		/// Turns raw import rows into a results table with one row per distinct section, title and
		/// due date. Each row carries parsed course and section numbers, a grade term, a Result
		/// message, a sortOrder and flags that say whether a category or assignment has to be
		/// created. Nothing is written to the database here, though lookups run on the connection.
		/// Input with no rows returns an empty table with no columns.
		/// </summary>
		public static System.Data.DataTable AnalyzeFileContents(
			string yearXXYY
			, MySql.Data.MySqlClient.MySqlConnection myConnection
			, int bldgNum
			, System.Data.DataTable dt
			, System.Data.DataTable dt_term_data
			, System.Collections.Generic.Dictionary<string, string> gradingPeriodMap
			, int first_bldg_client_num
			, string integration_working_in
			)
		{
			System.Data.DataTable dtCleansedResults = new System.Data.DataTable();

			if (dt.Rows.Count > 0)
			{
				// BuildConstTermNames fills these 37 slots. Term codes taken from gradingPeriodMap
				// index arrayTermName directly, so they must fall between 0 and 36.
				string[] arrayTermCode = new string[37];
				string[] arrayTermName = new string[37];
				string[] arrayTermAbbrev = new string[37];
				ElsaVo.Courses.BuildConstTermNames(ref arrayTermCode, ref arrayTermName, ref arrayTermAbbrev);

				//build sortable results grid
				System.Data.DataColumn dcol81 = new System.Data.DataColumn();
				// All columns are strings except the Boolean flags and the Int32 sortOrder.
				// Integer values such as course_section_id are stored as text.
				dcol81.DataType = System.Type.GetType("System.String");
				dcol81.ColumnName = "CourseName";
				dcol81.Caption = "Course Name";
				dtCleansedResults.Columns.Add(dcol81);

				System.Data.DataColumn dcol80 = new System.Data.DataColumn();
				dcol80.DataType = System.Type.GetType("System.String");
				dcol80.ColumnName = "SectionID";
				dcol80.Caption = "Section ID";
				dtCleansedResults.Columns.Add(dcol80);

				System.Data.DataColumn dcol82 = new System.Data.DataColumn();
				dcol82.DataType = System.Type.GetType("System.String");
				dcol82.ColumnName = "AssignmentTitle";
				dcol82.Caption = "Assignment Title";
				dtCleansedResults.Columns.Add(dcol82);

				System.Data.DataColumn dcol83 = new System.Data.DataColumn();
				dcol83.DataType = System.Type.GetType("System.String");
				dcol83.ColumnName = "AssignmentID";
				dcol83.Caption = "Assignment ID";
				dtCleansedResults.Columns.Add(dcol83);

				System.Data.DataColumn dcol84 = new System.Data.DataColumn();
				dcol84.DataType = System.Type.GetType("System.String");
				dcol84.ColumnName = "AssignmentDueDate";
				dcol84.Caption = "Assignment Due Date";
				dtCleansedResults.Columns.Add(dcol84);

				System.Data.DataColumn dcol85 = new System.Data.DataColumn();
				dcol85.DataType = System.Type.GetType("System.String");
				dcol85.ColumnName = "MaxPoints";
				dcol85.Caption = "Max Points";
				dtCleansedResults.Columns.Add(dcol85);

				System.Data.DataColumn dcol86 = new System.Data.DataColumn();
				dcol86.DataType = System.Type.GetType("System.String");
				dcol86.ColumnName = "Result";
				dtCleansedResults.Columns.Add(dcol86);

				System.Data.DataColumn dcol87 = new System.Data.DataColumn();
				dcol87.DataType = System.Type.GetType("System.String");
				dcol87.ColumnName = "course_number";
				dcol87.Caption = "zenretix Course Number";
				dtCleansedResults.Columns.Add(dcol87);

				System.Data.DataColumn dcol88 = new System.Data.DataColumn();
				dcol88.DataType = System.Type.GetType("System.String");
				dcol88.ColumnName = "InternalCourseNumber";
				dcol88.Caption = "zenretix Course Number";
				dtCleansedResults.Columns.Add(dcol88);

				System.Data.DataColumn dcol90 = new System.Data.DataColumn();
				dcol90.DataType = System.Type.GetType("System.String");
				dcol90.ColumnName = "course_section_id";
				dcol90.Caption = "zenretix Section ID";
				dtCleansedResults.Columns.Add(dcol90);

				System.Data.DataColumn dcol91 = new System.Data.DataColumn();
				dcol91.DataType = System.Type.GetType("System.String");
				dcol91.ColumnName = "grade_term_code";
				dtCleansedResults.Columns.Add(dcol91);

				System.Data.DataColumn dcol92 = new System.Data.DataColumn();
				dcol92.DataType = System.Type.GetType("System.String");
				dcol92.ColumnName = "DisplayGradeTerm";
				dcol92.Caption = "Grading Term";
				dtCleansedResults.Columns.Add(dcol92);

				System.Data.DataColumn dcol110 = new System.Data.DataColumn();
				dcol110.DataType = System.Type.GetType("System.Boolean");
				dcol110.ColumnName = "categories_exist";
				dtCleansedResults.Columns.Add(dcol110);

				System.Data.DataColumn dcol111 = new System.Data.DataColumn();
				dcol111.DataType = System.Type.GetType("System.Boolean");
				dcol111.ColumnName = "enable_category_ddl";
				dtCleansedResults.Columns.Add(dcol111);

				System.Data.DataColumn dcol93 = new System.Data.DataColumn();
				dcol93.DataType = System.Type.GetType("System.String");
				dcol93.ColumnName = "category_name";
				dcol93.Caption = "Grading Category Title";
				dtCleansedResults.Columns.Add(dcol93);

				System.Data.DataColumn dcol94 = new System.Data.DataColumn();
				dcol94.DataType = System.Type.GetType("System.String");
				dcol94.ColumnName = "category_calculation_type";
				dcol94.Caption = "Category Calculation Type";
				dtCleansedResults.Columns.Add(dcol94);

				System.Data.DataColumn dcol95 = new System.Data.DataColumn();
				dcol95.DataType = System.Type.GetType("System.String");
				dcol95.ColumnName = "category_weight";
				dcol95.Caption = "Category Weight";
				dtCleansedResults.Columns.Add(dcol95);

				System.Data.DataColumn dcol96 = new System.Data.DataColumn();
				dcol96.DataType = System.Type.GetType("System.String");
				dcol96.ColumnName = "category_drop_lowest";
				dcol96.Caption = "Category Drop Lowest";
				dtCleansedResults.Columns.Add(dcol96);

				System.Data.DataColumn dcol97 = new System.Data.DataColumn();
				dcol97.DataType = System.Type.GetType("System.Boolean");
				dcol97.ColumnName = "create_category";
				dtCleansedResults.Columns.Add(dcol97);

				System.Data.DataColumn dcol98 = new System.Data.DataColumn();
				dcol98.DataType = System.Type.GetType("System.Boolean");
				dcol98.ColumnName = "create_assignment";
				dtCleansedResults.Columns.Add(dcol98);

				System.Data.DataColumn dcol99 = new System.Data.DataColumn();
				dcol99.DataType = System.Type.GetType("System.String");
				dcol99.ColumnName = "categoryID";
				dtCleansedResults.Columns.Add(dcol99);


				System.Data.DataColumn dcol100 = new System.Data.DataColumn();
				dcol100.DataType = System.Type.GetType("System.Int32");
				dcol100.ColumnName = "sortOrder";
				dtCleansedResults.Columns.Add(dcol100);

				//Section ID, assignment title and due date must be unique
				System.Data.UniqueConstraint UC_1 = new System.Data.UniqueConstraint(new System.Data.DataColumn[] { dtCleansedResults.Columns["SectionID"], dtCleansedResults.Columns["AssignmentTitle"], dtCleansedResults.Columns["AssignmentDueDate"] });
				// Adding a row that repeats the same SectionID, AssignmentTitle and
				// AssignmentDueDate throws a ConstraintException, which the catch at the end of
				// the loop swallows, so the first row kept wins.
				dtCleansedResults.Constraints.Add(UC_1);

				// The code below reads CourseNumber, SectionID, GradeTermCode and
				// InternalCourseNumber from this table.
				System.Data.DataTable dtSectionIdMapping = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);


				// A null or empty map means the term comes only from date ranges. When the map is
				// present, Grading_Period_ID joins the distinct columns so that the same item in
				// two periods stays as two rows.
				bool isGradingPeriodKnown = gradingPeriodMap != null && gradingPeriodMap.Count > 0;
				List<String> cols_to_search = new List<string>();
				cols_to_search.Add("Course_Name");
				cols_to_search.Add("SIS_Section_School_Code");
				cols_to_search.Add("Grade_Item_ID");
				cols_to_search.Add("Grade_Item_Title");
				cols_to_search.Add("Due_Date");
				cols_to_search.Add("Max_Points");
				cols_to_search.Add("Category_Title");
				cols_to_search.Add("Category_Calculation_Type");
				cols_to_search.Add("Category_Weight");
				cols_to_search.Add("Category_Drop_Lowest");
				if (isGradingPeriodKnown)
				{
					cols_to_search.Add("Grading_Period_ID");
				}


				/* combine all that are exactly the same. But, don't include gradeScore, or gradeStudentID */
				dt = GalmeNia.Common_thread_safe.SelectDistinct(dt, cols_to_search.ToArray());

				// Score and student columns are excluded from the distinct set, so each row here
				// is one assignment per section rather than one per student.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// The category title loses its quotes, is trimmed, has emoji removed and is
					// cut to 128 characters. The assignment title below gets the same treatment
					// except for trimming.
					string catTitle = dt.Rows[i]["Category_Title"].ToString();
					catTitle = catTitle.Replace("\"", "");
					catTitle = catTitle.Trim();
					if (!String.IsNullOrEmpty(catTitle))
					{
						catTitle = CleanEmojiOut(catTitle);
					}
					if (catTitle.Length > 128)
					{
						catTitle = catTitle.Substring(0, 128);
					}

					string assgnTitle = dt.Rows[i]["Grade_Item_Title"].ToString().Replace("\"", "");
					if (!String.IsNullOrEmpty(assgnTitle))
					{
						assgnTitle = CleanEmojiOut(assgnTitle);
					}
					if (assgnTitle.Length > 128)
					{
						assgnTitle = assgnTitle.Substring(0, 128);
					}
					string assgnId = dt.Rows[i]["Grade_Item_ID"].ToString().Replace("\"", "");

					string courseName = dt.Rows[i]["Course_Name"].ToString().Replace("\"", "");
					// Padding to 7 characters means an empty code becomes "0000000" and is
					// skipped. It also keeps totLen - 7 from going negative in the parsers below.
					string sectionIdStr = dt.Rows[i]["SIS_Section_School_Code"].ToString().Replace("\"", "").PadLeft(7, '0');
					string assgnmntDtStr = dt.Rows[i]["Due_Date"].ToString().Replace("\"", "");
					string maxScoreStr = dt.Rows[i]["Max_Points"].ToString().Replace("\"", "");

					string catCalcType = dt.Rows[i]["Category_Calculation_Type"].ToString().Replace("\"", "");

					string catWeightStr = dt.Rows[i]["Category_Weight"].ToString().Replace("\"", "");

					string dropLowestStr = dt.Rows[i]["Category_Drop_Lowest"].ToString().Replace("\"", "");


					if (sectionIdStr != "0000000")
					{
						int bldg_from_sectionId = 0;
						string courseNumStr = "0";
						int sectionNum = 0;
						// Schoology codes of 14 characters: the building is at 5-8, the course
						// number at 9-11 (length totLen - 11) and the section in the last two
						// characters. Any other integration, or a Schoology code of another
						// length, leaves the building at 0 and the course at "0", so the row is
						// dropped unless bldgNum is 0.
						if (sectionIdStr.Length == 14 && integration_working_in == "SchoologyImport")
						{
							bldg_from_sectionId = My_atol(sectionIdStr.Substring(5, 4));
							int totLen = sectionIdStr.Length;
							int no_prefix_len = totLen - 11;
							courseNumStr = sectionIdStr.Substring(9, no_prefix_len);
							sectionNum = My_atol(sectionIdStr.Substring(totLen - 2, 2));
						}
						else if (integration_working_in == "CanvasImport")
						{
							// Canvas: the building is at 0-3, the course number starts at 4 with
							// length totLen - 13, and the section is two characters starting seven
							// from the end, so the last five are not read. Codes shorter than 13
							// characters make Substring throw.
							bldg_from_sectionId = My_atol(sectionIdStr.Substring(0, 4));
							int totLen = sectionIdStr.Length;
							int no_prefix_len = totLen - 13;
							courseNumStr = sectionIdStr.Substring(4, no_prefix_len);
							sectionNum = My_atol(sectionIdStr.Substring(totLen - 7, 2));
						}
						else if (integration_working_in == "OtusImport")
						{
							// Otus: the building is at 0-2, the course starts at 3 with length
							// totLen - 10, and the section is two characters seven from the end.
							// At 10 characters or fewer the course stays "0" and the row is
							// reported as an invalid section_id.
							bldg_from_sectionId = My_atol(sectionIdStr.Substring(0, 3));
							int totLen = sectionIdStr.Length;
							int no_prefix_len = totLen - 10;
							if (no_prefix_len > 0)
							{
								courseNumStr = sectionIdStr.Substring(3, no_prefix_len);
							}
							sectionNum = My_atol(sectionIdStr.Substring(totLen - 7, 2));
						}

						string gradeFrontEndDate = "";
						DateTime assgnmntDt = DateTime.MinValue;
						// The time part is dropped so the date can be compared against whole-day
						// term limits. An empty date leaves DateTime.MinValue, which is later
						// reported as a missing date. Unparseable text throws.
						if (assgnmntDtStr.Length > 0)
						{
							assgnmntDt = Convert.ToDateTime(assgnmntDtStr).Date;
							gradeFrontEndDate = assgnmntDt.ToShortDateString();
						}

						DataRow newRow = dtCleansedResults.NewRow();
						newRow["sectionID"] = sectionIdStr;
						newRow["CourseName"] = courseName;
						newRow["AssignmentID"] = assgnId;
						newRow["AssignmentTitle"] = assgnTitle;
						newRow["AssignmentDueDate"] = gradeFrontEndDate;
						newRow["MaxPoints"] = maxScoreStr;
						newRow["course_number"] = courseNumStr;
						newRow["course_section_id"] = sectionNum;
						newRow["grade_term_code"] = 0;
						newRow["DisplayGradeTerm"] = "";
						newRow["categories_exist"] = true;
						newRow["enable_category_ddl"] = true;
						newRow["category_name"] = catTitle;
						// Any calculation type other than "2" is stored as "1".
						newRow["category_calculation_type"] = catCalcType == "2" ? "2" : "1";
						newRow["category_weight"] = catWeightStr;
						newRow["category_drop_lowest"] = dropLowestStr;
						newRow["create_category"] = false;
						newRow["create_assignment"] = false;
						newRow["categoryID"] = "";
						newRow["sortOrder"] = 0;

						// The matches are sorted by GradeTermCode, so the first one supplies
						// InternalCourseNumber and the term search below tries lower codes first.
						DataRow[] drsCourseNumAndSectionIdMatching = dtSectionIdMapping.Select("CourseNumber=" + courseNumStr.ToString() + " AND SectionID=" + sectionNum.ToString(), "GradeTermCode");
						if (drsCourseNumAndSectionIdMatching.Length > 0)
						{
							newRow["InternalCourseNumber"] = drsCourseNumAndSectionIdMatching[0]["InternalCourseNumber"];
						}


						// Rows for other buildings are neither checked nor added to the results.
						if (bldg_from_sectionId == bldgNum)
						{
							if (courseNumStr == "0")
							{
								// sortOrder values used: 0 invalid section, 3 several matches, 6
								// blank category, 8 missing date, 9 new assignment or category, 10
								// existing assignment, 20 term warning.
								newRow["Result"] = "Error - Invalid section_id.";
								newRow["sortOrder"] = 0;
								newRow["categories_exist"] = false;
							}
							else if (assgnmntDt == DateTime.MinValue)
							{
								newRow["Result"] = "Error - Missing assignment date.";
								newRow["sortOrder"] = 8;
								newRow["categories_exist"] = false;
							}
							else
							{
								int gradeTermCode = 0;

								//gradingPeriodMap maps the imported grading period ID to our grade term code
								if (isGradingPeriodKnown)
								{
									string gradingPeriodId = dt.Rows[i]["Grading_Period_ID"].ToString().Replace("\"", "");
									string tmpGradingTermCodeString = "";
									// A missing key or an empty mapped value counts as unknown,
									// and the date-range search below takes over.
									if (gradingPeriodMap.TryGetValue(gradingPeriodId, out tmpGradingTermCodeString) && tmpGradingTermCodeString != "")
									{
										gradeTermCode = Convert.ToInt32(tmpGradingTermCodeString);
										newRow["grade_term_code"] = gradeTermCode;
										newRow["DisplayGradeTerm"] = arrayTermName[gradeTermCode];
									}
								}

								// The first section term whose range contains the due date is
								// used. Both ends are inclusive, so a due date equal to a term's
								// end date still falls in that term. Terms with a blank start or
								// end date are skipped.
								if (gradeTermCode == 0)
								{
									//gradeTermCode wasn't set from the gradingPeriodMap
									foreach (DataRow dr in drsCourseNumAndSectionIdMatching)
									{
										short thisTerm = Convert.ToInt16(dr["GradeTermCode"]);
										DataRow[] drsTermCodeRanges = dt_term_data.Select("TermCode=" + thisTerm.ToString(), "TermCode");
										if (drsTermCodeRanges.Length > 0)
										{
											string termBeginDate = drsTermCodeRanges[0]["StartDate"].ToString();
											string termEndDate = drsTermCodeRanges[0]["EndDate"].ToString();
											if (termBeginDate.Length > 0 && termEndDate.Length > 0)
											{
												DateTime dtTermBeginDate = Convert.ToDateTime(termBeginDate);
												DateTime dtTermEndDate = Convert.ToDateTime(termEndDate);
												if (DateTime.Compare(assgnmntDt, dtTermBeginDate) >= 0
													&& DateTime.Compare(assgnmntDt, dtTermEndDate) <= 0)
												{
													gradeTermCode = thisTerm;
													newRow["grade_term_code"] = gradeTermCode;
													newRow["DisplayGradeTerm"] = drsTermCodeRanges[0]["TermCodeDesc"].ToString();
													break;
												}
											}
										}
									}
								}

								// With no term found, the row is kept only as a warning and
								// categories_exist is turned off.
								if (gradeTermCode == 0)
								{
									//Errors
									if (isGradingPeriodKnown)
									{
										newRow["Result"] = "Warning - Unknown Grading Period ID and date is outside all term date ranges.";

									}
									else
									{
										newRow["Result"] = "Warning - Date is outside term date ranges.";
									}

									newRow["sortOrder"] = 20;
									newRow["categories_exist"] = false;
								}
								else
								{
									//Error checked in order of likelihood: existing assignment, blank category, then new assignment
									DataTable dtCatIds;
									// The number of matching rows decides the outcome: exactly 1
									// is an existing assignment, more than 1 is an error, and 0
									// leads to the category checks.
									DataTable dtMatchingAssignments = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, courseNumStr, sectionNum, gradeTermCode, assgnTitle, assgnId, first_bldg_client_num, integration_working_in);
									if (dtMatchingAssignments.Rows.Count == 1)
									{
										string categoryIdStr = dtMatchingAssignments.Rows[0]["CategoryID"].ToString();
										newRow["Result"] = "OK - Existing Assignment.";
										newRow["sortOrder"] = 10;
										newRow["enable_category_ddl"] = false;
										newRow["categoryID"] = categoryIdStr;

										// For this client number only, an existing match is also
										// flagged create_assignment.
										if (first_bldg_client_num == 1121)
										{
											newRow["create_assignment"] = true;
										}


									}
									else if (dtMatchingAssignments.Rows.Count > 1)
									{
										newRow["Result"] = "Error - More than one matching assignment found.";
										newRow["sortOrder"] = 3;
									}
									else
									{
										//assignment does not exist in grade book
										if (catTitle.Length == 0)
										{
											newRow["Result"] = "Error - Category Title is blank.";
											newRow["sortOrder"] = 6;
										}
										else
										{
											dtCatIds = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, courseNumStr, sectionNum, gradeTermCode);


											// An empty string means no category with this title
											// exists for the section and term, so a new category
											// is flagged.
											string categoryIdWeWillUse = FindCategoryByName(catTitle, dtCatIds);
											if (categoryIdWeWillUse != "")
											{
												newRow["categoryID"] = categoryIdWeWillUse;
												newRow["Result"] = "OK - New Assignment.";
												newRow["sortOrder"] = 9;
												newRow["enable_category_ddl"] = false;
												newRow["create_assignment"] = true;
											}
											else
											{
												newRow["categoryID"] = "";
												newRow["Result"] = "OK - New Category.";
												newRow["sortOrder"] = 9;
												newRow["create_category"] = true;
												newRow["create_assignment"] = true;
											}
										}
									}
								}
							}

							// Duplicate rows rejected by UC_1 are ignored here, so a later
							// duplicate in dt never replaces an earlier one.
							try
							{
								dtCleansedResults.Rows.Add(newRow);
							}
							catch
							{
								//Duplicate of section ID, assignment title and due date
							}
						} //if bldg = bldgnum
					} //if section_id <> 0000000
				} //for each dr in dt.Rows


				//sort it
				System.Data.DataView dv ;
				dv = new System.Data.DataView(dtCleansedResults);


				// AssignmentDueDate is a string column, so dates sort as text: a due date in month
				// 10 comes before one in month 9.
				dv.Sort = "CourseName, course_number, course_section_id, grade_term_code, AssignmentDueDate, AssignmentTitle, sortOrder, sectionID";
				dtCleansedResults = dv.ToTable();

			} //if there are data rows in dt

			// The returned table is the sorted copy made from the view.
			return dtCleansedResults;
		}
	}
}
