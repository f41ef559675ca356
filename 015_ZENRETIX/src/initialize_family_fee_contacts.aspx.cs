/*
 * Gives each student in the current year's student table who has no RecordType 8 link in
 * StuContactRef a new RecordType 8 link to the contact on that student's first RecordType 1 link.
 * It then moves that student's fee charges and payments for every school year found from the
 * student fee tables into the contact fee tables. The Run click handler first builds two queries
 * and collects all new link inserts into one string, which it runs after the loop. It then walks
 * the created links year by year, inserting contact-side rows and deleting the copied student-side
 * rows. Page_Load only checks access and sets the instructions, and the results repeater is filled
 * from the links the click created.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;

public class initialize_family_fee_contacts : System.Web.UI.Page
{
    protected UpdatePanel update_panel_search;
    protected Label lbl_instructions;
    protected Button btn_run;
    protected progress ucProgress;
    protected UpdatePanel update_panel_data;
    /// <summary>
    /// Holds the results; it is hidden on the first load and shown after every run of
    /// btn_run_Click.
    /// </summary>
    protected PlaceHolder ph_output;
    protected Label lbl_output;
    /// <summary>
    /// Wraps the results list; btn_run_Click shows it only when at least one candidate row was
    /// found.
    /// </summary>
    protected Panel pnl_main;
    protected Repeater rpt_output;

    /// <summary>
    /// The privilege check and the instruction text run only on the first request, not on the
    /// postback raised by the Run button.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Users without privilege 14 are redirected to the not-authorised page before any
            // setup runs.
            if (!CurrentUserSettings.GetCurrentUserPriv(14))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string instructions = "";
            instructions = "This option will create a family fee contact for all students who do not have one.  This new contact will be based on students' primary contacts.";
            lbl_instructions.Text = instructions;
            ph_output.Visible = false;
        }
    }

    /// <summary>
    /// Reads the candidate students and their first primary links, creates one new link per
    /// student, copies each linked student's fee history to that contact for every year that has
    /// data, and then binds a sorted list of the new links to the repeater.
    /// </summary>
    protected void btn_run_Click(object sender, EventArgs e)
    {
        // The student table name comes from the year-table helper, while the link and contact
        // tables use fixed names.
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string contactRefTableName = "StuContactRef";
        string contactTableName = "Contacts";

        //determine whether we're in all-buildings/regular version for data filtering sql
        string sDbBuild = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The session user's name is escaped for a MySQL string literal and written into every
        // contact fee transaction row; a null name becomes an empty string.
        string userName = MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");

        lbl_output.Text = "";

        string getReqDataSql = "";
        string getDataSql = "";

        // "000" picks the all-buildings form, which drops the DbBuildingNumber filter; any other
        // license number limits both queries to that building.
        if (sDbBuild == "000")
        {
            // For each student that lacks a RecordType 8 link, finds the highest FamilyNumber
            // across all of that student's links, so the new link can take the next number.
            getReqDataSql = "SELECT scr.StuRefNum " +
                                ", MAX(scr.FamilyNumber) AS MaxFamilyNumber " +
                                "FROM " + studentTableName + " s " +
                                    "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (8)) " +
                                "GROUP BY scr.StuRefNum;";


            // Lists each candidate student's RecordType 1 links together with student and contact
            // names, ordered by student and then FamilyNumber, so a student's rows are adjacent
            // and the lowest-numbered link comes first. A student with no RecordType 1 link does
            // not appear here and gets no new link.
            getDataSql = "SELECT scr.StuRefNum " +
                            ", scr.FamRefNum " +
                            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", s.LastName AS StudentLastName " +
                            ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
                            ", c.FirstName AS ContactFirstName " +
                            ", c.LastName AS ContactLastName " +
                            ", scr.RecordType " +
                            "FROM " + studentTableName + " s " +
                                "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                                "JOIN " + contactTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (8)) " +
                            "ORDER BY scr.StuRefNum, scr.FamilyNumber;";
        }
        else
        {
            // The same two queries with the building filter added; the branches have to stay in
            // step, because the loop expects every student from the data query to also appear in
            // the max-number query.
            getReqDataSql = "SELECT scr.StuRefNum " +
                                ", MAX(scr.FamilyNumber) AS MaxFamilyNumber " +
                                "FROM " + studentTableName + " s " +
                                    "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (8)) " +
                                    "AND s.DbBuildingNumber = " + sDbBuild + " " +
                                "GROUP BY scr.StuRefNum;";


            getDataSql = "SELECT scr.StuRefNum " +
                            ", scr.FamRefNum " +
                            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", s.LastName AS StudentLastName " +
                            ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
                            ", c.FirstName AS ContactFirstName " +
                            ", c.LastName AS ContactLastName " +
                            ", scr.RecordType " +
                            "FROM " + studentTableName + " s " +
                                "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                                "JOIN " + contactTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (8)) " +
                                "AND s.DbBuildingNumber = " + sDbBuild + " " +
                            "ORDER BY scr.StuRefNum, scr.FamilyNumber;";
        }

        // Every student returned by the data query has at least its RecordType 1 link counted in
        // the max-number query, so the Select in the loop finds a row for it.
        DataTable requiredData = DataAccess.RunSqlQuerywithDataTable(getReqDataSql);
        DataTable dataToProcess = DataAccess.RunSqlQuerywithDataTable(getDataSql);

        // Clone copies only the columns, which gives an empty table with the same schema to
        // collect the links actually created; that table later drives both the fee migration and
        // the repeater.
        DataTable processedData = dataToProcess.Clone();

        int numRowsToProcess = dataToProcess.Rows.Count;

        int count = 0;

        string insertFamilyContactSql = "";

        if (numRowsToProcess > 0)
        {

            // Walks the sorted rows, creating at most one link per student.
            for (int cnt = 0; cnt < numRowsToProcess; cnt++)
            {
                long stuRefNum = Convert.ToInt64(dataToProcess.Rows[cnt]["StuRefNum"]);

                // Because rows are sorted by StuRefNum, skipping a row whose student matches the
                // previous row keeps only the first primary link; for rows belonging to students
                // 5, 5 and 7, the second row for 5 is skipped.
                if (cnt > 0)
                {
                    long prevStuRefNum = Convert.ToInt64(dataToProcess.Rows[cnt-1]["StuRefNum"]);
                    if (stuRefNum == prevStuRefNum)
                        continue;
                }

                // Example: if the student's links use FamilyNumbers 1 to 3, MaxFamilyNumber is 3
                // and the new link gets 4.
                int newFamilyNumber = Convert.ToInt32(requiredData.Select("StuRefNum = " + stuRefNum)[0]["MaxFamilyNumber"]) + 1;
                // The new link points at the same contact (FamRefNum) as the student's first
                // primary link, so no contact record is created, only a link row.
                long contactId = Convert.ToInt64(dataToProcess.Rows[cnt]["FamRefNum"]);
                int recordType = 8;
                bool boolIsUsed = true;
                bool boolIsIncludeInReports = false;
                bool boolIsIncludeInMailings = false;
                // The text NULL is spliced in without quotes, so the Description column receives
                // SQL NULL rather than a string.
                string description = "NULL";

                // Inserts are only appended here and nothing is written until the loop ends; the
                // bool values are concatenated as True or False, which MySQL reads as boolean
                // literals.
                insertFamilyContactSql += "INSERT INTO " + contactRefTableName + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, RecordType, Description, UpdateDate) VALUES(" +
                                            stuRefNum + ", " +
                                            newFamilyNumber + ", " +
                                            contactId + ", " +
                                            boolIsUsed + ", " +
                                            boolIsIncludeInReports + ", " +
                                            boolIsIncludeInMailings + ", " +
                                            recordType + ", " +
                                            description + ", " +
                                            "Now());";

                // Each created link is recorded with its student and contact so that the migration
                // below knows which pair to move and the repeater can list it; RecordType is set
                // to 8 here, not the source row's 1.
                DataRow drow = processedData.NewRow();
                drow["StuRefNum"] = stuRefNum;
                drow["FamRefNum"] = contactId;
                drow["StudentName"] = dataToProcess.Rows[cnt]["StudentName"];
                drow["StudentFirstName"] = dataToProcess.Rows[cnt]["StudentFirstName"];
                drow["StudentLastName"] = dataToProcess.Rows[cnt]["StudentLastName"];
                drow["ContactName"] = dataToProcess.Rows[cnt]["ContactName"];
                drow["ContactFirstName"] = dataToProcess.Rows[cnt]["ContactFirstName"];
                drow["ContactLastName"] = dataToProcess.Rows[cnt]["ContactLastName"];
                drow["RecordType"] = recordType;
                processedData.Rows.Add(drow);

                // One per created link, so it equals the number of students handled rather than
                // the number of rows read.
                count += 1;

            }

            // All link inserts go to the database together in one call; the migration below takes
            // its student and contact pairs from processedData and never reads these rows back.
            DataAccess.RunNonQueryTransaction(insertFamilyContactSql);

            // look for fee transactions for students that have been assigned a family fee contact, and then assign those transactions to the family fee contact
            for(int i = 0; i < processedData.Rows.Count; i++)
            {
                // The contact that receives this student's fee rows is the one on the new link.
                long stuRefNum = Convert.ToInt64(processedData.Rows[i]["StuRefNum"]);
                long contactId = Convert.ToInt64(processedData.Rows[i]["FamRefNum"]);

                // Each school year from 2009 through 2026 is tried, and only years for which
                // DoesSchoolYearDataExist returns true are processed.
                for (int yr = 2009; yr <= 2026; yr++)
                {
                    if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yr)))
                    {
                        // these fields are used for calcluating table names, 
                        string yearstr, studentTransTableName, studentPmtTableName, contactTransTableName, contactPmtTableName;


                        // calculate table names for current school year...
                        yearstr = string.Format("{0:00}{1:00}", (yr % 100), ((yr + 1) % 100));

                        studentTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                            "StudentFeeTransactions", yearstr);
                        studentPmtTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                            "StudentFeePayments", yearstr);
                        contactTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                            "ContactFeeTransactions", yearstr);
                        contactPmtTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                            "ContactFeePayments", yearstr);

                        // All four year tables must exist; if any one is missing, that year is
                        // skipped entirely, including the deletes at its end.
                        if (SqlGenericFunctions.TableExists(contactPmtTableName) 
                            && SqlGenericFunctions.TableExists(contactTransTableName)
                            && SqlGenericFunctions.TableExists(studentTransTableName) 
                            && SqlGenericFunctions.TableExists(studentPmtTableName))
                        {

                            // Three reads per student and year feed the copy: payment-to-charge
                            // links with the amount applied, charges with TransactionType 499 or
                            // above (FeeStatus forced to 'T'), and payments with TransactionType
                            // 0; rows flagged IsBeenDeleted are left out.
                            DataTable paymentCharges = DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT DISTINCT sfp.PaymentID " +
                                        ", sfp.ChargeID " +
                                        ", sfp.PaymentAmount " +
                                    "FROM " + studentPmtTableName + " sfp " +
                                        "JOIN " + studentTransTableName + " sft" +
                                    " WHERE sft.StuRefNum = " + stuRefNum +
                                        " AND sfp.IsBeenDeleted = 0" +
                                        " AND sft.IsBeenDeleted = 0;");

                            // get positive transactions
                            DataTable chargesToProcess = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT AutoSequenceID" +
                                    ", TransactionDate" +
                                    ", StuRefNum" +
                                    ", Amount" +
                                    ", TransactionType" +
                                    ", 'T' AS FeeStatus" +
                                    ", Comment" +
                                    ", CourseNum" +
                                    ", FeeDueDate" +
                                    ", IsBeenDeleted" +
                                    ", CheckNumber" +
                                    ", PaymentTransactionID" +
                                    ", UserName" +
                                    ", NOW() " +
                                "FROM " + studentTransTableName +
                                " WHERE StuRefNum = " + stuRefNum +
                                    " AND TransactionType >= 499" +
                                    " AND IsBeenDeleted = 0;");

                            // get credit transactions
                            DataTable paymentsToProcess = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT AutoSequenceID" +
                                    ", TransactionDate" +
                                    ", StuRefNum" +
                                    ", Amount" +
                                    ", TransactionType" +
                                    ", FeeStatus" +
                                    ", Comment" +
                                    ", CourseNum" +
                                    ", FeeDueDate" +
                                    ", IsBeenDeleted" +
                                    ", CheckNumber" +
                                    ", PaymentTransactionID" +
                                    ", UserName" +
                                    ", NOW() " +
                                "FROM " + studentTransTableName +
                                " WHERE StuRefNum = " + stuRefNum +
                                    " AND TransactionType = 0" +
                                    " AND IsBeenDeleted = 0;");


                            // finally, do the work of migrating transactions to contact-based transactions
                            for (int j = 0; j < chargesToProcess.Rows.Count; j++)
                            {
                                // The student-side charge id, used only to find this charge's
                                // linked payments in paymentCharges.
                                int transSequenceId = Convert.ToInt32(chargesToProcess.Rows[j]["AutoSequenceID"]);
                                int transactionType = Convert.ToInt32(chargesToProcess.Rows[j]["TransactionType"]);
                                // The transaction date is reformatted for MySQL and is always
                                // quoted in the insert, unlike the optional columns below.
                                string transactionDate = Common_thread_safe.ReformatDateForMySQL(chargesToProcess.Rows[j]["TransactionDate"].ToString());
                                int transAmount = Convert.ToInt32(chargesToProcess.Rows[j]["Amount"]);
                                // The charge query supplies FeeStatus as the literal 'T', so for
                                // charges this is never empty and always ends up quoted.
                                string feeStatus = chargesToProcess.Rows[j]["FeeStatus"].ToString();
                                // Each optional column follows one rule: an empty string, which is
                                // also what ToString gives for a DBNull, becomes an unquoted SQL
                                // NULL, and any other value is escaped or cleaned and wrapped in
                                // single quotes.
                                if (feeStatus == "")
                                {
                                    feeStatus = "NULL";
                                }
                                else
                                {
                                    feeStatus = "'" + MySqlHelper.EscapeString(feeStatus) + "'";
                                }

                                string comment = chargesToProcess.Rows[j]["Comment"].ToString();
                                if (comment == "")
                                {
                                    comment = "NULL";
                                }
                                else
                                {
                                    comment = "'" + Common_thread_safe.StringCleaner(comment) + "'";
                                }

                                string courseNum = chargesToProcess.Rows[j]["CourseNum"].ToString();
                                if (courseNum == "")
                                {
                                    courseNum = "NULL";
                                }
                                else
                                {
                                    courseNum = "'" + MySqlHelper.EscapeString(courseNum) + "'";
                                }

                                string feeDueDate = chargesToProcess.Rows[j]["FeeDueDate"].ToString();
                                if (feeDueDate == "")
                                {
                                    feeDueDate = "NULL";
                                }
                                else
                                {
                                    // A non-empty due date is reformatted for MySQL before it is
                                    // quoted.
                                    feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                }

                                string checkNumber = chargesToProcess.Rows[j]["CheckNumber"].ToString();
                                if (checkNumber == "")
                                {
                                    checkNumber = "NULL";
                                }
                                else
                                {
                                    checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                }

                                string paymentTransactionId = chargesToProcess.Rows[j]["PaymentTransactionID"].ToString();
                                if (paymentTransactionId == "")
                                {
                                    paymentTransactionId = "NULL";
                                }
                                else
                                {
                                    paymentTransactionId = "'" + MySqlHelper.EscapeString(paymentTransactionId) + "'";
                                }

                                // Copies the charge to the contact table under contactId, keeping
                                // the student in StuRefNum and setting IsBeenDeleted to 0; the
                                // returned id becomes the ChargeID that the contact-side payment
                                // links below point to.
                                int chargeId = DataAccess.RunInsertTranReturnIdentity(
                                    "INSERT INTO " + contactTransTableName +
                                    " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" +
                                    contactId + ", '" +
                                    transactionDate + "', " +
                                    stuRefNum + ", " +
                                    transAmount + ", " +
                                    transactionType + ", " +
                                    feeStatus + ", " +
                                    comment + ", " +
                                    courseNum + ", " +
                                    feeDueDate + ", " +
                                    "0, " +
                                    checkNumber + ", " +
                                    paymentTransactionId + ", '" +
                                    userName + "', " +
                                    "NOW());");

                                // if charge has any payments associated with it, associate them with the new contact transaction
                                DataRow[] associatedPayments = paymentCharges.Select("ChargeID = " + transSequenceId);
                                // Each payment linked to this charge is copied as a contact
                                // payment transaction and linked again, this time to the new
                                // charge id.
                                for (int k = 0; k < associatedPayments.Length; k++)
                                {
                                    // The payment's student-side id, and the part of it applied to
                                    // this charge.
                                    int tempSeqId = Convert.ToInt32(associatedPayments[k]["PaymentID"]);
                                    int tempPmtAmount = Convert.ToInt32(associatedPayments[k]["PaymentAmount"]);

                                    // A linked payment is copied only if it is among the student's
                                    // undeleted TransactionType 0 rows; otherwise it is passed
                                    // over.
                                    DataRow[] tmpPmts = paymentsToProcess.Select("AutoSequenceID = " + tempSeqId);
                                    if (tmpPmts.Length > 0)
                                    {
                                        // Only FeeStatus and CheckNumber are taken from the
                                        // payment row, and they overwrite the charge's variables,
                                        // so from here on those two hold the payment's values.
                                        feeStatus = tmpPmts[0]["FeeStatus"].ToString();
                                        if (feeStatus == "")
                                        {
                                            feeStatus = "NULL";
                                        }
                                        else
                                        {
                                            feeStatus = "'" + MySqlHelper.EscapeString(feeStatus) + "'";
                                        }
                                        checkNumber = tmpPmts[0]["CheckNumber"].ToString();
                                        if (checkNumber == "")
                                        {
                                            checkNumber = "NULL";
                                        }
                                        else
                                        {
                                            checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                        }

                                        // The payment row takes the charge's date, comment,
                                        // course, due date and payment transaction id, with
                                        // StuRefNum 0, TransactionType 0 and the amount applied to
                                        // this charge instead of the payment's full amount.
                                        int pmtSeqId = DataAccess.RunInsertTranReturnIdentity(
                                            "INSERT INTO " + contactTransTableName +
                                            " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" +
                                            contactId + ", '" +
                                            transactionDate + "', " +
                                            "0, " +
                                            tempPmtAmount + ", " + // AMOUNT
                                            "0, " + // TransactionType (payment)
                                            feeStatus + ", " +
                                            comment + ", " +
                                            courseNum + ", " +
                                            feeDueDate + ", " +
                                            "0, " + // IsBeenDeleted
                                            checkNumber + ", " +
                                            paymentTransactionId + ", '" +
                                            userName + "', " +
                                            "NOW());");

                                        // The link row is inserted by position as payment id,
                                        // charge id, amount and 0, so it depends on the column
                                        // order of the contact payment table.
                                        DataAccess.RunNonQueryTransaction("INSERT INTO " + contactPmtTableName + " VALUES (" + pmtSeqId + ", " + chargeId + " , " + tempPmtAmount + ", 0);");
                                    }
                                }
                            }

                            // now go through payments, and pick up adjustments
                            for (int j = 0; j < paymentsToProcess.Rows.Count; j++)
                            {
                                // This pass copies TransactionType 0 rows that are not linked to
                                // any charge; the linked ones were already copied with their
                                // charge above.
                                int transSequenceId = Convert.ToInt32(paymentsToProcess.Rows[j]["AutoSequenceID"]);
                                int transactionType = Convert.ToInt32(paymentsToProcess.Rows[j]["TransactionType"]);
                                // Unlike the linked copies, these rows keep their own date,
                                // amount, student, comment and other fields.
                                string transactionDate = Common_thread_safe.ReformatDateForMySQL(paymentsToProcess.Rows[j]["TransactionDate"].ToString());
                                int transAmount = Convert.ToInt32(paymentsToProcess.Rows[j]["Amount"]);
                                string feeStatus = paymentsToProcess.Rows[j]["FeeStatus"].ToString();
                                if (feeStatus == "")
                                {
                                    feeStatus = "NULL";
                                }
                                else
                                {
                                    feeStatus = "'" + MySqlHelper.EscapeString(feeStatus) + "'";
                                }

                                string comment = paymentsToProcess.Rows[j]["Comment"].ToString();
                                if (comment == "")
                                {
                                    comment = "NULL";
                                }
                                else
                                {
                                    comment = "'" + Common_thread_safe.StringCleaner(comment) + "'";
                                }

                                string courseNum = paymentsToProcess.Rows[j]["CourseNum"].ToString();
                                if (courseNum == "")
                                {
                                    courseNum = "NULL";
                                }
                                else
                                {
                                    courseNum = "'" + MySqlHelper.EscapeString(courseNum) + "'";
                                }

                                string feeDueDate = paymentsToProcess.Rows[j]["FeeDueDate"].ToString();
                                if (feeDueDate == "")
                                {
                                    feeDueDate = "NULL";
                                }
                                else
                                {
                                    feeDueDate = "'" + Common_thread_safe.ReformatDateForMySQL(feeDueDate) + "'";
                                }

                                string checkNumber = paymentsToProcess.Rows[j]["CheckNumber"].ToString();
                                if (checkNumber == "")
                                {
                                    checkNumber = "NULL";
                                }
                                else
                                {
                                    checkNumber = "'" + Common_thread_safe.StringCleaner(checkNumber) + "'";
                                }

                                string paymentTransactionId = paymentsToProcess.Rows[j]["PaymentTransactionID"].ToString();
                                if (paymentTransactionId == "")
                                {
                                    paymentTransactionId = "NULL";
                                }
                                else
                                {
                                    paymentTransactionId = "'" + MySqlHelper.EscapeString(paymentTransactionId) + "'";
                                }

                                // Example: a payment whose AutoSequenceID appears as a PaymentID
                                // in paymentCharges is skipped here, and one that does not appear
                                // is copied as it stands.
                                if (paymentCharges.Select("PaymentID = " + transSequenceId).Length == 0)
                                    DataAccess.RunNonQueryTransaction(
                                        "INSERT INTO " + contactTransTableName +
                                        " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, UserName, UpdateDate) VALUES (" +
                                        contactId + ", '" +
                                        transactionDate + "', " +
                                        stuRefNum + ", " +
                                        transAmount + ", " +
                                        transactionType + ", " +
                                        feeStatus + ", " +
                                        comment + ", " +
                                        courseNum + ", " +
                                        feeDueDate + ", " +
                                        "0, " +
                                        checkNumber + ", " +
                                        paymentTransactionId + ", '" +
                                        userName + "', " +
                                        "NOW());");
                            }

                            // clean up student fee transactions
                            string sSql1 = "DELETE FROM " + studentPmtTableName +
                                " WHERE PaymentID IN (SELECT AutoSequenceID FROM " + studentTransTableName + " WHERE StuRefNum = " + stuRefNum + " AND TransactionType = 0 AND IsBeenDeleted = 0);";

                            // sSql1 has to run before sSql2, because its subquery finds the
                            // payment ids in the student transaction rows that sSql2 removes; only
                            // the undeleted charge and TransactionType 0 rows that the reads above
                            // picked up are removed.
                            string sSql2 = "DELETE FROM " + studentTransTableName +
                                " WHERE StuRefNum = " + stuRefNum + " AND (TransactionType >= 499 OR TransactionType = 0) AND IsBeenDeleted = 0;";

                            // Both deletes are sent in a single call for this student and year,
                            // after every contact-side insert for that year has been made.
                            DataAccess.RunNonQueryTransaction(sSql1 + sSql2);
                            
                        }

                    }
                }

            }

            // The results panel is shown only when at least one candidate row was found.
            pnl_main.Visible = true;
        }
        else
        {
            pnl_main.Visible = false;
        }

        // count is the number of new links, one per student, not the number of fee rows copied.
        lbl_output.Text = "Created " + count + " new fee contacts.";

        // Sorting through a DataView and then calling ToTable gives a new table ordered by contact
        // name and then student name for the repeater; this also runs when processedData is empty.
        DataView dvTmp = new DataView(processedData);
        dvTmp.Sort = "ContactLastName, ContactFirstName, StudentLastName, StudentFirstName";
        processedData = dvTmp.ToTable();

        rpt_output.DataSource = processedData;
        rpt_output.DataBind();

        // The output area is shown after every run, even one that found no students, so a count of
        // 0 is still displayed.
        ph_output.Visible = true;
    }
}
