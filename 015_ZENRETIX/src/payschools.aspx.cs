/*
 * Receives a deposit notification posted as an HTTP form and records it as a lunch account deposit
 * for either a contact (family) or a student. Page_Load checks the request in a fixed order and
 * ends the response with a plain-text message at the first failure: transid keywords, settings
 * row, enabled flag, source address, entityid, paydate, paytime, userid, amount and account
 * existence. Each outcome is written to Payschools_Log, and an accepted deposit answers ps-ack. A
 * static lock makes the duplicate check and insert run one request at a time.
 */
using System;
using System.Web.UI;
using TelmeLio;
using System.Data;
using GalmeNia;
using System.Globalization;
using MySql.Data.MySqlClient;

public partial class payschools : System.Web.UI.Page
{
    /// <summary>
    /// Static, so it is shared by all requests in the application domain; the duplicate check and
    /// the insert that follows cannot interleave between two postings of the same transaction.
    /// </summary>
    private static object s_lock = new object();

    protected void Page_Load(object sender, EventArgs e)
    {
        // GOAL: PaySchools gets us parent deposits.  They submit data through an http form
        // posted to this page.  Note, in this language we call it "contacts".

        // table and column names
        string tablename = "Payschools";

        // posted form values
        System.Collections.Specialized.NameValueCollection forms = Request.Form;
        string transid = "";
        // A missing transid leaves an empty string, which passes the keyword test and appears in
        // log messages as (transid:).
        if (!string.IsNullOrEmpty(forms["transid"]))
        {
            // transid is submitted by PaySchools.  It's their Transaction ID
            transid = forms["transid"].ToString();
        }

        // check to see if payschools attempts to inject sql
        if (transid.Contains("DELETE") || transid.Contains("DROP") || transid.Contains("CREATE") || transid.Contains("UPDATE") || transid.Contains("INSERT") || transid.Contains("SELECT"))
        {
            // PaySchools transid value field nomenclature is alphanumeric and includes "-"
            // record errors, respond
            LogPaySchoolsMsg("An error occurred.  Invalid transid.", "error", transid);
            // The rejection is logged together with the offending transid before the plain-text
            // reply is written and the response ends.
            Response.Write("An error occurred.  Invalid transid.");
            Response.End();
            return;
        }

        // check to see if the district has enabled this intrgration, and gather data for subting checks
        string queryString = "SELECT IsEnabled, EntityID, OverrideIP FROM " + tablename + ";";
        DataTable tblPaySchools;
        try
        {
            // Only row 0 of Payschools is used below; a read failure is logged and answered with a
            // message rather than an error page.
            tblPaySchools = DataAccess.RunSqlQuerywithDataTable(queryString);
        }
        catch
        {
            // record errors, respond
            LogPaySchoolsMsg("An error occurred.  Check if necessary tables exist.", "error", transid);
            Response.Write("An error occurred.  Check if necessary tables exist.");
            Response.End();

            return;
        }
        // check for an integration record
        if(tblPaySchools.Rows.Count == 0)
        {
            // record errors, respond
            LogPaySchoolsMsg("District has not configured PaySchools integration.", "error", transid);
            Response.Write("District has not configured PaySchools integration.");
            Response.End();

            return;
        }
        // check if enabled
        if(!Convert.ToBoolean(tblPaySchools.Rows[0]["IsEnabled"]))
        {
            // record errors, respond
            LogPaySchoolsMsg("District has not enabled PaySchools integration.", "error", transid);
            Response.Write("District has not enabled PaySchools integration.");
            Response.End();

            return;
        }
        // An empty OverrideIP adds no extra allowed address; any other value must equal the
        // caller's address exactly.
        string overrideIP = tblPaySchools.Rows[0]["OverrideIP"].ToString();

        // check for a valid source IP address
        bool valid_paySchoolsSourceIP = IsValidPaySchoolsIPAddress(this.Page.Request.UserHostAddress, overrideIP);

        // if not valid, log and exit
        if(!valid_paySchoolsSourceIP)
        {
            // record errors, respond
            string errmsg = "Originating IP address " + this.Page.Request.UserHostAddress + " is not on record as a PaySchools address.";
            // UserHostAddress is the address of the direct connection, and that exact string is
            // what was compared and is what gets logged.
            LogPaySchoolsMsg(errmsg, "error", transid);
            Response.Write(errmsg);
            Response.End();

            return;
        }

        // EntityID is the 'merchnat #' - it must match the value in the http request directed to the PaySchools url
        // EntityID (merchant #) must be the full 12-digits, no dashes.
        string db_entityid = tblPaySchools.Rows[0]["EntityID"].ToString().Replace("-", "");
        
        // Get vars submitted from PaySchools
        string posted_entityid = "";
        if (!string.IsNullOrEmpty(forms["entityid"]))
        {
            posted_entityid = forms["entityid"].ToString();
        }
        // Validate the entityid
        bool valid_entityid = IsValidEntityID(posted_entityid, db_entityid);
        // Case is ignored, but dashes are removed only from the stored value: against a stored
        // 1234-5678, a posted 12345678 passes while a posted 1234-5678 fails.
        if (!valid_entityid)
        {
            // record errors, respond
            LogPaySchoolsMsg("Invalid entityid ('" + Common_thread_safe.StringCleaner(posted_entityid) + "').", "error", transid);
            Response.Write("Invalid entityid.");
            Response.End();

            return;
        }

        // Paydate: In MM/DD/YYY format. 
        string paydate = "";
        if (!string.IsNullOrEmpty(forms["paydate"]))
        {
            paydate = forms["paydate"].ToString();
        }
        // paydate is only checked for presence here; its format is tested by the date conversion
        // further down.
        if(paydate == "")
        {
            LogPaySchoolsMsg("Invalid date.", "error", transid);
            Response.Write("Invalid date.");
            Response.End();

            return;
        }

        // Paytime: In HH:MM:SS format in 24 hour time.
        string paytime = "";
        if (!string.IsNullOrEmpty(forms["paytime"]))
        {
            paytime = forms["paytime"].ToString();
        }
        // paytime must be present, but it only appears in the acceptance log message and is not
        // part of the stored transaction date.
        if(paytime == "")
        {
            LogPaySchoolsMsg("Invalid time.", "error", transid);
            Response.Write("Invalid time.");
            Response.End();

            return;
        }

        // assemble transaction date
        string transDateTime = "";
        try
        {
            // The time part is fixed at midnight, so the stored date depends on paydate alone. The
            // duplicate check below therefore ignores paytime. Any exception from the conversion
            // is reported as an invalid date.
            transDateTime = Common_thread_safe.ReformatDateTimeForMySQL(paydate + " 12:00:00 AM");
        }
        catch
        {
            LogPaySchoolsMsg("Invalid date and/or time.", "error", transid);
            Response.Write("Invalid date and/or time.");
            Response.End();

            return;
        }
        
        // userid: Alphanumeric Student ID Number or Contact ID.
        string posted_Userid = "";
        if (!string.IsNullOrEmpty(forms["userid"]))
        {
            posted_Userid = forms["userid"].ToString();
        }
        if (posted_Userid == "")
        {
            LogPaySchoolsMsg("Invalid account", "error", transid);
            Response.Write("Invalid account.");
            Response.End();

            return;
        }

        // An alphanumeric ID.   STU for Students, PAR for Contacts
        bool isstudent = posted_Userid.StartsWith("STU");

        // if family...
        string userid_inp = "";
        string famrefnum = "";
        // IDs starting with STU are students and lose the prefix; any other value is used whole as
        // a contact FamRefNum. For example, STU1234 gives student 1234 and 5678 gives contact
        // 5678.
        if (!isstudent)
        {
            userid_inp = posted_Userid;
            famrefnum = userid_inp;
            // check for integers
            if (IsIntegerInt64(famrefnum) == 0) // That's an integer, not an error code
            {
                LogPaySchoolsMsg("Invalid non-integer account", "error", transid);
                Response.Write("Invalid non-integer account.");
                Response.End();

                return;
            }
        }
        // if student...
        else
        {
            // Removing the three-letter prefix from a bare STU leaves an empty string, which fails
            // the parse below and is rejected.
            userid_inp = posted_Userid.Substring(3);
            // IsIntegerInt64 returns 0 when parsing fails, so a 0 result rejects the account:
            // STU12A yields 0 and is refused, STU1234 yields 1234 and passes. Only values that
            // parse as Int64 reach the queries, where they are inserted without quotes.
            if (IsIntegerInt64(userid_inp) == 0) // That's an integer, not an error code
            {
                LogPaySchoolsMsg("Invalid non-integer account", "error", transid);
                Response.Write("Invalid non-integer account.");
                Response.End();

                return;
            }
        }
        
        // deposit amount as posted
        string str_amount = "";
        if (!string.IsNullOrEmpty(forms["amount"]))
        {
            str_amount = forms["amount"].ToString();
        }
        if (str_amount == "")
        {
            LogPaySchoolsMsg("Invalid deposit amount.", "error", transid);
            Response.Write("Invalid deposit amount.");
            Response.End();

            return;
        }
        // convert it from "$1.00" to an integer 100
        double amount = 0;        
        try
        {
            // NumberStyles.Any accepts currency symbols, thousands separators and a sign, so
            // $1,234.50 parses to 1234.50; text that cannot be parsed throws and is reported as an
            // invalid amount.
            amount = Convert.ToDouble(strCurrencyToDecimal(str_amount));
        }
        catch
        {
            LogPaySchoolsMsg("Invalid deposit amount.", "error", transid);
            Response.Write("Invalid deposit amount.");
            Response.End();

            return;
        }
        // Amounts are stored in cents: 12.34 becomes 1234. Convert.ToInt32 rounds to the nearest
        // integer, which absorbs floating-point results such as 1233.9999999 from the
        // multiplication.
        int amountint = Convert.ToInt32(amount * 100);

        // deposits from PaySchools are recorded at the POSLocation 'WEB'
        string possite = "WEB";

        // database connection for the current year lookup
        MySqlConnection moodle_connection = new MySqlConnection(DataAccess.ConnectionString());

        // Grab the current year location for table references below
        string yearTablename_XXYY = "";
        short yearid = 0;
        // Fills yearTablename_XXYY, the year string that each helper below passes to
        // GetAYearTablename to reach the current year's tables.
        Common_thread_safe.GetCurrentYearVars(out yearTablename_XXYY, out yearid, moodle_connection);

        // Log Successful transfers - but only if there's valid data - zero-amount transfers are empty!
        if (amountint != 0)
        {
            // Which kind of transaction?
            if (!isstudent)
            {
                // The contact lookup is not year-specific, while the duplicate check and the
                // insert use the current year's ContactLunchTransactions table.
                bool famexists = FamilyExists(famrefnum);
                if (famexists)
                {
                    // Because the check and the insert happen under one lock, a second posting of
                    // the same transaction waits and then finds the first deposit already stored.
                    lock (s_lock)
                    {
                        // Check for a match to prevent dupes
                        bool fampmtexists = FamilyDepositExists(yearTablename_XXYY, famrefnum, transDateTime, amountint, possite, transid);
                        // A duplicate is a non-deleted type-0 row with the same FamRefNum,
                        // midnight date, amount in cents, WEB location and transid stored as
                        // CheckNumber.
                        if (!fampmtexists)
                        {
                            // do the family deposit
                            MakeFamilyDeposit(yearTablename_XXYY, famrefnum, transDateTime, amountint, possite, transid);

                            // log the successful deposit
                            LogPaySchoolsMsg("A deposit was accepted: userid=" + posted_Userid + ",paydate=" + paydate + ",paytime=" + paytime + ",amount=" + str_amount + ",transid=" + transid, "ps-ack", transid);

                            // ps-ack is the reply for an accepted deposit; every other path writes
                            // descriptive text instead.
                            Response.Write("ps-ack");
                            Response.End();

                            return;
                        }
                        else
                        {
                            LogPaySchoolsMsg("The Online Payment was already in the database." + "  No action taken.", "error", transid);
                            Response.Write("The Online Payment was already in the database." + "  No action taken.");
                            Response.End();

                            return;
                        }
                    } // end lock famcheck
                }
                else  // The account does not exist
                {
                    LogPaySchoolsMsg("Invalid account", "error", transid);
                    Response.Write("Invalid account.");
                    Response.End();

                    return;
                }
                // /family deposit
            }
            // student deposit
            else
            {
                int stugrade = 0;
                int pricing_group_grade = 0;
                // Besides confirming the student, this fills the grade and pricing grade that
                // MakeStudentDeposit uses to choose the price group; both stay 0 when no row is
                // found.
                bool stuexists = StudentExists(yearTablename_XXYY, userid_inp, ref stugrade, ref pricing_group_grade);
                if (stuexists)
                {
                    lock (s_lock)
                    {
                        // Uses the same duplicate rule as the family path, applied to StuRefNum in
                        // the current year's StudentLunchTransactions.
                        bool pmtexists = StudentDepositExists(yearTablename_XXYY, userid_inp, transDateTime, amountint, possite, transid);
                        if (!pmtexists)
                        {
                            // do the student deposit
                            MakeStudentDeposit(yearTablename_XXYY, userid_inp, stugrade, pricing_group_grade, transDateTime, amountint, possite, transid);

                            // log the successful deposit
                            LogPaySchoolsMsg("A deposit was accepted: userid=" + posted_Userid + ",paydate=" + paydate + ",paytime=" + paytime + ",amount=" + str_amount + ",transid=" + transid, "ps-ack", transid);

                            Response.Write("ps-ack");
                            Response.End();

                            return;
                        }
                        else
                        {
                            LogPaySchoolsMsg("The Online Payment was already in the database." + "  No action taken.", "error", transid);
                            Response.Write("The Online Payment was already in the database." + "  No action taken.");
                            Response.End();

                            return;
                        }
                    } // end lock stucheck
                }
                else
                {
                    LogPaySchoolsMsg("Invalid account", "error", transid);
                    Response.Write("Invalid account.");
                    Response.End();

                    return;
                }
                // /student deposit
            }

        }
        else
        {
            // zero-amount transactions
            LogPaySchoolsMsg("The Online Payment amount was $0." + "  No action taken.", "error", transid);
            // A zero amount is logged and refused without touching any account table; this
            // includes one that rounds to 0 cents, such as 0.004.
            Response.Write("The Online Payment amount was $0." + "  No action taken.");
            Response.End();

            return;
        }

    }

    // Utility Functions

    private Int64 IsIntegerInt64(string test)
    {
        // exception handling for the conversion
        bool b = Int64.TryParse(test, out Int64 thisInt);
        // Returns the parsed value, or 0 when TryParse fails; the callers treat 0 as a failed
        // parse.
        if (b)
        {
            return thisInt;
        }
        return 0;
    }

    private decimal strCurrencyToDecimal(string Value)
    {
        // An empty string yields zero. Spaces are removed before parsing, so $ 5.00 reads as 5.00,
        // and the current culture supplies the currency and decimal symbols.
        if (Value.Length == 0)
            return decimal.Zero;
        else
            return decimal.Parse(Value.Replace(" ", ""), System.Globalization.NumberStyles.Any);
    }

    // Family Functions

    private bool FamilyExists(string famRefNum)
    {
        // famRefNum is placed unquoted and relies on Page_Load having parsed it as Int64; any
        // matching Contacts row counts as existing.
        string qc = "SELECT FamRefNum "
                  + "FROM   " + "Contacts" + " c "
                  + "WHERE  c.FamRefNum=" + famRefNum + ";";
        DataTable dtc = DataAccess.RunSqlQuerywithDataTable(qc);
        return (dtc.Rows.Count > 0);
    }

    private bool FamilyDepositExists(string yearXXYY, string famRefNum, string transDateTime, int amount, string possite, string checknumber)
    {
        // Resolves the year-specific table name from the base name and the year string that
        // GetCurrentYearVars filled.
        string sqlstr_ContactLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
        // Only the transid is escaped. The other values come from earlier steps: the parsed
        // FamRefNum, the reformatted date, the integer amount and the constant WEB.
        string qp = "SELECT t.FamRefNum "
                  + "FROM   " + sqlstr_ContactLunchTransactions + " t "
                  + "WHERE  t.FamRefNum=" + famRefNum + " "
                  + "AND    t.TransactionType=0 "
                  + "AND    t.TransactionDate='" + transDateTime + "' "
                  + "AND    t.Amount=" + amount.ToString() + " "
                  + "AND    t.IsBeenDeleted=0 "
                  + "AND    t.POSLocation='" + possite + "' "
                  + "AND    t.CheckNumber='" + MySqlHelper.EscapeString(checknumber) + "';";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(qp);
        return (dt.Rows.Count > 0);
    }

    private void MakeFamilyDeposit(string yearXXYY, string famRefNum, string transDateTime, int amount, string possite, string checknumber)
    {
        string sqlstr_ContactLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
        int transactiontype = 0;
        string lunchstatus = "K";
        // Inserts a type-0 row with lunch status K, StuRefNum 0, IsUsed 1 and IsPOSBeenProcessed
        // 0. The transid goes into CheckNumber, which is the column FamilyDepositExists matches
        // on.
        string query = "INSERT INTO " + sqlstr_ContactLunchTransactions + " "
            + "(FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, UpdateDate) "
            + "VALUES("
                + famRefNum + ", "
                + "'" + transDateTime + "', "
                + "0, "
                + amount.ToString() + ", "
                + "1, "
                + transactiontype.ToString() + ", "
                + "'" + lunchstatus + "', "
                + "0, "
                + "'" + possite + "', "
                + "0, "
                + "'" + MySqlHelper.EscapeString(checknumber) + "', "
                + "Now()"
            + ");";
        DataAccess.RunNonQueryTransaction(query);
    }

    // Student Functions

    private bool StudentExists(string yearXXYY, string stuRefNum, ref int stuGrade, ref int pricing_group_grade)
    {
        string sqlstr_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblstr_kindergartengroups = "static_kindergartengroups";
        // Joins the student to static_kindergartengroups on KindergartenGroup, so a student
        // without a matching group row is reported as not existing. For grade 0 the pricing grade
        // is the group's KindergartenGroupGradeValue; otherwise it is the grade itself, e.g. grade
        // 5 gives 5.
        string qs = "SELECT s.Grade "
            + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
            + ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue "
        + "FROM   " + sqlstr_Students + " s "
            + ", " + tblstr_kindergartengroups + " xk "
        + "WHERE s.StuRefNum = " + stuRefNum + " "
        + "AND   s.KindergartenGroup = xk.KindergartenGroupType;";
        DataTable dts = DataAccess.RunSqlQuerywithDataTable(qs);
        if (dts.Rows.Count > 0)
        {
            // The ref outputs are set only when a row is found; otherwise they keep the values the
            // caller passed in.
            stuGrade = Convert.ToInt32(dts.Rows[0]["Grade"]);
            pricing_group_grade = Convert.ToInt32(dts.Rows[0]["KindergartenGroupGradeValue"]);
        }
        return (dts.Rows.Count > 0);
    }

    private bool StudentDepositExists(string yearXXYY, string stuRefNum, string transDateTime, int amount, string possite, string checknumber)
    {
        string sqlstr_StudentLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
        string qsp = "SELECT t.StuRefNum "
                   + "FROM   " + sqlstr_StudentLunchTransactions + " t "
                   + "WHERE  t.StuRefNum=" + stuRefNum + " "
                   + "AND    t.TransactionType=0 "
                   + "AND    t.TransactionDate='" + transDateTime + "' "
                   + "AND    t.Amount=" + amount.ToString() + " "
                   + "AND    t.IsBeenDeleted=0 "
                   + "AND    t.POSLocation='" + possite + "' "
                   + "AND    t.CheckNumber='" + MySqlHelper.EscapeString(checknumber) + "';";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(qsp);
        return (dt.Rows.Count > 0);
    }

    private void MakeStudentDeposit(string yearXXYY, string stuRefNum, int stuGrade, int pricing_group_grade, string transDateTime, int amount, string possite, string checknumber)
    {
        string yearTablename_XXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);
        string sqlstr_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string sqlstr_StudentLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
        // different pricing group for kindergartners
        // The PG For K's goes in the final query
        string qpg = "";
        // When the grade equals 98, the price group is read from the student's KindergartenGroup.
        // Otherwise it is the pricing group whose FromGrade to ToGrade range contains
        // pricing_group_grade; for example, 5 matches a group spanning 1 to 5.
        if (stuGrade == 98)
        {
            qpg = "SELECT KindergartenGroup FROM " + sqlstr_Students + " WHERE StuRefNum = " + stuRefNum;
        }
        else
        {
            qpg = "SELECT PricingGroupID FROM " + yearTablename_XXYY + " WHERE FromGrade <= " + pricing_group_grade.ToString() + " AND ToGrade >= " + pricing_group_grade.ToString();
        }
        // The other values put in the final query
        int transactiontype = 0;
        string lunchstatus = "K";

        // this is an actual transaction of type 0
        // The query based on PG
        string query = "INSERT INTO " + sqlstr_StudentLunchTransactions + " "
            + "(StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) "
            + "VALUES("
                + stuRefNum + ", "
                + "'" + transDateTime + "', "
                + amount.ToString() + ", "
                + transactiontype.ToString() + ", "
                + "'" + lunchstatus + "', "
                + "0, "
                + "'" + possite + "', "
                + "0, "
                + "(" + qpg + "), "
                + "0, "
                + "'" + MySqlHelper.EscapeString(checknumber) + "', "
                + "NOW()"
            + ");";
        // The price group lookup runs as a subquery inside the INSERT: if it finds no row,
        // PriceGroup receives NULL, and if it finds several, MySQL rejects the statement.
        DataAccess.RunNonQueryTransaction(query);
    }

    /*
    The originating IP for PaySchools' server traffic is one of these
    64.198.77.34
    184.106.9.253
    184.106.9.244
    184.106.9.245
    */
    private bool IsValidPaySchoolsIPAddress(string src_sourceIP, string db_overrideip)
    {
        // The caller passes when its address equals one of the four fixed addresses below, the
        // non-empty OverrideIP from the settings row, or ::1, the IPv6 loopback address of a local
        // request. Matching is exact string equality, so no ranges or alternative address forms
        // are accepted.
        bool validdata = false;
        string paySchools_allowedIPAddress_1 = "64.198.77.34";
        string paySchools_allowedIPAddress_2 = "184.106.9.253";
        string paySchools_allowedIPAddress_3 = "184.106.9.244";
        string paySchools_allowedIPAddress_4 = "184.106.9.245";
        // test string
        string noIP = "::1";
        // check
        // the src_sourceIP == noIP is testing only
        if (src_sourceIP.Equals(paySchools_allowedIPAddress_1) || src_sourceIP.Equals(paySchools_allowedIPAddress_2) || src_sourceIP.Equals(paySchools_allowedIPAddress_3) || src_sourceIP.Equals(paySchools_allowedIPAddress_4)
            // the off-case for non-scheduled IP additions
            || ((db_overrideip != "") && src_sourceIP.Equals(db_overrideip)) || (src_sourceIP.Equals(noIP)))
        {
            validdata = true;
        }
        return validdata;
    }

    //true - supplied entityid matches db
    private bool IsValidEntityID(string posted_entityid, string db_entityid)
    {
        bool validdata = false;
        // Case is ignored, so a posted ID in lowercase matches its uppercase stored form; an empty
        // posted value matches only an empty stored one.
        if (posted_entityid.Equals(db_entityid, StringComparison.OrdinalIgnoreCase))
        {
            validdata = true;
        }
        return validdata;
    }

    // Various Logging Functions

    private void LogPaySchoolsMsg(string in_msg, string in_result, string in_transid)
    {
        string tablename = "Payschools_Log";
        // The caller's address and the message with the transid appended are escaped, and MySQL's
        // NOW() timestamps the row.
        string logquery = "INSERT INTO " + tablename + " (DateAndTime, SourceIP, Message, Result) VALUES (NOW(), '" + MySqlHelper.EscapeString(this.Page.Request.UserHostAddress ?? "") + "', '" + MySqlHelper.EscapeString(in_msg + " (transid:" + in_transid + ")") + "', '" + MySqlHelper.EscapeString(in_result) + "');";
        // A failed log write is swallowed, so the plain-text reply to the poster is still written.
        try
        {
            DataAccess.RunNonQueryTransaction(logquery);
        }
        catch
        {
            // do nothing
        }
    }
}
