/*
 * Records a completed online payment in year-specific MySQL tables, and removes self-assigned
 * family fee rows. DepositTransactionInZENRETIX is the entry point. It sends general store
 * payments to ProcessFamilyThirdAccountPayments; otherwise it picks a lunch or fee handler by
 * payment type and by whether a student reference number is present. Each handler resolves table
 * names with GetAYearTablename for yearXXYY, builds INSERT text with caller strings quoted through
 * ToSqlLiteral, and passes the joined statements to RunNonQueryTransaction on the caller's
 * connection. The boolean flags decide which tables receive a row.
 */
using System;
using System.Data;
using System.Net.Http;
using System.Web;
using Google.Api.Gax;
using Google.Cloud.Translate.V3;
using ImageMagick;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Telerik.Web.UI;
using Twilio;
using Twilio.Clients;
using Twilio.Exceptions;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Rest.Chat.V2.Service;
using Twilio.Types;
using Twilio.TwiML;
using Twilio.TwiML.Messaging;
using Twilio.TwiML.Voice;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static SqlTableDefinitions_Thread_Safe;
using static System.Convert;
using static System.DateTime;
using static System.String;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
	    /// <summary>
	    /// Turns a value into a quoted MySQL string literal. Null becomes an empty string,
	    /// MySqlHelper.EscapeString escapes special characters, and the result is wrapped in single
	    /// quotes, so a value such as O'Neil cannot end the literal early.
	    /// </summary>
	    private static string ToSqlLiteral(string value)
	    {
		    return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
	    }

	    /// <summary>
	    /// Deletes the fee transaction rows whose ids arrive in feeItems, a URL-encoded JSON array
	    /// of objects with a charge_id field. Each delete is also limited to the given family, so
	    /// an id belonging to another family matches nothing.
	    /// </summary>
	    private static void DeleteFamilySelfAssignedFee(string famRefNum, MySqlConnection myConnection, string yearXXYY,
	        string feeItems, string fee_Payment_type)
        {
            var feeTranTable = GetAYearTablename("ContactFeeTransactions", yearXXYY);

            // The text must be URL-decoded before parsing. Because charge_id is read through a
            // dynamic object, a missing field or a non-numeric value fails at run time in
            // Convert.ToInt32.
            dynamic jsonFeeItems = JsonConvert.DeserializeObject<dynamic>(HttpUtility.UrlDecode(feeItems));


	        var commandText = "";

            
            // One DELETE is appended per item. For two items with charge ids 12 and 15, the text
            // holds two statements, which one call below runs together.
            for (var i = 0; i < jsonFeeItems.Count; i++)
	        {


                int feeHistoryID = Convert.ToInt32(jsonFeeItems[i].charge_id);

		        commandText = commandText + "DELETE FROM " + feeTranTable + " WHERE AutoSequenceID=" + feeHistoryID +
		                      " AND FamRefNum=" + ToSqlLiteral(famRefNum) + ";";
                                    

	        }
            

	        RunNonQueryTransaction(commandText, myConnection);

        }
	    private static void DeleteStudentSelfAssignedFee(string stuRefNum, MySqlConnection myConnection, string yearXXYY,
	        string feeItems, string fee_Payment_type)
        {
           
        }
        /// <summary>
        /// Routes one payment to the handler that writes it. intoGeneralStoreTrans takes precedence
        /// over the payment type; otherwise type 0 is lunch, types 1 and 2 are fees, and any other
        /// value writes nothing. The method returns true whenever no handler throws, so failures
        /// surface only as exceptions.
        /// </summary>
        private static bool DepositTransactionInZENRETIX(string transactionID, bool settled, string famRefNum, string stuRefNum, string generalStoreUserID, string payment_method,
	        string charge_amount, string deposit_amount, DateTime created_at, bool intoOnlinePayment,
	        bool intoLunchOrFeeTrans, bool intoGeneralStoreTrans, string onlinePaymentType, MySqlConnection myConnection, string yearXXYY, string feeItems, string fee_Payment_type, string comment)
        {
	        if (intoGeneralStoreTrans)
	        {
		        ProcessFamilyThirdAccountPayments(transactionID, settled, famRefNum, generalStoreUserID, onlinePaymentType, payment_method,
                    charge_amount, deposit_amount, comment, created_at, intoOnlinePayment, intoGeneralStoreTrans,
			        myConnection, yearXXYY);
	        }
	        else
	        {
		        // Lunch
		        if (ToInt32(onlinePaymentType) == 0)
		        {
			        // stuRefNum must not be null here, since its Length is read; an empty string
			        // means the payment belongs to the family account.
			        if (stuRefNum.Length > 0)
				        //Student Lunch
				        //=============
			        {
				        ProcessStudentLunchPayment(transactionID, settled, stuRefNum, payment_method, charge_amount,
					        deposit_amount, created_at, intoOnlinePayment, intoLunchOrFeeTrans, myConnection, yearXXYY);
			        }
			        else // family lunch
				        //Family Lunch
				        //============
			        {
				        ProcessFamilyLunchPayment(transactionID, settled, famRefNum, payment_method, charge_amount,
					        deposit_amount, created_at, intoOnlinePayment, intoLunchOrFeeTrans, myConnection, yearXXYY);
			        }
		        }

		        // Fee
		        // fee / OE fee
		        if (ToInt32(onlinePaymentType) == 1 || ToInt32(onlinePaymentType) == 2)
		        {
			        // Uses the same student-versus-family split as for lunch, with the fee items
			        // passed on to the fee handlers.
			        if (stuRefNum.Length > 0)
				        //Student Fee
				        //===========
			        {
				        ProcessStudentFeePayment(transactionID, settled, stuRefNum, payment_method, charge_amount,
					        deposit_amount, created_at, intoOnlinePayment, intoLunchOrFeeTrans, myConnection, yearXXYY
					        , feeItems, fee_Payment_type);
			        }
			        else // family Fee
				        //Family Fee
				        //============
			        {
				        ProcessFamilyFeePayment(transactionID, settled, famRefNum, payment_method, charge_amount,
					        deposit_amount, created_at, intoOnlinePayment, intoLunchOrFeeTrans, myConnection, yearXXYY,
					        feeItems, fee_Payment_type);
			        }
		        }
	        }

	        return true;
        }

        /// <summary>
        /// Writes a student lunch deposit after finding the student's price group. If the query
        /// returns no student row, nothing is written and "OK" is still returned.
        /// </summary>
        private static string ProcessStudentLunchPayment(string id, bool settled, string stuRefNum, string payment_method, string charge_amount, string deposit_amount, DateTime created_at, bool intoOnlinePayment, bool intoLunchTrans, MySqlConnection myConnection, string yearXXYY)
        {
	        var studentTable = GetAYearTablename("Students", yearXXYY);
            var stuLunchTranTable = GetAYearTablename("StudentLunchTransactions", yearXXYY);
            var onlinePaymentTable = GetAYearTablename("OnlinePayments", yearXXYY);
	        var kindergartenGroupTable = "static_kindergartengroups";
	        var mealPriceGroupTable = GetAYearTablename("MealPrices_PricingGroups", yearXXYY);
	        var posLocation = "zenretix Online Deposit";
	        var checkNumber = "Online";




	        // The inner join means a student whose KindergartenGroup has no matching row in the
	        // group table is not returned. For grade 0, the grade value and description come from
	        // the kindergarten group; for other grades, the grade itself is used, cast to text for
	        // the description.
	        var dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , " +
                                                                     "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
                                                                     "(CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , " +
                                                                     "CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription , " +
                                                                     "s.AdultPriceGroupID " +
                                                                     "FROM " + studentTable + " s " +
                                                                     "JOIN " + kindergartenGroupTable + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                                                                     "WHERE s.StuRefNum = " + ToSqlLiteral(stuRefNum) + ";", myConnection);

	        if (dt.Rows.Count > 0)
	        {
		        var studentGrade = dt.Rows[0]["Grade"].ToString();
		        var studentKindergartenGroupGradeValue = dt.Rows[0]["KindergartenGroupGradeValue"].ToString();
		        var studentKindergartenGroupTypeDescription = dt.Rows[0]["KindergartenGroupTypeDescription"].ToString();

		        var priceGroupId = 0;
		        // Grade 98 takes the student's own AdultPriceGroupID instead of a grade-range
		        // lookup.
		        if (String.Compare(studentGrade, "98", StringComparison.Ordinal) == 0)
		        {
			        priceGroupId = ToInt32(dt.Rows[0]["AdultPriceGroupID"].ToString());
                }
			    else
			    {
		            // Picks a pricing group whose FromGrade to ToGrade range contains the grade
		            // value, using the first row returned. For a grade value of 3, a group with
		            // FromGrade 1 and ToGrade 5 matches.
		            DataTable pricingGroupDt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PricingGroupID FROM " + mealPriceGroupTable + " WHERE FromGrade <= " + studentKindergartenGroupGradeValue + " AND ToGrade >= " + studentKindergartenGroupGradeValue + ";", myConnection);
		        if (pricingGroupDt.Rows.Count > 0)
				        priceGroupId = ToInt32(pricingGroupDt.Rows[0]["PricingGroupID"].ToString());
			        else
			        {
				        // Throwing here stops before any insert, so no payment row is written for
				        // a grade without a price group.
				        throw new Exception("Price group definitions do not include grade " + studentKindergartenGroupTypeDescription + ".  Please edit price groups.");
			        }
		        }

		        var transDate = ReformatDateTimeForMySQL(created_at.ToString());
		        // The status is 21 for an unsettled payment and 0 once settled.
		        var lunchStatus = 21;
		        if (settled == true) { lunchStatus = 0; }
		        var applyDate = "O";
		        // The lunch table gets the deposit as an integer, so deposit_amount must be a
		        // whole-number string such as "1500". A value like "15.00" makes Convert.ToInt64
		        // throw a FormatException before anything is written.
		        var depositAmountL = Convert.ToInt64(deposit_amount);

		        var onlinePaymentCommandText = "";
		        if (intoOnlinePayment == true)
		        {
			        // The online payment row stores both amounts as quoted strings and a fixed
			        // paymentType of 0. TransactionDateTime comes from the payment and UpdateDate
			        // from the database clock.
			        onlinePaymentCommandText = "INSERT INTO " + onlinePaymentTable +
			                                   " (TransactionID, PaymentMethod, DepositAmount, ChargeAmount, paymentType, TransactionDateTime, UpdateDate) " +
			                                   "VALUES(" + ToSqlLiteral(id) + ", " + ToSqlLiteral(payment_method) +
			                                   ", " + ToSqlLiteral(deposit_amount) + ", " + ToSqlLiteral(charge_amount) +
			                                   ", " + (0).ToString() + ", '" + transDate + "', NOW());";
		        }

		        var stuLunchTranCommandText = "";
		        if (intoLunchTrans == true)
		        {
			        // Values are matched to columns by position: the deposit goes to Amount,
			        // lunchStatus to TransactionType, applyDate to LunchStatus, and priceGroupId
			        // to PriceGroup.
			        stuLunchTranCommandText = "INSERT INTO " + stuLunchTranTable + " (StuRefNum, TransactionDate, " +
			                                  "Amount, TransactionType, LunchStatus, IsBeenDeleted, " +
			                                  "POSLocation, IsPOSBeenProcessed, PriceGroup, " +
			                                  "RecordID, CheckNumber, PaymentTransactionID, UpdateDate) " +
			                                  "VALUES(" + ToSqlLiteral(stuRefNum) + ", '" + transDate +
			                                  "', " + depositAmountL.ToString() + ", " +
			                                  lunchStatus.ToString() + ", '" + applyDate + "', 0, '" + posLocation +
			                                  "', 0, " + priceGroupId.ToString() +
			                                  ", 0, '" + checkNumber + "', " + ToSqlLiteral(id) + ", NOW());";
		        }

		        // Both inserts are sent in one RunNonQueryTransaction call; when both flags are
		        // false, the text is empty.
		        RunNonQueryTransaction(onlinePaymentCommandText + stuLunchTranCommandText, myConnection);

	        }

	        return "OK";
        }
        /// <summary>
        /// Writes a family lunch deposit. Unlike the student path, it does no lookup and builds its
        /// statements from the arguments alone.
        /// </summary>
        private static string ProcessFamilyLunchPayment(string id, bool settled, string famRefNum, string payment_method, string charge_amount, string deposit_amount, DateTime created_at, bool intoOnlinePayment, bool intoLunchTrans, MySqlConnection myConnection, string yearXXYY)
        {
	        var conLunchTable = GetAYearTablename("ContactLunchTransactions", yearXXYY);
	        var onlinePaymentTable = GetAYearTablename("OnlinePayments", yearXXYY);

	        var posLocation = "zenretix Online Deposit";
	        var checkNumber = "Online";

	        var transDate = ReformatDateTimeForMySQL(created_at.ToString());
	        var lunchStatus = 21;
	        if (settled == true) { lunchStatus = 0; }
	        var applyDate = "O";
	        var depositAmountL = Convert.ToInt64(deposit_amount);

	        var onlinePaymentCommandText = "";
	        if (intoOnlinePayment == true)
	        {
		        onlinePaymentCommandText = "INSERT INTO " + onlinePaymentTable +
		                                   " (TransactionID, PaymentMethod, DepositAmount, ChargeAmount, paymentType, TransactionDateTime, UpdateDate) " +
		                                   "VALUES(" + ToSqlLiteral(id) + ", " + ToSqlLiteral(payment_method) +
		                                   ", " + ToSqlLiteral(deposit_amount) + ", " + ToSqlLiteral(charge_amount) +
		                                   ", " + (0).ToString() + ", '" + transDate + "', NOW());";
            }

	        var conLunchTranCommandText = "";
	        if (intoLunchTrans == true)
	        {
		        // StuRefNum is set to 0 for a family-level deposit and IsUsed to 1. As in the
		        // student insert, lunchStatus lands in TransactionType and applyDate in
		        // LunchStatus.
		        conLunchTranCommandText = "INSERT INTO " + conLunchTable + " (FamRefNum, TransactionDate, " +
		                                  "StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, " +
		                                  "POSLocation, IsPOSBeenProcessed, CheckNumber, PaymentTransactionID, UpdateDate) " +
		                                  "VALUES(" + ToSqlLiteral(famRefNum) + ", '" + transDate +
		                                  "', 0, " + depositAmountL.ToString() + ", 1, " +
		                                  lunchStatus.ToString() + ", '" + applyDate + "', 0, '" + posLocation +
		                                  "', 0, '" + checkNumber + "', " + ToSqlLiteral(id) + ", NOW());";
	        }

	        // The payment id is stored as TransactionID in the online payment row and as
	        // PaymentTransactionID in the lunch row, which links the two records.
	        RunNonQueryTransaction(onlinePaymentCommandText + conLunchTranCommandText, myConnection);

	        return "OK";
        }

    }

}
