/*
 * Gets a card token from a payment API and records that provider's refunds as negative rows in
 * school-year lunch or fee transaction tables. CreateToken posts card fields as JSON and returns
 * the status and raw body without reading them. CreateRefundInZENRETIX picks one of four writers
 * from the payment type (0 lunch, 1 fee) and from whether a student reference number is present.
 * Each writer resolves its table names for yearXXYY, builds one INSERT string and runs it on the
 * caller's MySQL connection. SqlRefNumber turns reference numbers into numeric SQL literals or
 * NULL for those statements.
 */
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {

        /* --------------------------------------------------------------------
         * CreateToken
         * -------------------------------------------------------------------- */
        private static HttpStatusCode CreateToken(string public_key, 
                                                    string card_number, 
                                                    string card_exp_month, 
                                                    string card_exp_year, 
                                                    string csc, 
                                                    string card_owner_name, 
                                                    out string details_json)
        {

            // Serializes the card fields, posts them to the tokens endpoint and hands back both
            // the HTTP status and the raw response body; nothing here checks either, so the caller
            // must decide whether a token was issued.
            CreateTokenClass payment = new CreateTokenClass();
            // ServicePointManager is process-wide, so this forces TLS 1.2 for every later
            // connection in the process, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(PP_API_URL);
            // The public key is the basic-auth user name and the password is empty.
            client.Authenticator = new HttpBasicAuthenticator(public_key, "");
            var request = new RestRequest("api/v1/tokens", Method.POST);
            payment.card_number = card_number;
            payment.card_exp_month = card_exp_month;
            payment.card_exp_year = card_exp_year;
            payment.csc = csc;
            payment.card_owner_name = card_owner_name;  
            // Indented formatting only adds whitespace; the API receives the same fields either
            // way.
            string json = JsonConvert.SerializeObject(payment, Newtonsoft.Json.Formatting.Indented);

            // The JSON goes in as the raw request body with an application/json content type
            // rather than as form fields.
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            request.RequestFormat = DataFormat.Json;

            // RestSharp's Execute does not throw on network failures; they appear in the response,
            // usually with StatusCode 0 and empty Content, which this method passes back
            // unchanged.
            IRestResponse response = client.Execute(request);

            // Content is copied whatever the status, so on an error it holds the error body rather
            // than token data.
            details_json = response.Content;

            return response.StatusCode;
        }


        /* --------------------------------------------------------------------
        * CreateRefundInZENRETIX
        * -------------------------------------------------------------------- */
        private static bool CreateRefundInZENRETIX(string transactionID,
                                                bool settled,
                                                string famRefNum,
                                                string stuRefNum,
                                                string refund_amount,
                                                DateTime created_at,
                                                bool intoLunchOrFeeTrans,
                                                string onlinePaymentType,
                                                MySqlConnection myConnection,                                                
                                                string yearXXYY)
        {
            // Convert.ToInt32 on a null string gives 0, so a null type is handled as a lunch
            // refund; a non-numeric string throws FormatException before anything is written.
            if (Convert.ToInt32(onlinePaymentType) == 0)
            {
                // LUNCH REFUND
                if (stuRefNum.Length > 0)
                {
                    // A non-empty student reference selects the student ledger and an empty one
                    // the family ledger; a null stuRefNum throws on Length before either runs.
                    CreateStudentLunchRefund(transactionID, settled, stuRefNum, refund_amount, created_at, intoLunchOrFeeTrans, myConnection, yearXXYY);                    
                }
                else
                {
                    CreateFamilyLunchRefund(transactionID, settled, famRefNum, refund_amount, created_at, intoLunchOrFeeTrans, myConnection, yearXXYY);
                }
            }
            // This is a separate check, not an else; any type other than 0 or 1 matches neither
            // branch and writes nothing.
            if (Convert.ToInt32(onlinePaymentType) == 1)
            {                
                // FEE REFUND
                if (stuRefNum.Length > 0)
                {
                    CreateStudentFeeRefund(transactionID, settled, stuRefNum, refund_amount, created_at, intoLunchOrFeeTrans, myConnection, yearXXYY);
                }
                else
                {
                    CreateFamilyFeeRefund(transactionID, settled, famRefNum, refund_amount, created_at, intoLunchOrFeeTrans, myConnection, yearXXYY);
                }
            }

            // Returns true in every path that gets here; exceptions from the writers propagate to
            // the caller instead of producing false.
            return true;
        }


        /// <summary>
        /// Looks up the student, derives a meal pricing group and inserts a negative lunch
        /// transaction; if no student row comes back it writes nothing and still returns "OK".
        /// </summary>
        private static string CreateStudentLunchRefund(string id,
                                                    bool settled,
                                                    string stuRefNum,
                                                    string refund_amount,
                                                    DateTime created_at,                                            
                                                    bool intoLunchTrans,
                                                    MySqlConnection myConnection,                                                    
                                                    string yearXXYY)
        {            
                // Year tables are resolved through yearXXYY, while the kindergarten group table is
                // a fixed name shared by all years.
                string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);                        
                string LunchPaymentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
                string staticKindergartenGroupsTable = "static_kindergartengroups";
                string priceGroupsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);

                string POSLocation = "zenretix Online Refund";
                string checkNumber = "Online";

                // GET THE PRICING GROUP
                DataTable zenretixPricingGroup = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription , s.AdultPriceGroupID FROM " + StudentsTable + " s JOIN " + staticKindergartenGroupsTable + " xk ON xk.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum = " + SqlRefNumber(stuRefNum) + ";", myConnection);

                // The inner join drops students whose KindergartenGroup has no match in the static
                // table, and a reference SqlRefNumber turned into NULL compares as unknown, so
                // both cases leave zero rows and skip the insert.
                if (zenretixPricingGroup.Rows.Count > 0)
                {                                       
                    string grade, kindergartenGroupGradeValue, kindergartenGroupTypeDescription;

                    grade = zenretixPricingGroup.Rows[0]["Grade"].ToString();
                    // For grade 0 this value comes from the kindergarten group row; for other
                    // grades it is the grade itself, so both feed the same range lookup below.
                    kindergartenGroupGradeValue = zenretixPricingGroup.Rows[0]["KindergartenGroupGradeValue"].ToString();
                    kindergartenGroupTypeDescription = zenretixPricingGroup.Rows[0]["KindergartenGroupTypeDescription"].ToString();

                    int studentPriceGroupID;
                    // Grade "98" takes the student's own AdultPriceGroupID instead of the
                    // grade-range lookup; an empty AdultPriceGroupID makes Convert.ToInt32 throw.
                    if (grade == "98")
                    {
                        studentPriceGroupID = Convert.ToInt32(zenretixPricingGroup.Rows[0]["AdultPriceGroupID"].ToString());
                    }
                    else                    
                    {
                        // USE KindergartenGroup  == Kindergarten or 1st and from - to grades
                        DataTable norleTroPriceGroup = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PricingGroupID FROM " + priceGroupsTable + " WHERE FromGrade <= " + kindergartenGroupGradeValue + " AND ToGrade >= " + kindergartenGroupGradeValue + ";", myConnection);
                        // The lookup matches any group whose FromGrade to ToGrade range covers the
                        // value, e.g. value 3 matches a 1 to 5 group; with overlapping ranges and
                        // no ORDER BY, the first row the server returns wins.
                        if (norleTroPriceGroup.Rows.Count > 0)
                        {
                            studentPriceGroupID = Convert.ToInt32(norleTroPriceGroup.Rows[0]["PricingGroupID"].ToString());
                        }
                        else
                        {
                            // Throwing here aborts the refund before any insert, so a grade
                            // outside every defined range records nothing.
                            throw new Exception("Price group definitions do not include grade " + kindergartenGroupTypeDescription + ".  Please edit price groups.");
                        }
                    }

                    // created_at is turned into text with the current culture before being
                    // reformatted, so the reformatter must accept that culture's date format.
                    string transactionDate = Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
                    // Type 22 is written for an unsettled refund and 23 for a settled one; the
                    // same rule repeats in all four writers.
                    int transactionType = 22;
                    if (settled)                                                                  
                    {
                        transactionType = 23;
                    }
                    string lunchStatus = "O";
                    // refund_amount must be a whole-number string: "1250" is stored as -1250,
                    // while "12.50" throws FormatException.
                    int amount = Convert.ToInt32(refund_amount) * -1;                    
                    string sqlUpdateCommand = "";
                    string sqlInsertCommand = "";

                    // With intoLunchTrans false the insert stays empty and the empty string is
                    // still handed to the data layer.
                    if (intoLunchTrans)
                    {
                        // The provider transaction id is escaped for MySQL and a null id becomes
                        // an empty string; RecordID is fixed at 0 and PriceGroup carries the group
                        // found above.
                        sqlInsertCommand = "INSERT INTO " + LunchPaymentsTable + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, PaymentTransactionID, UpdateDate) VALUES(" + SqlRefNumber(stuRefNum) + ", '" + transactionDate + "', " + amount.ToString() + ", " + transactionType.ToString() + ", '" + lunchStatus + "', 0, '" + Common_thread_safe.StringCleaner(POSLocation) + "', 0, " + studentPriceGroupID.ToString() + ", 0, '" + checkNumber + "', '" + MySqlHelper.EscapeString(id ?? "") + "', NOW());";
                    }

                    // sqlUpdateCommand is never filled here, so the concatenation runs the insert
                    // alone.
                    DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateCommand + sqlInsertCommand, myConnection);
                }
                return "OK";
        }


        /// <summary>
        /// Unlike the student variant, this needs no student lookup or price group and only reads
        /// the family lunch table name for the year.
        /// </summary>
        private static string CreateFamilyLunchRefund(string id,
                                                    bool settled,
                                                    string famRefNum,                                                                                                
                                                    string refund_amount,
                                                    DateTime created_at,                                            
                                                    bool intoLunchTrans,
                                                    MySqlConnection myConnection,                                                    
                                                    string yearXXYY)
        {
            string FamiliesLunchTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);

            string POSLocation = "zenretix Online Refund";
            string checkNumber = "Online";

            string transactionDate = Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
            int transactionType = 22;
            if (settled)
            {
                transactionType = 23;
            }
            string lunchStatus = "O";
            int amount = Convert.ToInt32(refund_amount) * -1;
            
            string sqlUpdateCommand = "";
            string sqlInsertCommand = "";

            if (intoLunchTrans)
            {
                // The row is written with StuRefNum 0 and IsUsed 1, tying the refund to the family
                // as a whole.
                sqlInsertCommand = "INSERT INTO " + FamiliesLunchTransactionsTable + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, PaymentTransactionID, UpdateDate) VALUES(" + SqlRefNumber(famRefNum) + ", '" + transactionDate + "', " + 0.ToString() + ", " + amount.ToString() + ", 1, " + transactionType.ToString() + ", '" + lunchStatus + "', 0, '" + Common_thread_safe.StringCleaner(POSLocation) + "', 0, '" + checkNumber + "', '" + MySqlHelper.EscapeString(id ?? "") + "', NOW());";
            }

            // Runs on the caller's connection with whatever the insert string holds, empty when
            // intoLunchTrans is false.
            DataAccess_thread_safe.RunNonQueryTransaction(sqlUpdateCommand + sqlInsertCommand, myConnection);
            return "OK";
        }


        /// <summary>
        /// Inserts one negative row into the student fee transactions table for the year; no fee or
        /// payment row is looked up or changed.
        /// </summary>
        private static string CreateStudentFeeRefund(string id,
                                                    bool settled,
                                                    string stuRefNum,                                            
                                                    string refund_amount,
                                                    DateTime created_at,
                                                    bool intoFeeTrans,
                                                    MySqlConnection myConnection,                                                    
                                                    string yearXXYY)
        {       
                string StudentFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);
                string StudentFeePaymentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", yearXXYY);
                string FamiliesFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
                string FamiliesFeePaymentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", yearXXYY);
                string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string FeesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", yearXXYY);

                // In the insert the "O" text lands in the FeeStatus column, and FeeStatus is
                // spliced in unquoted, so Comment receives SQL NULL.
                string lunchStatus = "O";                                
                string FeeStatus = "NULL";
                string POSLocation = "zenretix Online Refund";
                string checkNumber = "Online";
                
                string transactionDate = Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
                int transactionType = 22;
                if (settled)
                {
                    transactionType = 23;
                }
                int amount = Convert.ToInt32(refund_amount) * -1;
                string sqlUpdateCommand = "";
                string sqlInsertCommand = "";

                if (intoFeeTrans)
                {
                    // The Username column receives the POS location text "zenretix Online Refund".
                    sqlInsertCommand = "INSERT INTO " + StudentFeeTransactionsTable + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, Username, UpdateDate) VALUES(" + SqlRefNumber(stuRefNum) + ", '" + transactionDate + "', " + amount.ToString() + ", " + transactionType.ToString() + ", '" + lunchStatus + "', " + FeeStatus + ", NULL, NULL, 0, '" + checkNumber + "', '" + MySqlHelper.EscapeString(id ?? "") + "', '" + Common_thread_safe.StringCleaner(POSLocation) + "', NOW());";
                }

            // The identity returned by the insert is not kept; only exceptions from this call
            // reach the caller.
            DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlUpdateCommand + sqlInsertCommand, myConnection);                        
            return "OK";
        }


        /// <summary>
        /// Inserts one negative row into the family fee transactions table, with the same type,
        /// amount and id handling as the student fee writer.
        /// </summary>
        private static string CreateFamilyFeeRefund(string id,
                                                    bool settled,
                                                    string famRefNum,                                            
                                                    string refund_amount,
                                                    DateTime created_at,
                                                    bool intoFeeTrans,
                                                    MySqlConnection myConnection,                                                    
                                                    string yearXXYY)
        {
            string FamiliesFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
            string FamiliesFeePaymentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", yearXXYY);
            string FeesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", yearXXYY);

            string lunchStatus = "O";
            string FeeStatus = "NULL";            
            string POSLocation = "zenretix Online Refund";
            string checkNumber = "Online";
            // Written unquoted into StuRefNum, so family fee refunds always carry student
            // reference 0.
            string refNum = "0";

            string transactionDate = Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
            int transactionType = 22;
            if (settled)
            {
                transactionType = 23;
            }
            int amount = Convert.ToInt32(refund_amount) * -1;
            string sqlUpdateCommand = "";
            string sqlInsertCommand = "";

            if (intoFeeTrans)
            {
                // Column order matches the student fee insert plus FamRefNum, so "O" again fills
                // FeeStatus and NULL fills Comment.
                sqlInsertCommand = "INSERT INTO " + FamiliesFeeTransactionsTable + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, Username, UpdateDate) VALUES(" + SqlRefNumber(famRefNum) + ", '" + transactionDate + "', " + refNum + ", " + amount.ToString() + ", " + transactionType.ToString() + ", '" + lunchStatus + "', " + FeeStatus + ", NULL, NULL, 0, '" + checkNumber + "', '" + MySqlHelper.EscapeString(id ?? "") + "', '" + Common_thread_safe.StringCleaner(POSLocation) + "', NOW());";
            }

            // As in the student fee writer, the returned identity is discarded.
            DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlUpdateCommand + sqlInsertCommand, myConnection);            
            return "OK";
        }


        /// <summary>
        /// Produces a bare numeric literal so reference numbers can be spliced into SQL without
        /// quotes: "00123" gives "123" and " 45" gives "45" because leading and trailing spaces are
        /// allowed, while "12a", "", null or a number beyond the long range give "NULL".
        /// </summary>
        private static string SqlRefNumber(string value)
        {
            long number;
            if (long.TryParse(value, out number))
            {
                return number.ToString();
            }
            return "NULL";
        }
    }         
}
