/*
 * Builds the list of gradebook entries for one teacher: one row for each course section and
 * marking period, plus optional exam rows. Two queries read the teacher's sections and the cycle
 * days each section meets. The table names come from the year and either the current building or a
 * given one. Each section row is then expanded by its grading scheme and its own term code into
 * marking-period rows. Each row is keyed by course, section and grade term code. With a default
 * term in use, only periods the code treats as overlapping that term are emitted, and the result
 * is filtered by section term. Rows are then sorted by grade term, period and name.
 */
using Alerts;
using AjaxControlToolkit;
using FileHelpers;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using TelmeLio;
using TelmeLioDictionary;
using ZENRETIXEmail;
using ZENRETIXInformationClassLibrary;
using ZENRETIXLibrary;
using BririVio;
using ZENRETIXWeb;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Google.Apis.Classroom.v1;
using static ZENRETIXLibrary.Course;

namespace AldaTor
{
    #region Class Gradebook

    public partial class Gradebook
    {

      /// <summary>
      /// Returns a new table with the six columns created below. teacher_number picks the sections.
      /// use_default_term_code together with default_term_code limits which marking periods appear.
      /// show_exam allows exam rows. A building_number of 0 makes the table names come from the
      /// overload that takes no building. A teacher with no sections, or whose sections all use
      /// unhandled schemes, gets an empty table that still has all six columns.
      /// </summary>
      public static DataTable LoadTeacherCourseSections (int teacher_number, bool use_default_term_code, int default_term_code,
          bool show_exam, int building_number = 0)
      {
          /*
             Term Codes
             ==========
              1 - Year
              2 - Semester 1
              3 - Semester 2
              4 - Quarter 1
              5 - Quarter 2
              6 - Quarter 3
              7 - Quarter 4
              8 - Tri 1
              9 - Tri 2
             10 - Tri 3
             11 - Hex 1
             12 - Hex 2
             13 - Hex 3
             14 - Hex 4
             15 - Hex 5
             16 - Hex 6
             35 - Summer
         */

          //If the default term code is a year term, show all of the marking periods
          if (use_default_term_code)
          {
              // Both 1 and 17 switch the method into all-periods mode. The table above lists 1 as
              // Year, and 17 is the grade term that scheme 28 emits under the label Year. So a
              // year-long default shows every marking period and skips the term filter at the end.
              if (default_term_code == 1 || default_term_code == 17)
              {
                  // From here on this local flag, not the caller's value, drives every per-period
                  // check and the final filter. default_term_code itself is left as passed, and a
                  // few exam checks for scheme 17 read it even in all-periods mode.
                  use_default_term_code = false;
              }
          }

          //Create the course_table
          DataTable course_table = new DataTable();

          // Every row block below writes these six columns by name. Renaming a column here
          // therefore means renaming it in each of those blocks and in the final sort string.
          DataColumn column = new DataColumn();
          // GetType with this full framework name resolves to the string type, the same as
          // typeof(string).
          column.DataType = System.Type.GetType("System.String");
          // Row key of the form course + "X" + section + "Y" + grade term code. For course 101,
          // section 3 and Qtr 1 (grade term 4) it is "101X3Y4". The letters X and Y separate the
          // three parts.
          column.ColumnName = "CourseNumberSection";
          course_table.Columns.Add(column);

          // Display name column. Every block builds it as course name, " - Per " and period, the
          // optional day list, then the marking-period label. For example "Algebra - Per 2 - Qtr
          // 1".
          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "CourseSectionName";
          course_table.Columns.Add(column);

          // Holds the section's own term code as read from the database, for instance 2 for a
          // semester-1 section. This is the column the final filter tests against the current term
          // list.
          column = new DataColumn();
          column.DataType = System.Type.GetType("System.Int32");
          column.ColumnName = "CourseSectionTermCode";
          course_table.Columns.Add(column);

          // The marking period this row grades, which often differs from the section term. A
          // semester-1 section under schemes 1 to 4 yields rows with 4 and 5 here, while
          // CourseSectionTermCode stays 2. It is also the first sort key.
          column = new DataColumn();
          column.DataType = System.Type.GetType("System.Int32");
          column.ColumnName = "GradeTermCode";
          course_table.Columns.Add(column);

          // Typed Int32, although every block stores the period string read from the query.
          // DataRow converts the text to an integer on assignment. The query's IFNULL turns a
          // missing period into 0, which keeps the text numeric.
          column = new DataColumn();
          column.DataType = System.Type.GetType("System.Int32");
          column.ColumnName = "Period";
          course_table.Columns.Add(column);


          // Copied unchanged from the section's GoogleCourseID column into every row built from
          // that section. A database null arrives here as an empty string, because DBNull converts
          // to "" with ToString.
          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "GivenIntegrationID";
          course_table.Columns.Add(column);


          //Add rows
          DataRow myRow;
          // These are only holders for newly built rows. Each row is added to the table right
          // after its fields are set, so a variable can be reassigned for the next row without
          // affecting rows already added.
          DataRow myRow2;
          DataRow myRow3;
          DataRow myRow4;
          DataRow myRow5;
          DataRow myRow6;

          // Both query strings are assembled by concatenating the table names below with the
          // teacher number, which is an int and so contributes digits only.
          string sql;
          string sql2;
          // The five table names are set in one of the two branches below before either query is
          // built.
          string gradebook_courses_tablename = "";
          string courses_tablename = "";
          string coursesections_tablename = "";
          string coursesectiondays_tablename = "";
          string sysinfo_cycledays_tablename = "";
          // 0 means no explicit building. Then the single-argument overload picks each name;
          // otherwise the building number is passed through to the two-argument overload for all
          // five tables alike.
          if (building_number == 0)
          {
              gradebook_courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
              courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
              coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
              coursesectiondays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
              sysinfo_cycledays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
          }
          else
          {
              // Every table for a given building comes from the same call pattern, so the
              // gradebook, course, section, day and cycle tables all refer to one building.
              gradebook_courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses", building_number);
              courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building_number);
              coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", building_number);
              coursesectiondays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", building_number);
              sysinfo_cycledays_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", building_number);
          }
          // The terms table has a fixed name, not year- or building-specific. It supplies
          // TermCodeDesc and, through the inner join, limits the result to sections whose term
          // code exists there.
          String terms_tablename = "Static_Terms";
          // Reads one row for each distinct combination of course, scheme, section, period and
          // term in the teacher's gradebook. Courses with an empty name are dropped. A null scheme
          // becomes 0, which matches no switch case below and so yields no rows. A section with a
          // null term code fails the join to the terms table and never appears, so its IFNULL
          // never applies. Rows come ordered by course number, then period.
          sql = "SELECT DISTINCT " +
                  "c.CourseNum " +
                  ", c.CourseName " +
                  ", c.CourseTermType " +
                  ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID " +
                  ", c.IsTermExam " +
                  ", cs.SectionID " +
                  ", IFNULL(cs.Period, 0) AS Period " +
                  ", IFNULL(cs.TermCode, 0) AS TermCode " +
                  ", x.TermCodeDesc " +
                  ", cs.GoogleCourseID AS GivenIntegrationID " +
                  "FROM " + gradebook_courses_tablename + " gc " +
                  "JOIN " + coursesections_tablename + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID " +
                  "JOIN " + courses_tablename + " c ON cs.CourseNum = c.CourseNum " +
                  "JOIN " + terms_tablename + " x ON cs.TermCode = x.TermCode " +
                  "WHERE gc.TeacherNumber = " + teacher_number.ToString() + " " +
                  "AND c.CourseName <> '' " +
                  "ORDER BY c.CourseNum, cs.Period;";

          // Each row of dt drives one pass of the loop below. An empty result skips the loop and
          // leads straight to the sort.
          DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

          //Get the course days
          sql2 = "SELECT DISTINCT " +
                    "cs.CourseNum " +
                    ", cs.SectionID " +
                    ", IFNULL(cs.Period, 0) AS Period " +
                    ", IFNULL(cs.TermCode, 0) AS TermCode " +
                    ", cd.DayNumber " +
                    ", d.DayLabels " +
                    ", cs.GoogleCourseID AS GivenIntegrationID " +
                    "FROM " + gradebook_courses_tablename + " gc " +
                    "JOIN " + coursesections_tablename + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID " +
                    "JOIN " + coursesectiondays_tablename + " cd ON cd.CourseNum = cs.CourseNum AND cd.sectionid = cs.sectionid " +
                    "JOIN " + sysinfo_cycledays_tablename + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 " +
                    "WHERE gc.TeacherNumber = " + teacher_number.ToString() + " " +
                    "ORDER BY cs.CourseNum, cs.Period, d.LineNumber;";

          // Second query: for the same teacher's sections, the cycle days on which each one meets
          // (IsDayMet = 1), with that day's label from the cycle-day table. Within a section the
          // rows come in cycle line order, so labels join in day order. It is consulted only when
          // a course has more than one section in the same term and period.
          DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sql2);

          // Values from the current dt row. They are overwritten on each pass and read by every
          // row block in the switch.
          string course_number;
          string course_name;
          string section;
          int term_type;
          int grading_scheme;
          string period;
          int term_code;
          string term_code_desc;
          string given_integration_id;

          // Row insertion order does not survive, because the view built at the end re-sorts the
          // whole table.
          for (int ict = 0; ict < dt.Rows.Count; ict++)
          {

              // Column values are converted with ToString, so a database null yields an empty
              // string rather than an exception.
              course_number = dt.Rows[ict]["CourseNum"].ToString();
              course_name = dt.Rows[ict]["CourseName"].ToString();
              // Section ids are kept as text and inserted unchanged into the key, the display name
              // and the day filter below.
              section = dt.Rows[ict]["SectionID"].ToString();
              term_type = Convert.ToInt32(dt.Rows[ict]["CourseTermType"]);
              // Picks the switch case below. The 0 produced by the query's CASE for a null scheme
              // falls to the default and adds nothing.
              grading_scheme = Convert.ToInt32(dt.Rows[ict]["GradingSchemeID"]);
              // Kept as text because it is concatenated into filter expressions and display names.
              // The Int32 Period column converts it back when a row is stored.
              period = dt.Rows[ict]["Period"].ToString();
              // The section's own term. Within most scheme cases it decides which marking periods
              // the section contributes, and it is copied into CourseSectionTermCode on every row.
              term_code = Convert.ToInt32(dt.Rows[ict]["TermCode"]);
              term_code_desc = dt.Rows[ict]["TermCodeDesc"].ToString();
              // Integration id for this section; every row generated in this pass carries it.
              given_integration_id = dt.Rows[ict]["GivenIntegrationID"].ToString();

                  // Finds dt rows with the same course, term and period. The values go in
                  // unquoted. For course 101, term 2 and period 3 the expression is "CourseNum =
                  // 101 AND TermCode = 2 AND Period = 3". More than one match means several
                  // sections of this course share the slot, and only then are day labels added to
                  // tell them apart.
                  DataRow[] rows = dt.Select("CourseNum = " + course_number + " AND TermCode = " + term_code.ToString() + " AND Period = " + period);
                  // Stays empty unless the block below computes a day list. Most names therefore
                  // carry no day text and read simply "Name - Per 2 - Qtr 1".
                  string days = "";

                  // Number of days in the schedule week, used below to decide whether the
                  // collected day labels cover the whole week.
                  int iDaysInWeek = ScheduleUtils.GetDaysInWeek();

                  //See if this is meeting more than once a day
                  if (rows.Length > 1)
                  {
                      // Gathers the labels of the days this particular section meets, in the
                      // cycle-line order set by the second query.
                      string dayLabels = "";
                      // Narrows dt2 to this section by adding SectionID, so two sections of one
                      // course in one period each get their own day list. A section with no met
                      // days yields no rows and leaves the text empty.
                      IEnumerable<DataRow> rows2 = dt2.Select("CourseNum = " + course_number + " AND SectionID = " +
                          section + " AND TermCode = " + term_code.ToString() + " AND Period = " + period);

                      // Labels are appended with no separator, so labels "M", "W" and "F" give
                      // "MWF".
                      foreach (DataRow rows3 in rows2)
                      {
                          string dayLabel = rows3["DayLabels"].ToString();
                          dayLabels = dayLabels + dayLabel;
                      }

                      // Trim removes only leading and trailing whitespace, so any spaces inside
                      // the joined labels remain and count toward the length test.
                      dayLabels = dayLabels.Trim();                     

                      // Compares the character count with the number of days in the week. With
                      // one-character labels, "MTWRF" on a five-day week has length 5 and so shows
                      // no suffix. With longer labels the count of characters no longer equals the
                      // count of days.
                      if (dayLabels.Length == iDaysInWeek)
                      {
                          days = "";          //Meets every day
                      }                        
                      else if (dayLabels != "" )
                      {
                          // This suffix goes after the period in every display name built for this
                          // section. For example "Algebra - Per 2 - Days: MWF - Qtr 1". An empty
                          // label string leaves days empty.
                          days = " - Days: " + dayLabels;
                      }
                  }

                  
              // The grading scheme decides how a section splits into marking periods and which
              // exams get rows. Within a scheme, the section's term code picks the periods. Each
              // case writes rows only for the term codes it handles, and a section of any other
              // term under that scheme adds nothing.
              switch (grading_scheme)
              {

                  // Schemes 1 to 4: semester sections graded by quarter. A semester-1 section
                  // gives Qtr 1 and Qtr 2, and a semester-2 section gives Qtr 3 and Qtr 4. Schemes
                  // 2 and 4 add semester exams; schemes 1 and 3 add a year exam, attached to the
                  // semester-2 section only.
                  case 1:
                  case 2:
                  case 3:
                  case 4:

                      // Semester 1 courses
                      if (term_code == 2)
                      {
                          // All-periods mode: both quarters of semester 1 are added
                          // unconditionally, in quarter order.
                          if (!use_default_term_code)
                          {
                              // Quarter 1 row. Key suffix Y4 and grade term 4, for instance
                              // "101X3Y4" for course 101, section 3.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 4;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                              // Quarter 2 row with key suffix Y5 and grade term 5. It keeps the
                              // section's term code 2, which is what the final filter tests.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y5";
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = 5;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                              // The semester-1 exam row is added only for schemes 2 and 4. Its key
                              // suffix and grade term both come from SEM1EXAM, so the key reads
                              // course + "X" + section + "Y" followed by that constant's value.
                              if (show_exam && (grading_scheme == 2 || grading_scheme == 4))
                              {
                                  myRow = course_table.NewRow();
                                  // The exam's grade term number is built into the key the same
                                  // way as a marking period's, so exam and period rows share one
                                  // key format.
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = SEM1EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              //see which marking periods we want to show
                              if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                                  (default_term_code == 8) || (default_term_code == 2))
                              {
                                  // Default-term mode. Qtr 1 is shown when the default is Hex 1
                                  // (11), HEX2, Qtr 1 (4), Tri 1 (8) or Sem 1 (2), using the term
                                  // table above. A default of Qtr 2 skips it.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Qtr 2 is shown for HEX2, HEX3, Qtr 2 (5), Tri 1 (8), Tri 2 (9) or
                              // Sem 1 (2). HEX2, Tri 1 and Sem 1 appear in both lists, so those
                              // defaults show both quarters.
                              if ((default_term_code == HEX2) || (default_term_code == HEX3) || (default_term_code == 5) ||
                                  (default_term_code == 8) || (default_term_code == 9) || (default_term_code == 2))
                              {
                                  // The Qtr 2 row written in default-term mode is identical to the
                                  // one added in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y5";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // In default-term mode the semester-1 exam sits inside the Qtr 2
                                  // branch. It appears only when Qtr 2 is shown, so a Qtr 1-only
                                  // default never shows it.
                                  if (show_exam)
                                  {
                                      if (grading_scheme == 2 || grading_scheme == 4)
                                      {
                                          // Same semester-1 exam row as in all-periods mode, again
                                          // limited to schemes 2 and 4.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                              }
                          }
                      }

                      // Semester 2 courses
                      if (term_code == 3)
                      {
                          // Semester-2 section, all-periods mode: Qtr 3 (grade term 6) and Qtr 4
                          // (grade term 7) are added together.
                          if (!use_default_term_code)
                          {
                              // Quarter 3 row, key suffix Y6. For course 101, section 3 the key is
                              // "101X3Y6".
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y6";
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = 6;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);
                              // Quarter 4 row, key suffix Y7 and grade term 7.
                              myRow4 = course_table.NewRow();
                              myRow4["CourseNumberSection"] = course_number + "X" + section + "Y7";
                              myRow4["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                              myRow4["CourseSectionTermCode"] = term_code;
                              myRow4["GradeTermCode"] = 7;
                              myRow4["Period"] = period;
                              myRow4["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow4);
                              // The semester-2 exam is limited to schemes 2 and 4, the same
                              // schemes that get the semester-1 exam.
                              if (show_exam && (grading_scheme == 2 || grading_scheme == 4))
                              {
                                  // Key suffix and grade term come from SEM2EXAM, kept separate
                                  // from the semester-1 exam's code so the two exams stay distinct
                                  // rows.
                                  myRow5 = course_table.NewRow();
                                  myRow5["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                  myRow5["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                  myRow5["CourseSectionTermCode"] = term_code;
                                  myRow5["GradeTermCode"] = SEM2EXAM;
                                  myRow5["Period"] = period;
                                  myRow5["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow5);
                              }
                          }
                          else
                          {
                              // Default-term mode. Qtr 3 is shown for HEX4, HEX5, Qtr 3 (6), Tri 2
                              // (9), TRI3 or Sem 2 (3).
                              if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == 6) ||
                                  (default_term_code == 9) || (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Same Qtr 3 row as in all-periods mode.
                                  myRow3 = course_table.NewRow();
                                  myRow3["CourseNumberSection"] = course_number + "X" + section + "Y6";
                                  myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                                  myRow3["CourseSectionTermCode"] = term_code;
                                  myRow3["GradeTermCode"] = 6;
                                  myRow3["Period"] = period;
                                  myRow3["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow3);
                              }

                              // Qtr 4 is shown for HEX5, HEX6, Qtr 4 (7), TRI3 or Sem 2. The
                              // semester-2 exam nested below follows this row.
                              if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Same Qtr 4 row as in all-periods mode.
                                  myRow4 = course_table.NewRow();
                                  myRow4["CourseNumberSection"] = course_number + "X" + section + "Y7";
                                  myRow4["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                                  myRow4["CourseSectionTermCode"] = term_code;
                                  myRow4["GradeTermCode"] = 7;
                                  myRow4["Period"] = period;
                                  myRow4["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow4);

                                  // The semester-2 exam appears only alongside Qtr 4, mirroring
                                  // how the semester-1 exam follows Qtr 2.
                                  if (show_exam)
                                  {
                                      if (grading_scheme == 2 || grading_scheme == 4)
                                      {
                                          // Exam row identical to the all-periods semester-2 exam.
                                          myRow5 = course_table.NewRow();
                                          myRow5["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                          myRow5["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                          myRow5["CourseSectionTermCode"] = term_code;
                                          myRow5["GradeTermCode"] = SEM2EXAM;
                                          myRow5["Period"] = period;
                                          myRow5["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow5);
                                      }
                                  }
                              }
                          }

                          // Year Exam
                          if (show_exam && (grading_scheme == 1 || grading_scheme == 3))
                          {
                              // The year exam for schemes 1 and 3 is checked inside the semester-2
                              // branch, so only the semester-2 section can carry it. In
                              // default-term mode it appears only for HEX6, Qtr 4 (7), TRI3 or Sem
                              // 2 (3), the end-of-year defaults.
                              if (use_default_term_code)
                              {
                                  if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Year-exam row. Its key suffix and grade term come from
                                      // YRsemEXAM, the semester-based year exam code.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = YRsemEXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }
                              else
                              {
                                  // All-periods mode: the year exam is added whenever show_exam is
                                  // set and the scheme is 1 or 3.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRsemEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }
                      // Ends the scheme 1 to 4 case. A section of this scheme with a term code
                      // other than 2 or 3 has added nothing.
                      break;

                  // Schemes 5 to 8 follow the pattern of 1 to 4, but each semester splits into
                  // three hex periods. Semester 1 gives Hex 1 to 3 and semester 2 gives Hex 4 to
                  // 6. Schemes 6 and 8 add semester exams; schemes 5 and 7 add a year exam.
                  case 5:
                  case 6:
                  case 7:
                  case 8:
                      // Semester 1 courses
                      if (term_code == 2)
                      {
                          if (!use_default_term_code)
                          {
                              // Hex 1 uses the literal 11 for both key and grade term, while Hex 2
                              // to 6 use the HEX constants. Course 101, section 3 gives
                              // "101X3Y11".
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 11;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                              // Hex 2 row; its key ends in "Y" followed by HEX2's value.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = HEX2;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                              // Hex 3 row, completing the three periods of semester 1.
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = HEX3;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);

                              // Semester-1 exam, for schemes 6 and 8 only in this group.
                              if (show_exam && (grading_scheme == 6 || grading_scheme == 8))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = SEM1EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              //see which marking periods we want to show
                              if ((default_term_code == 11) || (default_term_code == 4) ||
                                  (default_term_code == 8) || (default_term_code == 2))
                              {
                                  // Default-term mode. Hex 1 is shown for Hex 1 (11), Qtr 1 (4),
                                  // Tri 1 (8) or Sem 1 (2).
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Hex 2 is shown for HEX2, Qtr 1, Qtr 2 (5), Tri 1 or Sem 1. A Qtr 1
                              // default therefore shows Hex 1 and Hex 2, and a Sem 1 default shows
                              // all three hexes.
                              if ((default_term_code == HEX2) || (default_term_code == 4) || (default_term_code == 5) ||
                                  (default_term_code == 8) || (default_term_code == 2))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Hex 3 is shown for HEX3, Qtr 2, Tri 2 (9) or Sem 1. It carries the
                              // semester-1 exam nested below.
                              if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                  (default_term_code == 9) || (default_term_code == 2))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // The semester-1 exam appears only together with Hex 3, the last
                                  // period of the semester.
                                  if (show_exam)
                                  {
                                      if (grading_scheme == 6 || grading_scheme == 8)
                                      {
                                          // Semester-1 exam row for schemes 6 and 8 in
                                          // default-term mode.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                              }
                          }
                      }

                      // Semester 2 courses
                      if (term_code == 3)
                      {
                          // Semester-2 section, all-periods mode: Hex 4, 5 and 6 are added in
                          // order.
                          if (!use_default_term_code)
                          {
                              // Hex 4 row; its key ends in "Y" followed by HEX4's value.
                              myRow4 = course_table.NewRow();
                              myRow4["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                              myRow4["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                              myRow4["CourseSectionTermCode"] = term_code;
                              myRow4["GradeTermCode"] = HEX4;
                              myRow4["Period"] = period;
                              myRow4["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow4);
                              // Hex 5 row.
                              myRow5 = course_table.NewRow();
                              myRow5["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                              myRow5["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                              myRow5["CourseSectionTermCode"] = term_code;
                              myRow5["GradeTermCode"] = HEX5;
                              myRow5["Period"] = period;
                              myRow5["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow5);
                              // Hex 6 row, the last period of the semester.
                              myRow6 = course_table.NewRow();
                              myRow6["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                              myRow6["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                              myRow6["CourseSectionTermCode"] = term_code;
                              myRow6["GradeTermCode"] = HEX6;
                              myRow6["Period"] = period;
                              myRow6["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow6);
                              // Semester-2 exam for schemes 6 and 8.
                              if (show_exam && (grading_scheme == 6 || grading_scheme == 8))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = SEM2EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              // Default-term mode. Hex 4 is shown for HEX4, Qtr 3 (6), Tri 2 (9),
                              // TRI3 or Sem 2 (3). With Tri 2, Hex 3 from a semester-1 section and
                              // Hex 4 from a semester-2 section can both appear.
                              if ((default_term_code == HEX4) || (default_term_code == 6) || (default_term_code == 9) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Hex 5 is shown for HEX5, Qtr 3, Qtr 4 (7), TRI3 or Sem 2.
                              if ((default_term_code == HEX5) || (default_term_code == 6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Hex 6 is shown for HEX6, Qtr 4, TRI3 or Sem 2. The semester-2 exam
                              // for schemes 6 and 8 follows only this row.
                              if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX6;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // Exam nested under Hex 6, so it is never shown without the
                                  // final hex of semester 2.
                                  if (show_exam)
                                  {
                                      if (grading_scheme == 6 || grading_scheme == 8)
                                      {
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                              }
                          }

                          // Year Exam
                          if (show_exam && (grading_scheme == 5 || grading_scheme == 7))
                          {
                              // Year exam for schemes 5 and 7, built from the semester-2 section.
                              // In default-term mode it needs HEX6, Qtr 4, TRI3 or Sem 2.
                              if (use_default_term_code)
                              {
                                  if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                       // Year-exam row under YRsemEXAM, the same code the
                                       // quarter-graded schemes use for their year exam.
                                       myRow = course_table.NewRow();
                                       myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                       myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                       myRow["CourseSectionTermCode"] = term_code;
                                       myRow["GradeTermCode"] = YRsemEXAM;
                                       myRow["Period"] = period;
                                       myRow["GivenIntegrationID"] = given_integration_id;
                                       course_table.Rows.Add(myRow);
                                  }
                              }
                              else
                              {
                                  // All-periods mode: the year exam is added unconditionally for
                                  // schemes 5 and 7.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRsemEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }
                      // Ends schemes 5 to 8. Sections with term codes other than 2 or 3 have added
                      // nothing.
                      break;

                  // Schemes 9 and 10: semester sections graded once per semester. The grade term
                  // equals the section term, 2 or 3. A year exam is added for scheme 9 only, on
                  // the semester-2 section.
                  case 9:
                  case 10:
                      // Semester 1 courses
                      if (term_code == 2)
                      {
                          if (!use_default_term_code)
                          {
                              // Semester 1 row with key suffix Y2 and grade term 2. For course
                              // 101, section 3 the key is "101X3Y2".
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y2";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 2;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);

                              if (show_exam && grading_scheme == TRI3)
                              {
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = SEM1EXAM;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }

                          }
                          else
                          {
                              // Default-term mode. Sem 1 is shown for any default the code counts
                              // as inside semester 1: Hex 1 (11), HEX2, HEX3, Qtr 1 (4), Qtr 2
                              // (5), Tri 1 (8), Tri 2 (9) or Sem 1 (2).
                              if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == HEX3) ||
                                  (default_term_code == 4) || (default_term_code == 5) || (default_term_code == 8) ||
                                  (default_term_code == 9) || (default_term_code == 2))
                              {
                                  // Same Sem 1 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y2";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  if (show_exam && grading_scheme == TRI3)
                                  {
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = SEM1EXAM;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }
                          }
                      }

                      // Semester 2 courses
                      if (term_code == 3)
                      {
                          if (!use_default_term_code)
                          {
                              // Semester 2 row with key suffix Y3 and grade term 3.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y3";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 3;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);

                              if (show_exam && grading_scheme == TRI3)
                              {
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = SEM2EXAM;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }

                          }
                          else
                          {
                              // Default-term mode. Sem 2 is shown for HEX4, HEX5, HEX6, Qtr 3 (6),
                              // Qtr 4 (7), Tri 2 (9), TRI3 or Sem 2 (3). Tri 2 appears in both
                              // semester lists, so that default shows both semesters.
                              if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == HEX6) ||
                                  (default_term_code == 6) || (default_term_code == 7) || (default_term_code == 9) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Same Sem 2 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y3";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  if (show_exam && grading_scheme == TRI3)
                                  {
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = SEM2EXAM;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }
                          }

                          // Year exam for scheme 9 only, checked inside the semester-2 branch. In
                          // default-term mode it needs HEX6, Qtr 4, TRI3 or Sem 2.
                          if (show_exam && grading_scheme == 9)
                          {
                              if (use_default_term_code)
                              {
                                  if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Year-exam row under YRsemEXAM.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = YRsemEXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }
                              else
                              {
                                  // All-periods mode: the year exam is added unconditionally for
                                  // scheme 9.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRsemEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }
                      // Ends schemes 9 and 10.
                      break;

                  // Scheme 11 does not test term_code. Any section of this scheme gives one Year
                  // row with grade term 1, whatever its section term.
                  case 11:
                      // Year
                      if (!use_default_term_code)
                      {
                          // Year row with key suffix Y1. For course 101, section 3 the key is
                          // "101X3Y1".
                          myRow = course_table.NewRow();
                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y1";
                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year";
                          myRow["CourseSectionTermCode"] = term_code;
                          myRow["GradeTermCode"] = 1;
                          myRow["Period"] = period;
                          myRow["GivenIntegrationID"] = given_integration_id;
                          course_table.Rows.Add(myRow);

                      }
                      else
                      {
                          // Default-term mode. The Year row is shown for each listed default: Hex
                          // 1, the HEX constants, Qtr 1 to 4, Tri 1 and 2, TRI3, Sem 1 and 2. A
                          // Summer default (35) matches none of them and hides it.
                          if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == HEX3) ||
                              (default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == HEX6) ||
                              (default_term_code == 4) || (default_term_code == 5) || (default_term_code == 6) ||
                              (default_term_code == 7) || (default_term_code == 8) || (default_term_code == 9) ||
                              (default_term_code == TRI3) || (default_term_code == 2) || (default_term_code == 3))
                          {
                              // Same Year row as in all-periods mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y1";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 1;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }

                      // Year exam for scheme 11. In default-term mode it appears only for
                      // end-of-year defaults.
                      if (show_exam)
                      {
                          if (use_default_term_code)
                          {
                              // The end-of-year defaults are HEX6, Qtr 4 (7), TRI3 and Sem 2 (3),
                              // the same set every year-exam check in this method uses.
                              if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Year-exam row under YRsemEXAM.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRsemEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              // All-periods mode: the year exam is added unconditionally.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRsemEXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = YRsemEXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }

                      // Ends scheme 11.
                      break;

                  // Schemes 12 and 13: quarter-graded semester sections like schemes 1 to 4. Here
                  // every semester section gets its semester exam when show_exam is set, with no
                  // further scheme test. Term codes other than 2 and 3 fall to the inner default
                  // and add nothing.
                  case 12:
                  case 13:

                      switch (term_code)
                      {
                          // Semester 1 courses
                          case 2:
                          // All-periods mode for a semester-1 section: Qtr 1 and Qtr 2.
                          if (!use_default_term_code)
                          {
                              // Quarter 1 row, key suffix Y4.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 4;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                              // Quarter 2 row, key suffix Y5.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y5";
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = 5;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                          }
                          else
                          {
                              //see which marking periods we want to show
                              if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                                  (default_term_code == 8) || (default_term_code == 2))
                              {
                                  // Default-term mode. Qtr 1 is shown for Hex 1 (11), HEX2, Qtr 1
                                  // (4), Tri 1 (8) or Sem 1 (2).
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              // Qtr 2 is shown for HEX2, HEX3, Qtr 2 (5), Tri 1, Tri 2 (9) or Sem
                              // 1.
                              if ((default_term_code == HEX2) || (default_term_code == HEX3) || (default_term_code == 5) ||
                                  (default_term_code == 8) || (default_term_code == 9) || (default_term_code == 2))
                              {
                                    // Same Qtr 2 row as in all-periods mode.
                                    myRow2 = course_table.NewRow();
                                    myRow2["CourseNumberSection"] = course_number + "X" + section + "Y5";
                                    myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                                    myRow2["CourseSectionTermCode"] = term_code;
                                    myRow2["GradeTermCode"] = 5;
                                    myRow2["Period"] = period;
                                    myRow2["GivenIntegrationID"] = given_integration_id;
                                    course_table.Rows.Add(myRow2);
                              }
                          }

                          // Unlike schemes 1 to 4, the exam check runs after the period rows
                          // rather than inside them.
                          if (show_exam)
                          {
                              // In default-term mode the semester-1 exam needs HEX3, Qtr 2, Tri 2
                              // or Sem 1. HEX2 and Tri 1 can show Qtr 2 but not this exam.
                              if (use_default_term_code)
                              {
                                  if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                      (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Semester-1 exam row, keyed by SEM1EXAM.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }
                              else
                              {
                                  // All-periods mode: the semester-1 exam is always added for
                                  // these schemes.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = SEM1EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          // Ends the semester-1 branch of schemes 12 and 13.
                          break;

                          // Semester 2 courses
                          case 3:
                              // All-periods mode for a semester-2 section: Qtr 3 and Qtr 4.
                              if (!use_default_term_code)
                              {
                                  // Quarter 3 row, key suffix Y6.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y6";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 6;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Quarter 4 row, key suffix Y7.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y7";
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = 7;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }
                              else
                              {
                                  // Default-term mode. Qtr 3 is shown for HEX4, HEX5, Qtr 3 (6),
                                  // Tri 2 (9), TRI3 or Sem 2 (3).
                                  if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == 6) ||
                                      (default_term_code == 9) || (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Same Qtr 3 row as in all-periods mode.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y6";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 6;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }

                                  // Qtr 4 is shown for HEX5, HEX6, Qtr 4 (7), TRI3 or Sem 2.
                                  if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Same Qtr 4 row as in all-periods mode.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y7";
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = 7;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }

                              // The semester-2 exam check also runs after the period rows.
                              if (show_exam)
                              {
                                  // In default-term mode the semester-2 exam needs HEX6, Qtr 4,
                                  // TRI3 or Sem 2. HEX5 can show Qtr 4 without it.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Semester-2 exam row, keyed by SEM2EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the semester-2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          // Section terms other than 2 and 3 produce nothing for schemes 12 and
                          // 13.
                          default:
                              break;
                      }
                      // Ends schemes 12 and 13.
                      break;

                  // Schemes 14 and 15: hex-graded semester sections, three hexes per semester,
                  // each with its semester exam when show_exam is set. Any other term code adds
                  // nothing.
                  case 14:
                  case 15:
                      switch (term_code)
                      {
                          // Semester 1 courses
                          case 2:
                              if (!use_default_term_code)
                              {
                                  // All-periods mode. Hex 1 uses the literal 11; for course 101,
                                  // section 3 the key is "101X3Y11".
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Hex 2 row, keyed with HEX2.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = HEX2;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                                  // Hex 3 row, keyed with HEX3.
                                  myRow3 = course_table.NewRow();
                                  myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow3["CourseSectionTermCode"] = term_code;
                                  myRow3["GradeTermCode"] = HEX3;
                                  myRow3["Period"] = period;
                                  myRow3["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow3);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == 4) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Hex 1 is shown for Hex 1 (11), Qtr 1
                                      // (4), Tri 1 (8) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 11;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }

                                  if ((default_term_code == HEX2) || (default_term_code == 4) || (default_term_code == 5) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Hex 2 is shown for HEX2, Qtr 1, Qtr 2 (5), Tri 1 or Sem 1.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX2;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }

                                  if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                      (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Hex 3 is shown for HEX3, Qtr 2, Tri 2 (9) or Sem 1.
                                      myRow3 = course_table.NewRow();
                                      myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                      myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                      myRow3["CourseSectionTermCode"] = term_code;
                                      myRow3["GradeTermCode"] = HEX3;
                                      myRow3["Period"] = period;
                                      myRow3["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow3);
                                  }
                              }

                              // The semester exam check follows the period rows and does not
                              // depend on which hexes were emitted.
                              if (show_exam)
                              {
                                  // In default-term mode the semester-1 exam needs HEX3, Qtr 2,
                                  // Tri 2 or Sem 1, the same list that shows Hex 3.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                          (default_term_code == 9) || (default_term_code == 2))
                                      {
                                          // Semester-1 exam row, keyed by SEM1EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the semester-1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // Ends the semester-1 branch of schemes 14 and 15.
                              break;

                          // Semester 2 courses
                          case 3:
                              if (!use_default_term_code)
                              {
                                  // All-periods mode for a semester-2 section: Hex 4, 5 and 6.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Hex 5 row.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = HEX5;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                                  // Hex 6 row.
                                  myRow3 = course_table.NewRow();
                                  myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                  myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                  myRow3["CourseSectionTermCode"] = term_code;
                                  myRow3["GradeTermCode"] = HEX6;
                                  myRow3["Period"] = period;
                                  myRow3["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow3);
                              }
                              else
                              {
                                  // Default-term mode. Hex 4 is shown for HEX4, Qtr 3 (6), Tri 2
                                  // (9) or Sem 2 (3).
                                  if ((default_term_code == HEX4) || (default_term_code == 6) ||
                                      (default_term_code == 9) || (default_term_code == 3))
                                  {
                                      // Same Hex 4 row as in all-periods mode.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX4;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }

                                  // Hex 5 is shown for HEX5, Qtr 3, Qtr 4 (7), TRI3 or Sem 2.
                                  if ((default_term_code == HEX5) || (default_term_code == 6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX5;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }

                                  // Hex 6 is shown for HEX6, Qtr 4, TRI3 or Sem 2.
                                  if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      myRow3 = course_table.NewRow();
                                      myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                      myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                      myRow3["CourseSectionTermCode"] = term_code;
                                      myRow3["GradeTermCode"] = HEX6;
                                      myRow3["Period"] = period;
                                      myRow3["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow3);
                                  }
                              }

                              // The semester-2 exam check follows the period rows.
                              if (show_exam)
                              {
                                  // In default-term mode the semester-2 exam needs HEX6, Qtr 4,
                                  // TRI3 or Sem 2.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Semester-2 exam row, keyed by SEM2EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the semester-2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends schemes 14 and 15.
                      break;

                  // Scheme 16: semester sections graded once per semester (grade term 2 or 3),
                  // each with its semester exam when show_exam is set.
                  case 16:
                      switch (term_code)
                      {
                          // Semester 1 courses
                          case 2:
                              if (!use_default_term_code)
                              {
                                  // Semester 1 row, key suffix Y2.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y2";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == HEX3) ||
                                      (default_term_code == 4) || (default_term_code == 5) || (default_term_code == 8) ||
                                      (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Sem 1 is shown for Hex 1, HEX2, HEX3,
                                      // Qtr 1, Qtr 2, Tri 1, Tri 2 or Sem 1.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y2";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 2;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The exam check runs separately from the period row, so in
                              // default-term mode the exam follows its own narrower list.
                              if (show_exam)
                              {
                                  // The semester-1 exam needs HEX3, Qtr 2 (5), Tri 2 (9) or Sem 1
                                  // (2). A Qtr 1 default shows Sem 1 without its exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                          (default_term_code == 9) || (default_term_code == 2))
                                      {
                                          // Semester-1 exam row for scheme 16.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the semester-1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Semester 2 courses
                          case 3:
                              if (!use_default_term_code)
                              {
                                  // Semester 2 row, key suffix Y3 and grade term 3.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y3";
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = 3;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == HEX6) ||
                                      (default_term_code == 6) || (default_term_code == 7) || (default_term_code == 9) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Sem 2 is shown for HEX4, HEX5, HEX6,
                                      // Qtr 3, Qtr 4, Tri 2, TRI3 or Sem 2.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y3";
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = 3;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }

                              // The semester-2 exam follows its own list, independent of the row
                              // above.
                              if (show_exam)
                              {
                                  // The semester-2 exam needs HEX6, Qtr 4 (7), TRI3 or Sem 2 (3).
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Semester-2 exam row for scheme 16.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = SEM2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the semester-2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SEM2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Sem 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = SEM2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends scheme 16. Sections of other terms add nothing.
                      break;

                  // Scheme 17: quarter-long sections (term codes 4 to 7). Each gives one row for
                  // its own quarter and, with show_exam, its own quarter exam. Other term codes
                  // add nothing.
                  case 17:
                      switch (term_code)
                      {
                          // Quarter 1
                          case 4:
                              if (!use_default_term_code)
                              {
                                  // Quarter 1 row. Grade term and section term are both 4 here,
                                  // key suffix Y4.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Qtr 1 is shown for Hex 1 (11), HEX2,
                                      // Qtr 1 (4), Tri 1 (8) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y4";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 4;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // Quarter exams are checked after the quarter row.
                              if (show_exam)
                              {
                                  // In default-term mode the Qtr 1 exam uses the same list as the
                                  // Qtr 1 row, so the exam and its quarter show together.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                                          (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Qtr 1 exam row, keyed by QTR1EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = QTR1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Qtr 1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Quarter 2
                          case 5:
                              if (!use_default_term_code)
                              {
                                  // Quarter 2 row, key suffix Y5 and grade term 5.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y5";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX2) || (default_term_code == HEX3) || (default_term_code == 5) ||
                                      (default_term_code == 8) || (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Qtr 2 is shown for HEX2, HEX3, Qtr 2
                                      // (5), Tri 1 (8), Tri 2 (9) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y5";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 5;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // This check reads default_term_code before the mode flag. If the
                              // default is in the list, the exam is added even in all-periods
                              // mode; otherwise the else-if adds it only in all-periods mode.
                              // Either way a section gets at most one Qtr 2 exam row.
                              if (show_exam)
                              {
                                  if ((default_term_code == HEX2) || (default_term_code == HEX3) || (default_term_code == 5) ||
                                      (default_term_code == 8) || (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Qtr 2 exam row, keyed by QTR2EXAM.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                                  else if (!use_default_term_code)
                                  {
                                      // All-periods mode with a default outside the list: the same
                                      // exam row is added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Quarter 3
                          case 6:
                              if (!use_default_term_code)
                              {
                                  // Quarter 3 row, key suffix Y6 and grade term 6.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y6";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 6;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == 6) ||
                                      (default_term_code == 9) || (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Qtr 3 is shown for HEX4, HEX5, Qtr 3
                                      // (6), Tri 2 (9), TRI3 or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y6";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 6;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // Like Qtr 2, the list is tested first and the mode flag only in the
                              // else-if, so each section gets at most one Qtr 3 exam.
                              if (show_exam)
                              {
                                  if ((default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == 6) ||
                                      (default_term_code == 9) || (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Qtr 3 exam row, keyed by QTR3EXAM.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR3EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR3EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                                  else if (!use_default_term_code)
                                  {
                                      // All-periods mode with a default outside the list: the same
                                      // exam row is added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR3EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 3 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR3EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Quarter 4
                          case 7:
                              if (!use_default_term_code)
                              {
                                  // Quarter 4 row, key suffix Y7 and grade term 7.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y7";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 7;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Qtr 4 is shown for HEX5, HEX6, Qtr 4
                                      // (7), TRI3 or Sem 2.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y7";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 7;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Qtr 4 exam returns to the usual order: the mode flag is
                              // checked first, then the list.
                              if (show_exam)
                              {
                                  if (use_default_term_code)
                                  {
                                      // In default-term mode the Qtr 4 exam uses the same list as
                                      // the Qtr 4 row.
                                      if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Qtr 4 exam row, keyed by QTR4EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR4EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = QTR4EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Qtr 4 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + QTR4EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Qtr 4 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = QTR4EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends scheme 17.
                      break;

                  // Schemes 18 and 19: trimester sections, each split into two hex periods. Tri 1
                  // (8) gives Hex 1 and 2, Tri 2 (9) gives Hex 3 and 4, and the third trimester
                  // (10) gives Hex 5 and 6. Each trimester can add its own exam.
                  case 18:
                  case 19:
                      switch (term_code)
                      {
                          // Tri 1
                          case 8:
                              if (!use_default_term_code)
                              {
                                  // All-periods mode for a Tri 1 section. Hex 1 keyed with the
                                  // literal 11, e.g. "101X3Y11".
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Hex 2 row, keyed with HEX2.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = HEX2;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == 4) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Hex 1 (11), Qtr 1 (4), Tri 1 (8) or Sem
                                      // 1 (2) shows Hex 1 and Hex 2 together as a pair.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 11;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                      // Second hex of the pair, written in the same block as Hex
                                      // 1.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX2;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }

                                  // HEX2 or Qtr 2 (5) shows only the second hex of the first
                                  // trimester.
                                  if ((default_term_code == HEX2) || (default_term_code == 5))
                                  {
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX2;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }

                              // Trimester exams are checked after the hex rows.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 1 exam needs Hex 1 (11), HEX2,
                                  // Qtr 2 (5), Tri 1 (8) or Sem 1 (2). Qtr 1 shows both hexes but
                                  // not this exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 5) ||
                                          (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Tri 1 exam row, keyed by TRI1EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Tri 2
                          case 9:
                              if (!use_default_term_code)
                              {
                                  // All-periods mode for a Tri 2 section: Hex 3 and Hex 4.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Hex 4 row, keyed with HEX4.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = HEX4;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }
                              else
                              {
                                  // Default-term mode. Hex 3 uses literal codes from the table
                                  // above: Qtr 2 (5), Hex 3 (13), Tri 2 (9) or Sem 1 (2).
                                  if ((default_term_code == 5) || (default_term_code == 13) ||
                                      (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX3;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }

                                  // Hex 4 is shown for Qtr 3 (6), Hex 4 (14), Tri 2 (9) or Sem 2
                                  // (3). A Tri 2 default passes both checks and shows both hexes.
                                  if ((default_term_code == 6) || (default_term_code == 14) ||
                                      (default_term_code == 9) || (default_term_code == 3))
                                  {
                                      // Same Hex 4 row as in all-periods mode.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX4;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }

                              // The Tri 2 exam check follows the hex rows.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 2 exam needs HEX3, HEX4, Qtr 3
                                  // (6), Tri 2 (9) or Sem 2 (3).
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX3) || (default_term_code == HEX4) || (default_term_code == 6) ||
                                          (default_term_code == 9) || (default_term_code == 3))
                                      {
                                          // Tri 2 exam row, keyed by TRI2EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Tri 3
                          case 10:
                              if (!use_default_term_code)
                              {
                                  // All-periods mode for a third-trimester section: Hex 5 and Hex
                                  // 6.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                                  // Hex 6 row, keyed with HEX6.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = HEX6;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 6) || (default_term_code == 15) || (default_term_code == HEX6) ||
                                      (default_term_code == 7) || (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. A single check shows both Hex 5 and Hex
                                      // 6 for Qtr 3 (6), Hex 5 (15), HEX6, Qtr 4 (7), TRI3 or Sem
                                      // 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX5;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                      // Second hex of the third-trimester pair, added with Hex 5.
                                      myRow2 = course_table.NewRow();
                                      myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                      myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                      myRow2["CourseSectionTermCode"] = term_code;
                                      myRow2["GradeTermCode"] = HEX6;
                                      myRow2["Period"] = period;
                                      myRow2["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow2);
                                  }
                              }

                              // The Tri 3 exam check follows the hex rows.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 3 exam needs HEX5, HEX6, Qtr 4,
                                  // TRI3 or Sem 2.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Tri 3 exam row, keyed by TRI3EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI3EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 3 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI3EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends schemes 18 and 19. Section terms other than 8, 9 and 10 add nothing.
                      break;

                  // Scheme 20: trimester sections graded once per trimester, where the grade term
                  // equals the section term. Each trimester can add its own exam.
                  case 20:
                      switch (term_code)
                      {
                          // Tri 1
                          case 8:
                              if (!use_default_term_code)
                              {
                                  // Tri 1 row with key suffix Y8 and grade term 8, e.g. "101X3Y8".
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 8;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                                      (default_term_code == 5) || (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Tri 1 is shown for Hex 1 (11), HEX2,
                                      // Qtr 1 (4), Qtr 2 (5), Tri 1 (8) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 8;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The exam check is independent of whether the Tri 1 row was
                              // emitted.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 1 exam needs Hex 1, HEX2, Qtr 2,
                                  // Tri 1 or Sem 1. Qtr 1 shows the row but not the exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 5) ||
                                          (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Tri 1 exam row, keyed by TRI1EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Tri 2
                          case 9:
                              if (!use_default_term_code)
                              {
                                  // Tri 2 row with key suffix Y9 and grade term 9.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y9";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 9;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX3) || (default_term_code == HEX4) || (default_term_code == 5) ||
                                      (default_term_code == 6) || (default_term_code == 9) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Tri 2 is shown for HEX3, HEX4, Qtr 2
                                      // (5), Qtr 3 (6), Tri 2 (9) or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y9";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 9;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Tri 2 exam has its own list.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 2 exam needs HEX3, HEX4, Qtr 3,
                                  // Tri 2 or Sem 2. Qtr 2 shows the row but not the exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX3) || (default_term_code == HEX4) || (default_term_code == 6) ||
                                          (default_term_code == 9) || (default_term_code == 3))
                                      {
                                          // Tri 2 exam row, keyed by TRI2EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Tri 3
                          case 10:
                              if (!use_default_term_code)
                              {
                                  // Third-trimester row. Its grade term and key come from the TRI3
                                  // constant rather than a literal.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 6) ||
                                      (default_term_code == 7) || (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Tri 3 is shown for HEX5, HEX6, Qtr 3
                                      // (6), Qtr 4 (7), TRI3 or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI3;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Tri 3 exam has its own list.
                              if (show_exam)
                              {
                                  // In default-term mode the Tri 3 exam needs HEX5, HEX6, Qtr 4,
                                  // TRI3 or Sem 2. Qtr 3 shows the row without the exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Tri 3 exam row, keyed by TRI3EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI3EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Tri 3 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI3EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends scheme 20.
                      break;

                  // Scheme 21: hex-long sections with term codes 11 to 16. Each gives one row for
                  // its own hex and, with show_exam, that hex's exam. Any other term code adds
                  // nothing.
                  case 21:
                      switch (term_code)
                      {
                          // Hex 1
                          case 11:
                              if (!use_default_term_code)
                              {
                                  // Hex 1 row. Key suffix Y11 with grade term 11, equal to the
                                  // section term.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == 11) || (default_term_code == 4) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Hex 1 is shown for Hex 1 (11), Qtr 1
                                      // (4), Tri 1 (8) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = 11;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // Hex exams are checked after the hex row.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 1 exam uses the same list as the
                                  // Hex 1 row.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == 11) || (default_term_code == 4) ||
                                          (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Hex 1 exam row, keyed by HEX1EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 1 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX1EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX1EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Hex 2
                          case 12:
                              if (!use_default_term_code)
                              {
                                  // Hex 2 row. The case label is the literal 12, while the row
                                  // uses HEX2 for its key and grade term.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX2) || (default_term_code == 4) || (default_term_code == 5) ||
                                      (default_term_code == 8) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Hex 2 is shown for HEX2, Qtr 1 (4), Qtr
                                      // 2 (5), Tri 1 (8) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX2;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Hex 2 exam list is narrower than the row's list.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 2 exam needs HEX2, Qtr 2, Tri 1
                                  // or Sem 1. Qtr 1 shows the row without the exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX2) || (default_term_code == 5) ||
                                          (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Hex 2 exam row, keyed by HEX2EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX2EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 2 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Hex 3
                          case 13:
                              if (!use_default_term_code)
                              {
                                  // Hex 3 row, matched by the literal case 13 and keyed with HEX3.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                      (default_term_code == 9) || (default_term_code == 2))
                                  {
                                      // Default-term mode. Hex 3 is shown for HEX3, Qtr 2 (5), Tri
                                      // 2 (9) or Sem 1 (2).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX3;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Hex 3 exam follows the row.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 3 exam uses the same list as its
                                  // row.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX3) || (default_term_code == 5) ||
                                          (default_term_code == 9) || (default_term_code == 2))
                                      {
                                          // Hex 3 exam row, keyed by HEX3EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX3EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 3 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX3EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Hex 4
                          case 14:
                              if (!use_default_term_code)
                              {
                                  // Hex 4 row, matched by the literal case 14 and keyed with HEX4.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX4) || (default_term_code == 6) ||
                                      (default_term_code == 9) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Hex 4 is shown for HEX4, Qtr 3 (6), Tri
                                      // 2 (9) or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX4;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Hex 4 exam follows the row.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 4 exam uses the same list as its
                                  // row.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX4) || (default_term_code == 6) ||
                                          (default_term_code == 9) || (default_term_code == 3))
                                      {
                                          // Hex 4 exam row, keyed by HEX4EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX4EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 4 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX4EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Hex 5
                          case 15:
                              if (!use_default_term_code)
                              {
                                  // Hex 5 row, matched by the literal case 15 and keyed with HEX5.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX5) || (default_term_code == 6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Hex 5 is shown for HEX5, Qtr 3 (6), Qtr
                                      // 4 (7), TRI3 or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX5;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Hex 5 exam list drops Qtr 3.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 5 exam needs HEX5, Qtr 4, TRI3 or
                                  // Sem 2. Qtr 3 shows the row without the exam.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX5) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Hex 5 exam row, keyed by HEX5EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX5EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 5 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX5EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;

                          // Hex 6
                          case 16:
                              if (!use_default_term_code)
                              {
                                  // Hex 6 row, matched by the literal case 16 and keyed with HEX6.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX6;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                              else
                              {
                                  //see which marking periods we want to show
                                  if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                      (default_term_code == TRI3) || (default_term_code == 3))
                                  {
                                      // Default-term mode. Hex 6 is shown for HEX6, Qtr 4 (7),
                                      // TRI3 or Sem 2 (3).
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX6;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              // The Hex 6 exam follows the row.
                              if (show_exam)
                              {
                                  // In default-term mode the Hex 6 exam uses the same list as its
                                  // row.
                                  if (use_default_term_code)
                                  {
                                      if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                          (default_term_code == TRI3) || (default_term_code == 3))
                                      {
                                          // Hex 6 exam row, keyed by HEX6EXAM.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = HEX6EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                                  else
                                  {
                                      // All-periods mode: the Hex 6 exam is always added.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = HEX6EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }

                              break;
                          default:
                              break;
                      }
                      // Ends scheme 21.
                      break;

                  // Schemes 22 and 24: trimester sections expanded into hex pairs as in schemes 18
                  // and 19, written as if-chains on term_code. The only exam is a year exam on the
                  // third-trimester section.
                  case 22:
                  case 24:
                      // All-periods mode. Exactly one of the three term tests below can match a
                      // given section, so each section adds one hex pair.
                      if (!use_default_term_code)
                      {
                          if (term_code == 8)
                          {
                              // Tri 1 section (8): Hex 1 row, e.g. "101X3Y11".
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 11;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                              // Second hex of the first trimester, keyed with HEX2.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = HEX2;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                          }

                          if (term_code == 9)
                          {
                              // Tri 2 section (9): Hex 3 row.
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = HEX3;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);
                              // Second hex of the second trimester, keyed with HEX4.
                              myRow4 = course_table.NewRow();
                              myRow4["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                              myRow4["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                              myRow4["CourseSectionTermCode"] = term_code;
                              myRow4["GradeTermCode"] = HEX4;
                              myRow4["Period"] = period;
                              myRow4["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow4);
                          }

                          // The third trimester is recognised by comparing term_code with TRI3.
                          if (term_code == TRI3)
                          {
                              // Hex 5 row for the third-trimester section.
                              myRow5 = course_table.NewRow();
                              myRow5["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                              myRow5["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                              myRow5["CourseSectionTermCode"] = term_code;
                              myRow5["GradeTermCode"] = HEX5;
                              myRow5["Period"] = period;
                              myRow5["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow5);
                              // Hex 6 row, the last period of the year.
                              myRow6 = course_table.NewRow();
                              myRow6["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                              myRow6["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                              myRow6["CourseSectionTermCode"] = term_code;
                              myRow6["GradeTermCode"] = HEX6;
                              myRow6["Period"] = period;
                              myRow6["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow6);
                          }
                      }
                      else
                      {
                          //see which marking periods we want to show
                          if ((default_term_code == 11) || (default_term_code == 4) ||
                              (default_term_code == 8) || (default_term_code == 2))
                          {
                              // Default-term mode. Each hex is gated twice: by the default list
                              // and by the section's trimester. Hex 1 needs Hex 1 (11), Qtr 1 (4),
                              // Tri 1 (8) or Sem 1 (2) and a Tri 1 section.
                              if (term_code == 8)
                              {
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 2 needs HEX2, Qtr 1, Qtr 2 (5), Tri 1 or Sem 1, still from a Tri 1
                          // section.
                          if ((default_term_code == HEX2) || (default_term_code == 4) || (default_term_code == 5) ||
                              (default_term_code == 8) || (default_term_code == 2))
                          {
                              if (term_code == 8)
                              {
                                  // Same Hex 2 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 3 needs HEX3, Qtr 2, Tri 2 (9) or Sem 1, from a Tri 2 section.
                          if ((default_term_code == HEX3) || (default_term_code == 5) ||
                              (default_term_code == 9) || (default_term_code == 2))
                          {
                              if (term_code == 9)
                              {
                                  // Same Hex 3 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 4 needs HEX4, Qtr 3 (6), Tri 2 or Sem 2 (3), from a Tri 2 section.
                          if ((default_term_code == HEX4) || (default_term_code == 6) ||
                              (default_term_code == 9) || (default_term_code == 3))
                          {
                              if (term_code == 9)
                              {
                                  // Same Hex 4 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 5 needs HEX5, Qtr 3, Qtr 4 (7), TRI3 or Sem 2, from the
                          // third-trimester section.
                          if ((default_term_code == HEX5) || (default_term_code == 6) || (default_term_code == 7) ||
                              (default_term_code == TRI3) || (default_term_code == 3))
                          {
                              if (term_code == TRI3)
                              {
                                  // Same Hex 5 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 6 needs HEX6, Qtr 4, TRI3 or Sem 2, from the third-trimester
                          // section.
                          if ((default_term_code == HEX6) || (default_term_code == 7) ||
                              (default_term_code == TRI3) || (default_term_code == 3))
                          {
                              if (term_code == TRI3)
                              {
                                  // Same Hex 6 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX6;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }

                      // The year exam comes only from the third-trimester section, so a course
                      // with three trimester sections gets it once.
                      if (show_exam && term_code == TRI3)
                      {
                          // In default-term mode the year exam needs HEX6, Qtr 4 (7), TRI3 or Sem
                          // 2 (3).
                          if (use_default_term_code)
                          {
                              if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Year-exam row under YRtriEXAM, a different code from the
                                  // semester-based YRsemEXAM.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRtriEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              // All-periods mode: the year exam is always added for the
                              // third-trimester section.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = YRtriEXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }

                      // Ends schemes 22 and 24.
                      break;

                  // Schemes 23 and 25: the same hex pairs per trimester as schemes 22 and 24.
                  // Instead of a year exam, each trimester section can add its own trimester exam.
                  case 23:
                  case 25:
                      if (!use_default_term_code)
                      {
                          // All-periods mode for a Tri 1 section: Hex 1 and Hex 2.
                          if (term_code == 8)
                          {
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 11;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                              // Second hex of the first trimester.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = HEX2;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                          }

                          if (term_code == 9)
                          {
                              // Tri 2 section: Hex 3 and Hex 4.
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = HEX3;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);
                              // Second hex of the second trimester.
                              myRow4 = course_table.NewRow();
                              myRow4["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                              myRow4["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                              myRow4["CourseSectionTermCode"] = term_code;
                              myRow4["GradeTermCode"] = HEX4;
                              myRow4["Period"] = period;
                              myRow4["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow4);
                          }

                          if (term_code == TRI3)
                          {
                              // Third-trimester section: Hex 5 and Hex 6.
                              myRow5 = course_table.NewRow();
                              myRow5["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                              myRow5["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                              myRow5["CourseSectionTermCode"] = term_code;
                              myRow5["GradeTermCode"] = HEX5;
                              myRow5["Period"] = period;
                              myRow5["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow5);
                              // Last hex of the year.
                              myRow6 = course_table.NewRow();
                              myRow6["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                              myRow6["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                              myRow6["CourseSectionTermCode"] = term_code;
                              myRow6["GradeTermCode"] = HEX6;
                              myRow6["Period"] = period;
                              myRow6["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow6);
                          }

                          // All-periods mode: the exam for whichever trimester this section
                          // belongs to. At most one of the three tests matches a section.
                          if (show_exam)
                          {
                              if (term_code == 8)
                              {
                                  // Tri 1 exam for a Tri 1 section, keyed by TRI1EXAM.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI1EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              if (term_code == 9)
                              {
                                  // Tri 2 exam for a Tri 2 section, keyed by TRI2EXAM.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = TRI2EXAM;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }

                              if (term_code == TRI3)
                              {
                                  // Tri 3 exam for the third-trimester section, keyed by TRI3EXAM.
                                  myRow3 = course_table.NewRow();
                                  myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                  myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                  myRow3["CourseSectionTermCode"] = term_code;
                                  myRow3["GradeTermCode"] = TRI3EXAM;
                                  myRow3["Period"] = period;
                                  myRow3["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow3);
                              }
                          }
                      }
                      else
                      {
                          // Default-term mode. Hex 1 needs Hex 1 (11), Qtr 1 (4), Tri 1 (8) or Sem
                          // 1 (2) and a Tri 1 section.
                          if ((default_term_code == 11) || (default_term_code == 4) ||
                              (default_term_code == 8) || (default_term_code == 2))
                          {
                              if (term_code == 8)
                              {
                                  // Same Hex 1 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y11";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 11;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 2 needs HEX2, Qtr 1, Qtr 2 (5), Tri 1 or Sem 1 and a Tri 1
                          // section. The Tri 1 exam is nested under it.
                          if ((default_term_code == HEX2) || (default_term_code == 4) || (default_term_code == 5) ||
                              (default_term_code == 8) || (default_term_code == 2))
                          {
                              if (term_code == 8)
                              {
                                  // Same Hex 2 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX2;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX2;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // The Tri 1 exam additionally needs Qtr 2 (5), Tri 1 (8) or Sem
                                  // 1 (2). HEX2 or Qtr 1 shows Hex 2 without the exam.
                                  if (show_exam)
                                  {
                                      if ((default_term_code == 5) || (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Tri 1 exam row in default-term mode.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                              }
                          }

                          // Hex 3 needs HEX3, Qtr 2, Tri 2 (9) or Sem 1 and a Tri 2 section.
                          if ((default_term_code == HEX3) || (default_term_code == 5) ||
                              (default_term_code == 9) || (default_term_code == 2))
                          {
                              if (term_code == 9)
                              {
                                  // Same Hex 3 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Hex 4 needs HEX4, Qtr 3 (6), Tri 2 or Sem 2 (3) and a Tri 2 section.
                          // The Tri 2 exam is nested under it.
                          if ((default_term_code == HEX4) || (default_term_code == 6) ||
                              (default_term_code == 9) || (default_term_code == 3))
                          {
                              if (term_code == 9)
                              {
                                  // Same Hex 4 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX4;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 4";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX4;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // The Tri 2 exam follows the Hex 4 row with no further default
                                  // test.
                                  if (show_exam)
                                  {
                                      // Tri 2 exam row in default-term mode.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }
                          }

                          // Hex 5 needs HEX5, Qtr 3, Qtr 4 (7), TRI3 or Sem 2 and the
                          // third-trimester section.
                          if ((default_term_code == HEX5) || (default_term_code == 6) || (default_term_code == 7) ||
                              (default_term_code == TRI3) || (default_term_code == 3))
                          {
                              if (term_code == TRI3)
                              {
                                  // Same Hex 5 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX5;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 5";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = HEX5;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // The default list and the trimester test are combined in one condition
                          // here. The Tri 3 exam follows the Hex 6 row it guards.
                          if (((default_term_code == HEX6) || (default_term_code == 7) ||
                              (default_term_code == TRI3) || (default_term_code == 3)) && term_code == TRI3)
                          {
                              // Same Hex 6 row as in all-periods mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + HEX6;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Hex 6";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = HEX6;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);

                              // The Tri 3 exam is added whenever Hex 6 is, with no further default
                              // test.
                              if (show_exam)
                              {
                                  // Tri 3 exam row in default-term mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI3EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }
                      
                      // Ends schemes 23 and 25.
                      break;

                  // Scheme 26: trimester sections graded once per trimester, as in scheme 20. The
                  // only exam is a year exam on the third-trimester section.
                  case 26:
                      if (!use_default_term_code)
                      {
                          if (term_code == 8)
                          {
                              // Tri 1 section: one row with grade term 8, key suffix Y8.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 8;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }

                          if (term_code == 9)
                          {
                              // Tri 2 section: one row with grade term 9, key suffix Y9.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y9";
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = 9;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                          }

                          if (term_code == TRI3)
                          {
                              // Third-trimester section: one row keyed and graded with TRI3.
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = TRI3;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);
                          }
                      }
                      else
                      {

                          // Default-term mode. Tri 1 needs Hex 1 (11), HEX2, Qtr 1 (4), Qtr 2 (5),
                          // Tri 1 (8) or Sem 1 (2) and a Tri 1 section.
                          if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                              (default_term_code == 5) || (default_term_code == 8) || (default_term_code == 2))
                          {
                              if (term_code == 8)
                              {
                                  // Same Tri 1 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 8;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Tri 2 needs HEX3, HEX4, Qtr 2, Qtr 3 (6), Tri 2 (9), Sem 1 (2) or Sem
                          // 2 (3) and a Tri 2 section. Both semesters are listed, so either
                          // semester default shows it.
                          if ((default_term_code == HEX3) || (default_term_code == HEX4) || (default_term_code == 5) ||
                              (default_term_code == 6) || (default_term_code == 9) || (default_term_code == 2) ||
                              (default_term_code == 3))
                          {
                              if (term_code == 9)
                              {
                                  // Same Tri 2 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y9";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 9;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }

                          // Tri 3 needs HEX5, HEX6, Qtr 3, Qtr 4 (7), TRI3 or Sem 2 and the
                          // third-trimester section.
                          if ((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 6) ||
                              (default_term_code == 7) || (default_term_code == TRI3) || (default_term_code == 3))
                          {
                              if (term_code == TRI3)
                              {
                                  // Same Tri 3 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI3;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }

                      // The year exam comes only from the third-trimester section.
                      if (show_exam && term_code == TRI3)
                      {
                          // In default-term mode the year exam needs HEX6, Qtr 4 (7), TRI3 or Sem
                          // 2 (3).
                          if (use_default_term_code)
                          {
                              if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Year-exam row under YRtriEXAM.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRtriEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              // All-periods mode: the year exam is always added for the
                              // third-trimester section.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = YRtriEXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }
                      // Ends scheme 26.
                      break;

                  // Scheme 27: trimester sections graded once per trimester, like scheme 26.
                  // Instead of a year exam, each trimester can add its own exam.
                  case 27:
                      if (!use_default_term_code)
                      {
                          if (term_code == 8)
                          {
                              // Tri 1 section: grade term 8, key suffix Y8.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 8;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }

                          if (term_code == 9)
                          {
                              // Tri 2 section: grade term 9, key suffix Y9.
                              myRow2 = course_table.NewRow();
                              myRow2["CourseNumberSection"] = course_number + "X" + section + "Y9";
                              myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                              myRow2["CourseSectionTermCode"] = term_code;
                              myRow2["GradeTermCode"] = 9;
                              myRow2["Period"] = period;
                              myRow2["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow2);
                          }

                          if (term_code == TRI3)
                          {
                              // Third-trimester section, keyed and graded with TRI3.
                              myRow3 = course_table.NewRow();
                              myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                              myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                              myRow3["CourseSectionTermCode"] = term_code;
                              myRow3["GradeTermCode"] = TRI3;
                              myRow3["Period"] = period;
                              myRow3["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow3);
                          }

                          // All-periods mode: one exam matching the section's trimester. At most
                          // one of the three tests matches.
                          if (show_exam)
                          {
                              if (term_code == 8)
                              {
                                  // Tri 1 exam for a Tri 1 section.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI1EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }

                              if (term_code == 9)
                              {
                                  // Tri 2 exam for a Tri 2 section.
                                  myRow2 = course_table.NewRow();
                                  myRow2["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                  myRow2["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                  myRow2["CourseSectionTermCode"] = term_code;
                                  myRow2["GradeTermCode"] = TRI2EXAM;
                                  myRow2["Period"] = period;
                                  myRow2["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow2);
                              }

                              if (term_code == TRI3)
                              {
                                  // Tri 3 exam for the third-trimester section.
                                  myRow3 = course_table.NewRow();
                                  myRow3["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                  myRow3["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                  myRow3["CourseSectionTermCode"] = term_code;
                                  myRow3["GradeTermCode"] = TRI3EXAM;
                                  myRow3["Period"] = period;
                                  myRow3["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow3);
                              }
                          }
                      }
                      else
                      {
                          // Default-term mode. Tri 1 needs Hex 1, HEX2, Qtr 1, Qtr 2, Tri 1 or Sem
                          // 1 and a Tri 1 section. The Tri 1 exam is nested under it.
                          if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == 4) ||
                              (default_term_code == 5) || (default_term_code == 8) || (default_term_code == 2))
                          {
                              if (term_code == 8)
                              {
                                  // Same Tri 1 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y8";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 8;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // The Tri 1 exam additionally needs Qtr 2 (5), Tri 1 (8) or Sem
                                  // 1 (2). Hex 1, HEX2 or Qtr 1 shows the row without the exam.
                                  if (show_exam)
                                  {
                                      if ((default_term_code == 5) || (default_term_code == 8) || (default_term_code == 2))
                                      {
                                          // Tri 1 exam row in default-term mode.
                                          myRow = course_table.NewRow();
                                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI1EXAM;
                                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 1 Exam";
                                          myRow["CourseSectionTermCode"] = term_code;
                                          myRow["GradeTermCode"] = TRI1EXAM;
                                          myRow["Period"] = period;
                                          myRow["GivenIntegrationID"] = given_integration_id;
                                          course_table.Rows.Add(myRow);
                                      }
                                  }
                              }
                          }

                          // Tri 2 needs HEX3, HEX4, Qtr 2, Qtr 3, Tri 2, Sem 1 or Sem 2 and a Tri
                          // 2 section. The exam nested below follows the row.
                          if ((default_term_code == HEX3) || (default_term_code == HEX4) || (default_term_code == 5) ||
                              (default_term_code == 6) || (default_term_code == 9) || (default_term_code == 2) ||
                              (default_term_code == 3))
                          {
                              if (term_code == 9)
                              {
                                  // Same Tri 2 row as in all-periods mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y9";
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = 9;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);

                                  // The Tri 2 exam is added whenever the Tri 2 row is, with no
                                  // further default test.
                                  if (show_exam)
                                  {
                                      // Tri 2 exam row in default-term mode.
                                      myRow = course_table.NewRow();
                                      myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI2EXAM;
                                      myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 2 Exam";
                                      myRow["CourseSectionTermCode"] = term_code;
                                      myRow["GradeTermCode"] = TRI2EXAM;
                                      myRow["Period"] = period;
                                      myRow["GivenIntegrationID"] = given_integration_id;
                                      course_table.Rows.Add(myRow);
                                  }
                              }
                          }

                          // The default list and the trimester test are combined here. Tri 3 needs
                          // HEX5, HEX6, Qtr 3, Qtr 4, TRI3 or Sem 2 and the third-trimester
                          // section.
                          if (((default_term_code == HEX5) || (default_term_code == HEX6) || (default_term_code == 6) ||
                              (default_term_code == 7) || (default_term_code == TRI3) || (default_term_code == 3)) &&
                              term_code == TRI3)
                          {
                              // Same Tri 3 row as in all-periods mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = TRI3;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);

                              // The Tri 3 exam is added whenever the Tri 3 row is.
                              if (show_exam)
                              {
                                  // Tri 3 exam row in default-term mode.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + TRI3EXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Tri 3 Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = TRI3EXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                      }
                      // Ends scheme 27.
                      break;

                  // Scheme 28 does not test term_code. Any section of this scheme gives one Year
                  // row with grade term 17, the same code the method start treats as a year
                  // default. Its exam uses the trimester-based YRtriEXAM.
                  case 28:
                      if (!use_default_term_code)
                      {
                          // Year row with key suffix Y17, e.g. "101X3Y17".
                          myRow = course_table.NewRow();
                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y17";
                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year";
                          myRow["CourseSectionTermCode"] = term_code;
                          myRow["GradeTermCode"] = 17;
                          myRow["Period"] = period;
                          myRow["GivenIntegrationID"] = given_integration_id;
                          course_table.Rows.Add(myRow);
                      }
                      else
                      {
                          if ((default_term_code == 11) || (default_term_code == HEX2) || (default_term_code == HEX3) ||
                              (default_term_code == HEX4) || (default_term_code == HEX5) || (default_term_code == HEX6) ||
                              (default_term_code == 4) || (default_term_code == 5) || (default_term_code == 6) ||
                              (default_term_code == 7) || (default_term_code == 8) || (default_term_code == 9) ||
                              (default_term_code == TRI3) || (default_term_code == 2) || (default_term_code == 3))
                          {
                              // Default-term mode. The Year row is shown for Hex 1, the HEX
                              // constants, Qtr 1 to 4, Tri 1 and 2, TRI3, Sem 1 and 2. A Summer
                              // default (35) hides it.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y17";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 17;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }

                      // Year exam for scheme 28.
                      if (show_exam)
                      {
                          // In default-term mode the year exam needs HEX6, Qtr 4 (7), TRI3 or Sem
                          // 2 (3).
                          if (use_default_term_code)
                          {
                              if ((default_term_code == HEX6) || (default_term_code == 7) ||
                                  (default_term_code == TRI3) || (default_term_code == 3))
                              {
                                  // Year-exam row under YRtriEXAM.
                                  myRow = course_table.NewRow();
                                  myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                                  myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                                  myRow["CourseSectionTermCode"] = term_code;
                                  myRow["GradeTermCode"] = YRtriEXAM;
                                  myRow["Period"] = period;
                                  myRow["GivenIntegrationID"] = given_integration_id;
                                  course_table.Rows.Add(myRow);
                              }
                          }
                          else
                          {
                              // All-periods mode: the year exam is always added.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + YRtriEXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Year Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = YRtriEXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }
                      // Ends scheme 28.
                      break;

                  // Summer
                  case 29:
                      // Scheme 29 does not test term_code. Every section of this scheme gives one
                      // Summer row with grade term 35, key suffix Y35.
                      if (!use_default_term_code)
                      {
                          myRow = course_table.NewRow();
                          myRow["CourseNumberSection"] = course_number + "X" + section + "Y35";
                          myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Summer";
                          myRow["CourseSectionTermCode"] = term_code;
                          myRow["GradeTermCode"] = 35;
                          myRow["Period"] = period;
                          myRow["GivenIntegrationID"] = given_integration_id;
                          course_table.Rows.Add(myRow);
                      }
                      else
                      {
                          // Default-term mode: the Summer row appears only when the default is
                          // Summer (35). Every other default hides it.
                          if (default_term_code == 35)
                          {
                              // Same Summer row as in all-periods mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y35";
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Summer";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = 35;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }

                      // Summer exam, keyed by SUMMEREXAM.
                      if (show_exam)
                      {
                          // In default-term mode only a Summer default shows the exam; in
                          // all-periods mode it is always added. Any other default adds no exam.
                          if (use_default_term_code && default_term_code == 35)
                          {
                              // Summer exam row in default-term mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SUMMEREXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Summer Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = SUMMEREXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                          else if (!use_default_term_code)
                          {
                              // Summer exam row in all-periods mode.
                              myRow = course_table.NewRow();
                              myRow["CourseNumberSection"] = course_number + "X" + section + "Y" + SUMMEREXAM;
                              myRow["CourseSectionName"] = course_name + " - Per " + period + days + " - Summer Exam";
                              myRow["CourseSectionTermCode"] = term_code;
                              myRow["GradeTermCode"] = SUMMEREXAM;
                              myRow["Period"] = period;
                              myRow["GivenIntegrationID"] = given_integration_id;
                              course_table.Rows.Add(myRow);
                          }
                      }
                      // Ends scheme 29.
                      break;
                  // Any other scheme id, including the 0 substituted for a null scheme, adds no
                  // rows for this section.
                  default:
                      break;
              }
          }

          //filter and sort by GradeTermCode
          DataView dv;

          // Only default-term mode gets the term filter. All-periods mode, including year defaults
          // 1 and 17, keeps every row built above.
          if (use_default_term_code)
          {
                  // The current term list for the default term is placed inside the IN (...) below
                  // as it stands, so it must be text the DataView expression parser accepts as a
                  // list.
                  String term_list = ScheduleUtils_thread_safe.GetCurrentTermList(default_term_code);
                  // The view wraps course_table without copying it. The copy happens in ToTable.
                  DataView view = new DataView(course_table);

                  // Tests the section's term code, not the marking period. A row survives only if
                  // its section term is in the current list. For example, if the list were "2, 4",
                  // a Year section with term code 1 would be dropped even though its Year row was
                  // emitted above.
                  string filter = "CourseSectionTermCode IN (" + term_list + ")";
                  view.RowFilter = filter;
                  // Sorts by grade term first, so all rows of one marking period come together.
                  // Within a period, rows go by period number and then display name.
                  view.Sort = "GradeTermCode, Period, CourseSectionName";
                  // ToTable returns a new table holding only the filtered rows in sorted order.
                  return view.ToTable();
          }
          else
          {
              // All-periods mode: a view with no row filter.
              dv = new DataView(course_table);
          }
          // Same sort order as the filtered branch, so both modes return rows grouped by marking
          // period.
          dv.Sort = "GradeTermCode, Period, CourseSectionName";

          // Returns a sorted copy, leaving course_table itself in insertion order.
          return dv.ToTable();
      }
    }

    #endregion

}
