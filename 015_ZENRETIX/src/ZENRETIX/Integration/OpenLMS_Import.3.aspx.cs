/*
 * Builds an in-memory table of gradable course-section entries for one school year and building.
 * It reads course sections and their meeting days from MySQL tables whose names come from the year
 * and building number. Each section row is expanded into one output row per grading period, plus
 * optional exam rows, according to the course's grading scheme id and the section's term code.
 * When a default term code is in use, only the periods that code admits are emitted, and the
 * finished table is then filtered on the section term code through GetTermCodeList. The result is
 * sorted by grading period and then by class period before it is returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Ionic.Zip;
using ZENRETIX.NorleTros;
using ZENRETIXTools;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using System.Net.Mail;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {

        /// <summary>
        /// Returns a table with eight typed columns: CourseNumber, InternalCourseNumber, SectionID,
        /// CourseNumberSection, CourseSectionName, CourseSectionTermCode, GradeTermCode and Period.
        /// yearXXYY and bldgNum only choose the table names, and myConnection runs both queries.
        /// use_default_term_code together with default_term_code narrows which grading periods are
        /// emitted, and show_exam turns exam rows on or off. When use_default_term_code is false,
        /// every test short-circuits before default_term_code is read. Empty query results still
        /// produce a table with all eight columns and no rows.
        /// </summary>
        protected DataTable LoadTeacherCourseSections(string yearXXYY, MySqlConnection myConnection, int bldgNum, bool use_default_term_code, int default_term_code, bool show_exam)
        {
            // Create DataTable.
            DataTable tbl = new DataTable();
            // Define columns.
            DataColumn myDataColumn;
            // Each column is typed, so a string assigned to an Int32 column below is converted
            // when it is stored. A value that does not parse as an integer makes that assignment
            // throw. The order of the Add calls sets the column order of the returned table.
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            // This column receives the GoogleCourseID that the first query aliases as CourseNum,
            // not the course's internal number. GoogleCourseID text must therefore be an integer
            // that fits in 32 bits, or storing the row fails.
            myDataColumn.ColumnName = "CourseNumber";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            // This column is also filled from GoogleCourseID, so in every row built here
            // CourseNumber and InternalCourseNumber hold the same value.
            myDataColumn.ColumnName = "InternalCourseNumber";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            // SectionID comes from cs.SectionID and is also embedded in CourseNumberSection. It is
            // typed Int32 here and goes unquoted into the day lookup's Select filter, so it has to
            // be numeric text.
            myDataColumn.ColumnName = "SectionID";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // This is the composite key of course, section and grading period: course + "X" +
            // section + "Y" + GradeTermCode. For example, course 55501, section 2 and grading
            // period 4 give "55501X2Y4". The same course, section and grading period always
            // produce the same key.
            myDataColumn.ColumnName = "CourseNumberSection";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // The display text is the course name, " - Per " and the period, an optional " - Days:
            // ..." part, and then the grading-period label. For example, "Algebra - Per 3 - Qtr
            // 1", or "Algebra - Per 3 - Days: MW - Qtr 1" when day labels were added.
            myDataColumn.ColumnName = "CourseSectionName";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            // This holds the source section's own term code, copied unchanged into each row that
            // section produces. The final RowFilter tests this column, not GradeTermCode, so
            // filtering works on how the section is scheduled rather than on which grading period
            // a row shows.
            myDataColumn.ColumnName = "CourseSectionTermCode";
            tbl.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            // This is the grading period a row stands for, and it differs from the section term
            // code whenever a section is split. For example, a section with term code 2 under
            // scheme 1 yields rows with GradeTermCode 4 and 5. GradeTermCode is the first sort key
            // of the returned table.
            myDataColumn.ColumnName = "GradeTermCode";
            tbl.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn();
			myDataColumn.DataType = System.Type.GetType("System.Int32");
			// The first query maps a NULL period to 0 through IFNULL. A section with no period
			// therefore stores 0 and sorts ahead of numbered periods within the same grading
			// period.
			myDataColumn.ColumnName = "Period";
			tbl.Columns.Add(myDataColumn);

			// A single variable is reused for every generated row. Each block calls NewRow, fills
			// all eight columns and then calls Rows.Add, so a row only belongs to tbl after its
			// Add call.
			DataRow myDataRow;

			// Get course sections for this class.
			string aliasTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
			// The helper returns the year- and building-specific table names. The same yearXXYY
			// and bldgNum are passed for all four names, so both queries read one consistent year
			// and building.
			string csTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
			string csdTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, bldgNum);
			string cdcTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);
			// The terms table is a single shared table with no year or building suffix. The first
			// query inner-joins it on TermCode, so a section whose term code has no entry there is
			// left out of the result entirely.
			string csTable2 = "Static_Terms";
			// Returns one distinct row per course section that has a non-empty course name, a
			// non-null non-zero grading scheme and a non-empty GoogleCourseID. Both CourseNum and
			// InternalCourseNumber in this result are GoogleCourseID. Rows come back ordered by
			// course, term code and period, but the final sort replaces that order.
			DataTable tblCourseSections = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cs.GoogleCourseID AS CourseNum , cs.GoogleCourseID AS InternalCourseNumber , c.CourseName , c.CourseTermType , (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , c.IsTermExam , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , x.TermCodeDesc FROM " + csTable + " cs JOIN " + aliasTable + " c ON cs.CourseNum = c.CourseNum JOIN " + csTable2 + " x ON cs.TermCode = x.TermCode WHERE c.CourseName!='' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID != 0 AND cs.GoogleCourseID <> '' ORDER BY c.CourseNum, cs.TermCode, cs.Period;", myConnection);

			// Lists the days each section meets: the days-table rows with IsDayMet = 1, joined by
			// day number to the cycle table to get DayLabels. Here CourseNum is taken from the
			// course's UserCourseID, while InternalCourseNumber is GoogleCourseID. Only sections
			// with a non-empty GoogleCourseID are included.
			DataTable tblCourseSectionsDays = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.UserCourseID AS CourseNum , cs.GoogleCourseID AS InternalCourseNumber , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , cd.DayNumber , d.DayLabels FROM " + csTable + " cs JOIN " + csdTable + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID JOIN " + cdcTable + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 JOIN " + aliasTable + " c ON c.CourseNum = cs.CourseNum WHERE cs.GoogleCourseID <> '' ORDER BY c.CourseNum, cs.TermCode, cs.Period;", myConnection);

			// Each source section row is handled on its own, and only rows read here feed the
			// output. The blocks below test the grading scheme and term code and append zero or
			// more rows to tbl. A row whose scheme id matches no block, or whose term code its
			// block does not handle, adds nothing.
			for (int a = 0; a < tblCourseSections.Rows.Count; a++)
			{
				// Kept as a string so it can go straight into the Select filter and the composite
				// key. The value is the section's GoogleCourseID.
				var thisCoursenum = tblCourseSections.Rows[a]["CourseNum"].ToString();
				var internalCourseNumber = tblCourseSections.Rows[a]["InternalCourseNumber"].ToString();
				var thisCoursename = tblCourseSections.Rows[a]["CourseName"].ToString();
				var thisSectionID = tblCourseSections.Rows[a]["SectionID"].ToString();
				var thisCourseTermType = Convert.ToInt32(tblCourseSections.Rows[a]["CourseTermType"]);
				// This value decides which expansion block runs, and the WHERE clause guarantees
				// it is non-zero. Each block tests its own set of scheme ids with no overlap, from
				// 1 up to 29, so at most one block produces rows for a given section.
				var thisGradingSchemeID = Convert.ToInt32(tblCourseSections.Rows[a]["GradingSchemeID"]);
				// Kept as text for use in the filter expressions and the display name. IFNULL in
				// the query means it is always a number, at least 0.
				var thisPeriod = tblCourseSections.Rows[a]["Period"].ToString();
				// The blocks compare this to fixed codes. Their own comments label 2 and 3 as
				// semesters, 4 to 7 as quarters, 8 to 10 as trimesters and 11 to 16 as hexters.
				var thisTermCode = Convert.ToInt32(tblCourseSections.Rows[a]["TermCode"]);
				var thisTermCodeDesc = tblCourseSections.Rows[a]["TermCodeDesc"].ToString();

				// Finds every row of the same source table that shares this course, term code and
				// period. The current row always matches itself, so the result holds at least one
				// row.
				DataRow[] foundRows = tblCourseSections.Select("CourseNum = '" + thisCoursenum + "' AND TermCode = " + thisTermCode.ToString() + " AND Period = " + thisPeriod + "");
		        // Stays empty unless the section shares its slot with another row, so the names of
		        // sections that are alone in their slot carry no days part.
		        string dayLabels = string.Empty;
		        // Day labels are added only when two or more sections fall in the same course,
		        // term and period. For example, if sections 1 and 2 of one course are both in term
		        // 2, period 3, each gets a Days part built from its own meeting days.
		        if (foundRows.Length > 1)
		        {
			        var dayLabels2 = String.Empty;
			        // Matches this exact section in the days table by course value, SectionID,
			        // term code and period. SectionID and Period are inserted unquoted, so they
			        // must be numeric text or the filter expression fails to parse.
			        DataRow[] foundDays = tblCourseSectionsDays.Select("CourseNum = '" + thisCoursenum + "' AND SectionID = " + thisSectionID + " AND TermCode = " + thisTermCode.ToString() + " AND Period = " + thisPeriod);
			        foreach (DataRow thisDay in foundDays)
			        {
				        string thisDayLabels = thisDay["DayLabels"].ToString();
						// Labels are joined with no separator, in the order Select returns them.
						// For example, "M", "W" and "F" become "MWF"; any spacing has to come from
						// the stored labels themselves.
						dayLabels2 += thisDayLabels;
			        }

					// Trim removes only leading and trailing whitespace. If no day rows matched,
					// or all the labels were blank, the string ends up empty and no days part is
					// added to the name.
					dayLabels2 = dayLabels2.Trim();
					if (dayLabels2 != String.Empty)
					{
						// The " - Days: " prefix sits between the period and the grading-period
						// label in every name built for this section.
						dayLabels = " - Days: " + dayLabels2;
					}
		        }

		        // Schemes 1 to 4 split semester sections (term codes 2 and 3) into quarter rows.
		        // Schemes 2 and 4 add an exam per semester, while 1 and 3 get a single year exam
		        // on the second semester in a later block. A section with any other term code
		        // produces nothing under these schemes.
		        if ((thisGradingSchemeID == 1 || thisGradingSchemeID == 2 || thisGradingSchemeID == 3 || thisGradingSchemeID == 4))
		        {
			        //show sem1 as qtr1, qtr2, sem (if schedule is qtr)

			        if (thisTermCode == 2)
			        {
				        // Semester 1
				        // Add items for each section.
				        if (!use_default_term_code)
				        {
					        // Without a default term code, a first-semester section always yields
					        // Qtr 1 and Qtr 2. It also yields a semester exam row when show_exam
					        // is set and the scheme is 2 or 4.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        // The key ends in the grading period, so course 55501, section 2 gives
					        // "55501X2Y4". The trailing number always equals the GradeTermCode set
					        // for the same row.
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "4";
					        // The period and any day text come before the label, giving names like
					        // "Algebra - Per 3 - Qtr 1".
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        // GradeTermCode 4 pairs with the Qtr 1 label, while
					        // CourseSectionTermCode keeps the section's 2. That keeps the row
					        // visible to a final filter that lists term code 2.
					        myDataRow["GradeTermCode"] = 4;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // This second row for the same section differs only in key suffix 5,
					        // the Qtr 2 label and GradeTermCode 5. Both rows share the course,
					        // section, period and term code.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "5";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 5;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The exam row uses grading period 19 with the label Sem 1 Exam.
					        // Schemes 1 and 3 never reach it and rely on the year exam block
					        // instead.
					        if (show_exam && (thisGradingSchemeID == 2 || thisGradingSchemeID == 4))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 19;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        // With a default term code, each quarter row is emitted only for the
					        // codes listed. Qtr 1 needs default 4 or 8.
					        if (default_term_code == 4 || default_term_code == 8)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "4";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 1";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 4;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        // Qtr 2 needs default 5, 8 or 9. For example, default 8 emits both Qtr
					        // 1 and Qtr 2 for this section, default 9 emits only Qtr 2, and
					        // default 4 only Qtr 1.
					        if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "5";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 2";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 5;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);

						        // The semester exam is nested inside the Qtr 2 test. With a
						        // default it therefore appears only for 5, 8 or 9, and only for
						        // schemes 2 and 4.
						        if (show_exam)
						        {
							        if (thisGradingSchemeID == 2 || thisGradingSchemeID == 4)
							        {
								        myDataRow = tbl.NewRow();
								        myDataRow["CourseNumber"] = thisCoursenum;
								        myDataRow["InternalCourseNumber"] = internalCourseNumber;
								        myDataRow["SectionID"] = thisSectionID;
								        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
								        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
								        myDataRow["CourseSectionTermCode"] = thisTermCode;
								        myDataRow["GradeTermCode"] = 19;
										myDataRow["Period"] = thisPeriod;
								        tbl.Rows.Add(myDataRow);
							        }
						        }
					        }
				        }
			        }

			        // Second-semester sections mirror the first: Qtr 3 (6), Qtr 4 (7) and an exam
			        // with grading period 20.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        // Add items for each section.
				        if (!use_default_term_code)
				        {
					        // Without a default, both second-semester quarters are always added,
					        // and CourseSectionTermCode stays 3 on each.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "6";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 6;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "7";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 7;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The semester 2 exam, grading period 20, is again limited to schemes
					        // 2 and 4.
					        if (show_exam && (thisGradingSchemeID == 2 || thisGradingSchemeID == 4))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 20;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        // Qtr 3 needs default 6, 9 or 10. Default 9 therefore also reaches Qtr
					        // 2 of a term-2 section, and default 10 also reaches Qtr 4.
					        if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "6";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 3";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 6;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

						    // Qtr 4 needs default 7 or 10. For example, default 10 gives Qtr 3 and
						    // Qtr 4, while default 7 gives only Qtr 4.
						    if (default_term_code == 7 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "7";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 4";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 7;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);

						        // The semester 2 exam sits inside the Qtr 4 test, so with a
						        // default it needs 7 or 10.
						        if (show_exam)
						        {
							        if ((thisGradingSchemeID == 2 || thisGradingSchemeID == 4))
							        {
								        myDataRow = tbl.NewRow();
								        myDataRow["CourseNumber"] = thisCoursenum;
								        myDataRow["InternalCourseNumber"] = internalCourseNumber;
								        myDataRow["SectionID"] = thisSectionID;
								        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
								        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
								        myDataRow["CourseSectionTermCode"] = thisTermCode;
								        myDataRow["GradeTermCode"] = 20;
										myDataRow["Period"] = thisPeriod;
								        tbl.Rows.Add(myDataRow);
							        }
						        }
					        }
				        }
			        }

			        // Schemes 1 and 3 get one year exam, attached only to second-semester
			        // sections. A course with sections in both semesters therefore gets the Year
			        // Exam row from its term-3 section alone.
			        if (thisTermCode == 3 && show_exam && (thisGradingSchemeID == 1 || thisGradingSchemeID == 3))
			        {
				        // With a default, the year exam appears only for default 7 or 10, the same
				        // codes that admit Qtr 4.
				        if (use_default_term_code)
				        {
					        if (default_term_code == 7 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 18;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        // Without a default, the year exam (grading period 18) is added for
					        // these schemes whenever show_exam holds.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 18;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Schemes 5 to 8 split each semester section into three hexter rows. Schemes 6 and
		        // 8 add semester exams, and 5 and 7 get a single year exam on the second semester.
		        if ((thisGradingSchemeID == 5 || thisGradingSchemeID == 6 || thisGradingSchemeID == 7 || thisGradingSchemeID == 8))
		        {
			        //show sem1 as Hex1, Hex2, Hex3, sem (if schedule is qtr)

			        if (thisTermCode == 2)
			        {
				        // Semester 1
				        // Add items for each section.
				        if (!use_default_term_code)
				        {
					        // Without a default, a first-semester section yields Hex 1, Hex 2 and
					        // Hex 3, with grading periods 11, 12 and 13.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The semester 1 exam, grading period 19, is limited to schemes 6 and
					        // 8.
					        if (show_exam && (thisGradingSchemeID == 6 || thisGradingSchemeID == 8))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 19;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        // With a default, Hex 1 needs default 4 or 8.
					        if (default_term_code == 4 || default_term_code == 8)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 11;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        // Hex 2 needs default 4, 5 or 8. Default 4 therefore gives Hex 1 and
					        // 2, default 5 gives Hex 2 and 3, and default 8 gives Hex 1 and 2.
					        if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 12;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
					        // Hex 3 needs default 5 or 9, and the semester 1 exam is nested inside
					        // this test.
					        if (default_term_code == 5 || default_term_code == 9)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 13;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);

						        // With a default, the Sem 1 exam therefore needs default 5 or 9
						        // together with scheme 6 or 8.
						        if (show_exam)
						        {
							        if ((thisGradingSchemeID == 6 || thisGradingSchemeID == 8))
							        {
								        myDataRow = tbl.NewRow();
								        myDataRow["CourseNumber"] = thisCoursenum;
								        myDataRow["InternalCourseNumber"] = internalCourseNumber;
								        myDataRow["SectionID"] = thisSectionID;
								        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
								        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
								        myDataRow["CourseSectionTermCode"] = thisTermCode;
								        myDataRow["GradeTermCode"] = 19;
										myDataRow["Period"] = thisPeriod;
								        tbl.Rows.Add(myDataRow);
							        }
						        }
					        }
				        }
			        }

			        // Second-semester sections become Hex 4, 5 and 6, with grading periods 14, 15
			        // and 16.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        // Add items for each section.
				        if (!use_default_term_code)
				        {
					        // Without a default, all three second-semester hexter rows are added.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The semester 2 exam, grading period 20, is limited to schemes 6 and
					        // 8.
					        if (show_exam && (thisGradingSchemeID == 6 || thisGradingSchemeID == 8))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 20;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        // Hex 4 needs default 6, 9 or 10, so default 9 reaches Hex 3 of the
					        // first semester and Hex 4 of the second.
					        if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 14;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
					        // Hex 5 needs default 6, 7 or 10. Default 6 gives Hex 4 and 5, default
					        // 7 gives Hex 5 and 6, and default 10 gives all three.
					        if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 15;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        // Hex 6 needs default 7 or 10, and the semester 2 exam is nested
					        // inside this test.
					        if (default_term_code == 7 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 16;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);

						        // The Sem 2 exam therefore needs default 7 or 10 together with
						        // scheme 6 or 8.
						        if (show_exam)
						        {
							        if ((thisGradingSchemeID == 6 || thisGradingSchemeID == 8))
							        {
								        myDataRow = tbl.NewRow();
								        myDataRow["CourseNumber"] = thisCoursenum;
								        myDataRow["InternalCourseNumber"] = internalCourseNumber;
								        myDataRow["SectionID"] = thisSectionID;
								        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
								        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
								        myDataRow["CourseSectionTermCode"] = thisTermCode;
								        myDataRow["GradeTermCode"] = 20;
										myDataRow["Period"] = thisPeriod;
								        tbl.Rows.Add(myDataRow);
							        }
						        }
					        }
				        }
			        }

			        // Schemes 5 and 7 get a year exam on second-semester sections only. The rules
			        // match the quarter schemes: with a default it needs 7 or 10, and without one
			        // it is added whenever show_exam holds.
			        if (thisTermCode == 3 && show_exam && (thisGradingSchemeID == 5 || thisGradingSchemeID == 7))
			        {
				        if (use_default_term_code)
				        {
					        if (default_term_code == 7 || default_term_code == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 18;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
				        else
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 18;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

				// Schemes 9 and 10 keep semesters whole, giving one row per semester section with
				// grading period 2 or 3.
				if ((thisGradingSchemeID == 9 || thisGradingSchemeID == 10))
		        {
			        //show sem1 and sem2 as semesters

			        if (thisTermCode == 2)
					{
				        // Semester 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
						{
					        // Sem 1 is added without a default, or for default 4, 5, 8 or 9. These
					        // are the same four codes that admit Qtr 1 or Qtr 2 under schemes 1 to
					        // 4.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "2";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 2;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The exam is nested inside the Sem 1 test, so scheme 10's Sem 1 exam
					        // follows the same default codes. Scheme 9 never gets this exam.
					        if (show_exam && (thisGradingSchemeID == 10))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 19;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
						}
					}

			        // Second-semester sections under schemes 9 and 10 are handled here.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
				        {
					        // Sem 2 is added without a default, or for default 6, 7, 9 or 10,
					        // which is the union of the Qtr 3 and Qtr 4 codes.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "3";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 3;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // Scheme 10's Sem 2 exam, grading period 20, is nested, so it uses the
					        // same default test as the Sem 2 row.
					        if (show_exam && (thisGradingSchemeID == 10))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 20;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }

				        // Scheme 9 instead gets one Year Exam (18) on the second-semester section,
				        // without a default or for default 7 or 10. This test stands outside the
				        // Sem 2 test.
				        if (show_exam && thisGradingSchemeID == 9 && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 18;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
 		        }

		        // Scheme 11 has no term-code test, so every section of such a course produces a
		        // Year row whatever its term code.
		        if (thisGradingSchemeID == 11)
		        {
			        // Full year
			        if (!use_default_term_code || (default_term_code >= 4 && default_term_code <= 10))
			        {
				        // Added without a default, or for any default from 4 to 10 inclusive.
				        // Default 3 or 11, for example, emits nothing here.
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "1";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 1;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }

			        // The year exam, grading period 18, is added without a default or for default
			        // 7 or 10.
			        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
			        {
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "18";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 18;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }
		        }

		        // Schemes 12 and 13 split semesters into quarters, like schemes 1 to 4, but each
		        // row has its own default test and both schemes get semester exams.
		        if ((thisGradingSchemeID == 12 || thisGradingSchemeID == 13))
		        {
			        //show sem1 as qtr1, qtr2 and sem2 as qtr3, qtr4

			        if (thisTermCode == 2)
			        {
				        // Semester 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
				        {
					        // Qtr 1 is added without a default or for default 4 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "4";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 4;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Qtr 2 is added without a default or for default 5, 8 or 9.
				        if (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "5";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 5;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // This exam has its own test, no default or default 5 or 9, rather than
				        // being nested under Qtr 2. Default 8 therefore gives both quarters but no
				        // Sem 1 exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 19;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Second-semester sections under schemes 12 and 13 are handled here.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
				        {
					        // Qtr 3 is added without a default or for default 6, 9 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "6";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 6;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Qtr 4 is added without a default or for default 7 or 10.
				        if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "7";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 7;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Sem 2 exam uses the same codes as Qtr 4, so default 6 or 9 shows Qtr
				        // 3 without any exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 20;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Schemes 14 and 15 give three hexters per semester plus semester exams, and every
		        // row has its own default test.
		        if ((thisGradingSchemeID == 14 || thisGradingSchemeID == 15))
		        {
			        //show sem1 as Hex 1, 2, 3 and sem2 as Hex 4, 5, 6

			        if (thisTermCode == 2)
			        {
				        // Semester 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
				        {
					        // Hex 1 is added without a default or for default 4 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 2 is added without a default or for default 4, 5 or 8.
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 3 is added without a default or for default 5 or 9.
				        if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Sem 1 exam follows Hex 3's codes, 5 or 9, so default 4 or 8 shows
				        // hexters without the exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 19;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Second-semester sections under schemes 14 and 15 are handled here.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
				        {
					        // Hex 4 needs default 6 or 9. Default 10 is not in this list, so under
					        // these schemes default 10 reaches only Hex 5 and Hex 6.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 5 is added without a default or for default 6, 7 or 10.
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 6 is added without a default or for default 7 or 10.
				        if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Sem 2 exam needs no default or default 7 or 10, the same codes as
				        // Hex 6.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 20;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Scheme 16 keeps whole semesters, and each semester's exam has its own default
		        // test.
		        if (thisGradingSchemeID == 16)
		        {
			        //show sem1 and sem2 as semesters with exams

			        if (thisTermCode == 2)
			        {
				        // Semester 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
				        {
					        // Sem 1 is added without a default or for default 4, 5, 8 or 9.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "2";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 2;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Sem 1 exam needs no default or default 5 or 9, so default 4 or 8
				        // shows the semester without its exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "19";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 19;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Second-semester sections under scheme 16 are handled here.
			        if (thisTermCode == 3)
			        {
				        // Semester 2
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
				        {
					        // Sem 2 is added without a default or for default 6, 7, 9 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "3";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 3;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Sem 2 exam needs no default or default 7 or 10, so default 6 or 9
				        // shows Sem 2 alone.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "20";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Sem 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 20;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Scheme 17 handles sections with quarter term codes 4 to 7. Each maps to the
		        // grading period with the same number and has its own exam, from 21 to 24.
		        if (thisGradingSchemeID == 17)
		        {
			        //show quarter sections as quarters with exams

			        if (thisTermCode == 4)
			        {
				        // Quarter 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
				        {
					        // Term code 4 maps straight to grading period 4, so under this scheme
					        // CourseSectionTermCode and GradeTermCode are equal.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "4";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 4;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Qtr 1 exam, grading period 21, uses the same default test as Qtr 1:
				        // no default, 4 or 8.
				        if (show_exam && (!use_default_term_code || default_term_code == 4 || default_term_code == 8))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "21";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 21;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the second quarter code, term code 5.
			        if (thisTermCode == 5)
			        {
				        // Quarter 2
				        if (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
				        {
					        // Qtr 2 is added without a default or for default 5, 8 or 9.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "5";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 5;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Qtr 2 exam, grading period 22, uses the same codes as Qtr 2.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "22";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 22;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the third quarter code, term code 6.
			        if (thisTermCode == 6)
			        {
				        // Quarter 3
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
				        {
					        // Qtr 3 is added without a default or for default 6, 9 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "6";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 6;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Qtr 3 exam, grading period 23, uses the same codes as Qtr 3.
				        if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "23";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 3 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 23;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the fourth quarter code, term code 7.
			        if (thisTermCode == 7)
			        {
				        // Quarter 4
				        if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
				        {
					        // Qtr 4 is added without a default or for default 7 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "7";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 7;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Qtr 4 exam, grading period 24, uses the same codes as Qtr 4.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "24";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Qtr 4 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 24;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Schemes 18 and 19 split each trimester section (term codes 8, 9 and 10) into two
		        // hexters, with an exam per trimester. With a default, extra single-hexter blocks
		        // let defaults 5 and 6 reach one hexter of a trimester.
		        if ((thisGradingSchemeID == 18 || thisGradingSchemeID == 19))
		        {
			        //show trimester sections as two hexters each with trimester exams

			        if (thisTermCode == 8)
			        {
				        // Tri 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
				        {
					        // A Tri 1 section gives Hex 1 and Hex 2 without a default or for
					        // default 4 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // This adds the second hexter of the same Tri 1 section, grading
					        // period 12.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Default 5 adds Hex 2 on its own. It cannot duplicate the pair above,
				        // which needs 4 or 8, and it is never added without a default.
				        if (use_default_term_code && default_term_code == 5)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Tri 1 exam, grading period 25, needs no default or default 5 or 8.
				        // Default 4 therefore shows both hexters without the exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 25;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Tri 2 sections under schemes 18 and 19 are handled here.
			        if (thisTermCode == 9)
			        {
				        // Tri 2
				        if (!use_default_term_code || default_term_code == 9)
				        {
					        // Hex 3 and Hex 4 are added without a default or for default 9.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Default 5 adds Hex 3 on its own. Together with the Tri 1 block, default
				        // 5 gives Hex 2 and Hex 3 across the two trimesters.
				        if (use_default_term_code && default_term_code == 5)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Default 6 adds Hex 4 on its own, and it never overlaps the pair above,
				        // which needs 9.
				        if (use_default_term_code && default_term_code == 6)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Tri 2 exam, grading period 26, needs no default or default 6 or 9.
				        if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 26;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Tri 3 sections under schemes 18 and 19 are handled here.
			        if (thisTermCode == 10)
			        {
				        // Tri 3
				        if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
				        {
					        // Hex 5 and Hex 6 are added without a default or for default 7 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Default 6 adds Hex 5 on its own, so default 6 yields Hex 4 and Hex 5,
				        // plus the Tri 2 exam when show_exam is set.
				        if (use_default_term_code && default_term_code == 6)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Tri 3 exam, grading period 27, needs no default or default 7 or 10.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 27;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Scheme 20 keeps trimesters whole, with grading periods 8 to 10 and exams 25 to
		        // 27.
		        if (thisGradingSchemeID == 20)
		        {
			        //show trimester sections as trimesters with exams

			        if (thisTermCode == 8)
			        {
				        // Tri 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
				        {
					        // Tri 1 is added without a default or for default 4, 5 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "8";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 8;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // With a default, the Tri 1 exam needs 5 or 8, so default 4 shows Tri 1
				        // alone.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 25;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Tri 2 sections under scheme 20 are handled here.
			        if (thisTermCode == 9)
			        {
				        // Tri 2
				        if (!use_default_term_code || default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
				        {
					        // Tri 2 is added without a default or for default 5, 6 or 9. Default 5
					        // therefore reaches both Tri 1 and Tri 2.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "9";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 9;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Tri 2 exam needs no default or default 6 or 9.
				        if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 26;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Tri 3 sections under scheme 20 are handled here.
			        if (thisTermCode == 10)
			        {
				        // Tri 3
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
				        {
					        // Tri 3 is added without a default or for default 6, 7 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "10";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 10;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Tri 3 exam needs no default or default 7 or 10.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 27;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Scheme 21 handles sections with hexter term codes 11 to 16. Each maps to the
		        // grading period with the same number and has its own exam, from 28 to 33.
		        if (thisGradingSchemeID == 21)
		        {
			        //show hexter sections as hexters with exams

			        if (thisTermCode == 11)
			        {
				        // Hex 1
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
				        {
					        // Hex 1 is added without a default or for default 4 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 1 exam, grading period 28, uses the same codes as Hex 1.
				        if (show_exam && (!use_default_term_code || default_term_code == 4 || default_term_code == 8))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "28";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 28;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the second hexter code, term code 12.
			        if (thisTermCode == 12)
			        {
				        // Hex 2
				        if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
				        {
					        // Hex 2 is added without a default or for default 4, 5 or 8.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 2 exam, grading period 29, needs no default or default 5 or 8,
				        // so default 4 shows Hex 2 without its exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "29";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 29;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the third hexter code, term code 13.
			        if (thisTermCode == 13)
			        {
				        // Hex 3
				        if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
				        {
					        // Hex 3 is added without a default or for default 5 or 9.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 3 exam, grading period 30, uses the same codes as Hex 3.
				        if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "30";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 30;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the fourth hexter code, term code 14.
			        if (thisTermCode == 14)
			        {
				        // Hex 4
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
				        {
					        // Hex 4 is added without a default or for default 6 or 9.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 4 exam, grading period 31, uses the same codes as Hex 4.
				        if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "31";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 31;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the fifth hexter code, term code 15.
			        if (thisTermCode == 15)
			        {
				        // Hex 5
				        if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
				        {
					        // Hex 5 is added without a default or for default 6, 7 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 5 exam, grading period 32, needs no default or default 7 or 10,
				        // so default 6 shows Hex 5 without its exam.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "32";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 32;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // Handles the sixth hexter code, term code 16.
			        if (thisTermCode == 16)
			        {
				        // Hex 6
				        if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
				        {
					        // Hex 6 is added without a default or for default 7 or 10.
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // The Hex 6 exam, grading period 33, uses the same codes as Hex 6.
				        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "33";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6 Exam";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 33;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
		        }

		        // Schemes 22 and 24 turn each trimester section into two hexters, with one year
		        // exam (34) on the third trimester. The no-default and default cases are split
		        // into two separate branches.
		        if ((thisGradingSchemeID == 22 || thisGradingSchemeID == 24))
		        {
			        //show trimester sections as two hexters each, then the year exam

			        if (!use_default_term_code)
			        {
				        // Without a default, each trimester section yields its two hexters
				        // unconditionally: Tri 1 gives Hex 1 and 2.
				        if (thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // A Tri 2 section gives Hex 3 and Hex 4.
				        if (thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // A Tri 3 section gives Hex 5 and Hex 6.
				        if (thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
			        else
			        {
				        // With a default, each hexter has its own test combined with the term
				        // code. Hex 1 needs default 4 or 8 on a Tri 1 section.
				        if ((default_term_code == 4 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 2 needs default 4, 5 or 8 on a Tri 1 section.
				        if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 3 needs default 5 or 9 on a Tri 2 section. Default 5 therefore gives
				        // Hex 2 and Hex 3.
				        if ((default_term_code == 5 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 4 needs default 6 or 9 on a Tri 2 section. Default 9 gives Hex 3 and
				        // Hex 4.
				        if ((default_term_code == 6 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 5 needs default 6, 7 or 10 on a Tri 3 section.
				        if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 6 needs default 7 or 10 on a Tri 3 section. Default 10 gives Hex 5
				        // and Hex 6.
				        if ((default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // The year exam sits outside both branches and needs a Tri 3 section. It uses
			        // grading period 34, not the 18 used by the semester schemes.
			        if (show_exam && thisTermCode == 10 && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
			        {
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "34";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 34;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }
		        }

		        // Schemes 23 and 25 use the same hexter split as 22 and 24, but with one exam per
		        // trimester (25 to 27) instead of a year exam.
		        if ((thisGradingSchemeID == 23 || thisGradingSchemeID == 25))
		        {
			        //show trimester sections as two hexters each, with trimester exams

			        if (!use_default_term_code)
			        {
				        // In the no-default branch, each trimester section gets both of its
				        // hexters, starting with Hex 1 and 2 for Tri 1.
				        if (thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // In the no-default branch, the trimester exams depend only on show_exam
				        // and the term code. A Tri 2 section, for example, gets exam 26.
				        if (show_exam)
				        {
					        if (thisTermCode == 8)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 25;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        if (thisTermCode == 9)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 26;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        if (thisTermCode == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 27;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
			        }
			        else
			        {
				        // In the default branch, Hex 1 needs default 4 or 8 on a Tri 1 section.
				        if ((default_term_code == 4 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "11";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 11;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 2 needs default 4, 5 or 8 on a Tri 1 section, and the Tri 1 exam is
				        // nested inside this test.
				        if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "12";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 12;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The Tri 1 exam needs default 5 or 8, so default 4 reaches Hex 2 but
					        // gets no exam.
					        if (show_exam && (default_term_code == 5 || default_term_code == 8))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 25;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }

				        // Hex 3 needs default 5 or 9 on a Tri 2 section.
				        if ((default_term_code == 5 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "13";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 13;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 4 needs default 6 or 9 on a Tri 2 section, and the Tri 2 exam is
				        // nested inside this test.
				        if ((default_term_code == 6 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "14";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 4";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 14;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // There is no further default test here, so any default that admits
					        // Hex 4 (6 or 9) also gets the Tri 2 exam. Default 5 reaches Hex 3 but
					        // gets no exam.
					        if (show_exam)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 26;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }

				        // Hex 5 needs default 6, 7 or 10 on a Tri 3 section.
				        if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "15";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 5";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 15;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Hex 6 needs default 7 or 10 on a Tri 3 section, and the Tri 3 exam is
				        // nested inside this test.
				        if ((default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "16";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Hex 6";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 16;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The Tri 3 exam follows Hex 6, so it needs default 7 or 10. Default 6
					        // shows Hex 5 alone.
					        if (show_exam)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 27;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
			        }
		        }

		        // Scheme 26 keeps trimesters whole (grading periods 8 to 10) and adds the year
		        // exam 34 on Tri 3.
		        if (thisGradingSchemeID == 26)
		        {
			        //show trimester sections as trimesters, then the year exam

			        if (!use_default_term_code)
			        {
				        // Without a default, each trimester section yields just its own trimester
				        // row.
				        if (thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "8";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 8;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "9";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 9;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "10";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 10;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }
			        else
			        {
				        // With a default, Tri 1 needs default 4, 5 or 8.
				        if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "8";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 8;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Tri 2 needs default 5, 6 or 9.
				        if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "9";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 9;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Tri 3 needs default 6, 7 or 10.
				        if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "10";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 10;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }
			        }

			        // The year exam follows the same rules as schemes 22 and 24: a Tri 3 section,
			        // with no default or default 7 or 10.
			        if (show_exam && thisTermCode == 10 && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
			        {
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "34";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 34;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }
		        }

		        // Scheme 27 keeps trimesters whole, and each trimester has its own exam, from 25
		        // to 27.
		        if (thisGradingSchemeID == 27)
		        {
			        //show trimester sections as trimesters with trimester exams

			        if (!use_default_term_code)
			        {
				        // Without a default, each trimester section gets its own trimester row.
				        if (thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "8";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 8;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "9";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 9;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        if (thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "10";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 10;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);
				        }

				        // Without a default, the exams depend only on show_exam and the term code.
				        if (show_exam)
				        {
					        if (thisTermCode == 8)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 25;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        if (thisTermCode == 9)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 26;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }

					        if (thisTermCode == 10)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 27;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
			        }
			        else
			        {
				        // With a default, Tri 1 needs default 4, 5 or 8, and its exam is nested
				        // inside this test.
				        if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && thisTermCode == 8)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "8";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 8;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The Tri 1 exam needs default 5 or 8, so default 4 shows Tri 1 alone.
					        if (show_exam && (default_term_code == 5 || default_term_code == 8))
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "25";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 1 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 25;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }

				        // Tri 2 needs default 5, 6 or 9, and its exam is nested inside with no
				        // further default test.
				        if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9) && thisTermCode == 9)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "9";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 9;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The Tri 2 exam therefore follows Tri 2's codes, including 5.
					        if (show_exam)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "26";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 2 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 26;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }

				        // Tri 3 needs default 6, 7 or 10, and its exam is nested inside.
				        if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && thisTermCode == 10)
				        {
					        myDataRow = tbl.NewRow();
					        myDataRow["CourseNumber"] = thisCoursenum;
					        myDataRow["InternalCourseNumber"] = internalCourseNumber;
					        myDataRow["SectionID"] = thisSectionID;
					        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "10";
					        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3";
					        myDataRow["CourseSectionTermCode"] = thisTermCode;
					        myDataRow["GradeTermCode"] = 10;
							myDataRow["Period"] = thisPeriod;
					        tbl.Rows.Add(myDataRow);

					        // The Tri 3 exam follows Tri 3's codes, including 6.
					        if (show_exam)
					        {
						        myDataRow = tbl.NewRow();
						        myDataRow["CourseNumber"] = thisCoursenum;
						        myDataRow["InternalCourseNumber"] = internalCourseNumber;
						        myDataRow["SectionID"] = thisSectionID;
						        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "27";
						        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Tri 3 Exam";
						        myDataRow["CourseSectionTermCode"] = thisTermCode;
						        myDataRow["GradeTermCode"] = 27;
								myDataRow["Period"] = thisPeriod;
						        tbl.Rows.Add(myDataRow);
					        }
				        }
			        }
		        }

		        // Scheme 28 is like scheme 11: every section gets a Year row regardless of its
		        // term code, but with grading period 17 and exam 34 instead of 1 and 18.
		        if (thisGradingSchemeID == 28)
		        {
			        // Full year with year exam
			        if (!use_default_term_code || (default_term_code >= 4 && default_term_code <= 10))
			        {
				        // The Year row is added without a default, or for any default from 4 to 10
				        // inclusive.
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "17";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 17;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }

			        // The year exam is added without a default or for default 7 or 10.
			        if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
			        {
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "34";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Year Exam";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 34;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }
		        }

		        // Scheme 29 applies no term-code or default-code tests at all.
		        if (thisGradingSchemeID == 29)
		        {
			        // Summer
			        myDataRow = tbl.NewRow();
			        // The Summer row, grading period 35, is always added for such a section. The
			        // final filter can still remove it when a default term code is in use.
			        myDataRow["CourseNumber"] = thisCoursenum;
			        myDataRow["InternalCourseNumber"] = internalCourseNumber;
			        myDataRow["SectionID"] = thisSectionID;
			        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "35";
			        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Summer";
			        myDataRow["CourseSectionTermCode"] = thisTermCode;
			        myDataRow["GradeTermCode"] = 35;
					myDataRow["Period"] = thisPeriod;
			        tbl.Rows.Add(myDataRow);

			        // The Summer exam, grading period 36, depends only on show_exam.
			        if (show_exam)
			        {
				        myDataRow = tbl.NewRow();
				        myDataRow["CourseNumber"] = thisCoursenum;
				        myDataRow["InternalCourseNumber"] = internalCourseNumber;
				        myDataRow["SectionID"] = thisSectionID;
				        myDataRow["CourseNumberSection"] = thisCoursenum + "X" + thisSectionID + "Y" + "36";
				        myDataRow["CourseSectionName"] = thisCoursename + " - Per " + thisPeriod + dayLabels + " - Summer Exam";
				        myDataRow["CourseSectionTermCode"] = thisTermCode;
				        myDataRow["GradeTermCode"] = 36;
						myDataRow["Period"] = thisPeriod;
				        tbl.Rows.Add(myDataRow);
			        }
		        }
			}

			// Now filter the tables
			if (use_default_term_code)
			{
				// With a default, GetTermCodeList's result is placed inside IN (...). It must
				// therefore be a comma-separated list of values comparable with an Int32 column,
				// or setting RowFilter fails.
				string termCodeList = GetTermCodeList(default_term_code);
				// A DataView over tbl applies the filter and the sort without removing rows from
				// tbl itself.
				DataView dv = new DataView(tbl);
				// This tests the section's term code, not the grading period. For example, the Qtr
				// 2 row of a term-2 section survives only if 2 is in the list.
				string filter = "CourseSectionTermCode IN (" + termCodeList + ")";
				dv.RowFilter = filter;
				// Both sort columns are Int32, so the sort is numeric. Grading period 4 comes
				// before 5, and within one grading period, periods run in ascending order, for
				// example 0, 1, 3.
				dv.Sort = "GradeTermCode, Period";
				// ToTable copies the visible rows, in view order, into a new table with the same
				// columns, and that copy replaces tbl.
				tbl = dv.ToTable();
			}
			else
			{
				// Without a default, no filter is applied and only the same sort is done.
				DataView dv = new DataView(tbl);
				dv.Sort = "GradeTermCode, Period";
				tbl = dv.ToTable();
			}

			// The returned table is the sorted copy, so its rows follow grading period and then
			// period, not the course order of the query.
			return tbl;
        }

    }
}
