/*
 * Filters and loads the DataTables behind a fee-invoice print page. Each Remove method marks rows
 * of the table it is given as deleted, calls AcceptChanges and returns that same instance. The
 * filters can therefore be chained, and each one sees only the rows the previous one kept. The
 * minimum-balance filters read their fee amounts from text boxes inside cph, so cph has to be
 * assigned first. The two Load methods build a UNION query over year-specific transaction tables,
 * look up fee names by transaction id, relabel deposit, charge and payment rows, and turn integer
 * cent amounts into rounded dollar values.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Web.UI.WebControls.Expressions;


public partial class fee_invoices_print : System.Web.UI.Page
{
   /// <summary>
   /// Container searched with FindControl for txt_balance and txt_balance_reduced. If it is still
   /// null when a minimum-balance filter runs, that filter throws NullReferenceException.
   /// </summary>
   public ContentPlaceHolder cph;


    // *******************************************************************************
    // METHODS - FILTER METHODS                                                    
    // *******************************************************************************

    protected DataTable RemoveStudentsPerBuilding(DataTable dt_temp, string selected_building)
    {

        // Rows deleted earlier in this loop, such as the rest of a sibling group, keep their index
        // until AcceptChanges runs. That is why the loop can keep going by index after a deletion.
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            // Reading a field of a row marked Deleted throws DeletedRowInaccessibleException. Rows
            // already removed as part of a sibling group are therefore skipped here.
            if (dt_temp.Rows[i].RowState != DataRowState.Deleted)
            {

                // The building a row is judged by: its own building when it has no family, or the
                // building of its family's lowest-grade sibling.
                int effective_bldg = 0;
                int db_bldg = Convert.ToInt32(dt_temp.Rows[i]["DbBuildingNumber"]);
                long fam_ref_num = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
                // Stays 1 for rows without a family, so only the current row is deleted.
                int nSiblingsThisGroup = 1;

                // A FamRefNum of 0 or less means the student is judged alone.
                if (fam_ref_num > 0)
                {

                    string filter_expr = "FamRefNum = " + fam_ref_num.ToString();
                    // Select with no row-state argument returns only current rows, so siblings
                    // already deleted are neither counted nor used for the building. Sorting by
                    // Grade makes dRow[0] the lowest-grade sibling.
                    DataRow[] dRow = dt_temp.Select(filter_expr, "Grade ASC");
                    // Fixes how many rows the group deletion below removes.
                    nSiblingsThisGroup = dRow.Length;

                    // make sure we have the first building number even if sorted by grade

                    effective_bldg = Convert.ToInt32(dRow[0]["DbBuildingNumber"]);

                }
                else
                {
                    effective_bldg = db_bldg;
                }

                // selected_building must be a numeric string, or Convert.ToInt32 throws
                // FormatException. Example: siblings in grades 2 and 5 with buildings 3 and 7 are
                // judged by building 3. With selected_building "7", both are removed.
                if (effective_bldg != Convert.ToInt32(selected_building))
                {

                    // if one of a group of siblings, delete the entire group

                    if (fam_ref_num > 0)
                    {

                        // Deletes nSiblingsThisGroup consecutive rows starting at the current one.
                        // This relies on a family's rows sitting next to each other, with the
                        // current row first in that run.
                        for (int j = i; j < i + nSiblingsThisGroup; j++)
                        {

                            dt_temp.Rows[j].Delete();

                        }

                    }
                    else
                    {

                        dt_temp.Rows[i].Delete();

                    }

                }

            }

        }

        // AcceptChanges physically removes every row marked Deleted, so the returned table holds
        // only the kept rows.
        dt_temp.AcceptChanges();

        return dt_temp;

    }
    
    /// <summary>
    /// Keeps members, plus non-members whose Grade is 98. Example: IsMember false with Grade 98 is
    /// kept, while IsMember false with Grade 5 is removed.
    /// </summary>
    protected DataTable RemoveInactiveStudents(DataTable dt_temp)
    {

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            bool is_member = Convert.ToBoolean(dt_temp.Rows[i]["IsMember"]);
            int grade = Convert.ToInt32(dt_temp.Rows[i]["Grade"]);

            // Both columns are read on every row, so IsMember and Grade must hold values that
            // Convert.ToBoolean and Convert.ToInt32 accept.
            if (!is_member && grade != 98)
            {

                dt_temp.Rows[i].Delete();

            }

        }

        // Commits the deletions so the caller gets only the remaining rows.
        dt_temp.AcceptChanges();

        return dt_temp;

    }

    /// <summary>
    /// Keeps only rows whose ContactBalance is strictly below a threshold built from the two fee
    /// text boxes.
    /// </summary>
    protected DataTable RemoveAccountsMinimumBalancesOrganization(DataTable dt_temp)
    {

        TextBox txt_balance = (TextBox)cph.FindControl("txt_balance");
        TextBox txt_balance_reduced = (TextBox)cph.FindControl("txt_balance_reduced");

        double fee_amount = Convert.ToDouble(txt_balance.Text);
        double reduced_fee_amount = Convert.ToDouble(txt_balance_reduced.Text);

        // The threshold starts at 0 and can only move lower, so it ends as the smallest of 0, the
        // fee and the reduced fee.
        double my_balance = 0;

        // Example: fee -25 and reduced -10 give a threshold of -25. Fee 25 and reduced 10 leave it
        // at 0.
        if (fee_amount < my_balance)
        {
            my_balance = fee_amount;
        }

        if (reduced_fee_amount < my_balance)
        {
            my_balance = reduced_fee_amount;
        }

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            if (dt_temp.Rows[i].RowState != DataRowState.Deleted)
            {
                double balance = Convert.ToDouble(dt_temp.Rows[i]["ContactBalance"]);

                // Example with a threshold of -25: a ContactBalance of -30 is kept, while -25 or
                // -10 is removed.
                if (balance >= my_balance) dt_temp.Rows[i].Delete();

            }

        }

        // Commits the marked rows so they leave the table.
        dt_temp.AcceptChanges();

        return dt_temp;

    }

    /// <summary>
    /// Gives each student row an expected balance and writes it to CalculatedBalance. Then it
    /// removes students and families whose balances do not fall below zero or below the threshold.
    /// The input table must already contain StuRefNum, LunchStatus, FamRefNum, RecordType,
    /// StudentBalance, ContactBalance and CalculatedBalance columns.
    /// </summary>
    protected DataTable RemoveAccountsMinimumBalances(DataTable dt_temp)
    {
        // Year-specific StudentFeeTransactions table name, used for the charges lookup below.
        String this_year_course = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        TextBox txt_balance = (TextBox)cph.FindControl("txt_balance");
        TextBox txt_balance_reduced = (TextBox)cph.FindControl("txt_balance_reduced");

        double fee_amount = Convert.ToDouble(txt_balance.Text);
        double reduced_fee_amount = Convert.ToDouble(txt_balance_reduced.Text);

        double standard_balance = 0;          // anything with balance >= zero will be discarded
        // Ends as the lowest of 0, the fee and the reduced fee, the same threshold as in the
        // organization variant.
        double my_balance = 0;

        // Example: fee -25 and reduced -10 make my_balance -25. A positive fee leaves it at 0
        // unless the reduced fee is negative.
        if (fee_amount < standard_balance)
        {
            my_balance = fee_amount;
        }

        if (reduced_fee_amount < my_balance)
        {
            my_balance = reduced_fee_amount;
        }

        // initialize balance for each student row based on the standard or reduced amounts

        DataTable charges_lookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceId , StuRefNum , TransactionDate , Amount FROM " + this_year_course + " WHERE IsBeenDeleted = 0 AND TransactionType NOT IN (0,21,22,23,1);");

        // The charges lookup is loaded once for the whole year table. It is then filtered in
        // memory for each student row instead of queried again per student.
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            long stu_ref_num = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            string lunch_status = dt_temp.Rows[i]["LunchStatus"].ToString();
            double calculated_balance = 0;
            bool has_charges = false;

            string charge_filter_expr = "StuRefNum = " + stu_ref_num.ToString();

            // A student counts as having charges when any non-deleted transaction of theirs falls
            // outside the excluded types.
            if (charges_lookup.Select(charge_filter_expr).Length > 0)
            {
                has_charges = true;
            }

            if (!has_charges)
            {
                // Students with no such transactions get the threshold itself as their expected
                // balance, whatever their LunchStatus.
                calculated_balance = my_balance;
            }
            else
            {

                // With charges, LunchStatus chooses the amount. P, A and any other value use the
                // fee, R uses the reduced fee, and F uses the threshold.
                switch (lunch_status)
                {
                    case "P":
                        calculated_balance = fee_amount;
                        break;
                    case "R":
                        calculated_balance = reduced_fee_amount;
                        break;
                    case "F":
                        calculated_balance = my_balance;
                        break;
                    case "A":
                        calculated_balance = fee_amount;
                        break;
                    default:
                        calculated_balance = fee_amount;
                        break;
                }

            }

            // Writing the value marks the row Modified; this is undone by the AcceptChanges at the
            // end.
            dt_temp.Rows[i]["CalculatedBalance"] = calculated_balance;

        }

        // go through students and remove balances where their calculated balance and their contact's balance don't sum to a negative

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            // Whole family groups may already have been marked deleted by an earlier row, and
            // those rows must not be read.
            if (dt_temp.Rows[i].RowState != DataRowState.Deleted)
            {

                long fam_ref_num = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
                int recordType = Convert.ToInt32(dt_temp.Rows[i]["RecordType"]);

                double sumBalances = 0;

                if (fam_ref_num == 0 || recordType == 1)                                        // students w/o a contact or students linked to a contact
                {

                    double student_balance = Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]);
                    double calculated_balance = Convert.ToDouble(dt_temp.Rows[i]["CalculatedBalance"]);
                    // Rounds to cents away from zero before comparing. Example: StudentBalance -30
                    // and CalculatedBalance -25 give -5, which is kept. StudentBalance -20 with
                    // -25 gives 5, which is removed.
                    sumBalances = System.Math.Round((student_balance - calculated_balance), 2, MidpointRounding.AwayFromZero);

                    // Students judged alone are compared against 0, not against my_balance.
                    if (sumBalances >= 0)
                    {

                        dt_temp.Rows[i].Delete();

                    }                                    // remove  records that don't balance down


                }
                else
                {                                                                           // got to look for family members and sum the results

                    // The contact balance comes from the current row and is added only once,
                    // however many siblings there are.
                    double contact_balance = Convert.ToDouble(dt_temp.Rows[i]["ContactBalance"]);



                    string filter_expr = "FamRefNum = " + fam_ref_num.ToString();
                    // Select returns only rows not yet deleted. nRows therefore counts the family
                    // members still present.
                    DataRow[] dRow = dt_temp.Select(filter_expr);
                    int nRows = dRow.Length;

                    // add student balances to contact balance

                    double student_balance = 0;
                    double calculated_balance = 0;

                    double sumSiblingBalances = 0;

                    foreach (DataRow row in dRow)                                               // if we have family members, combine their balances into contacts balance
                    {

                        student_balance = Convert.ToDouble(row["StudentBalance"]);
                        calculated_balance = Convert.ToDouble(row["CalculatedBalance"]);
                        sumBalances = student_balance - calculated_balance;

                        // Only negative per-student differences are added, so a sibling who has
                        // overpaid cannot offset another sibling's shortfall.
                        if (sumBalances < 0)
                        {
                            sumSiblingBalances += sumBalances;
                        }

                    }

                    // Example: ContactBalance -10 and sibling differences -5 and +3 give -15. With
                    // my_balance 0 the family is kept. With my_balance -25 it is removed.
                    double endBalance = System.Math.Round(sumSiblingBalances + contact_balance, 2, MidpointRounding.AwayFromZero);

                    if (endBalance >= my_balance)
                    {

                        // Deletes nRows consecutive rows from the current index. This assumes the
                        // family's rows are contiguous and that this row starts the run.
                        for (int j = i; j < i + nRows; j++)
                        {

                            dt_temp.Rows[j].Delete();

                        }

                    }                               // remove  records that don't balance down

                }

            }

        }

        // Commits every deletion at once, so indexes stay stable during both loops above.
        dt_temp.AcceptChanges();

        return dt_temp;

    }

    /// <summary>
    /// Removes students whose own balance is exactly zero, and family rows whose family total is
    /// exactly zero.
    /// </summary>
    protected DataTable RemoveZeroAccounts(DataTable dt_temp)
    {
        // The untouched copy supplies sibling rows for the family sums. Rows already deleted from
        // dt_temp in this loop still count toward their family's total.
        DataTable dt = dt_temp.Copy();

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            long fam_ref_num = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
            int recordType = Convert.ToInt32(dt_temp.Rows[i]["RecordType"]);

            if (fam_ref_num == 0 || recordType == 1)                                        // students w/o a contact or students linked to a contact
            {

                // Exact floating-point equality: only a StudentBalance of precisely 0 is removed.
                if (Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]) == 0)
                    dt_temp.Rows[i].Delete();       // remove  records that don't balance down


            }
            else
            {                                                                           // got to look for family members and sum the results

                string filter_expr = "FamRefNum = " + fam_ref_num.ToString();
                DataRow[] dRow = dt.Select(filter_expr);

                double contact_balance = 0;

                if (dRow.Length > 0)
                {
                    // The contact balance is taken once, from the first family row in the copy,
                    // and is not repeated for each sibling.
                    contact_balance = Convert.ToDouble(dRow[0]["ContactBalance"]);
                }


                // add siblings' balances to contact balance and to anything already in sum_balance

                double sibling_balance = 0;

                foreach (DataRow row in dRow)                                               // if we have family members, combine their balances into contacts balance
                {
                    sibling_balance += Convert.ToDouble(row["StudentBalance"]);
                }

                // Every family row that reaches this branch builds its sum from the same copied
                // rows, so all of them are kept or removed together. Example: contact 10 plus
                // siblings -4 and -6 gives 0, so the rows are removed.
                double sum_balance = sibling_balance + contact_balance;

                // Only the current row is deleted. The other family rows are removed when the loop
                // reaches them.
                if (sum_balance == 0) dt_temp.Rows[i].Delete();                          // remove  records that don't balance down


            }

        }

        // Commits the row-by-row deletions.
        dt_temp.AcceptChanges();

        return dt_temp;

    }

    /// <summary>
    /// Same structure as the zero filter, but it keeps only negative balances: a student balance or
    /// family total of zero or more is removed.
    /// </summary>
    protected DataTable RemoveGreaterThanOrEqualToZeroAccounts(DataTable dt_temp)
    {
        // Snapshot used for family lookups, so sums stay the same even after rows of dt_temp are
        // deleted.
        DataTable dt = dt_temp.Copy();

        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {

            long fam_ref_num = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
            int recordType = Convert.ToInt32(dt_temp.Rows[i]["RecordType"]);

            if (fam_ref_num == 0 || recordType == 1)                                        // students w/o a contact or students linked to a contact
            {

                // Example: StudentBalance 0 or 12.50 is removed, and -0.01 is kept.
                if (Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]) >= 0)
                    dt_temp.Rows[i].Delete();       // remove  records 


            }
            else
            {                                                                           // got to look for family members and sum the results

                string filter_expr = "FamRefNum = " + fam_ref_num.ToString();
                DataRow[] dRow = dt.Select(filter_expr);

                double contact_balance = 0;

                if (dRow.Length > 0)
                {
                    // Taken from the first family row in the copy, as in RemoveZeroAccounts.
                    contact_balance = Convert.ToDouble(dRow[0]["ContactBalance"]);
                }


                // add siblings' balances to contact balance and to anything already in sum_balance

                double sibling_balance = 0;

                foreach (DataRow row in dRow)                                               // if we have family members, combine their balances into contacts balance
                {
                    sibling_balance += Convert.ToDouble(row["StudentBalance"]);
                }

                // Example: contact -10 plus siblings 4 and 3 gives -3, so the row is kept. Contact
                // 5 plus sibling -2 gives 3, so it is removed.
                double sum_balance = sibling_balance + contact_balance;

                if (sum_balance >= 0)
                    dt_temp.Rows[i].Delete();        // remove  records 


            }

        }

        // Commits the marked rows.
        dt_temp.AcceptChanges();

        return dt_temp;

    }

    
    // *******************************************************************************
    // METHODS - GET METHODS                                                    
    // *******************************************************************************

    protected DataTable GetStudentAdvisors(DataTable dt_temp)
    {
        // this year across all
        string this_year_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // Links teachers to the buildings they serve, so the match below needs both the building
        // and the teacher number.
        string this_year_teachers_buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // Every teacher-building pair is loaded in one query and then searched in memory for each
        // row.
        DataTable teacher_advisors = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tb.BuildingNumber , t.TeacherNumber , t.Teacher FROM " + this_year_teachers + " t JOIN " + this_year_teachers_buildings + " tb ON t.TeacherNumber = tb.TeacherNumber;");

        // With no pairs at all, the table is returned untouched.
        if (teacher_advisors.Rows.Count > 0)
        {
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {

                int DbBuildingNumber = Convert.ToInt32(dt_temp.Rows[i]["DbBuildingNumber"]);
                int Homeroom = Convert.ToInt32(dt_temp.Rows[i]["Homeroom"]);

                DataRow[] foundRows;
                // A row's Homeroom value is matched against TeacherNumber within the row's own
                // building.
                String filter_expr = "BuildingNumber = " + DbBuildingNumber.ToString() + " AND TeacherNumber = " + Homeroom.ToString();

                foundRows = teacher_advisors.Select(filter_expr);

                // Takes the first match only. Rows with no match keep whatever AdvisorName already
                // held, so the input table must have that column.
                if (foundRows.Length > 0) dt_temp.Rows[i]["AdvisorName"] = foundRows[0]["Teacher"].ToString();

            }
        }

        return dt_temp;
    }

    /// <summary>
    /// Builds one student's ledger from student fee transactions, student payment splits, contact
    /// fee transactions tagged with that student, and contact payment splits whose charge belongs
    /// to that student. Each row also gets a running Balance in dollars.
    /// </summary>
    protected DataTable LoadStudentFeeTransactions(string StuRefNum, string building_number, string billing_end_date)
    {

        string this_year_students = SqlTableDefinitions.GetAYearTablename("Students");
        string this_year_fees = SqlTableDefinitions.GetAYearTablename("Fees");
        string this_year_student_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string this_year_contact_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        // Fixed, non-year table names.
        string static_fee_types = "static_feetransactiontypes";
        string this_year_student_fee_pays = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        string this_year_contact_fee_pays = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string static_kg_types = "static_kindergartengroups";

        string student_courses = "";
        string SQL_billing_date_filter = "";

        // An empty billing_end_date applies no cutoff. Otherwise the value is placed unquoted
        // after <=, so it must already be a date expression MySQL accepts.
        if (billing_end_date != "")
        {

            // Used only in the first two UNION parts, the student transactions and their payment
            // splits. Contact transactions are never cut off by date.
            SQL_billing_date_filter = "AND DATE(t.TransactionDate) <= " + billing_end_date + " ";

        }

        // In a district login, the courses table name is prefixed with the building number padded
        // to three digits. Example: building "7" becomes "007_" followed by the year table name.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            student_courses = SqlTableDefinitions.GetAYearTablename("Courses");
            building_number = building_number.PadLeft(3, '0');
            student_courses = building_number + "_" + student_courses;
        }
        else
        {
            // Otherwise the helper supplies a name that already carries the year and building.
            student_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        }

        // Part two emits one row per split recorded in StudentFeePayments for a payment. Each such
        // row has Amount set to the split amount, FeeStatus 'Z' and the paid charge's ChargeID.
        // Under the ORDER BY, a date's rows come first by descending TransactionType, then by id.
        // Within an id, rows with a ChargeID come before 0, and UNION drops rows that are fully
        // identical.
        DataTable student_trans_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.AutoSequenceID , t.StuRefNum , s.DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.Grade , x.FeeTransactionTypeDescription AS TransactionTypeDescription , SPACE(24) AS Charge , (CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , t.Comment , t.CourseNum , c.CourseName , DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , 0.0 AS Balance , 0 AS ChargeID FROM " + this_year_student_fee_trans + " t JOIN " + this_year_students + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " +   static_kg_types + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + student_courses + " c ON c.CourseNum = t.CourseNum LEFT JOIN " + static_fee_types + " x ON x.FeeTransactionType = t.TransactionType WHERE t.StuRefNum = " + StuRefNum + " " + SQL_billing_date_filter + "AND t.IsBeenDeleted = 0 UNION SELECT t.AutoSequenceID , t.StuRefNum , 0 AS DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(sfp.PaymentAmount AS Decimal) AS Amount , t.TransactionType , '' AS StudentName , '' AS Grade , '' AS TransactionTypeDescription , SPACE(24) AS Charge , 'Z' AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , '' AS Comment , '' AS CourseNum , '' AS CourseName , '' AS FeeDueDate , '' AS UpdateDate , 0.0 AS Balance , sfp.ChargeID FROM " + this_year_student_fee_trans + " t JOIN " + this_year_student_fee_pays + " sfp ON t.AutoSequenceID = sfp.PaymentID WHERE t.StuRefNum = " + StuRefNum + " " + SQL_billing_date_filter + "AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 UNION SELECT t.AutoSequenceID , t.StuRefNum , s.DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.Grade , x.FeeTransactionTypeDescription AS TransactionTypeDescription , SPACE(24) AS Charge , (CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , t.Comment , t.CourseNum , c.CourseName , DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , 0.0 AS Balance , IFNULL(sfp.ChargeID, 0) AS ChargeID FROM " + this_year_contact_fee_trans + " t JOIN " + this_year_students + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " + student_courses + " c ON c.CourseNum = t.CourseNum LEFT JOIN " + static_fee_types + " x ON x.FeeTransactionType = t.TransactionType LEFT JOIN " + this_year_contact_fee_pays + " sfp ON t.AutoSequenceID = sfp.ChargeID AND sfp.IsBeenDeleted = 0 WHERE t.StuRefNum = " + StuRefNum + " AND t.IsBeenDeleted = 0 UNION SELECT t.AutoSequenceID , t.StuRefNum , 0 AS DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(sfp.PaymentAmount AS Decimal) AS Amount , t.TransactionType , '' AS StudentName , '' AS Grade , '' AS TransactionTypeDescription , SPACE(24) AS Charge , 'Z' AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , '' AS Comment , '' AS CourseNum , '' AS CourseName , '' AS FeeDueDate , '' AS UpdateDate , 0.0 AS Balance , sfp.ChargeID FROM " + this_year_contact_fee_trans + " t JOIN " + this_year_contact_fee_pays + " sfp ON t.AutoSequenceID = sfp.PaymentID JOIN " + this_year_contact_fee_trans + " t2 ON t2.AutoSequenceID = sfp.ChargeID WHERE t2.StuRefNum = " + StuRefNum + " AND t2.IsBeenDeleted = 0 AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC;");

        // Maps each transaction id with type 499 or above to a fee name. 499 becomes TRANSFER FEE
        // and 500 becomes MISC FEE. Above 500 the Fees table name is used, or '(Missing Fee
        // Definition)' when none exists.
        DataTable fee_ids_lookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , t.TransactionType  AS FeeID , (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName FROM " + this_year_student_fee_trans + " t LEFT JOIN " + this_year_fees + " f ON t.TransactionType = f.FeeID WHERE t.TransactionType >= 499 AND t.StuRefNum = " + StuRefNum + " UNION SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , t.TransactionType  AS FeeID , (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName FROM " + this_year_contact_fee_trans + " t LEFT JOIN " + this_year_fees + " f ON t.TransactionType = f.FeeID WHERE t.TransactionType >= 499 AND t.StuRefNum = " + StuRefNum + ";");

        // Running total kept in whole cents, so no rounding error builds up between rows.
        int balance = 0;

        for (int i = 0; i < student_trans_temp.Rows.Count; i++)
        {

            int auto_ID = Convert.ToInt32(student_trans_temp.Rows[i]["AutoSequenceID"]);
            // Amounts come back as integer cents and are converted to dollars further down.
            int this_trans = Convert.ToInt32(student_trans_temp.Rows[i]["Amount"]);
            string this_date = student_trans_temp.Rows[i]["TransactionDate"].ToString();

            int charge_ID = Convert.ToInt32(student_trans_temp.Rows[i]["ChargeID"]);
            String feeStatus = student_trans_temp.Rows[i]["FeeStatus"].ToString();

            DataRow[] trans_rows;
            String filter_expr = "AutoSequenceID = " + auto_ID.ToString();

            trans_rows = fee_ids_lookup.Select(filter_expr);

            // Rows whose own id is a fee transaction get that fee's name in Charge. Other rows
            // keep the 24 spaces from SPACE(24).
            if (trans_rows.Length > 0) student_trans_temp.Rows[i]["Charge"] = trans_rows[0]["FeeName"].ToString();

            // for deposits, add additional details to deposit label

            string subLabel = "";                                           // for split payment line that contains the lunch option selection
            
            // For payment splits, subLabel names the fee being paid, looked up through the split's
            // ChargeID.
            if (charge_ID > 0)
            {
                
                DataRow[] chargeRows;                                
                String chargeFilterExpr = "AutoSequenceID = " + charge_ID.ToString();
                chargeRows = fee_ids_lookup.Select(chargeFilterExpr);
                if (chargeRows.Length > 0)
                {
                    subLabel = chargeRows[0]["FeeName"].ToString();
                }

            }

            int transType = Convert.ToInt32(student_trans_temp.Rows[i]["TransactionType"]);
            string checkNumber = student_trans_temp.Rows[i]["CheckNumber"].ToString();

            // Transaction types 0, 21, 22 and 23 get a label built from the sign of the amount,
            // the fee status, the check number and the paid fee's name.
            if (transType == 0 || transType == 21 || transType == 22 || transType == 23 )
            {

                student_trans_temp.Rows[i]["TransactionTypeDescription"] = GardeNix.Fees.BuildDepositLabel(false, transType, (this_trans < 0), feeStatus, checkNumber, subLabel, false);

            }
            else
            {

                if (transType >= 499)
                {
                    // Fee transactions with a zero or negative amount are labelled Charge, and
                    // positive ones Payment. Example: -2500 gives Charge, 1500 gives Payment. All
                    // other types keep the description from the SQL.
                    student_trans_temp.Rows[i]["TransactionTypeDescription"] = (this_trans <= 0 ? "Charge" : "Payment");
                }

            }
            
            // Example: -2500 cents becomes -25.00.
            double dTrans = Convert.ToDouble(this_trans)/100;
            dTrans = System.Math.Round(dTrans, 2, MidpointRounding.AwayFromZero);

            student_trans_temp.Rows[i]["Amount"] = dTrans;
           
            // Every row adds to the running total, split rows included, and in the ORDER BY
            // sequence. Example: -2500 followed by 1500 gives balances of -25.00 and -10.00.
            balance = balance + this_trans;

            double dBalance = Convert.ToDouble(balance) / 100;
            dBalance = System.Math.Round(dBalance, 2, MidpointRounding.AwayFromZero);

            student_trans_temp.Rows[i]["Balance"] = dBalance;

        }

        // The Amount and Balance columns now hold dollar values.
        return student_trans_temp;

    }

    /// <summary>
    /// Builds a family's ledger from contact fee charges, contact deposits, contact payment splits,
    /// and the student transactions and splits of students linked to the family through
    /// StuContactRef rows of RecordType 8. Unlike the student version, it leaves Balance at 0.0.
    /// </summary>
    protected DataTable LoadContactFeeTransactions(string FamRefNum, string SQL_filter, string billing_end_date)
    {

        string this_year_students = SqlTableDefinitions.GetAYearTablename("Students");
        string this_year_fees = SqlTableDefinitions.GetAYearTablename("Fees");
        string this_year_contact_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string static_fee_types = "static_feetransactiontypes";
        string this_year_contact_fee_pays = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
        string this_year_student_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string this_year_student_fee_pays = SqlTableDefinitions.GetAYearTablename("StudentFeePayments");
        // Shared, non-year table holding the student-to-family links.
        string StuContactRef = "StuContactRef";

        string SQL_billing_date_filter = "";

        // An empty value means no cutoff. A non-empty one is placed unquoted after <=, and it is
        // applied to all five UNION parts.
        if (billing_end_date != "")
        {

            SQL_billing_date_filter = "AND DATE(t.TransactionDate) <= " + billing_end_date + " ";

        }

        DataTable contact_trans_temp = new DataTable();

        // SQL_filter must be empty or end with a space. In part one it adds WHERE conditions on
        // charges. In part two it is appended to the student LEFT JOIN's ON clause, where it
        // narrows only the joined student columns and not which deposits appear.
        contact_trans_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.StuRefNum , s.DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.Grade , x.FeeTransactionTypeDescription AS TransactionTypeDescription , SPACE(24) AS Charge , '' AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , t.Comment , t.CourseNum , '' AS CourseName , DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , 0.0 AS Balance , 0 AS ChargeID FROM " + this_year_contact_fee_trans + " t LEFT JOIN " + this_year_students + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " + static_fee_types + " x ON x.FeeTransactionType = t.TransactionType WHERE t.FamRefNum = " + FamRefNum + " AND t.TransactionType >= 499 " + SQL_filter + "AND t.IsBeenDeleted = 0 " + SQL_billing_date_filter + "UNION SELECT t.AutoSequenceID , t.StuRefNum , s.DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , '' AS StudentName , s.Grade , x.FeeTransactionTypeDescription AS TransactionTypeDescription , SPACE(24) AS Charge , t.FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , t.Comment , t.CourseNum , '' AS CourseName , DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , 0.0 AS Balance , 0 AS ChargeID FROM " + this_year_contact_fee_trans + " t LEFT JOIN " + this_year_contact_fee_pays + " cfp ON t.AutoSequenceID = cfp.PaymentID AND cfp.IsBeenDeleted = 0 LEFT JOIN " + this_year_students + " s ON t.StuRefNum = s.StuRefNum " + SQL_filter + "LEFT JOIN " + static_fee_types + " x ON x.FeeTransactionType = t.TransactionType WHERE t.FamRefNum = " + FamRefNum + " AND t.TransactionType IN (0,1,21,22,23) AND t.IsBeenDeleted = 0 " + SQL_billing_date_filter + "UNION SELECT t.AutoSequenceID , t.StuRefNum , 0 AS DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(cfp.PaymentAmount AS Decimal) AS Amount , t.TransactionType , '' AS StudentName , '' AS Grade , '' AS TransactionTypeDescription , SPACE(24) AS Charge , 'Z' AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , '' AS Comment , '' AS CourseNum , '' AS CourseName , '' AS FeeDueDate , '' AS UpdateDate , 0.0 AS Balance , cfp.ChargeID FROM " + this_year_contact_fee_trans + " t JOIN " + this_year_contact_fee_pays + " cfp ON t.AutoSequenceID = cfp.PaymentID WHERE t.FamRefNum = " + FamRefNum + " AND t.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + SQL_billing_date_filter + "UNION SELECT t.AutoSequenceID , t.StuRefNum , s.DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.Grade , x.FeeTransactionTypeDescription AS TransactionTypeDescription , SPACE(24) AS Charge , (CASE WHEN t.TransactionType IN (0,21,22,23,1,2) THEN t.FeeStatus ELSE '' END) AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , t.Comment , t.CourseNum , '' AS CourseName , DATE_FORMAT(t.FeeDueDate, '%m/%d/%Y') AS FeeDueDate , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , 0.0 AS Balance , IFNULL(cfp.ChargeID, 0) AS ChargeID FROM " + this_year_student_fee_trans + " t JOIN " + this_year_students + " s ON t.StuRefNum = s.StuRefNum JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 LEFT JOIN " + static_fee_types + " x ON x.FeeTransactionType = t.TransactionType LEFT JOIN " + this_year_student_fee_pays + " cfp ON t.AutoSequenceID = cfp.ChargeID AND cfp.IsBeenDeleted = 0 WHERE scr.FamRefNum = " + FamRefNum + " AND t.IsBeenDeleted = 0 " + SQL_billing_date_filter + "UNION SELECT t.AutoSequenceID , t.StuRefNum , 0 AS DBbuildingNumber , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(cfp.PaymentAmount AS Decimal) AS Amount , t.TransactionType , '' AS StudentName , '' AS Grade , '' AS TransactionTypeDescription , SPACE(24) AS Charge , 'Z' AS FeeStatus , t.IsBeenDeleted , t.CheckNumber , t.Username , '' AS Comment , '' AS CourseNum , '' AS CourseName , '' AS FeeDueDate , '' AS UpdateDate , 0.0 AS Balance , cfp.ChargeID FROM " + this_year_student_fee_trans + " t JOIN " + this_year_student_fee_pays + " cfp ON t.AutoSequenceID = cfp.PaymentID JOIN " + StuContactRef + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 WHERE scr.FamRefNum = " + FamRefNum + " AND t.IsBeenDeleted = 0 AND cfp.IsBeenDeleted = 0 " + SQL_billing_date_filter + "ORDER BY TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC;");

        // go through all the course numbers and pull the course names

        for (int i = 0; i < contact_trans_temp.Rows.Count; i++)
        {

            // Payment-split rows carry an empty CourseNum and are skipped here. A separate query
            // runs for each row that has a course.
            string course_num = contact_trans_temp.Rows[i]["CourseNum"].ToString();

            if (course_num != "")
            {


                // Uses the row's own building. A row without a matched student has a null
                // building, which yields an empty string and becomes "000".
                string idbnum = contact_trans_temp.Rows[i]["DBbuildingNumber"].ToString().PadLeft(3, '0');
                string course_table = SqlTableDefinitions.GetAYearTablename("Courses");
                course_table = idbnum +"_" + course_table;

                // CourseNum is placed unquoted into the SQL, so it must be numeric text.
                DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseName FROM " + course_table + " WHERE CourseNum = " + course_num + ";");

                string course_name = "";

                if (dt_temp.Rows.Count > 0)
                {
                    course_name = dt_temp.Rows[0]["CourseName"].ToString();

                }

                // When the course is not found, CourseName keeps the empty string from the query.
                if (course_name != "")
                    contact_trans_temp.Rows[i]["CourseName"] = course_name;
            }

        }

        // Keyed by transaction id, like the student lookup. It covers the family's contact charges
        // and the fee transactions of students linked with RecordType 8.
        DataTable fee_ids_lookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , t.TransactionType  AS FeeID , (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName FROM " + this_year_contact_fee_trans + " t LEFT JOIN " + this_year_fees + " f ON t.TransactionType = f.FeeID WHERE t.TransactionType >= 499 AND t.FamRefNum = " + FamRefNum + " UNION SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , t.TransactionType  AS FeeID , (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName FROM " + this_year_student_fee_trans + " t JOIN " + StuContactRef + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = 8 LEFT JOIN " + this_year_fees + " f ON t.TransactionType = f.FeeID WHERE t.TransactionType >= 499 AND scr.FamRefNum = " + FamRefNum + ";");

        for (int i = 0; i < contact_trans_temp.Rows.Count; i++)
        {

            int auto_ID = Convert.ToInt32(contact_trans_temp.Rows[i]["AutoSequenceID"]);
            // Integer cents, converted to dollars below.
            int trans_amount = Convert.ToInt32(contact_trans_temp.Rows[i]["Amount"]);

            int charge_ID = Convert.ToInt32(contact_trans_temp.Rows[i]["ChargeID"]);
            string feeStatus = contact_trans_temp.Rows[i]["FeeStatus"].ToString();

            DataRow[] trans_rows;
            String filter_expr = "AutoSequenceID = " + auto_ID.ToString();

            trans_rows = fee_ids_lookup.Select(filter_expr);

            // Only rows whose id appears in the fee lookup get a name in Charge.
            if (trans_rows.Length > 0) contact_trans_temp.Rows[i]["Charge"] = trans_rows[0]["FeeName"].ToString();

            // for deposits, add additional details to deposit label

            string subLabel = "";                                           // for split payment line that contains the lunch option selection

            // A split row takes the name of the fee it pays, found through ChargeID.
            if (charge_ID > 0)
            {

                DataRow[] chargeRows;
                String chargeFilterExpr = "AutoSequenceID = " + charge_ID.ToString();
                chargeRows = fee_ids_lookup.Select(chargeFilterExpr);
                if (chargeRows.Length > 0)
                {
                    subLabel = chargeRows[0]["FeeName"].ToString();
                }

            }

            int transType = Convert.ToInt32(contact_trans_temp.Rows[i]["TransactionType"]);
            string checkNumber = contact_trans_temp.Rows[i]["CheckNumber"].ToString();      // CheckNumber will contain the lunch status if transaction type is on of the lunch payment types

            // Deposit types 0, 21, 22 and 23 are relabelled by BuildDepositLabel, using the same
            // arguments as in the student ledger.
            if (transType == 0 || transType == 21 || transType == 22 || transType == 23)
            {

                contact_trans_temp.Rows[i]["TransactionTypeDescription"] = GardeNix.Fees.BuildDepositLabel(false, transType, (trans_amount < 0), feeStatus, checkNumber, subLabel, false);

            }
            else
            {

                if (transType >= 499)
                {
                    // Example: -1800 gives Charge, 1800 gives Payment.
                    contact_trans_temp.Rows[i]["TransactionTypeDescription"] = (trans_amount <= 0 ? "Charge" : "Payment");
                }

            }

            // Example: 1800 cents becomes 18.00. No running balance is kept, so every row's
            // Balance stays 0.0.
            double dTrans = Convert.ToDouble(trans_amount) / 100;
            dTrans = System.Math.Round(dTrans, 2, MidpointRounding.AwayFromZero);

            contact_trans_temp.Rows[i]["Amount"] = dTrans;

        }

        // Ordered by the query's ORDER BY; the loops above never reorder rows.
        return contact_trans_temp;

    }


}
