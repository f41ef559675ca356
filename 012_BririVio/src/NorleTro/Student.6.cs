/*
 * Creates or adjusts a student's enrollment-history row for a school year and returns the
 * student's last such row. A separate routine stamps Marss rows with a building number. Each
 * LoadEnrollmentRecord variant reads the history rows in SequenceID then EntryDate order. With no
 * rows it inserts a first row with SequenceID 1. With a single placeholder row it moves the
 * EntryDate to the first attended day in the attendance table, turned into a date through the
 * LoadDayDates table. The variants that take a MySqlConnection run everything on that connection
 * for an explicit yearXXYY. The others use TelmeLio.DataAccess, pick current-year or next-year
 * tables from current_year, and read the session's schoolSpecsYear where a year string is needed.
 * After any write the same SELECT is run again, so the returned one-row table reflects the change.
 */
using System;
using System.Data;
using SolviVex;
using DalmeVia;
using System.Linq;
using System.Web;
using Telerik.Web.UI;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using PrireTia;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.ComponentModel.DataAnnotations;
using PrinoTec;




namespace NorleTro
{
    public partial class Student: Student_thread_safe
    {
        /// <summary>
        /// Turns a string into a MySQL string literal: it is escaped with MySqlHelper.EscapeString
        /// and wrapped in single quotes, and a null value becomes the empty literal ''.
        /// Caller-supplied strings such as the reference number, building number and user name go
        /// into the SQL text through here. Table names and day numbers are concatenated directly.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
        }

        /// <summary>
        /// Thread-safe variant: all table names are built for the given yearXXYY, and every query,
        /// the day-date lookup and the event helpers use myConnection. It returns a table holding
        /// only the student's last history row, or an empty table with no columns when no row can
        /// be read back, even after the insert.
        /// </summary>
        public static DataTable LoadEnrollmentRecord_WI(string StuRefNum, string dbBldgNum, string login_user, string yearXXYY, string state, bool IsRalvoBexRealTimeEnabledClient, MySqlConnection myConnection)
        {
			// The attendance view supplies the AM/PM codes used to pick the entry day, and the
			// enrollment-history table is the one that is read, inserted into or updated.
			string Att_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
			string Stu_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string EnrlHist_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);
            
			DataTable retDataTable = new DataTable();

            // DateRange maps DayNumber to DayDate for the year. It dates a newly inserted row and
            // translates the chosen day number into an EntryDate.
            DataTable DateRange = LoadDayDates(yearXXYY, myConnection);

            string edate = "";
            string strSql = "";
			// The ORDER BY makes the last row the highest SequenceID, then the latest EntryDate.
			// The same text is run again at the end to choose the row to return.
			strSql += "SELECT * FROM " + EnrlHist_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum);
            strSql += " ORDER BY SequenceID ASC, EntryDate ASC;";
            DataTable EnrHistDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

            //Some students dont have an aditional record in the EnrlHist table.  Instead their enroll history record has null entry & exit info
            //Also if the first day is not "in school" then update the entry date to a day with an attendance code in school.
            if (EnrHistDataTable.Rows.Count == 1 && EnrHistDataTable.Rows[0]["EntryCode"].ToString() == "0" && EnrHistDataTable.Rows[0]["ExitCode"].ToString() == "0")
            {
				// Placeholder case: exactly one row whose EntryCode and ExitCode both read as "0".
				// The school-day bounds come from the first row of the building-0 admin table for
				// this year, and an empty admin table makes Rows[0] throw.
				string Admin_TableBld = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
				DataTable SchoolDates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + Admin_TableBld + ";", myConnection);
                int first_school_day = Convert.ToInt32(SchoolDates.Rows[0]["FirstSchoolDayNumber"]);
                int last_school_day = Convert.ToInt32(SchoolDates.Rows[0]["LastSchoolDayNumber"]);

                // Attendance is limited to the school-day range and sorted by DayNumber, so the
                // loop below meets days in calendar order.
                DataTable a_and_pCode = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + Att_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " AND DayNumber BETWEEN " + first_school_day + " AND " + last_school_day + " ORDER BY DayNumber;", myConnection);
                
                int dayNum = first_school_day; //Initialize to the first day of school
                // Picks the first day on which neither AmCode nor PmCode is "5". Example: rows
                // (10, AM "5", PM "1") and (11, AM "1", PM "1") give dayNum 11. With no rows, or a
                // "5" on every row, dayNum stays first_school_day.
                if (a_and_pCode.Rows.Count > 0)
                {
                    string amCode = "";
                    string pmCode = "";
                    for (int i = 0; i < a_and_pCode.Rows.Count; i++)
                    {
                        amCode = a_and_pCode.Rows[i]["AmCode"].ToString();
                        pmCode = a_and_pCode.Rows[i]["PmCode"].ToString();
                        if (amCode != "5" && pmCode != "5")
                        {
                            dayNum = Convert.ToInt32(a_and_pCode.Rows[i]["DayNumber"]);
                            break;
                        }
                    }
                }


                string dataAndComma = "";
                string entry_Date = "";
                // DataTable.Select filters DateRange by the chosen day number. With no match the
                // EntryDate is set to NULL rather than left unchanged. In this branch edate holds
                // the bare date and the quotes are added in entry_Date.
                DataRow[] rows = DateRange.Select("DayNumber = " + dayNum);
                if (rows.Length > 0)
                {
                    edate = rows[0]["DayDate"].ToString();
                    entry_Date = " EntryDate = '" + edate + "'";
                }
                else
                {
                    entry_Date = " EntryDate=NULL";
                }
                dataAndComma += entry_Date;
                // entry_Date is set on both branches, so this update always runs in the
                // placeholder case. Its WHERE clause matches on StuRefNum only, which here covers
                // the single existing row.
                if (dataAndComma.Length > 0)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + EnrlHist_TableBld + " SET " + dataAndComma + " , UpdateUsername = " + QuoteSqlValue(login_user) + " , UpdateDate = NOW() WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + ";", myConnection);
                }
            }
            else if (EnrHistDataTable.Rows.Count < 1)
            {
                // No rows at all: the new row is dated to DateRange's first row, not to the first
                // school day. edate carries its own quotes here so the bare NULL keyword can be
                // used when DateRange is empty.
                if (DateRange.Rows.Count > 0)
                {
                    edate = "'" + DateRange.Rows[0]["DayDate"].ToString() + "'";
                }
                else
                {
                    edate = "NULL";

                }

                string entryCode = "";
                    entryCode = "0";

                // Inserts SequenceID 1 with EntryCode '0' and ExitCode 0. These are the values the
                // placeholder test above looks for, so a later call for this student takes the
                // entry-date adjustment path.
                DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + EnrlHist_TableBld + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,UpdateUsername,UpdateDate,CreationDate) VALUES ( " + QuoteSqlValue(StuRefNum) + ",1 , " + QuoteSqlValue(dbBldgNum) + " ,'" + entryCode + "' ,0 ," + edate + " ,NULL , " + QuoteSqlValue(login_user) + " ,NOW() ,NOW());", myConnection);

                // An RalvoBex real-time event is raised only when a record was inserted here.
                // Adjusting the entry date of an existing placeholder raises none.
                if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum, yearXXYY, state, IsRalvoBexRealTimeEnabledClient, myConnection) == true)
                {
					string stateId = Utilities.GetStateIdFromRefNum(myConnection, StuRefNum, yearXXYY, state);
					RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "StudentSchoolAssociation", true, stateId, StuRefNum, login_user, yearXXYY, "Edit Day Names (Enrollment History Initialization): ");
                }
            }

            // The history is read again so the returned row includes whatever was just inserted or
            // updated.
            EnrHistDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

            if (EnrHistDataTable.Rows.Count > 0)
            {
                // Clone copies only the schema, and ImportRow then adds the last row in
                // SequenceID, EntryDate order. Example: rows with SequenceID 1 and 2 return only
                // the SequenceID 2 row.
                retDataTable = EnrHistDataTable.Clone();
                retDataTable.ImportRow(EnrHistDataTable.Rows[EnrHistDataTable.Rows.Count - 1]);
            }
            return retDataTable;
        }

		/// <summary>
		/// Session-based variant of the overload above with the same steps and return value.
		/// current_year true reads the current-year tables and false the next-year tables, and
		/// every query goes through TelmeLio.DataAccess with no explicit connection.
		/// </summary>
		public static DataTable LoadEnrollmentRecord_WI(string StuRefNum, string dbBldgNum, bool current_year, string login_user)
		{
			Lic_Specs_thread_safe.SchoolSpecsData Lic_SchoolSpecsData = Lic_Specs.CurrentBuildingSpecs();
			string tempdisttype = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

			string Att_TableBld = "";
			string Stu_TableBld = "";
			string EnrlHist_TableBld = "";

			// The table set chosen here decides which year's history is created or adjusted.
			// LoadDayDates below gets the same flag, so the day dates belong to the same year.
			if (current_year)
			{
				Att_TableBld = SqlTableDefinitions.GetAYearTablename("Attendance_View");
				Stu_TableBld = SqlTableDefinitions.GetAYearTablename("Students");
				EnrlHist_TableBld = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
			}
			else
			{
				Att_TableBld = SqlTableDefinitions.GetANextYearTablename("Attendance_View");
				Stu_TableBld = SqlTableDefinitions.GetANextYearTablename("Students");
				EnrlHist_TableBld = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistory_WI");
			}

			DataTable retDataTable = new DataTable();

			DataTable DateRange = LoadDayDates(current_year);



			string edate = "";
			string strSql = "";
			strSql += "SELECT * FROM " + EnrlHist_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum);
			strSql += " ORDER BY SequenceID ASC, EntryDate ASC;";
			DataTable EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			//Some students dont have an aditional record in the EnrlHist table.  Instead their enroll history record has null entry & exit info
			//Also if the first day is not "in school" then update the entry date to a day with an attendance code in school.
			if (EnrHistDataTable.Rows.Count == 1 && EnrHistDataTable.Rows[0]["EntryCode"].ToString() == "0" && EnrHistDataTable.Rows[0]["ExitCode"].ToString() == "0")
			{
				// Placeholder test as above: one row with EntryCode and ExitCode both "0". The
				// first and last school day numbers bound the attendance search, and an empty
				// admin table makes Rows[0] throw.
				string Admin_TableBld = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
				DataTable SchoolDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + Admin_TableBld + ";");
				int first_school_day = Convert.ToInt32(SchoolDates.Rows[0]["FirstSchoolDayNumber"]);
				int last_school_day = Convert.ToInt32(SchoolDates.Rows[0]["LastSchoolDayNumber"]);

				// Ordered by DayNumber within the school-day range, so the first qualifying row is
				// the earliest attended day.
				DataTable a_and_pCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + Att_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " AND DayNumber BETWEEN " + first_school_day + " AND " + last_school_day + " ORDER BY DayNumber;");

				int dayNum = first_school_day; //Initialize to the first day of school
				if (a_and_pCode.Rows.Count > 0)
				{
					string amCode = "";
					string pmCode = "";
					for (int i = 0; i < a_and_pCode.Rows.Count; i++)
					{
						amCode = a_and_pCode.Rows[i]["AmCode"].ToString();
						pmCode = a_and_pCode.Rows[i]["PmCode"].ToString();
						if (amCode != "5" && pmCode != "5")
						{
							dayNum = Convert.ToInt32(a_and_pCode.Rows[i]["DayNumber"]);
							break;
						}
					}
				}


				string dataAndComma = "";
				string entry_Date = "";
				// The chosen day number is turned into a date through DateRange, and a number with
				// no date sets EntryDate to NULL.
				DataRow[] rows = DateRange.Select("DayNumber = " + dayNum);
				if (rows.Length > 0)
				{
					edate = rows[0]["DayDate"].ToString();
					entry_Date = " EntryDate = '" + edate + "'";
				}
				else
				{
					entry_Date = " EntryDate=NULL";
				}
				dataAndComma += entry_Date;
				if (dataAndComma.Length > 0)
				{
					TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + EnrlHist_TableBld + " SET " + dataAndComma + " , UpdateUsername = " + QuoteSqlValue(login_user) + " , UpdateDate = NOW() WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + ";");
				}
			}
			else if (EnrHistDataTable.Rows.Count < 1)
			{
				// Empty history: the new row is dated to DateRange's first row, or to NULL when
				// the date table is empty.
				if (DateRange.Rows.Count > 0)
				{
					edate = "'" + DateRange.Rows[0]["DayDate"].ToString() + "'";
				}
				else
				{
					edate = "NULL";

				}

				string entryCode = "";
				entryCode = "0";

				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + EnrlHist_TableBld + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,UpdateUsername,UpdateDate,CreationDate) VALUES ( " + QuoteSqlValue(StuRefNum) + ",1 , " + QuoteSqlValue(dbBldgNum) + " ,'" + entryCode + "' ,0 ," + edate + " ,NULL , " + QuoteSqlValue(login_user) + " ,NOW() ,NOW());");
			

				//By definition we are in a building's database at this point. 
				//Get a false connection to the client side (not the data warehouse)
				if (current_year == true && Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum) == true)
				{
					// Only reached for a current-year insert of a student the RalvoBex check
					// accepts. The year string is the last two digits of the session year and of
					// the following year: 2023 gives "2324", and 2099 gives "9900".
					short WeChange_schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
					string year = $"{WeChange_schoolSpecsYear % 100:00}{(WeChange_schoolSpecsYear + 1) % 100:00}";

					// The connection object is built from the DataAccess connection string because
					// both helpers take a connection argument. The state is passed as "WI".
					MySqlConnection falseConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
					string StateStudentId_ = DalmeVia.Utilities.GetStateIdFromRefNum(falseConnection, StuRefNum, year, "WI");

					RalvoBexEvents.LogRalvoBexStudentEvent_realTime(falseConnection, "UPDATE", "StudentSchoolAssociation", true, StateStudentId_, StuRefNum, login_user, year, "Edit Day Names (Enrollment History Initialization): ");

				}
			}

			// Read again so the returned last row reflects any insert or update above.
			EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			if (EnrHistDataTable.Rows.Count > 0)
			{
				// Only the final row in SequenceID, EntryDate order is copied into the returned
				// table.
				retDataTable = EnrHistDataTable.Clone();
				retDataTable.ImportRow(EnrHistDataTable.Rows[EnrHistDataTable.Rows.Count - 1]);
			}
			return retDataTable;
		}

        /// <summary>
        /// Thread-safe variant with a different row shape. It reads the first school day before
        /// anything else, and a new row gets EntryCode '100', a NULL ExitCode and a
        /// DistrictOfResidence. A placeholder is one row with EntryCode "100" and an empty
        /// ExitCode.
        /// </summary>
        public static DataTable LoadEnrollmentRecord_NE(string StuRefNum, string dbBldgNum, string login_user, string yearXXYY, string state, bool IsRalvoBexRealTimeEnabledClient, MySqlConnection myConnection)
        {

			string Att_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
			string Stu_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
			string EnrlHist_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", yearXXYY);
			

            DataTable retDataTable = new DataTable();
            DataTable DateRange = LoadDayDates(yearXXYY, myConnection);
			// The first school day serves both branches: it dates a new row and is the fallback
			// entry day for a placeholder. An empty admin table makes Rows[0] throw before any
			// history is read.
			string Admin_TableBld = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
			DataTable SchoolDates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + Admin_TableBld + ";", myConnection);
			int first_school_day = Convert.ToInt32(SchoolDates.Rows[0]["FirstSchoolDayNumber"]);

			string edate = "";
			string strSql = "";
			strSql += "SELECT * FROM " + EnrlHist_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum);
			strSql += " ORDER BY SequenceID ASC, EntryDate ASC;";
			DataTable EnrHistDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

			//Determine if there are no current enroll hist records
			if(EnrHistDataTable.Rows.Count < 1)
            {
				// A new row is dated to the first school day's DayDate rather than DateRange's
				// first row. A day number with no date gives NULL.
				DataRow[] rows = DateRange.Select("DayNumber = " + first_school_day);
				if (rows.Length > 0)
				{
					edate = "'" + rows[0]["DayDate"].ToString() + "'";
				}
				else
				{
					edate = "NULL";
				}

				string entryCode = "";
					entryCode = "100";
				string districtOfResidence = Common_thread_safe.GetLeaId(myConnection, yearXXYY).ToString(); //In current implementation this is the current year's district because it's the autocreate.

				// ExitCode is written as SQL NULL, and DataRow.ToString reads it back as "". That
				// empty value is what the placeholder test below checks, so a second call takes
				// the adjustment path.
				DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + EnrlHist_TableBld + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,DistrictOfResidence,UpdateUsername,UpdateDate,CreationDate) VALUES ( " + QuoteSqlValue(StuRefNum) + ",1 , " + QuoteSqlValue(dbBldgNum) + " ,'" + entryCode + "' ,NULL ," + edate + " ,NULL , '" + districtOfResidence + "' , " + QuoteSqlValue(login_user) + " ,NOW() ,NOW());", myConnection);
				if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum, yearXXYY, state, IsRalvoBexRealTimeEnabledClient, myConnection) == true)
				{
					string StateStudentId_ = Utilities.GetStateIdFromRefNum(myConnection, StuRefNum, yearXXYY, "WI");

					RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "StudentSchoolAssociation", true, StateStudentId_, StuRefNum, login_user, yearXXYY, "Edit Day Names (Enrollment History Initialization): ");

					
				}
			}
			else if (EnrHistDataTable.Rows.Count == 1 && EnrHistDataTable.Rows[0]["EntryCode"].ToString() == "100" && EnrHistDataTable.Rows[0]["ExitCode"].ToString() == "")
			{
				// Placeholder case. This attendance query has no day-number bounds, so an attended
				// day numbered before first_school_day can be chosen. With no attended day the
				// first school day is kept.
				DataTable a_and_pCode = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + Att_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " ORDER BY DayNumber;", myConnection);

				int dayNum = first_school_day; //Initialize to the first day of school
				// The first row with no "5" in either half wins. For example, day 3 (AM "5")
				// followed by day 4 (both "2") gives 4.
				if (a_and_pCode.Rows.Count > 0)
				{
					string amCode = "";
					string pmCode = "";
					for (int i = 0; i < a_and_pCode.Rows.Count; i++)
					{
						amCode = a_and_pCode.Rows[i]["AmCode"].ToString();
						pmCode = a_and_pCode.Rows[i]["PmCode"].ToString();
						if (amCode != "5" && pmCode != "5")
						{
							dayNum = Convert.ToInt32(a_and_pCode.Rows[i]["DayNumber"]);
							break;
						}
					}
				}


				string dataAndComma = "";
				string entry_Date = "";
				// The chosen day becomes the EntryDate through DateRange, and a missing match sets
				// it to NULL.
				DataRow[] rows = DateRange.Select("DayNumber = " + dayNum);
				if (rows.Length > 0)
				{
					edate = rows[0]["DayDate"].ToString();
					entry_Date = " EntryDate = '" + edate + "'";
				}
				else
				{
					entry_Date = " EntryDate=NULL";
				}
				dataAndComma += entry_Date;
				if (dataAndComma.Length > 0)
				{
					DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + EnrlHist_TableBld + " SET " + dataAndComma + " , UpdateUsername = " + QuoteSqlValue(login_user) + " , UpdateDate = NOW() WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + ";", myConnection);
				}
			}


			// The history is read again, and only its last row is returned, or an empty table with
			// no columns if nothing exists.
			EnrHistDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSql, myConnection);

			if (EnrHistDataTable.Rows.Count > 0)
			{
				retDataTable = EnrHistDataTable.Clone();
				retDataTable.ImportRow(EnrHistDataTable.Rows[EnrHistDataTable.Rows.Count - 1]);
			}
			return retDataTable;
		}

		/// <summary>
		/// Session-based variant of the overload above. The year comes from the session's
		/// schoolSpecsYear, and current_year chooses between that year's tables and district and
		/// the following year's.
		/// </summary>
		public static DataTable LoadEnrollmentRecord_NE(string StuRefNum, string dbBldgNum, bool current_year, string login_user)
		{
			// Reading HttpContext.Current.Session means this overload needs an active request.
			// Example: 2023 gives year_XXYY "2324".
			short WeChange_schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
			string year_XXYY = $"{WeChange_schoolSpecsYear % 100:00}{(WeChange_schoolSpecsYear + 1) % 100:00}";


			Lic_Specs_thread_safe.SchoolSpecsData Lic_SchoolSpecsData = Lic_Specs.CurrentBuildingSpecs();
			string tempdisttype = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

			string Att_TableBld = "";
			string Stu_TableBld = "";
			string EnrlHist_TableBld = "";
			string districtOfResidence = "";

			// current_year true uses year_XXYY table names and GetLeaId for the session year.
			// Otherwise the next-year table names and GetLeaId for the session year plus one are
			// used, so 2023 gives a district lookup for 2023 or 2024.
			if (current_year)
			{
				Att_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", year_XXYY);
				Stu_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_XXYY);
				EnrlHist_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", year_XXYY);
				districtOfResidence = Common.GetLeaId((int)WeChange_schoolSpecsYear).ToString(); //In current implementation this is the current year's district because it's the autocreate.
			}
			else
			{
				Att_TableBld = SqlTableDefinitions.GetANextYearTablename("Attendance_View");
				Stu_TableBld = SqlTableDefinitions.GetANextYearTablename("Students");
				EnrlHist_TableBld = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistory_NE");
				districtOfResidence = Common.GetLeaId(WeChange_schoolSpecsYear + 1).ToString(); //In current implementation will always be next year's district because we only do this at rollover to next year.
			}

			DataTable retDataTable = new DataTable();
			DataTable DateRange = LoadDayDates(current_year);
			string Admin_TableBld = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
			// The first school day is read before the history, as in the thread-safe variant. It
			// dates new rows and is the placeholder fallback day.
			DataTable SchoolDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + Admin_TableBld + ";");
			int first_school_day = Convert.ToInt32(SchoolDates.Rows[0]["FirstSchoolDayNumber"]);

			Lic_SchoolSpecsData = Lic_Specs.CurrentBuildingSpecs();
			long.Parse(Lic_SchoolSpecsData.lic_ClientNum.ToString());

			string edate = "";
			string strSql = "";
			strSql += "SELECT * FROM " + EnrlHist_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum);
			strSql += " ORDER BY SequenceID ASC, EntryDate ASC;";
			DataTable EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			//Determine if there are no current enroll hist records
			if (EnrHistDataTable.Rows.Count < 1)
			{
				// Empty history: the new row is dated to the first school day, or to NULL when
				// DateRange has no such day.
				DataRow[] rows = DateRange.Select("DayNumber = " + first_school_day);
				if (rows.Length > 0)
				{
					edate = "'" + rows[0]["DayDate"].ToString() + "'";
				}
				else
				{
					edate = "NULL";
				}

				string entryCode = "";
				entryCode = "100";

				// The new row stores the district chosen above for the current or next year, with
				// EntryCode '100' and a NULL ExitCode.
				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + EnrlHist_TableBld + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,DistrictOfResidence,UpdateUsername,UpdateDate,CreationDate) VALUES ( " + QuoteSqlValue(StuRefNum) + ",1 , " + QuoteSqlValue(dbBldgNum) + " ,'" + entryCode + "' ,NULL ," + edate + " ,NULL , '" + districtOfResidence + "' , " + QuoteSqlValue(login_user) + " ,NOW() ,NOW());");
				// RalvoBex events are raised only for current-year inserts.
				if (current_year == true)
				{
					if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum) == true)
					{
						// A connection object from the DataAccess connection string is handed to
						// the state-id lookup and the event logger, together with the
						// session-derived year string.
						MySqlConnection falseConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
						string StateStudentId_ = DalmeVia.Utilities.GetStateIdFromRefNum(falseConnection, StuRefNum, year_XXYY, "NE");
						RalvoBexEvents.LogRalvoBexStudentEvent_realTime(falseConnection, "UPDATE", "StudentSchoolAssociation", true, StateStudentId_, StuRefNum, login_user, year_XXYY, "Edit Day Names (Enrollment History Initialization): ");

					}
				}
			}
			else if (EnrHistDataTable.Rows.Count == 1 && EnrHistDataTable.Rows[0]["EntryCode"].ToString() == "100" && EnrHistDataTable.Rows[0]["ExitCode"].ToString() == "")
			{
				// This attendance query is unbounded, as in the thread-safe variant. Ordering by
				// DayNumber makes the first qualifying row the earliest attended day.
				DataTable a_and_pCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + Att_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " ORDER BY DayNumber;");

				int dayNum = first_school_day; //Initialize to the first day of school
				if (a_and_pCode.Rows.Count > 0)
				{
					string amCode = "";
					string pmCode = "";
					for (int i = 0; i < a_and_pCode.Rows.Count; i++)
					{
						amCode = a_and_pCode.Rows[i]["AmCode"].ToString();
						pmCode = a_and_pCode.Rows[i]["PmCode"].ToString();
						if (amCode != "5" && pmCode != "5")
						{
							dayNum = Convert.ToInt32(a_and_pCode.Rows[i]["DayNumber"]);
							break;
						}
					}
				}


				string dataAndComma = "";
				string entry_Date = "";
				// A day number missing from DateRange sets EntryDate to NULL; otherwise the bare
				// date is quoted here.
				DataRow[] rows = DateRange.Select("DayNumber = " + dayNum);
				if (rows.Length > 0)
				{
					edate = rows[0]["DayDate"].ToString();
					entry_Date = " EntryDate = '" + edate + "'";
				}
				else
				{
					entry_Date = " EntryDate=NULL";
				}
				dataAndComma += entry_Date;
				if (dataAndComma.Length > 0)
				{
					TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + EnrlHist_TableBld + " SET " + dataAndComma + " , UpdateUsername = " + QuoteSqlValue(login_user) + " , UpdateDate = NOW() WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + ";");
				}
			}


			// The history is read again so the returned last row reflects the insert or update.
			EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			if (EnrHistDataTable.Rows.Count > 0)
			{
				retDataTable = EnrHistDataTable.Clone();
				retDataTable.ImportRow(EnrHistDataTable.Rows[EnrHistDataTable.Rows.Count - 1]);
			}
			return retDataTable;
		}

		/// <summary>
		/// Follows the session-based overload above step for step, reading and writing the
		/// EnrollmentHistory_IL tables instead.
		/// </summary>
		public static DataTable LoadEnrollmentRecord_IL(string StuRefNum, string dbBldgNum, bool current_year, string login_user)
		{
			short WeChange_schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
			string year_XXYY = $"{WeChange_schoolSpecsYear % 100:00}{(WeChange_schoolSpecsYear + 1) % 100:00}";


			Lic_Specs_thread_safe.SchoolSpecsData Lic_SchoolSpecsData = Lic_Specs.CurrentBuildingSpecs();
			string tempdisttype = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

			string Att_TableBld = "";
			string Stu_TableBld = "";
			string EnrlHist_TableBld = "";
			string districtOfResidence = "";

			// The flag chooses between current-year tables with the session-year district and
			// next-year tables with the district for the session year plus one.
			if (current_year)
			{
				Att_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", year_XXYY);
				Stu_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_XXYY);
				EnrlHist_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_IL", year_XXYY);
				districtOfResidence = Common.GetLeaId((int)WeChange_schoolSpecsYear).ToString(); //In current implementation this is the current year's district because it's the autocreate.
			}
			else
			{
				Att_TableBld = SqlTableDefinitions.GetANextYearTablename("Attendance_View");
				Stu_TableBld = SqlTableDefinitions.GetANextYearTablename("Students");
				EnrlHist_TableBld = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistory_IL");
				districtOfResidence = Common.GetLeaId(WeChange_schoolSpecsYear + 1).ToString(); //In current implementation will always be next year's district because we only do this at rollover to next year.
			}

			DataTable retDataTable = new DataTable();
			DataTable DateRange = LoadDayDates(current_year);
			string Admin_TableBld = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
			// The first school day dates a new row and is the fallback entry day for a
			// placeholder. An empty admin table makes Rows[0] throw.
			DataTable SchoolDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + Admin_TableBld + ";");
			int first_school_day = Convert.ToInt32(SchoolDates.Rows[0]["FirstSchoolDayNumber"]);

			Lic_SchoolSpecsData = Lic_Specs.CurrentBuildingSpecs();
			long.Parse(Lic_SchoolSpecsData.lic_ClientNum.ToString());

			string edate = "";
			string strSql = "";
			strSql += "SELECT * FROM " + EnrlHist_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum);
			strSql += " ORDER BY SequenceID ASC, EntryDate ASC;";
			DataTable EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			//Determine if there are no current enroll hist records
			if (EnrHistDataTable.Rows.Count < 1)
			{
				// Empty history: the new row gets EntryCode '100', a NULL ExitCode, the first
				// school day's date (or NULL) and the district chosen above.
				DataRow[] rows = DateRange.Select("DayNumber = " + first_school_day);
				if (rows.Length > 0)
				{
					edate = "'" + rows[0]["DayDate"].ToString() + "'";
				}
				else
				{
					edate = "NULL";
				}

				string entryCode = "";
				entryCode = "100";

				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + EnrlHist_TableBld + "(StuRefNum,SequenceID,DbBuildingNumber,EntryCode,ExitCode,EntryDate,ExitDate,DistrictOfResidence,UpdateUsername,UpdateDate,CreationDate) VALUES ( " + QuoteSqlValue(StuRefNum) + ",1 , " + QuoteSqlValue(dbBldgNum) + " ,'" + entryCode + "' ,NULL ," + edate + " ,NULL , '" + districtOfResidence + "' , " + QuoteSqlValue(login_user) + " ,NOW() ,NOW());");
				// RalvoBex events are raised only for current-year inserts.
				if (current_year == true)
				{
					if (Common_thread_safe.IsInterestingRalvoBexStudent(StuRefNum) == true)
					{
						// For a current-year insert, a connection object built from the DataAccess
						// connection string is passed to the state-id lookup and the logger along
						// with year_XXYY.
						MySqlConnection falseConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
						string StateStudentId_ = DalmeVia.Utilities.GetStateIdFromRefNum(falseConnection, StuRefNum, year_XXYY, "NE");
						RalvoBexEvents.LogRalvoBexStudentEvent_realTime(falseConnection, "UPDATE", "StudentSchoolAssociation", true, StateStudentId_, StuRefNum, login_user, year_XXYY, "Edit Day Names (Enrollment History Initialization): ");

					}
				}
			}
			else if (EnrHistDataTable.Rows.Count == 1 && EnrHistDataTable.Rows[0]["EntryCode"].ToString() == "100" && EnrHistDataTable.Rows[0]["ExitCode"].ToString() == "")
			{
				// Placeholder case: one row with EntryCode "100" and ExitCode reading as "".
				// Attendance is unbounded and ordered by DayNumber.
				DataTable a_and_pCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AmCode, PmCode FROM " + Att_TableBld + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " ORDER BY DayNumber;");

				int dayNum = first_school_day; //Initialize to the first day of school
				if (a_and_pCode.Rows.Count > 0)
				{
					string amCode = "";
					string pmCode = "";
					for (int i = 0; i < a_and_pCode.Rows.Count; i++)
					{
						amCode = a_and_pCode.Rows[i]["AmCode"].ToString();
						pmCode = a_and_pCode.Rows[i]["PmCode"].ToString();
						if (amCode != "5" && pmCode != "5")
						{
							dayNum = Convert.ToInt32(a_and_pCode.Rows[i]["DayNumber"]);
							break;
						}
					}
				}


				string dataAndComma = "";
				string entry_Date = "";
				// The chosen day number is turned into a date through DateRange, and a missing
				// match sets EntryDate to NULL.
				DataRow[] rows = DateRange.Select("DayNumber = " + dayNum);
				if (rows.Length > 0)
				{
					edate = rows[0]["DayDate"].ToString();
					entry_Date = " EntryDate = '" + edate + "'";
				}
				else
				{
					entry_Date = " EntryDate=NULL";
				}
				dataAndComma += entry_Date;
				if (dataAndComma.Length > 0)
				{
					TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + EnrlHist_TableBld + " SET " + dataAndComma + " , UpdateUsername = " + QuoteSqlValue(login_user) + " , UpdateDate = NOW() WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + ";");
				}
			}


			// The history is read again and only its last row is returned.
			EnrHistDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

			if (EnrHistDataTable.Rows.Count > 0)
			{
				retDataTable = EnrHistDataTable.Clone();
				retDataTable.ImportRow(EnrHistDataTable.Rows[EnrHistDataTable.Rows.Count - 1]);
			}
			return retDataTable;
		}

		/// <summary>
		/// Sets DbBuildingNumber on every Marss row whose student's Students row is in building
		/// dbBldgNum, for the school year that starts in year_as_of_fall. Matching rows are found
		/// by one join and then updated one statement at a time on myConnection.
		/// </summary>
		public static void MARSS_DefaultBuildingNumber(short year_as_of_fall, string dbBldgNum, MySqlConnection myConnection)
		{
			// Example: year_as_of_fall 2023 gives "2324", and both table names are resolved for
			// that year.
			string year_XXYY = $"{year_as_of_fall % 100:00}{(year_as_of_fall + 1) % 100:00}";

			string Mar_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", year_XXYY);
			string Stu_TableBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_XXYY);

			// The join on StuRefNum limits the work to students whose Students row holds
			// dbBldgNum. The Marss rows' own building number is not checked, so rows that already
			// hold dbBldgNum are written again.
			DataTable ret_Table = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT m.StuRefNum , m.SequenceID FROM " + Mar_TableBld + " m JOIN " + Stu_TableBld + " s ON m.StuRefNum = s.StuRefNum WHERE s.DbBuildingNumber = " + QuoteSqlValue(dbBldgNum) + ";", myConnection);
			for (int i = 0; i < ret_Table.Rows.Count; i++)
			{
				string stuRefNum = ret_Table.Rows[i]["StuRefNum"].ToString();
				string sequenceID = ret_Table.Rows[i]["SequenceID"].ToString();
				// Each update targets one Marss row by its SequenceID and StuRefNum from the
				// selected row. There is one RunNonQueryTransaction call per row, so nothing is
				// written when no student matches.
				DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + Mar_TableBld + "  SET DbBuildingNumber = " + QuoteSqlValue(dbBldgNum) + " WHERE SequenceID = " + sequenceID + " AND StuRefNum = " + stuRefNum + ";", myConnection);
			}
		}
    }
}
