/*
 * Builds a lunch-balance table of at most one row for one student, as seen by one family contact.
 * It picks the account a deposit would go to (the family balance found through the student's
 * RecordType 7 link, this family's own balance, or the student's own balance) and fills in online
 * payment settings when AllowOnlinePaymentsForSelectedYear permits the school year. LoadLunchData
 * first reads the family's access rows, then calls ContactIsLunchContact and LoadLunchStudent for
 * the fallback cases. LoadCustomerPaymentData looks up a stored customer payment ID for payment
 * type 0 or 1, checks it through LoadCustomerPaymentMethods and clears it in Contacts when it is
 * not valid. Every query is built by concatenation on the caller's connection, with string values
 * passed through QuoteSqlValue.
 */
using System;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Web.UI;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using SolviVex;
using OnlinePayments;

namespace CallaVio
{
	public partial class ParentCommon
	{
		/// <summary>
		/// Returns a table with the twelve string columns below. It is empty when the family has no
		/// qualifying access rows, when the student is not among them, or when the HasLunchAccess
		/// path finds other than one RecordType 7 row; otherwise it holds exactly one row.
		/// </summary>
		public static DataTable LoadLunchData(string StuRefNum, Int32 bldgNum, string famRefNum, Int16 yearAsOfFall, string current_school_yearXXYY, MySqlConnection myConnection)
		{
			// Picks the student table for the school year given as an XXYY string, so the join
			// only sees students enrolled that year.
			string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
			string studContRefTable = ("StuContactRef");
			string famRefNumDepositAccount = "";

			// Every column is typed as string and every value is stored with ToString, so callers
			// must parse balances, fees and flags; bool.ToString gives "True" or "False".
			DataTable lunchBalances = new DataTable();
			DataColumn dc;
			DataRow dr;

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "StuRefNum";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "FamRefNum";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "FamRefNumDepositAccount";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "IsStudentAccount";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "LunchBalance";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "IsAllowOnlinePayment";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "private_key";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "public_key";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "ConvenienceFeePecent";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "ConvenienceFeeFlat";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "MinDepositAmount";
			lunchBalances.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "MaxDepositAmount";
			lunchBalances.Columns.Add(dc);

			// One row is created up front and filled by whichever branch runs. After it is added,
			// the payment block further down keeps writing to the same DataRow reference, so those
			// values land in the table too.
			dr = lunchBalances.NewRow();

			// Family rows qualify in three ways: a RecordType 7 link, a RecordType 1 link for a
			// student who has no RecordType 7 link at all, or a RecordType 1 link with
			// HasLunchAccess = 1.
			DataTable dtLunchAccess = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber , scr.FamRefNum , scr.RecordType , scr.HasLunchAccess FROM " + studentTable + " s JOIN " + studContRefTable + " scr ON s.StuRefNum = scr.StuRefNum WHERE (scr.RecordType = 7 AND scr.FamRefNum = " + QuoteSqlValue(famRefNum) + ") OR (scr.StuRefNum NOT IN (SELECT StuRefNum FROM " + studContRefTable + " WHERE RecordType = 7) AND scr.RecordType = 1 AND scr.FamRefNum = " + QuoteSqlValue(famRefNum) + ") OR (scr.RecordType = 1 AND scr.HasLunchAccess = 1 AND scr.FamRefNum = " + QuoteSqlValue(famRefNum) + ");", myConnection);

			if (dtLunchAccess.Rows.Count > 0)
			{
				DataTable dtLunchBalance = null;
				// Only the first matching row's HasLunchAccess is read, even when the student
				// matches under several record types.
				DataRow[] foundRows = dtLunchAccess.Select("StuRefNum = " + StuRefNum);
				if (foundRows.Length > 0)
				{
					bool hasLunchAccess = Convert.ToBoolean(foundRows[0]["HasLunchAccess"]);
					// Computed on every pass but only consulted when HasLunchAccess is false.
					bool isLunchContact = ContactIsLunchContact(StuRefNum, famRefNum, current_school_yearXXYY, myConnection);

					if (hasLunchAccess)
					{
						//This parent is the student's lunch contact. Figure out the student's and the contact's fam ref num so that you can figure out the account balances.
						DataTable studentFamRecord = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + studContRefTable + " WHERE StuRefNum = " + QuoteSqlValue(StuRefNum) + " AND RecordType = 7;", myConnection);

						// The deposit account is the family that holds the student's RecordType 7
						// link; zero or several such links leave the table empty.
						if (studentFamRecord.Rows.Count == 1)
						{
							famRefNumDepositAccount = studentFamRecord.Rows[0]["FamRefNum"].ToString();
							//Pre 2016 and all lunches were in contact lunch balance to get it for the student's family rather than the contact.
							if (yearAsOfFall < 2016)
							{
								// Before the 2016 school year, balances were kept per contact, so
								// the contact balance of the linked family is read; the code
								// assumes it returns at least one row.
								dtLunchBalance = SelroTro.Lunch.GetContactLunchBalance(famRefNumDepositAccount, current_school_yearXXYY, myConnection);
								dr[("FamRefNumDepositAccount")] = famRefNumDepositAccount;
								dr["StuRefNum"] = StuRefNum;
								dr["famRefNum"] = famRefNum;
								// The balance belongs to a family account, not the student, so
								// this is stored as "False".
								dr["IsStudentAccount"] = false.ToString();
								dr["LunchBalance"] = dtLunchBalance.Rows[0]["Balance"].ToString();
								lunchBalances.Rows.Add(dr);
							}
							else
							{
								dtLunchBalance = SelroTro.Lunch.GetFamilyLunchBalance(famRefNumDepositAccount, current_school_yearXXYY, myConnection);
								dr[("FamRefNumDepositAccount")] = famRefNumDepositAccount;
								dr["StuRefNum"] = StuRefNum;
								dr["famRefNum"] = famRefNum;
								dr["IsStudentAccount"] = false.ToString();
								dr["LunchBalance"] = dtLunchBalance.Rows[0]["Balance"].ToString();
								lunchBalances.Rows.Add(dr);
							}
						}
					}
					else if (isLunchContact)
					{
						//Since 2016, the student's contact might be the lunch contact instead. (e.g. Spouse) Pre 2016 and all lunches were in contact lunch balance to get it for the student's family rather than the contact.
						if (yearAsOfFall < 2016)
						{
							// This family holds the RecordType 7 link itself, so its own FamRefNum
							// serves as the deposit account.
							dtLunchBalance = SelroTro.Lunch.GetContactLunchBalance(famRefNum, current_school_yearXXYY, myConnection);
							dr[("FamRefNumDepositAccount")] = famRefNum;
							dr["StuRefNum"] = StuRefNum;
							dr["famRefNum"] = famRefNum;
							dr["IsStudentAccount"] = false.ToString();
							dr["LunchBalance"] = dtLunchBalance.Rows[0]["Balance"].ToString();
							lunchBalances.Rows.Add(dr);
						}
						else
						{
							dtLunchBalance = SelroTro.Lunch.GetFamilyLunchBalance(famRefNum, current_school_yearXXYY, myConnection);
							dr[("FamRefNumDepositAccount")] = famRefNum;
							dr["StuRefNum"] = StuRefNum;
							dr["famRefNum"] = famRefNum;
							dr["IsStudentAccount"] = false.ToString();
							dr["LunchBalance"] = dtLunchBalance.Rows[0]["Balance"].ToString();
							lunchBalances.Rows.Add(dr);
						}
					}
					else
					{
						//No one has contact access to an actual contact lunch balance. Enable the student to deposit for themself.
						DataTable dtStudentLunchBalance = null;
						// Fallback when the contact neither has lunch access nor is the lunch
						// contact: the student's own balance is used, and LoadLunchStudent turns a
						// missing balance into 0.00.
						dtStudentLunchBalance = LoadLunchStudent(StuRefNum, famRefNum, current_school_yearXXYY, myConnection);

						dr[("FamRefNumDepositAccount")] = famRefNum;
						dr["StuRefNum"] = StuRefNum;
						dr["famRefNum"] = famRefNum;
						dr["IsStudentAccount"] = true.ToString();
						dr["LunchBalance"] = dtStudentLunchBalance.Rows[0]["StudentBalance"].ToString();
						lunchBalances.Rows.Add(dr);
					}

					// Guards the case where the HasLunchAccess path added no row, so payment
					// columns are only set on a row that is in the table.
					if (lunchBalances.Rows.Count > 0)
					{
						// Payment type 0 is the one LoadCustomerPaymentData maps to the lunch
						// customer column, and AllowOnlinePaymentsForSelectedYear uses it to check
						// lunch transactions.
						if (OnlinePayments.ZENRETIXPayments.GetIsEnabled(myConnection, 0))
						{
							if (AllowOnlinePaymentsForSelectedYear(0, yearAsOfFall, myConnection))
							{
								OnlinePayments.ZENRETIXPayments.PaymentSettings oPayInfo = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(myConnection, 0);
								dr[("IsAllowOnlinePayment")] = true.ToString();
								dr["private_key"] = oPayInfo.private_key.ToString();
								dr["public_key"] = oPayInfo.public_key.ToString();
								dr["ConvenienceFeePecent"] = oPayInfo.ConvenienceFeePecent.ToString();
								dr["ConvenienceFeeFlat"] = oPayInfo.ConvenienceFeeFlat.ToString();
								dr["MinDepositAmount"] = oPayInfo.MinDepositAmount.ToString();
								dr["MaxDepositAmount"] = oPayInfo.MaxDepositAmount.ToString();
							}
							else
							{
								// When payment is not allowed, only the flag is set; the key, fee
								// and deposit-limit columns stay DBNull.
								dr[("IsAllowOnlinePayment")] = false.ToString();
							}
						}
						else
						{
							dr[("IsAllowOnlinePayment")] = false.ToString();
						}
					}
				}
			}
			return lunchBalances;
		}

		/// <summary>
		/// Returns true when the year's student table joined to StuContactRef has any RecordType 7
		/// row linking this student to this family.
		/// </summary>
		protected static bool ContactIsLunchContact(string StuRefNum, string FamRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
		{
			bool isLunchContact = false;

			string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
			string studContRefTable = ("StuContactRef");

			// The inner join also requires the student to exist in that year's student table;
			// otherwise the result is false.
			DataTable dtLunchAccess = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber FROM " + studentTable + " s JOIN " + studContRefTable + " scr ON s.StuRefNum = scr.StuRefNum WHERE s.StuRefNum = " + QuoteSqlValue(StuRefNum) + " AND (scr.RecordType = 7 AND scr.FamRefNum = " + QuoteSqlValue(FamRefNum) + ") GROUP BY scr.StuRefNum;", myConnection);

			if (dtLunchAccess.Rows.Count > 0)
			{
				isLunchContact = true;
			}
			return isLunchContact;
		}

		/// <summary>
		/// Returns the student's details and lunch balance for the year. Left joins keep the
		/// student row even when there is no balance or contact link, with the balance cast to
		/// DECIMAL(10,2) and defaulted to 0.00.
		/// </summary>
		protected static DataTable LoadLunchStudent(string StuRefNum, string famRefNum, string current_school_yearXXYY, MySqlConnection myConnection)
		{
			string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
			string studentLunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchBalance_View", current_school_yearXXYY);
			string studContRefTable = ("StuContactRef");

			// A null HasLunchAccess is reported as 'FALSE', other values as 'true' or 'false';
			// StudentBalance is the column LoadLunchData reads.
			DataTable studentBalance = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , IFNULL(scr.FamRefNum, 0) AS FamRefNum , CASE WHEN scr.HasLunchAccess IS NULL THEN 'FALSE' ELSE if (scr.HasLunchAccess, 'true', 'false') end as HasLunchAccess , scr.RecordType , CAST(IFNULL(slb.balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + studentTable + " s LEFT JOIN " + studentLunchBalanceView + " slb ON s.StuRefNum = slb.StuRefNum LEFT JOIN " + studContRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum = " + QuoteSqlValue(famRefNum) + " AND scr.RecordType = 7 OR (scr.RecordType = 1 AND scr.HasLunchAccess = 1 AND scr.FamRefNum = " + QuoteSqlValue(famRefNum) + ") WHERE s.StuRefNum = " + QuoteSqlValue(StuRefNum) + ";", myConnection);
			return studentBalance;
		}

		/// <summary>
		/// Decides whether online payments of one type may be taken for a school year starting in
		/// the fall of yearToCheck. Type 0 checks lunch transactions and type 1 checks fee
		/// transactions. Any other type starts at true and keeps that value in the first branch.
		/// </summary>
		public static bool AllowOnlinePaymentsForSelectedYear(int paymentType, Int16 yearToCheck, MySqlConnection myConnection)
		{
			bool isAllowed = true;
			int currentYear = 0;
			DateTime dateNow = DateTime.Now.Date;

			// The school year rolls over in July: in March 2025 the current year is 2024, and in
			// August 2025 it is 2025.
			if (dateNow.Month < 7)
			{
				dateNow = DateTime.Now.Date;
				currentYear = dateNow.Year - 1;
			}
			else
			{
				dateNow = DateTime.Now.Date;
				currentYear = dateNow.Year;
			}

			// Only the current school year, and only before 2027, takes this path; it looks at the
			// following year's tables.
			if (Convert.ToInt16(yearToCheck) == currentYear && Convert.ToInt16(yearToCheck) < 2027)
			{
				Int16 intTableYear = (Int16)(Convert.ToInt16(yearToCheck) + 1);
				// Worked example: yearToCheck 2024 gives intTableYear 2025 and a table suffix of
				// "2526".
				string schoolTableYear = string.Format("{0:00}{1:00}", intTableYear % 100, (intTableYear + 1) % 100);

				// If the following year has no data yet, isAllowed stays true.
				if (SqlGenericFunctions.DoesSchoolYearDataExist(intTableYear))
				{
					if (paymentType == 0)
					{
						//Check lunch
						string lunchTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", schoolTableYear);
						// Any non-deleted lunch transaction in the following year blocks online
						// payment for the year being checked.
						DataTable dtCheckLunchTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + lunchTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);
						if (dtCheckLunchTransactions.Rows.Count > 0)
						{
							isAllowed = false;
						}
					}
					else if (paymentType == 1 || paymentType == 1)
					{
						// For fees, a non-deleted row in either the student or the contact fee
						// table is enough to block payment.
						string studentFeeTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", schoolTableYear.ToString());
						string contactFeeTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", schoolTableYear.ToString());

						DataTable dtCheckStudentTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentFeeTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);
						DataTable dtCheckContactTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contactFeeTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);

						if ((dtCheckStudentTransactions.Rows.Count > 0) || (dtCheckContactTransactions.Rows.Count > 0))
						{
							isAllowed = false;
						}
					}
				}
			}
			else if (Convert.ToInt16(yearToCheck) == 2027)
			{
				// For 2027 the suffix comes from the year itself, "2728", and this branch does not
				// compare against the current school year.
				Int16 intTableYear = Convert.ToInt16(yearToCheck);
				string schoolTableYear = string.Format("{0:00}{1:00}", intTableYear % 100, (intTableYear + 1) % 100);

				if (paymentType == 0)
				{
					//Check lunch
					string lunchTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", schoolTableYear);
					DataTable dtCheckLunchTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + lunchTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);
					if (dtCheckLunchTransactions.Rows.Count > 0)
					{
						// Here payment is allowed only when transactions already exist in that
						// year's table.
						isAllowed = true;
					}
					else
					{
						isAllowed = false;
					}
				}
				else if (paymentType == 1 || paymentType == 1)
				{
					string studentFeeTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", schoolTableYear.ToString());
					string contactFeeTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", schoolTableYear.ToString());

					DataTable dtCheckStudentTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentFeeTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);
					DataTable dtCheckContactTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contactFeeTransactionTable + " WHERE IsBeenDeleted = 0;", myConnection);

					if ((dtCheckStudentTransactions.Rows.Count > 0) || (dtCheckContactTransactions.Rows.Count > 0))
					{
						isAllowed = true;
					}
					else
					{
						isAllowed = false;
					}
				}
			}
			else
			{
				// Any other year, past or future, is refused.
				isAllowed = false;
			}
			return isAllowed;
		}

		/// <summary>
		/// Maps payment type 0 to the lunch customer column and type 1 to the fees column. Any
		/// other type skips the lookup and returns a freshly constructed PaymentCustomerData.
		/// </summary>
		public static PaymentCustomerData LoadCustomerPaymentData(string FamRefNum, int paymentType, MySqlConnection myConnection)
		{
			PaymentCustomerData data = new PaymentCustomerData();
			string queryColumn = "";
			if (paymentType == 0)
			{
				queryColumn = "LunchCustomerPaymentID";
			}
			else if (paymentType == 1)
			{
				queryColumn = "FeesCustomerPaymentID";
			}

			if (queryColumn.Length > 0)
			{
				string contactsTable = "Contacts";
				DataTable searchableData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FamRefNum, " + queryColumn + " as CustomerPaymentID FROM " + contactsTable + " WHERE FamRefNum=" + QuoteSqlValue(FamRefNum) + ";", myConnection);

				//The contact has a customer payment id saved to their profile. Return it if it is still valid.
				if ((searchableData.Rows.Count > 0) && (searchableData.Rows[0]["CustomerPaymentID"] != null))
				{
					// Validity is decided entirely by LoadCustomerPaymentMethods, which receives
					// the stored ID as a string.
					data = LoadCustomerPaymentMethods(searchableData.Rows[0]["CustomerPaymentID"].ToString(), paymentType, myConnection);
					if (data.IsCustomerVaild)
					{
						// The ID is copied onto the result only after validation succeeds.
						data.CustomerPaymentID = searchableData.Rows[0]["CustomerPaymentID"].ToString();
					}
					else
					{
						//The customer payment id from the DB isn't valid. Clear the customer payment id so it can be re-added.
						SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + contactsTable + " SET " + queryColumn + "=NULL WHERE FamRefNum=" + QuoteSqlValue(FamRefNum) + ";", myConnection);
						// The stored ID was set to NULL in Contacts, so the caller sees an empty
						// ID and can register a new customer.
						data.CustomerPaymentID = "";
					}
				}
			}
			return data;
		}

		/// <summary>
		/// Wraps a value in single quotes after escaping it with MySqlHelper.EscapeString; null
		/// becomes ''. For example, O'Neil becomes 'O\'Neil'.
		/// </summary>
		private static string QuoteSqlValue(string value)
		{
			return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
		}
	}
}
