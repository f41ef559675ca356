/*
 * Builds and runs MySQL reports of period attendance, returning a DataTable for one school day or
 * for a range of day numbers. Table names are resolved per school year, and some per year and
 * building. Each query joins ten period code columns and ten reason columns to lookup tables. It
 * keeps only attendance rows where at least one period code is nonzero. The single-day report
 * unions a students-with-contacts query with a students-without-contacts query. For one client
 * number, it then calls GetQuarterTermFromDayNum and PeriodAttendance_CheckAbsentDaysInATerm to
 * flag rows in its MarkRow column. The two date-range reports add a state ID column and a
 * state-reporting filter.
 */
using System;
using System.Data;
using System.Linq;


using SolviVex;
using MySql.Data.MySqlClient;
using DalmeVia;
using static DalmeVia.Utilities;

namespace RalraTo
{
	public partial class Attendance_thread_safe
	{
		/// <summary>
		/// Finds which term with TermCode 4, 5, 6 or 7 contains the date of the given day number.
		/// It joins the year's DayNames table to the building's term-dates table on DayDate lying
		/// between StartDate and EndDate.
		/// </summary>
		public static int GetQuarterTermFromDayNum(int dayNumber, int bldgNum, string yearXXYY, MySqlConnection myConnection)
		{
			// Stays 0 unless exactly one term matches, so 0 means "no single matching term".
			// Callers treat 0 as "skip".
			int termCode = 0;

			// DayNames is resolved per year only, while the term-dates table is resolved per year
			// and building, so bldgNum picks which building's term calendar is searched.
			string day_names_tn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
			string termdates_tn = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);

			string sql = "SELECT td.TermCode";
			sql += " FROM " + termdates_tn + " td";
			sql += " JOIN " + day_names_tn + " d";
			// The BETWEEN is inclusive on both ends, so a day falling exactly on a term's
			// StartDate or EndDate still matches that term.
			sql += " ON d.DayDate BETWEEN td.StartDate AND td.EndDate";
			// TermCode has no alias here; it resolves to td.TermCode as long as DayNames has no
			// column of that name.
			sql += " WHERE d.DayNumber = " + dayNumber.ToString() + " AND TermCode IN(4, 5, 6, 7)";
			sql += ";";

			DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

			// Zero rows (day outside every listed term) and two or more rows (overlapping terms)
			// both leave termCode at 0.
			if (dt.Rows.Count == 1)
			{
				// The value is read as a 16-bit integer and widened to int on return, so term
				// codes must fit in Int16.
				termCode = Convert.ToInt16(dt.Rows[0]["TermCode"]);
			}

			return termCode;
		}

		/// <summary>
		/// Returns one row per student attendance record on the given day that has at least one
		/// nonzero period code. Columns cover student identity, display grade, the first two family
		/// phones, a description and reason line number for each of ten periods, and a MarkRow
		/// flag. For client_number 1923, MarkRow is set to 1 for students returned by the term
		/// absence check.
		/// </summary>
		public static DataTable GetPeriodAttendanceForDayData(
				int client_number,
				string day_number,
				bool show_kindergarten_groups, bool sort_by_grade,
				int dbBldgNum,
				string yearXXYY, MySqlConnection myConnection)
		{
			string fn_studentsYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string tn_pass_99_PeriodAttendance_BBB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, dbBldgNum);
			string tn_pass_99_SysInfo_Reasons_BBB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbBldgNum);
			string fn_contacts = "Contacts";
			string fn_stucontactref = "StuContactRef";
			string fn_contactsphones = "ContactsPhones";
			string tn42_DAYNAMES = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
			string tn20_static_KindergartenGroups = "static_kindergartengroups";
			string tn10_LookupTable = "static_attendanceampmcodes";

			// long.TryParse leaves dayNumberValue at 0 when day_number is not numeric. The query
			// then looks for DayNum = 0 instead of failing.
			long dayNumberValue;
			long.TryParse(day_number, out dayNumberValue);

			// The ORDER BY is appended after the whole UNION, so every column it names must be an
			// output column of both SELECTs. Grade, DisplayGrade, LastName, FirstName and
			// MiddleName all are.
			string sortby_clause = "";
			if(sort_by_grade)
			{
				if(show_kindergarten_groups)
				{
					// In the C# string, '''' is the SQL literal for a single apostrophe. REPLACE
					// strips apostrophes before sorting, so a last name with an apostrophe sorts
					// as if it had none.
					sortby_clause = "ORDER BY Grade, DisplayGrade, REPLACE(LastName, '''', ''), FirstName, MiddleName;";
				}
				else
				{
					sortby_clause = "ORDER BY Grade, REPLACE(LastName, '''', ''), FirstName, MiddleName;";
				}
			}
			else
			{
				sortby_clause = "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
			}

			//for getting the family number, if any
			string fn_studcontactRef_select_for_family_num = "";
			// Derived table used only by the second SELECT of the UNION. For every student, it
			// yields their contact-reference rows that are marked for reports, used and of
			// RecordType 1, including the family reference and family number used for phone
			// lookups.
			fn_studcontactRef_select_for_family_num  = "SELECT scr2.StuRefNum ";
			fn_studcontactRef_select_for_family_num += ", scr2.FamRefNum ";
			fn_studcontactRef_select_for_family_num += ", scr2.FamilyNumber ";
			fn_studcontactRef_select_for_family_num += ", scr2.IsIncludeInMailings ";
			fn_studcontactRef_select_for_family_num += ", scr2.RecordType ";
			fn_studcontactRef_select_for_family_num += ", scr2.IsUsed ";
			fn_studcontactRef_select_for_family_num += "FROM " + fn_studentsYY + "  s2 ";
			fn_studcontactRef_select_for_family_num += "JOIN " + fn_stucontactref + " scr2 ON s2.StuRefNum = scr2.StuRefNum ";
			fn_studcontactRef_select_for_family_num += "WHERE scr2.IsIncludeInReports = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";


			string sql = "";

			// Column list of the first SELECT. The second SELECT below must list the same columns
			// in the same order, or the UNION fails or misaligns data.
			sql = "SELECT s.StudentID "
						+ ", s.StuRefNum "
						+ ", tags.Tag "
						+ ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day "
						+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM "
						+ ", s.LastName "
						+ ", s.FirstName "
						+ ", s.MiddleName "
						+ ", s.Grade ";

			// DisplayGrade maps grade 98 to 'Adult' and grade 0 to the kindergarten group
			// description. Any other grade passes through as text. This expression needs alias x,
			// which is joined only under the same flag, so the two conditionals must stay in step.
			if(show_kindergarten_groups)
			{
				sql += ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade ";
			}
			else
			{
				sql += ", s.Grade AS DisplayGrade ";
			}

			// For each period, an AmPmCode of '0' shows "." and any other code shows its
			// description. If the code has no lookup row, the IF test is NULL and the result is
			// the NULL description.
			sql += ", s.ResidentDistrict " +
						", p1.number AS Phone" +
						", p2.number As WPhone" +
						", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc"
						+ ", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc"
						+ ", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc"
						+ ", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc"
						+ ", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc"
						+ ", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc"
						+ ", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc"
						+ ", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc"
						+ ", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc"
						+ ", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc";

			// Reason columns are empty when the period code is '0' and otherwise hold the matched
			// reason's LineNumber as text, or NULL when no reason row matched.
			sql += ", IF(x1.AmPmCode='0',\"\",CAST(res1.LineNumber AS CHAR)) AS 0_reason"
						+ ", IF(x2.AmPmCode='0',\"\",CAST(res2.LineNumber AS CHAR)) AS 1_reason"
						+ ", IF(x3.AmPmCode='0',\"\",CAST(res3.LineNumber AS CHAR)) AS 2_reason"
						+ ", IF(x4.AmPmCode='0',\"\",CAST(res4.LineNumber AS CHAR)) AS 3_reason"
						+ ", IF(x5.AmPmCode='0',\"\",CAST(res5.LineNumber AS CHAR)) AS 4_reason"
						+ ", IF(x6.AmPmCode='0',\"\",CAST(res6.LineNumber AS CHAR)) AS 5_reason"
						+ ", IF(x7.AmPmCode='0',\"\",CAST(res7.LineNumber AS CHAR)) AS 6_reason"
						+ ", IF(x8.AmPmCode='0',\"\",CAST(res8.LineNumber AS CHAR)) AS 7_reason"
						+ ", IF(x9.AmPmCode='0',\"\",CAST(res9.LineNumber AS CHAR)) AS 8_reason"
						+ ", IF(x10.AmPmCode='0',\"\",CAST(res10.LineNumber AS CHAR)) AS 9_reason"

						//for displaying the "marking rows" for corrective action.
						//  we want to also use this in the student detail window
						+ ", 0 AS MarkRow"
						;

			// The attendance table drives the query. Every other table is LEFT JOINed to it except
			// Contacts, which is an inner JOIN.
			sql += " FROM " + tn_pass_99_PeriodAttendance_BBB + " a "
						+ "LEFT JOIN " + fn_studentsYY + " s ON a.StuRefNum = s.StuRefNum ";
			// Adds alias x only when kindergarten groups are shown, matching the DisplayGrade
			// expression above.
			if(show_kindergarten_groups)
			{
				sql += "LEFT JOIN " + tn20_static_KindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType ";
			}
			// Period columns are zero-based but aliases are one-based: Per03Reason joins res4 and
			// Per03AttendCode joins x4, and both feed the 3_ columns. The scr join keeps only the
			// lowest FamilyNumber among the student's reportable RecordType 1 rows. The inner JOIN
			// to Contacts then limits this half to students with such a row and a matching
			// contact. p1 and p2 take the family's first and second phone by rank then id (LIMIT
			// 0,1 and LIMIT 1,1), so a family with one phone gets a NULL WPhone. The WHERE drops
			// rows whose ten codes are all 0 or unmatched.
			sql += "LEFT JOIN " + tn42_DAYNAMES + " d ON a.DayNum = d.DayNumber  "
						+ "LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY) + " tags ON tags.TagNumber = s.TagNumber "

						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res1 ON a.Per00Reason = res1.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res2 ON a.Per01Reason = res2.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res3 ON a.Per02Reason = res3.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res4 ON a.Per03Reason = res4.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res5 ON a.Per04Reason = res5.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res6 ON a.Per05Reason = res6.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res7 ON a.Per06Reason = res7.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res8 ON a.Per07Reason = res8.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res9 ON a.Per08Reason = res9.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res10 ON a.Per09Reason = res10.LineNumber "

						+ "LEFT JOIN " + tn10_LookupTable + " x1 ON a.Per00AttendCode = x1.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x2 ON a.Per01AttendCode = x2.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x3 ON a.Per02AttendCode = x3.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x4 ON a.Per03AttendCode = x4.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x5 ON a.Per04AttendCode = x5.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x6 ON a.Per05AttendCode = x6.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x7 ON a.Per06AttendCode = x7.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x8 ON a.Per07AttendCode = x8.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x9 ON a.Per08AttendCode = x9.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x10 ON a.Per09AttendCode = x10.AmPmCode "

					+ "LEFT JOIN " + fn_stucontactref + " scr "
						+ "ON s.sturefnum = scr.sturefnum "
						+ "AND scr.recordtype = 1 "
						+ "AND scr.isincludeinreports = 1 "
						+ "AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + fn_stucontactref + " WHERE sturefnum = s.sturefnum AND RecordType = 1 AND IsIncludeInReports = 1 ORDER BY FamilyNumber LIMIT 1) "

					+ "JOIN " + fn_contacts + " c ON scr.famrefnum = c.famrefnum "
					+ "LEFT JOIN " + fn_contactsphones + " p1 ON p1.famrefnum = c.famrefnum AND p1.id=(SELECT id FROM " + fn_contactsphones + " WHERE famrefnum = c.famrefnum ORDER BY `rank`,id LIMIT 0,1) "
					+ "LEFT JOIN " + fn_contactsphones + " p2 ON p2.famrefnum = c.famrefnum AND p2.id=(SELECT id FROM " + fn_contactsphones + " WHERE famrefnum = c.famrefnum ORDER BY `rank`,id LIMIT 1,1) "

						+ "WHERE a.DayNum = " + dayNumberValue.ToString()
						+ " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) ";
			// Because s is compared in WHERE, attendance rows whose StuRefNum has no student row
			// fail these tests and are dropped, despite the LEFT JOIN.
			sql += " AND s.DbBuildingNumber = " + dbBldgNum.ToString();
			sql += " AND s.IncludeInAttendance = 1";

			//QUERY FOR STUDENTS WITHOUT CONTACT INFO
			sql += " UNION "
					+ "SELECT s.StudentID "
						+ ", s.StuRefNum "
						+ ", tags.Tag "
						+ ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day "
						+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM "
						+ ", s.LastName "
						+ ", s.FirstName "
						+ ", s.MiddleName "
						+ ", s.Grade ";

			// Second SELECT of the UNION, repeating the first SELECT's columns for students kept
			// by the NOT IN filter below. UNION without ALL also collapses identical rows across
			// and within both halves.
			if(show_kindergarten_groups)
			{
				sql += ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade ";
			}
			else
			{
				sql += ", s.Grade AS DisplayGrade ";
			}

			// Same phone, code-description and reason expressions as the first SELECT, so the
			// UNION columns line up one to one.
			sql += ", s.ResidentDistrict " +
						", p1.number AS Phone" +
						", p2.number As WPhone" +
						", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc"
						+ ", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc"
						+ ", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc"
						+ ", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc"
						+ ", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc"
						+ ", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc"
						+ ", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc"
						+ ", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc"
						+ ", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc"
						+ ", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc";

			// MarkRow again starts as the constant 0, so both halves can be flagged by the loop
			// after the query runs.
			sql += ", IF(x1.AmPmCode='0',\"\",CAST(res1.LineNumber AS CHAR)) AS 0_reason"
						+ ", IF(x2.AmPmCode='0',\"\",CAST(res2.LineNumber AS CHAR)) AS 1_reason"
						+ ", IF(x3.AmPmCode='0',\"\",CAST(res3.LineNumber AS CHAR)) AS 2_reason"
						+ ", IF(x4.AmPmCode='0',\"\",CAST(res4.LineNumber AS CHAR)) AS 3_reason"
						+ ", IF(x5.AmPmCode='0',\"\",CAST(res5.LineNumber AS CHAR)) AS 4_reason"
						+ ", IF(x6.AmPmCode='0',\"\",CAST(res6.LineNumber AS CHAR)) AS 5_reason"
						+ ", IF(x7.AmPmCode='0',\"\",CAST(res7.LineNumber AS CHAR)) AS 6_reason"
						+ ", IF(x8.AmPmCode='0',\"\",CAST(res8.LineNumber AS CHAR)) AS 7_reason"
						+ ", IF(x9.AmPmCode='0',\"\",CAST(res9.LineNumber AS CHAR)) AS 8_reason"
						+ ", IF(x10.AmPmCode='0',\"\",CAST(res10.LineNumber AS CHAR)) AS 9_reason"

						//for displaying the "marking rows" for corrective action.
						//  we want to also use this in the student detail window
						+ ", 0 AS MarkRow"
						;

			// Same driving table and kindergarten join rule as the first SELECT, including the
			// pairing with the DisplayGrade flag.
			sql += " FROM " + tn_pass_99_PeriodAttendance_BBB + " a "
						+ "LEFT JOIN " + fn_studentsYY + " s ON a.StuRefNum = s.StuRefNum ";
			if(show_kindergarten_groups)
			{
				sql += "LEFT JOIN " + tn20_static_KindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType ";
			}
			// Reason and code joins repeat the same period-to-alias mapping. The contact lookup
			// here goes through derived table c instead of the inner Contacts join, so a missing
			// contact does not remove the student. Phones p1 and p2 are chosen by rank then id
			// from c's family reference.
			sql += "LEFT JOIN " + tn42_DAYNAMES + " d ON a.DayNum = d.DayNumber  "
						+ "LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY) + " tags ON tags.TagNumber = s.TagNumber "

						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res1 ON a.Per00Reason = res1.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res2 ON a.Per01Reason = res2.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res3 ON a.Per02Reason = res3.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res4 ON a.Per03Reason = res4.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res5 ON a.Per04Reason = res5.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res6 ON a.Per05Reason = res6.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res7 ON a.Per06Reason = res7.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res8 ON a.Per07Reason = res8.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res9 ON a.Per08Reason = res9.LineNumber "
						+ "LEFT JOIN " + tn_pass_99_SysInfo_Reasons_BBB + " res10 ON a.Per09Reason = res10.LineNumber "

						+ "LEFT JOIN " + tn10_LookupTable + " x1 ON a.Per00AttendCode = x1.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x2 ON a.Per01AttendCode = x2.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x3 ON a.Per02AttendCode = x3.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x4 ON a.Per03AttendCode = x4.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x5 ON a.Per04AttendCode = x5.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x6 ON a.Per05AttendCode = x6.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x7 ON a.Per06AttendCode = x7.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x8 ON a.Per07AttendCode = x8.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x9 ON a.Per08AttendCode = x9.AmPmCode "
						+ "LEFT JOIN " + tn10_LookupTable + " x10 ON a.Per09AttendCode = x10.AmPmCode "

						+ "LEFT JOIN ( " + fn_studcontactRef_select_for_family_num + ") c ON s.StuRefNum = c.StuRefNum "
						+ "LEFT JOIN " + fn_contactsphones + " p1 ON p1.famrefnum = c.famrefnum AND p1.id=(SELECT id FROM " + fn_contactsphones + " WHERE famrefnum = c.famrefnum ORDER BY `rank`,id LIMIT 0,1) "
						+ "LEFT JOIN " + fn_contactsphones + " p2 ON p2.famrefnum = c.famrefnum AND p2.id=(SELECT id FROM " + fn_contactsphones + " WHERE famrefnum = c.famrefnum ORDER BY `rank`,id LIMIT 1,1) "

						+ "WHERE a.DayNum = " + dayNumberValue.ToString()
						+ " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) ";
						// Same building and include-in-attendance filters as the first half,
						// applied to this half only, since each SELECT of a UNION has its own
						// WHERE.
						sql += " AND s.DbBuildingNumber = " + dbBldgNum.ToString();
						sql += " AND s.IncludeInAttendance = 1";
						// Limits this half to students with no reportable RecordType 1
						// contact-reference row. Together with the first half's inner join, this
						// splits students between the two SELECTs.
						sql += " AND s.StuRefNum NOT IN(SELECT StuRefNum FROM " + fn_stucontactref + " WHERE RecordType = 1 AND IsIncludeInReports = 1) ";
						// The sort clause ends with a semicolon and is the last text in the
						// statement.
						sql += " " + sortby_clause;


			// The query runs once on the caller's open connection. The DataTable comes back before
			// any MarkRow changes.
			DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

			// Extra flagging runs only for this one client number. All other clients get MarkRow 0
			// on every row.
			if(client_number == 1923)
			{
				// Convert.ToInt32 throws FormatException for a non-numeric day_number, unlike the
				// TryParse used for the query above.
				int termCode = GetQuarterTermFromDayNum(Convert.ToInt32(day_number), dbBldgNum, yearXXYY, myConnection);

				if (termCode != 0)
				{
					// The mode value 6 is passed through unchanged to
					// PeriodAttendance_CheckAbsentDaysInATerm. Its returned table must have a
					// StuRefNum column for the Select filter below.
					int mode = 6;
					DataTable dtdOverAbsentStudents = PeriodAttendance_CheckAbsentDaysInATerm(termCode, mode, dbBldgNum, yearXXYY, myConnection);

					// For each result row, checks whether its student appears in the absence-check
					// table. With n result rows, this runs n DataTable.Select scans.
					for (int x = 0; x < dt.Rows.Count; x++)
					{
						string stuRefNum = dt.Rows[x]["StuRefNum"].ToString();

						// The filter is built as "StuRefNum = <value>" with no quotes, so it
						// compares as a number. An empty StuRefNum would make the filter
						// expression invalid.
						if (dtdOverAbsentStudents.Select("StuRefNum = " + stuRefNum).Length > 0)
						{
							// Assigns the string "1", which the DataTable converts to MarkRow's
							// column type.
							dt.Rows[x]["MarkRow"] = "1";
						}
					}

					// Commits the MarkRow edits so every row reads as Unchanged, and callers see
					// no pending modifications.
					dt.AcceptChanges();
				}
			}

			return dt;
		}



		/// <summary>
		/// Returns attendance rows for the building between two day numbers, inclusive, with a
		/// StateId column and reason descriptors. Only students marked for attendance and for state
		/// reporting are included, and at least one period code must be nonzero. The StateId
		/// expression and an extra fragment both come from getStateIDColumn called with "NE".
		/// </summary>
		public static DataTable GetPeriodAttendanceForDateRange_NE(
			string from_day_number,
			string to_day_number,
			int bldgNum,
			string yearXXYY,
			MySqlConnection myConnection)
		{
			string studsYYtn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string perattmbldgtn = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);
			string daynamestn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
			string kindergrptype = "static_kindergartengroups";
			string lookuptable = "static_attendanceampmcodes";
			string reasonstn = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);

			// This report always sorts by apostrophe-stripped last name, then first and middle
			// name, with no grade grouping.
			string orderby = "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

			// Unparseable bounds become 0. For example, from "abc" to "12" covers days 0 through
			// 12, and a non-numeric to_day gives an upper bound of 0.
			long fromDayValue;
			long.TryParse(from_day_number, out fromDayValue);
			long toDayValue;
			long.TryParse(to_day_number, out toDayValue);

			// getStateIDColumn returns the SQL expression placed in the select list as StateId.
			// Its out value is spliced between the last join and WHERE, so whatever it holds must
			// be valid SQL in that spot.
			string lastparamrow = string.Empty;
			string whereClauseExtra = DalmeVia.Utilities.getStateIDColumn("NE", out lastparamrow);

			// Kindergarten join x is always present here, so DisplayGrade always maps grade 98 to
			// 'Adult' and grade 0 to the group description. The n_descriptor columns show the
			// matched reason's Descriptor, or "" when the period code is '0'. For from 10 to 12,
			// rows for days 10, 11 and 12 are returned.
			DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
				"SELECT s.StudentID " 
						+ ", s.StuRefNum "
						+ ", " + whereClauseExtra + " as StateId "
						+ ", s.BuildingNumber "
						+ ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day "
						+ ", DATE_FORMAT(DayDate, '%m/%d/%Y') AS Date "
						+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM "
						+ ", s.Grade "
						+ ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
						+ ", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc"
						+ ", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc"
						+ ", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc"
						+ ", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc"
						+ ", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc"
						+ ", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc"
						+ ", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc"
						+ ", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc"
						+ ", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc"
						+ ", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc"
						+ ", IF(x1.AmPmCode='0',\"\",CAST(res1.Descriptor AS CHAR)) AS 0_descriptor"
						+ ", IF(x2.AmPmCode='0',\"\",CAST(res2.Descriptor AS CHAR)) AS 1_descriptor"
						+ ", IF(x3.AmPmCode='0',\"\",CAST(res3.Descriptor AS CHAR)) AS 2_descriptor"
						+ ", IF(x4.AmPmCode='0',\"\",CAST(res4.Descriptor AS CHAR)) AS 3_descriptor"
						+ ", IF(x5.AmPmCode='0',\"\",CAST(res5.Descriptor AS CHAR)) AS 4_descriptor"
						+ ", IF(x6.AmPmCode='0',\"\",CAST(res6.Descriptor AS CHAR)) AS 5_descriptor"
						+ ", IF(x7.AmPmCode='0',\"\",CAST(res7.Descriptor AS CHAR)) AS 6_descriptor"
						+ ", IF(x8.AmPmCode='0',\"\",CAST(res8.Descriptor AS CHAR)) AS 7_descriptor"
						+ ", IF(x9.AmPmCode='0',\"\",CAST(res9.Descriptor AS CHAR)) AS 8_descriptor"
						+ ", IF(x10.AmPmCode='0',\"\",CAST(res10.Descriptor AS CHAR)) AS 9_descriptor "

						+ "FROM " + perattmbldgtn + " a "
						+ "LEFT JOIN " + studsYYtn + " s ON a.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + kindergrptype + " x ON s.KindergartenGroup = x.KindergartenGroupType "
						+ "LEFT JOIN " + daynamestn + " d ON a.DayNum = d.DayNumber  "

						+ "LEFT JOIN " + reasonstn + " res1 ON a.Per00Reason = res1.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res2 ON a.Per01Reason = res2.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res3 ON a.Per02Reason = res3.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res4 ON a.Per03Reason = res4.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res5 ON a.Per04Reason = res5.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res6 ON a.Per05Reason = res6.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res7 ON a.Per06Reason = res7.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res8 ON a.Per07Reason = res8.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res9 ON a.Per08Reason = res9.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res10 ON a.Per09Reason = res10.LineNumber "

						+ "LEFT JOIN " + lookuptable + " x1 ON a.Per00AttendCode = x1.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x2 ON a.Per01AttendCode = x2.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x3 ON a.Per02AttendCode = x3.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x4 ON a.Per03AttendCode = x4.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x5 ON a.Per04AttendCode = x5.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x6 ON a.Per05AttendCode = x6.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x7 ON a.Per06AttendCode = x7.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x8 ON a.Per07AttendCode = x8.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x9 ON a.Per08AttendCode = x9.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x10 ON a.Per09AttendCode = x10.AmPmCode "

						+ lastparamrow
						
						+ "WHERE a.DayNum >= " + fromDayValue.ToString() 
						+ " AND a.DayNum <= " + toDayValue.ToString()

						+ " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) "
						+ "AND s.DbBuildingNumber = " + bldgNum.ToString() + " "

						+ " AND s.IncludeInAttendance = 1 " +

						// I'm now adding the filter for students that aren't state reportable (NE PIMS Benchmark)
						"AND s.IsIncludeInStateReporting = 1 " +
						orderby
					, myConnection);


			// The DataTable is returned exactly as the query produced it, with no post-processing.
			return dt;

		}


		

		/// <summary>
		/// Same date-range report as the NE version, called with "IA" for the state ID column and
		/// extra fragment. In place of reason descriptors, it returns per-period n_exempt flags
		/// from IsExemptFromTruancy. The exclusions parameter does not appear in the query built
		/// here.
		/// </summary>
		public static DataTable GetPeriodAttendanceForDateRange_IA(
			string from_day_number,
			string to_day_number,
			int bldgNum,
			string exclusions,
			string yearXXYY,
			MySqlConnection myConnection)
		{
			string studsYYtn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string perattmbldgtn = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);
			string daynamestn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
			string kindergrptype = "static_kindergartengroups";
			string lookuptable = "static_attendanceampmcodes";
			string reasonstn = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);

			// Same fixed name-only ordering as the NE report.
			string orderby = "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

			// As in the NE report, non-numeric bounds parse to 0 and the day range is inclusive on
			// both ends.
			long fromDayValue;
			long.TryParse(from_day_number, out fromDayValue);
			long toDayValue;
			long.TryParse(to_day_number, out toDayValue);

			// The "IA" argument selects which state ID expression and extra join text
			// getStateIDColumn returns. Both are used exactly as in the NE report.
			string lastparamrow = string.Empty;
			string whereClauseExtra = DalmeVia.Utilities.getStateIDColumn("IA", out lastparamrow);


			// The exempt columns use ifnull(..., 0), so a period with no matching reason row reads
			// 0. Unlike the NE descriptors, they are not blanked when the period code is '0'.
			DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
				"SELECT s.StudentID "
						+ ", s.StuRefNum "
						+ ", " + whereClauseExtra + " as StateId "
						+ ", s.BuildingNumber "

						+ ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day "
						+ ", DATE_FORMAT(DayDate, '%m/%d/%Y') AS Date "
						+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM "
						+ ", s.Grade "
						+ ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
						
						+ ", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc"
						+ ", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc"
						+ ", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc"
						+ ", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc"
						+ ", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc"
						+ ", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc"
						+ ", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc"
						+ ", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc"
						+ ", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc"
						+ ", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc"
						
						+ ", ifnull(res1.IsExemptFromTruancy, 0) AS 0_exempt"
						+ ", ifnull(res2.IsExemptFromTruancy, 0) AS 1_exempt"
						+ ", ifnull(res3.IsExemptFromTruancy, 0) AS 2_exempt"
						+ ", ifnull(res4.IsExemptFromTruancy, 0) AS 3_exempt"
						+ ", ifnull(res5.IsExemptFromTruancy, 0) AS 4_exempt"
						+ ", ifnull(res6.IsExemptFromTruancy, 0) AS 5_exempt"
						+ ", ifnull(res7.IsExemptFromTruancy, 0) AS 6_exempt"
						+ ", ifnull(res8.IsExemptFromTruancy, 0) AS 7_exempt"
						+ ", ifnull(res9.IsExemptFromTruancy, 0) AS 8_exempt"
						+ ", ifnull(res10.IsExemptFromTruancy, 0) AS 9_exempt "

						+ "FROM " + perattmbldgtn + " a "
						+ "LEFT JOIN " + studsYYtn + " s ON a.StuRefNum = s.StuRefNum "
						+ "LEFT JOIN " + kindergrptype + " x ON s.KindergartenGroup = x.KindergartenGroupType "
						+ "LEFT JOIN " + daynamestn + " d ON a.DayNum = d.DayNumber  "

						+ "LEFT JOIN " + reasonstn + " res1 ON a.Per00Reason = res1.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res2 ON a.Per01Reason = res2.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res3 ON a.Per02Reason = res3.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res4 ON a.Per03Reason = res4.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res5 ON a.Per04Reason = res5.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res6 ON a.Per05Reason = res6.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res7 ON a.Per06Reason = res7.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res8 ON a.Per07Reason = res8.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res9 ON a.Per08Reason = res9.LineNumber "
						+ "LEFT JOIN " + reasonstn + " res10 ON a.Per09Reason = res10.LineNumber "

						+ "LEFT JOIN " + lookuptable + " x1 ON a.Per00AttendCode = x1.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x2 ON a.Per01AttendCode = x2.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x3 ON a.Per02AttendCode = x3.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x4 ON a.Per03AttendCode = x4.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x5 ON a.Per04AttendCode = x5.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x6 ON a.Per05AttendCode = x6.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x7 ON a.Per06AttendCode = x7.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x8 ON a.Per07AttendCode = x8.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x9 ON a.Per08AttendCode = x9.AmPmCode "
						+ "LEFT JOIN " + lookuptable + " x10 ON a.Per09AttendCode = x10.AmPmCode "

						+ lastparamrow

						+ "WHERE a.DayNum >= " + fromDayValue.ToString()
						+ " AND a.DayNum <= " + toDayValue.ToString()

						+ " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) "
						+ "AND s.DbBuildingNumber = " + bldgNum.ToString() + " "

						+ " AND s.IncludeInAttendance = 1 " +

						// I'm now adding the filter for students that aren't state reportable (IA PIMS Benchmark)
						"AND s.IsIncludeInStateReporting = 1 " +

						orderby
					, myConnection);


			// Returns the query's DataTable unchanged, ordered by the name-only sort clause.
			return dt;
		}

	}
}
