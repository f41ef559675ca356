/*
 * Builds fee/tuition statements for students and their fee contacts from the page's filter
 * controls, can email each one as HTML, and streams the rest as one PDF download. One MySQL UNION
 * query gathers family-contact, individual-student and contact-only rows ordered by FamRefNum, and
 * helper methods then filter that set by the page's options. A loop reshapes the rows into the
 * in-memory table dt, where each family gets one contact row followed by child rows that share its
 * sort keys. The sorted copy dtSorted drives everything after that: the email pass writes
 * per-address success flags and failure reasons into it, and the PDF pass prints only the
 * statements those flags do not mark as emailed. Each statement's transactions are reloaded,
 * ordered oldest first to build a running balance, then reversed for display.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Web;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalmeNia;
using TelmeLio;

public partial class fee_invoices_print
{
    /// <summary>
    /// Runs in one request and needs the page's controls under cph, a CurrentUserSettings object in
    /// session and a school year in session. With emailing on, it also sets hdn_emails_sent_counter
    /// and writes a communication log entry. When rows exist, it clears the response, sends the PDF
    /// as an attachment and ends the request, so nothing the caller does after it can still write
    /// to the response.
    /// </summary>
    protected void DoStudentFamilyInvoices()
    {
        // Year-scoped names come from GetAYearTablename, while Contacts, StuContactRef and
        // static_kindergartengroups are used by their plain names. Every one of these is spliced
        // straight into the SQL text below, so changing a name here changes every query built from
        // it.
        string sStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sStudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sStudentFeeBalanceViewTable = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string sStudentFeesTable = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string sContactsTable = "Contacts";
        string sContactFeeBalanceViewTable = SqlTableDefinitions.GetAYearTablename("ContactFeeBalance_View");
        string sContactFeesTable = SqlTableDefinitions.GetAYearTablename("ContactFees");
        string sStuContactRefTable = "StuContactRef";
        string sKindergartenGroupsTable = "static_kindergartengroups";
        string sStudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string sContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        // The session entry is cast and dereferenced at once, so a missing "currUserObject" fails
        // here with a NullReferenceException before any query runs. The user name is used only in
        // the log entry written after emailing.
        string sCurrentUsername = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        // Both values come from the current building's license specs. sBuildingID must hold a
        // number that fits a short, because it is passed through Convert.ToInt16 for the sender
        // display name, and it is left-padded to three digits in the log.
        string sBuildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string sBuildingID = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Each control is found through cph.FindControl and cast directly. A renamed or missing
        // control ID therefore fails here with a NullReferenceException or InvalidCastException
        // instead of somewhere later. Selected values are read once as strings and reused from
        // then on.
        var rbl_select = ((RadioButtonList)cph.FindControl("rbl_select"));
        var rbl_sort = ((RadioButtonList)cph.FindControl("rbl_sort"));
        string sRBL_Sort = rbl_sort.SelectedValue;
        var _lbl_balance = ((Label)cph.FindControl("lbl_balance"));
        var _txt_balance = ((TextBox)cph.FindControl("txt_balance"));
        var _lbl_balance_reduced = ((Label)cph.FindControl("lbl_balance_reduced"));
        var _txt_balance_reduced = ((TextBox)cph.FindControl("txt_balance_reduced"));
        var lbox_student_sub = ((ListBox)cph.FindControl("lbox_student_sub"));
        var _rbl_include = ((RadioButtonList)cph.FindControl("rbl_include"));
        // Chooses the account filter in the switch after the query runs: "NZ", "N" and "B" each
        // call a helper, "R" keeps only the students listed in lbox_student_sub, and any other
        // value keeps every row.
        string sRBL_Include = _rbl_include.SelectedValue;
        var rbl_form_height = ((RadioButtonList)cph.FindControl("rbl_form_height"));
        // A value of "2" turns on two extra behaviours: printing the mailing address block on a
        // statement's first page, and forcing an early page break before transaction rows can run
        // into that area.
        string sRBL_Form_Height = rbl_form_height.SelectedValue;
        var ddl_grade_from = ((DropDownList)cph.FindControl("ddl_grade_from"));
        var ddl_grade_to = ((DropDownList)cph.FindControl("ddl_grade_to"));
        // Each value is either a plain integer grade or "K" followed by one digit for a
        // kindergarten group. The branches that build sGrades depend on that shape.
        string sDDL_Grade_From = ddl_grade_from.SelectedValue;
        string sDDL_Grade_To = ddl_grade_to.SelectedValue;

        // bEmail gates the whole email pass, the emailed-summary page at the top of the PDF, the
        // "*Unable To Email Notice" line on printed statements, and the log entry.
        bool bEmail = ((CheckBox)cph.FindControl("cb_email")).Checked;
        // This editor content is raw HTML and is placed first in every email body, ahead of the
        // generated statement, the transaction table and the signature.
        string sEmailBody = ((Telerik.Web.UI.RadEditor)cph.FindControl("rad_editor_email_body")).Content;
        string sReplyToAddress = ((TextBox)cph.FindControl("txt_reply_to")).Text;

        var _cb_inactive_students = ((CheckBox)cph.FindControl("cb_inactive_students"));
        // When unchecked, RemoveInactiveStudents is applied to the query result before any other
        // filter runs.
        bool bIncludeInactiveStudents = _cb_inactive_students.Checked;
        var _cb_sugg_monthly_payment = ((CheckBox)cph.FindControl("cb_suggested_monthly_payment"));

        var _ddl_building = ((DropDownList)cph.FindControl("ddl_building"));
        // "000" means no building filter. Any other value is passed to RemoveStudentsPerBuilding.
        string sDDL_Building = _ddl_building.SelectedValue;

        var _txt_fee_notice_message = ((TextBox)cph.FindControl("txt_fee_notice_message"));
        string sFeeStatementMessage = _txt_fee_notice_message.Text;
        // mybEndDate keeps the text as typed for the log. sBillingEndDate is then reformatted,
        // escaped and wrapped in single quotes so it can be compared with DATE(TransactionDate).
        // An empty value stays empty, and every later check on it then chooses the balance views
        // instead of summing transactions up to a date.
        string sBillingEndDate = ((TextBox)cph.FindControl("txt_billing_end_date")).Text;
        string mybEndDate = sBillingEndDate;
        if (sBillingEndDate != "")
        {
            sBillingEndDate = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(sBillingEndDate)) + "'";
        }

        //DataTable to hold contact information
        DataTable dt = new DataTable();
        // dt is the reshaped statement table. It holds one row per family contact, one per child
        // of that family, and one per individual student or contact-only account. The first
        // DataColumn is replaced before it is used; each block below makes a fresh column, sets
        // its type through Type.GetType and adds it.
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int64");
        // FamRefNum is the family key. Every child row carries its family's value, and the
        // Compute, Select and filter strings used later match rows on it. A value of 0 marks a
        // student with no mailing contact.
        dc.ColumnName = "FamRefNum";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // ID holds "Family" on contact rows, "Adult" on individual rows whose grade is 98, and the
        // StudentID text everywhere else. The PDF address block checks it for "Adult".
        dc.ColumnName = "ID";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Name";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Double");
        // Balance holds ContactBalance on contact rows and StudentBalance on student rows, both
        // from the query. Family statements add the children's values to the contact's own value.
        dc.ColumnName = "Balance";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // Grade holds display text: the kindergarten group description or grade number from
        // GradeName, "A" for grade 98 inside a family, and "0" on contact rows.
        dc.ColumnName = "Grade";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        // GradeSort is a family-level sort key. The first child's grade is copied to the contact
        // row and to every later sibling, so sorting by it keeps a family together as one block.
        dc.ColumnName = "GradeSort";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        // GradeSortChildren is each student's own grade and 0 on contact rows. It is the last sort
        // key, so it orders the children inside a family.
        dc.ColumnName = "GradeSortChildren";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Building";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "IsMember";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        // IsChild is false on contact and individual rows and true on rows listed under a family.
        // The email pass, the PDF pass and every SUM and Select filter branch on it.
        dc.ColumnName = "IsChild";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // AddressFirstName and AddressLastName hold the name printed on the mailing block and on
        // the emailed summary for individual rows. They come from the contact or, when there is
        // none, from the student.
        dc.ColumnName = "AddressFirstName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "AddressLastName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactFirstName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactLastName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactAddress";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactAddress2";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactCity";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactState";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactZip";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // The eight email columns are filled only on individual rows and family contact rows.
        // Child rows never set them, so those stay null and read as empty strings later.
        dc.ColumnName = "ContactEmail1";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail2";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail3";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail4";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail5";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail6";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail7";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "ContactEmail8";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "StudentFirstName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "StudentLastName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "AdvisorName";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // AdvisorNameSort is a family-level key, like GradeSort: the first child's advisor name is
        // used for the whole family so sort "A" does not split it.
        dc.ColumnName = "AdvisorNameSort";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "LunchStatus";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Double");
        dc.ColumnName = "CalculatedBalance";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        // EmailSent1 to EmailSent8 run parallel to ContactEmail1 to ContactEmail8. The send loop
        // sets them by address index, and the PDF pass skips a statement when any of them is true.
        dc.ColumnName = "EmailSent1";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent2";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent3";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent4";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent5";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent6";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent7";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EmailSent8";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        // Reason1 to Reason8 hold the failure text that SendEmail returns for the matching
        // address. They are gathered into the log's not-emailed list.
        dc.ColumnName = "Reason1";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason2";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason3";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason4";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason5";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason6";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason7";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Reason8";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Double");
        // SuggestedPayment holds a value in hundredths. It is divided by 100 and rounded when
        // rendered, so 4500 shows as "$ 45.00".
        dc.ColumnName = "SuggestedPayment";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        // RecordType is copied from the query. A value of 1, or a FamRefNum of 0, sends a row down
        // the individual-statement path in both the email pass and the PDF pass.
        dc.ColumnName = "RecordType";
        dt.Columns.Add(dc);



        //Populate sGrades
        string sGrades = "";

        // Builds the grade part of the WHERE clause against alias s. Every result ends in a space
        // so that "UNION" or "AND" can be appended directly after it.
        if (sDDL_Grade_From.Contains("K") && sDDL_Grade_To.Contains("K"))
        {
            // Substring(1, 1) reads only the single digit after "K", so "K3" gives "3".
            // Convert.ToInt32 throws a FormatException if that character is not a digit.
            string sKIndGrpFrom = Convert.ToInt32(sDDL_Grade_From.Substring(1, 1)).ToString();
            string sKIndGrpTo = Convert.ToInt32(sDDL_Grade_To.Substring(1, 1)).ToString();
            // With From K2 and To K0 the clause becomes "(s.KindergartenGroup = 0 OR
            // s.KindergartenGroup BETWEEN 2 AND 6) AND s.Grade = 0", which covers groups 2 to 6
            // plus group 0.
            if (sKIndGrpFrom != "0" && sKIndGrpTo == "0")
            {
                sGrades = "(s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + sKIndGrpFrom + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // With From K1 and To K3 the clause becomes "s.KindergartenGroup BETWEEN 1 AND 3
                // AND s.Grade = 0". With K0 to K0 it becomes BETWEEN 0 AND 0.
                sGrades = "s.KindergartenGroup BETWEEN " + sKIndGrpFrom + " AND " + sKIndGrpTo + " AND s.Grade = 0 ";
            }
        }
        else if (sDDL_Grade_From.Contains("K") && !sDDL_Grade_To.Contains("K"))
        {
            // The range runs from a kindergarten group into numbered grades, so sGradeTo must be a
            // plain integer. For K1 to 4, the kindergarten part is combined with "s.Grade BETWEEN
            // 1 AND 4".
            string sKIndGrp = Convert.ToInt32(sDDL_Grade_From.Substring(1, 1)).ToString();
            string sGradeTo = Convert.ToInt32(sDDL_Grade_To).ToString();
            if (sKIndGrp != "0")
            {
                //User chose Grade K but they didn't choose All Graduated e.g from K1 to 4, this will exclude ones with KindergartenGroup not fit with the range
                sGrades = "(((s.KindergartenGroup BETWEEN " + sKIndGrp + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + sGradeTo + ")) ";
            }
            else
            {
                //User chose to select All Graduated e.g from K to 4
                sGrades = "((s.KindergartenGroup = " + sKIndGrp + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + sGradeTo + ")) ";
            }
        }
        else
        {
            // Both values must be plain integers here, and Convert.ToInt32 throws a
            // FormatException otherwise. For example, 3 to 8 gives "s.Grade BETWEEN 3 AND 8 ".
            sGrades = "s.Grade BETWEEN " + Convert.ToInt32(sDDL_Grade_From).ToString() + " AND " + Convert.ToInt32(sDDL_Grade_To).ToString() + " ";
        }

        // Subquery that attaches a contact to students who have no RecordType 8 link. It keeps
        // only links with IsIncludeInMailings, RecordType and IsUsed all equal to 1. It uses
        // aliases s2 and scr2 so it cannot clash with the outer s and scr.
        string sGetChildren = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed ";
        sGetChildren += ", c.* ";
        sGetChildren += "FROM " + sStudentsTable + " s2 ";
        sGetChildren += "JOIN " + sStuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum ";
        sGetChildren += "JOIN " + sContactsTable + " c ON scr2.FamRefNum = c.FamRefNum ";
        sGetChildren += "WHERE scr2.IsIncludeInMailings = " + 1 + " AND scr2.RecordType = " + 1 + " AND scr2.IsUsed = " + 1 + " ";



        // The main query is three SELECTs joined by UNION. UNION matches columns by position and
        // takes its names from the first part, so a column added to one part must be added at the
        // same position in the other two. UNION also drops exact duplicate rows.
        string sSql = "SELECT scr.FamRefNum ";
        sSql += ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName ";
        sSql += ", c.FirstName AS ContactFirstName ";
        sSql += ", c.LastName AS ContactLastName ";
        sSql += ", c.Address ";
        sSql += ", c.Address2 ";
        sSql += ", c.City ";
        sSql += ", c.State ";
        sSql += ", c.Zip ";
        sSql += ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ ";
        sSql += ", c.Email AS Email1 ";
        sSql += ", c.Email2 ";
        sSql += ", c.Email3 ";
        sSql += ", c.Email4 ";
        sSql += ", c.Email5 ";
        sSql += ", c.Email6 ";
        sSql += ", c.Email7 ";
        sSql += ", c.Email8 ";
        sSql += ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance ";
        sSql += ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment ";
        sSql += ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName ";
        sSql += ", s.LastName AS StudentLastName ";
        sSql += ", s.FirstName AS StudentFirstName ";
        sSql += ", s.StuRefNum ";
        sSql += ", s.StudentID ";
        sSql += ", s.HomeRoom ";
        sSql += ", s.Grade ";
        // For grade 0 this is the kindergarten group description; for any other grade it is the
        // grade number. The CAST to CHAR gives the column one text type in every branch.
        sSql += ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
        sSql += ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeValue ";
        sSql += ", s.DbBuildingNumber ";
        sSql += ", s.IsMember ";
        // Grade 98 forces lunch status 'A' no matter what is stored in the lunch table.
        sSql += ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus ";
        // AdvisorName starts as a 20-space placeholder. The loop below reads the value after
        // GetStudentAdvisors has processed the table.
        sSql += ", SPACE(20) AS AdvisorName ";
        sSql += ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance ";
        sSql += ", CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment ";
        sSql += ", 0.0 AS CalculatedBalance ";
        sSql += ", IFNULL(scr.RecordType, 0) AS RecordType ";
        sSql += "FROM " + sContactsTable + " c ";
        // First part: contacts joined to students through StuContactRef rows with RecordType 8.
        // The joins are inner, so only contacts that have such a link to a student in the grade
        // range appear here.
        sSql += "JOIN " + sStuContactRefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 8 ";
        sSql += "JOIN " + sStudentsTable + " s ON scr.StuRefNum = s.StuRefNum ";
        sSql += "LEFT JOIN " + sKindergartenGroupsTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        sSql += "LEFT JOIN " + sStudentLunchTable + " sl ON sl.StuRefNum = s.StuRefNum ";
        //Only check for calculated date for Balance if calculated date is specified
        if (sBillingEndDate == "")
        {
            // With no billing end date, both balances come from the year's balance views.
            sSql += "LEFT JOIN " + sContactFeeBalanceViewTable + " clb ON clb.FamRefNum = c.FamRefNum ";
            sSql += "LEFT JOIN " + sStudentFeeBalanceViewTable + " slb ON slb.StuRefNum = s.StuRefNum ";
        }
        else
        {
            // With an end date, each balance is the sum of non-deleted transactions dated on or
            // before it, divided by 100. For example, amounts -15000 and 5000 sum to -10000 and
            // give a Balance of -100.00.
            sSql += "LEFT JOIN (SELECT FamRefNum, (SUM(Amount) / 100) AS Balance FROM " + sContactFeeTransactions + " WHERE DATE(TransactionDate) <= " + sBillingEndDate + " AND IsBeenDeleted = 0 GROUP BY FamRefNum) clb ON c.FamRefNum = clb.FamRefNum ";
            sSql += "LEFT JOIN (SELECT StuRefNum, (SUM(Amount) / 100) AS Balance FROM " + sStudentFeeTransactions + " WHERE DATE(TransactionDate) <= " + sBillingEndDate + " AND IsBeenDeleted = 0 GROUP BY StuRefNum) slb ON s.StuRefNum = slb.StuRefNum ";
        }
        sSql += "LEFT JOIN " + sContactFeesTable + " cf ON cf.FamRefNum = c.FamRefNum ";
        sSql += "LEFT JOIN " + sStudentFeesTable + " sf ON sf.StuRefNum = s.StuRefNum ";
        // sGrades refers to alias s, which each part binds to the students table.
        sSql += "WHERE " + sGrades;
        sSql += "UNION ";
        // Second part: students in the grade range with no RecordType 8 link, optionally matched
        // to a mailing contact. FamRefNum falls to 0 when no contact matched, which marks the row
        // as an individual statement.
        sSql += "SELECT IFNULL(c.FamRefNum, 0) AS FamRefNum ";
        sSql += ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName ";
        sSql += ", c.FirstName AS ContactFirstName ";
        sSql += ", c.LastName AS ContactLastName ";
        sSql += ", c.Address ";
        sSql += ", c.Address2 ";
        sSql += ", c.City ";
        sSql += ", c.State ";
        sSql += ", c.Zip ";
        sSql += ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ ";
        sSql += ", c.Email AS Email1 ";
        sSql += ", c.Email2 ";
        sSql += ", c.Email3 ";
        sSql += ", c.Email4 ";
        sSql += ", c.Email5 ";
        sSql += ", c.Email6 ";
        sSql += ", c.Email7 ";
        sSql += ", c.Email8 ";
        sSql += ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance ";
        sSql += ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment ";
        sSql += ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName ";
        sSql += ", s.LastName AS StudentLastName ";
        sSql += ", s.FirstName AS StudentFirstName ";
        sSql += ", s.StuRefNum ";
        sSql += ", s.StudentID ";
        sSql += ", s.HomeRoom ";
        sSql += ", s.Grade ";
        sSql += ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName ";
        sSql += ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeValue ";
        sSql += ", s.DbBuildingNumber ";
        sSql += ", s.IsMember ";
        sSql += ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus ";
        sSql += ", SPACE(20) AS AdvisorName ";
        sSql += ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance ";
        sSql += ", CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment ";
        sSql += ", 0.0 AS CalculatedBalance ";
        // RecordType comes from the subquery, which keeps only RecordType 1 links. It is therefore
        // 1 whenever a contact matched and 0 through IFNULL otherwise.
        sSql += ", IFNULL(c.RecordType, 0) AS RecordType ";
        sSql += "FROM " + sStudentsTable + " s ";
        //Only check for calculated date for Balance if calculated date is specified
        if (sBillingEndDate == "")
        {
            sSql += "LEFT JOIN " + sStudentFeeBalanceViewTable + " slb ON slb.StuRefNum = s.StuRefNum ";
        }
        else
        {
            sSql += "LEFT JOIN (SELECT StuRefNum, (SUM(Amount) / 100) AS Balance FROM " + sStudentFeeTransactions + " WHERE DATE(TransactionDate) <= " + sBillingEndDate + " AND IsBeenDeleted = 0 GROUP BY StuRefNum) slb ON s.StuRefNum = slb.StuRefNum ";
        }
        sSql += "LEFT JOIN " + sKindergartenGroupsTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        sSql += "LEFT JOIN " + sStudentLunchTable + " sl ON sl.StuRefNum = s.StuRefNum ";
        // This is a LEFT JOIN, so students without a qualifying link still appear. A student with
        // several qualifying links produces one row per linked contact.
        sSql += "LEFT JOIN " + "(" + sGetChildren + ") c ";
        sSql += "ON s.StuRefNum = c.StuRefNum ";
        sSql += "LEFT JOIN " + sStudentFeesTable + " sf ON sf.StuRefNum = s.StuRefNum ";
        sSql += "LEFT JOIN " + sContactFeesTable + " cf ON cf.FamRefNum = c.FamRefNum ";
        //Only check for calculated date for Balance if calculated date is specified
        if (sBillingEndDate == "")
        {
            sSql += "LEFT JOIN " + sContactFeeBalanceViewTable + " clb ON clb.FamRefNum = c.FamRefNum ";
        }
        else
        {
            sSql += "LEFT JOIN (SELECT FamRefNum, (SUM(Amount) / 100) AS Balance FROM " + sContactFeeTransactions + " WHERE DATE(TransactionDate) <= " + sBillingEndDate + " AND IsBeenDeleted = 0 GROUP BY FamRefNum) clb ON c.FamRefNum = clb.FamRefNum ";
        }
        sSql += "WHERE " + sGrades;
        // Leaves out students already reported under a contact in the first part, so they do not
        // also get an individual statement.
        sSql += "AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sStuContactRefTable + " WHERE RecordType = 8) ";
        sSql += "UNION "; //include fee contacts who have no student

        // Third part: contacts with no StuContactRef link of RecordType 1, 8 or 9. The student
        // columns are constants here, with IsMember 1 and RecordType 0.
        sSql += "SELECT c.FamRefNum ";
        sSql += ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName ";
        sSql += ", c.FirstName AS ContactFirstName ";
        sSql += ", c.LastName AS ContactLastName ";
        sSql += ", c.Address ";
        sSql += ", c.Address2 ";
        sSql += ", c.City ";
        sSql += ", c.State ";
        sSql += ", c.Zip ";
        sSql += ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ ";
        sSql += ", c.Email AS Email1 ";
        sSql += ", c.Email2 ";
        sSql += ", c.Email3 ";
        sSql += ", c.Email4 ";
        sSql += ", c.Email5 ";
        sSql += ", c.Email6 ";
        sSql += ", c.Email7 ";
        sSql += ", c.Email8 ";
        sSql += ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance ";
        sSql += ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment ";
        sSql += ", '' AS StudentFullName ";
        sSql += ", '' AS StudentLastName ";
        sSql += ", '' AS StudentFirstName ";
        sSql += ", 0 AS StuRefNum ";
        sSql += ", 0 AS StudentID ";
        sSql += ", 0 AS HomeRoom ";
        sSql += ", 0 AS Grade ";
        sSql += ", '' AS GradeName ";
        sSql += ", 0 AS GradeValue ";
        sSql += ", 0 AS DbBuildingNumber ";
        sSql += ", 1 AS IsMember ";
        sSql += ", '' AS LunchStatus ";
        sSql += ", '' AS AdvisorName ";
        sSql += ", 0 AS StudentBalance ";
        sSql += ", 0 AS StudentFeeSuggestedPayment ";
        sSql += ", 0.0 AS CalculatedBalance ";
        sSql += ", 0 AS RecordType ";
        sSql += "FROM " + sContactsTable + " c ";
        //Only check for calculated date for Balance if calculated date is specified
        if (sBillingEndDate == "")
        {
            // This join is inner, so a contact-only account appears only when it has a balance
            // row. With an end date, that means at least one non-deleted transaction on or before
            // the date.
            sSql += "JOIN " + sContactFeeBalanceViewTable + " clb ON clb.FamRefNum = c.FamRefNum ";
        }
        else
        {
            sSql += "JOIN (SELECT FamRefNum, (SUM(Amount) / 100) AS Balance FROM " + sContactFeeTransactions + " WHERE DATE(TransactionDate) <= " + sBillingEndDate + " AND IsBeenDeleted = 0 GROUP BY FamRefNum) clb ON c.FamRefNum = clb.FamRefNum ";
        }
        sSql += "LEFT JOIN " + sContactFeesTable + " cf ON cf.FamRefNum = c.FamRefNum ";
        sSql += "WHERE c.FamRefNum NOT IN (SELECT FamRefNum FROM " + sStuContactRefTable + " WHERE RecordType IN (1,8,9)) ";
        // The reshaping loop detects a new family by comparing each row's FamRefNum with the
        // previous row's. Rows of the same family must therefore be adjacent, and rows with
        // FamRefNum 0 come first.
        sSql += "ORDER BY FamRefNum;";

        DataTable dtRecords = DataAccess.RunSqlQuerywithDataTable(sSql);
        if (bIncludeInactiveStudents == false)
        {
            // Each filter returns a replacement table, and every step after this uses the returned
            // table.
            dtRecords = RemoveInactiveStudents(dtRecords);
        }
        if (sDDL_Building != "000")
        {
            dtRecords = RemoveStudentsPerBuilding(dtRecords, sDDL_Building);
        }

        string sWhereClause = "";

        switch (sRBL_Include)
        {
            case "NZ":
                // "NZ", "N" and "B" each pass the table through one helper and keep its result.
                dtRecords = RemoveZeroAccounts(dtRecords);
                break;

            case "N":
                dtRecords = RemoveGreaterThanOrEqualToZeroAccounts(dtRecords);
                break;

            case "B":
                dtRecords = RemoveAccountsMinimumBalances(dtRecords);
                break;

            case "R":
                // "R" builds a comma-separated list from every item in lbox_student_sub, not only
                // the selected ones. Items 101 and 205 give "101,205". Convert.ToInt64 throws on
                // any item value that is not numeric.
                string sSelectedIDListItemValue = "";
                string sSelectedIDList = "";
                //loop thru the lbox_student_sub list items
                for (int ii = 0; ii < lbox_student_sub.Items.Count; ii++)
                {
                    sSelectedIDListItemValue = Convert.ToInt64(lbox_student_sub.Items[ii].Value).ToString();
                    sSelectedIDList += sSelectedIDListItemValue + ",";
                }

                //strip off unwanted last comma.
                if (lbox_student_sub.Items.Count > 0)
                {
                    // Drops the trailing comma from the last item, so "101,205," becomes
                    // "101,205".
                    sSelectedIDList = sSelectedIDList.Remove(sSelectedIDList.Length - 1, 1);
                }

                //build filter string.
                DataView dvFilter = new DataView(dtRecords);
                // The RowFilter keeps only matching StudentID values, and ToTable copies them out.
                // No sort is set on this view.
                dvFilter.RowFilter = "StudentID IN (" + sSelectedIDList + ") ";
                dtRecords = dvFilter.ToTable();

                // sWhereClause is passed to LoadContactFeeTransactions for family statements. It
                // stays empty for every other include option.
                sWhereClause += "AND s.StudentID IN (" + sSelectedIDList + ") ";
                break;

            default:
                break;
        }

        // The returned table replaces dtRecords, and the AdvisorName values read below come from
        // it.
        dtRecords = GetStudentAdvisors(dtRecords);

        // These two variables are declared outside the loop so that sibling rows inherit the grade
        // and advisor set when their family's first row was read.
        int iGradeSortInt = 0;
        string sAdvName = "";
        for (int i = 0; i < dtRecords.Rows.Count; i++)
        {
            // Two fresh rows are made on every pass, but drContact is added only in the new-family
            // branch.
            DataRow drContact = dt.NewRow();
            DataRow drStudent = dt.NewRow();

            int iRecordType = Convert.ToInt32(dtRecords.Rows[i]["RecordType"]);

            // The first row compares against 0. Rows are numbered from 0. For FamRefNum values 0,
            // 0, 12, 12, 15: rows 0 and 1 are individual statements, row 2 starts family 12 with a
            // contact row and a child row, row 3 adds a sibling, and row 4 starts family 15.
            long iPrevRowFamRefNum = 0;
            if (i == 0)
            {
                iPrevRowFamRefNum = 0;
            }
            else
            {
                iPrevRowFamRefNum = Convert.ToInt64(dtRecords.Rows[i - 1]["FamRefNum"]);
            }

            long iCurrRowFamRefNum = Convert.ToInt64(dtRecords.Rows[i]["FamRefNum"]);
            int iCurrRowGrade = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);

            //Check if it's an Adult Only, we want to report it differently
            #region
            drStudent["FamRefNum"] = dtRecords.Rows[i]["FamRefNum"].ToString();
            // FamRefNum and StuRefNum are set on drStudent before branching. That way every
            // student row, child rows included, carries the family key that the later Compute and
            // Select filters match on.
            drStudent["StuRefNum"] = dtRecords.Rows[i]["StuRefNum"].ToString();
            // Individual path: a student with no contact, or one reached through a RecordType 1
            // link. It adds one standalone row with IsChild false.
            if (iCurrRowFamRefNum == 0 || iRecordType == 1)
            {
                // Grade 98 rows get the ID "Adult" and use the student's own name for the address.
                // Their ContactFirstName and ContactLastName are left unset.
                if (iCurrRowGrade != 98)
                {
                    drStudent["ID"] = dtRecords.Rows[i]["StudentID"].ToString();
                    // When a contact exists, its name is used both as the contact and as the
                    // addressee.
                    if (iCurrRowFamRefNum > 0) //has a parent, use it for addresses
                    {
                        drStudent["ContactFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                        drStudent["ContactLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                        drStudent["AddressFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                        drStudent["AddressLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                    }
                    else //use student name for addresses since no parent
                    {
                        drStudent["ContactFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                        drStudent["ContactLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                        drStudent["AddressFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                        drStudent["AddressLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                    }
                }
                else //Adult Only student record
                {
                    drStudent["ID"] = "Adult";
                    drStudent["AddressFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                    drStudent["AddressLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                }
                // For individual rows GradeSort and GradeSortChildren both hold the row's own
                // grade, so the row sorts by grade without a family block.
                drStudent["Name"] = dtRecords.Rows[i]["StudentFullName"].ToString();
                drStudent["StudentFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                drStudent["StudentLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                drStudent["AdvisorName"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                drStudent["AdvisorNameSort"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                drStudent["Balance"] = Convert.ToDouble(dtRecords.Rows[i]["StudentBalance"]);
                drStudent["Grade"] = dtRecords.Rows[i]["GradeName"].ToString();
                drStudent["GradeSort"] = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);
                drStudent["GradeSortChildren"] = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);
                drStudent["Building"] = dtRecords.Rows[i]["DbBuildingNumber"].ToString();
                drStudent["IsMember"] = Convert.ToBoolean(dtRecords.Rows[i]["IsMember"]);
                drStudent["IsChild"] = false;
                drStudent["LunchStatus"] = dtRecords.Rows[i]["LunchStatus"].ToString();
                drStudent["EmailSent1"] = false;
                drStudent["EmailSent2"] = false;
                drStudent["EmailSent3"] = false;
                drStudent["EmailSent4"] = false;
                drStudent["EmailSent5"] = false;
                drStudent["EmailSent6"] = false;
                drStudent["EmailSent7"] = false;
                drStudent["EmailSent8"] = false;
                drStudent["Reason1"] = "";
                drStudent["Reason2"] = "";
                drStudent["Reason3"] = "";
                drStudent["Reason4"] = "";
                drStudent["Reason5"] = "";
                drStudent["Reason6"] = "";
                drStudent["Reason7"] = "";
                drStudent["Reason8"] = "";
                // Individual rows carry the address and all eight emails, so they can be emailed
                // and get their own printed address.
                drStudent["ContactAddress"] = dtRecords.Rows[i]["Address"].ToString();
                drStudent["ContactAddress2"] = dtRecords.Rows[i]["Address2"].ToString();
                drStudent["ContactCity"] = dtRecords.Rows[i]["City"].ToString();
                drStudent["ContactState"] = dtRecords.Rows[i]["State"].ToString();
                drStudent["ContactZip"] = dtRecords.Rows[i]["Zip"].ToString();
                drStudent["ContactEmail1"] = dtRecords.Rows[i]["Email1"].ToString();
                drStudent["ContactEmail2"] = dtRecords.Rows[i]["Email2"].ToString();
                drStudent["ContactEmail3"] = dtRecords.Rows[i]["Email3"].ToString();
                drStudent["ContactEmail4"] = dtRecords.Rows[i]["Email4"].ToString();
                drStudent["ContactEmail5"] = dtRecords.Rows[i]["Email5"].ToString();
                drStudent["ContactEmail6"] = dtRecords.Rows[i]["Email6"].ToString();
                drStudent["ContactEmail7"] = dtRecords.Rows[i]["Email7"].ToString();
                drStudent["ContactEmail8"] = dtRecords.Rows[i]["Email8"].ToString();
                // The text is converted back into the Double column by the DataRow. It is the
                // student's suggested payment, in hundredths.
                drStudent["SuggestedPayment"] = dtRecords.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                drStudent["RecordType"] = Convert.ToInt32(dtRecords.Rows[i]["RecordType"]);
                dt.Rows.Add(drStudent);
            }
            #endregion

            //Section - Get Advisor, then add Ctc drow and child drow, non siblings
            #region
            else if (iCurrRowFamRefNum != iPrevRowFamRefNum)
            {
                // New family: the first row's grade and advisor become sort keys for the contact
                // row and for every sibling that follows.
                iGradeSortInt = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);
                sAdvName = dtRecords.Rows[i]["AdvisorName"].ToString();

                //Populate data first, then add row
                #region --------------
                drContact["FamRefNum"] = dtRecords.Rows[i]["FamRefNum"];
                // The contact row is marked "Family" and holds the contact's names, address,
                // emails and ContactBalance.
                drContact["ID"] = "Family";
                drContact["Name"] = dtRecords.Rows[i]["ContactFullName"];
                drContact["ContactFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                drContact["ContactLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                // The contact row also copies the first child's student names, which affects where
                // the contact row lands under sort "GS".
                drContact["StudentFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                drContact["StudentLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                drContact["AdvisorName"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                drContact["AdvisorNameSort"] = sAdvName;
                drContact["Balance"] = Convert.ToDouble(dtRecords.Rows[i]["ContactBalance"]);
                // The contact row gets Grade "0", GradeSortChildren 0, an empty Building and
                // IsMember false. The sort keys that place it come from GradeSort and IsChild.
                drContact["Grade"] = "0";
                drContact["GradeSort"] = iGradeSortInt;
                drContact["GradeSortChildren"] = 0;
                drContact["Building"] = "";
                drContact["IsMember"] = false;
                drContact["IsChild"] = false;
                drContact["ContactAddress"] = dtRecords.Rows[i]["Address"].ToString();
                drContact["ContactAddress2"] = dtRecords.Rows[i]["Address2"].ToString();
                drContact["ContactCity"] = dtRecords.Rows[i]["City"].ToString();
                drContact["ContactState"] = dtRecords.Rows[i]["State"].ToString();
                drContact["ContactZip"] = dtRecords.Rows[i]["Zip"].ToString();
                drContact["ContactEmail1"] = dtRecords.Rows[i]["Email1"].ToString();
                drContact["ContactEmail2"] = dtRecords.Rows[i]["Email2"].ToString();
                drContact["ContactEmail3"] = dtRecords.Rows[i]["Email3"].ToString();
                drContact["ContactEmail4"] = dtRecords.Rows[i]["Email4"].ToString();
                drContact["ContactEmail5"] = dtRecords.Rows[i]["Email5"].ToString();
                drContact["ContactEmail6"] = dtRecords.Rows[i]["Email6"].ToString();
                drContact["ContactEmail7"] = dtRecords.Rows[i]["Email7"].ToString();
                drContact["ContactEmail8"] = dtRecords.Rows[i]["Email8"].ToString();
                drContact["EmailSent1"] = false;
                drContact["EmailSent2"] = false;
                drContact["EmailSent3"] = false;
                drContact["EmailSent4"] = false;
                drContact["EmailSent5"] = false;
                drContact["EmailSent6"] = false;
                drContact["EmailSent7"] = false;
                drContact["EmailSent8"] = false;
                drContact["Reason1"] = "";
                drContact["Reason2"] = "";
                drContact["Reason3"] = "";
                drContact["Reason4"] = "";
                drContact["Reason5"] = "";
                drContact["Reason6"] = "";
                drContact["Reason7"] = "";
                drContact["Reason8"] = "";
                drContact["AddressFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                drContact["AddressLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                // Family statements show the contact-level suggested payment, not a student's.
                drContact["SuggestedPayment"] = dtRecords.Rows[i]["ContactFeeSuggestedPayment"].ToString();
                drContact["RecordType"] = Convert.ToInt32(dtRecords.Rows[i]["RecordType"]);

                // The contact row is added before the first child, so in unsorted order it leads
                // its family.
                dt.Rows.Add(drContact);

                // First child row. The address and email columns are never set, so they stay null
                // and read as empty strings.
                drStudent["ID"] = dtRecords.Rows[i]["StudentID"].ToString();
                drStudent["StuRefNum"] = dtRecords.Rows[i]["StuRefNum"].ToString();
                drStudent["Name"] = dtRecords.Rows[i]["StudentFullName"];
                drStudent["ContactFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                drStudent["ContactLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                drStudent["StudentFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                drStudent["StudentLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                drStudent["AdvisorName"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                drStudent["AdvisorNameSort"] = sAdvName;
                drStudent["Balance"] = Convert.ToDouble(dtRecords.Rows[i]["StudentBalance"]);
                // Grade 98 inside a family shows as "A" with no advisor, which overrides the
                // advisor assigned just above.
                if (Convert.ToInt32(dtRecords.Rows[i]["Grade"]) == 98)
                {
                    drStudent["Grade"] = "A";
                    drStudent["AdvisorName"] = "";
                }
                else
                {
                    drStudent["Grade"] = dtRecords.Rows[i]["GradeName"].ToString();
                    drStudent["AdvisorName"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                }
                // The row takes the family's shared GradeSort, while GradeSortChildren keeps the
                // child's own grade for ordering within the family.
                drStudent["GradeSort"] = iGradeSortInt;
                drStudent["GradeSortChildren"] = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);
                drStudent["Building"] = dtRecords.Rows[i]["DbBuildingNumber"].ToString();
                drStudent["IsMember"] = Convert.ToBoolean(dtRecords.Rows[i]["IsMember"]);
                drStudent["IsChild"] = true;
                drStudent["LunchStatus"] = dtRecords.Rows[i]["LunchStatus"].ToString();
                drStudent["EmailSent1"] = false;
                drStudent["EmailSent2"] = false;
                drStudent["EmailSent3"] = false;
                drStudent["EmailSent4"] = false;
                drStudent["EmailSent5"] = false;
                drStudent["EmailSent6"] = false;
                drStudent["EmailSent7"] = false;
                drStudent["EmailSent8"] = false;
                drStudent["Reason1"] = "";
                drStudent["Reason2"] = "";
                drStudent["Reason3"] = "";
                drStudent["Reason4"] = "";
                drStudent["Reason5"] = "";
                drStudent["Reason6"] = "";
                drStudent["Reason7"] = "";
                drStudent["Reason8"] = "";

                drStudent["SuggestedPayment"] = dtRecords.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                drStudent["RecordType"] = Convert.ToInt32(dtRecords.Rows[i]["RecordType"]);

                dt.Rows.Add(drStudent);

                #endregion
            }
            #endregion

            //Section - Get Advisor, add child drow; siblings
            else
            {
                // Sibling branch: same fields as the first child. GradeSort and AdvisorNameSort
                // come from the values held since the family's first row.
                drStudent["ID"] = dtRecords.Rows[i]["StudentID"].ToString();
                drStudent["StuRefNum"] = dtRecords.Rows[i]["StuRefNum"].ToString();
                drStudent["Name"] = dtRecords.Rows[i]["StudentFullName"];
                drStudent["ContactFirstName"] = dtRecords.Rows[i]["ContactFirstName"].ToString();
                drStudent["ContactLastName"] = dtRecords.Rows[i]["ContactLastName"].ToString();
                drStudent["StudentFirstName"] = dtRecords.Rows[i]["StudentFirstName"].ToString();
                drStudent["StudentLastName"] = dtRecords.Rows[i]["StudentLastName"].ToString();
                drStudent["AdvisorNameSort"] = sAdvName;
                drStudent["Balance"] = Convert.ToDouble(dtRecords.Rows[i]["StudentBalance"]);
                if (Convert.ToInt32(dtRecords.Rows[i]["Grade"]) == 98)
                {
                    drStudent["Grade"] = "A";
                    drStudent["AdvisorName"] = "";
                }
                else
                {
                    drStudent["Grade"] = dtRecords.Rows[i]["GradeName"].ToString();
                    drStudent["AdvisorName"] = dtRecords.Rows[i]["AdvisorName"].ToString();
                }
                drStudent["GradeSort"] = iGradeSortInt;
                drStudent["GradeSortChildren"] = Convert.ToInt32(dtRecords.Rows[i]["Grade"]);
                drStudent["Building"] = dtRecords.Rows[i]["DbBuildingNumber"].ToString();
                drStudent["IsMember"] = Convert.ToBoolean(dtRecords.Rows[i]["IsMember"]);
                drStudent["IsChild"] = true;
                drStudent["LunchStatus"] = dtRecords.Rows[i]["LunchStatus"].ToString();
                drStudent["EmailSent1"] = false;
                drStudent["EmailSent2"] = false;
                drStudent["EmailSent3"] = false;
                drStudent["EmailSent4"] = false;
                drStudent["EmailSent5"] = false;
                drStudent["EmailSent6"] = false;
                drStudent["EmailSent7"] = false;
                drStudent["EmailSent8"] = false;
                drStudent["Reason1"] = "";
                drStudent["Reason2"] = "";
                drStudent["Reason3"] = "";
                drStudent["Reason4"] = "";
                drStudent["Reason5"] = "";
                drStudent["Reason6"] = "";
                drStudent["Reason7"] = "";
                drStudent["Reason8"] = "";
                drStudent["SuggestedPayment"] = dtRecords.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                drStudent["RecordType"] = Convert.ToInt32(dtRecords.Rows[i]["RecordType"]);

                dt.Rows.Add(drStudent);
            }
        }

        /***** Set the Sorting for "dv" DataView Object *****/
        DataView dv = new DataView(dt);
        // Every sort ends with IsChild and then GradeSortChildren. False sorts before true, so a
        // contact row comes before its children, and the children follow in grade order. An
        // unrecognised value leaves dt in its built order.
        switch (sRBL_Sort)
        {
            case "N":
                dv.Sort = "ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;

            case "GS":
                // Sort "GS" orders by GradeSort and then by student name before FamRefNum, so rows
                // are grouped by grade first.
                dv.Sort = "GradeSort, StudentLastName, StudentFirstName, FamRefNum, IsChild, GradeSortChildren ASC";
                break;

            case "GC":
                dv.Sort = "GradeSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;

            case "A":
                dv.Sort = "AdvisorNameSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;
        }
        /***** END Set the Sorting for "dv" DataView Object *****/
        DataTable dtSorted = dv.ToTable();




        string school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string school_address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string school_csz = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // A session year Y gives "Y-(Y+1)". A null session value converts to 0 and gives "0-1".
        string school_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // Builds the date as month/day/year with no zero padding, so the seventh day of the third
        // month gives "3/7/" followed by the year.
        string school_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

        string noticeTitle = "Fee/Tuition Statement";
        string sFilename = "FeeTuitionStatement.pdf";

        string emailSubject = "Fee/Tuition Statement";
        string emailFrom = "";

        if (bEmail == true)
        {
            // The From address is the first admin-settings row's SendFromEmailAddress, or the
            // reply-to text when that fails IsValidEmailAddress.
            emailFrom = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
            if (Common_thread_safe.IsValidEmailAddress(emailFrom) == false)
            {
                emailFrom = sReplyToAddress;
            }

            // The count rises once per delivered address, so a row delivered to three addresses
            // adds 3.
            int EmailsSentCount = 0;
            string statementBody = "";

            for (int i = 0; i < dtSorted.Rows.Count; i++)
            {
                // The addresses keep column order, so index j maps back to EmailSent(j+1) and
                // Reason(j+1).
                string[] sEmailaddresses = new string[8];
                sEmailaddresses[0] = dtSorted.Rows[i]["ContactEmail1"].ToString();
                sEmailaddresses[1] = dtSorted.Rows[i]["ContactEmail2"].ToString();
                sEmailaddresses[2] = dtSorted.Rows[i]["ContactEmail3"].ToString();
                sEmailaddresses[3] = dtSorted.Rows[i]["ContactEmail4"].ToString();
                sEmailaddresses[4] = dtSorted.Rows[i]["ContactEmail5"].ToString();
                sEmailaddresses[5] = dtSorted.Rows[i]["ContactEmail6"].ToString();
                sEmailaddresses[6] = dtSorted.Rows[i]["ContactEmail7"].ToString();
                sEmailaddresses[7] = dtSorted.Rows[i]["ContactEmail8"].ToString();
                for (int j = 0; j <= 7; j++)
                {
                    // Each valid address gets its own message, and the statement and transaction
                    // table are rebuilt for every address. Child rows have only empty strings
                    // here.
                    if (Common_thread_safe.IsValidEmailAddress(sEmailaddresses[j]))
                    {
                        string famrefnum = dtSorted.Rows[i]["FamRefNum"].ToString();
                        string individualID = dtSorted.Rows[i]["ID"].ToString();
                        string current_StuRefNum = dtSorted.Rows[i]["StuRefNum"].ToString();
                        string currRecordGrade = dtSorted.Rows[i]["Grade"].ToString();
                        string currBuilding = dtSorted.Rows[i]["Building"].ToString();
                        string ContactFirstName = dtSorted.Rows[i]["ContactFirstName"].ToString();
                        string ContactLastName = dtSorted.Rows[i]["ContactLastName"].ToString();
                        double currBalance = Convert.ToDouble(dtSorted.Rows[i]["Balance"]);
                        bool currIsChild = Convert.ToBoolean(dtSorted.Rows[i]["IsChild"]);
                        string StudentFirstName = dtSorted.Rows[i]["StudentFirstName"].ToString();
                        string StudentLastName = dtSorted.Rows[i]["StudentLastName"].ToString();
                        string currAddress = dtSorted.Rows[i]["ContactAddress"].ToString();
                        string currCity = dtSorted.Rows[i]["ContactCity"].ToString();
                        string currState = dtSorted.Rows[i]["ContactState"].ToString();
                        string currZip = dtSorted.Rows[i]["ContactZip"].ToString();
                        string currAdvisorName = dtSorted.Rows[i]["AdvisorName"].ToString();
                        // Turns hundredths into currency, rounding midpoints away from zero: 12345
                        // becomes 123.45 and is shown as "$ 123.45".
                        double dbSuggPayment = Math.Round(Convert.ToDouble(dtSorted.Rows[i]["SuggestedPayment"]) / 100, 2, MidpointRounding.AwayFromZero);
                        string sTxtSuggPayment = String.Format("$ {0:f2}", dbSuggPayment);
                        int iRecordType = Convert.ToInt32(dtSorted.Rows[i]["RecordType"]);

                        DataTable dtInvoiceTrans = new DataTable();
                        string sTransactionsMessage = "<table width='100%'><tr><td>Date</td><td>Trans Type</td><td>Trans Desc</td><td>Comment</td><td>Student</td><td>Course</td><td>Due Date</td><td>Amount</td><td>Balance</td></tr>";

                        if (famrefnum == "0" || iRecordType == 1)
                        {
                            // sBillingEndDate is passed as the quoted literal, or as an empty
                            // string when no date was given.
                            dtInvoiceTrans = LoadStudentFeeTransactions(current_StuRefNum, currBuilding, sBillingEndDate);

                            DataView dvStFS2 = dtInvoiceTrans.DefaultView;
                            // Oldest first, so the running balance below accumulates in date
                            // order.
                            dvStFS2.Sort = "TransactionDateOrderBy ASC, TransactionType ASC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                            dtInvoiceTrans = dvStFS2.ToTable();

                            currBalance = 0;
                            //Calculate at the individual student level first BEFORE changing the sort
                            for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                            {
                                // Example: amounts -100, 40, then 25 with FeeStatus "Z" give
                                // running balances -100, -60 and -60. The last value, -60, is the
                                // Current Balance shown.
                                double dbAmount = Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]);
                                string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                                int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                                //Skip if it's zero, don't add to Balance
                                if (FeeStatus != "Z")
                                {
                                    currBalance = currBalance + dbAmount;
                                }
                                //Update the balance
                                dtInvoiceTrans.Rows[j2]["balance"] = currBalance;
                            }
                            DataView dvStFS3 = dtInvoiceTrans.DefaultView;
                            // The rows are reversed to newest first for display, and each keeps
                            // the running balance it had in date order.
                            dvStFS3.Sort = "TransactionDateOrderBy DESC, TransactionType DESC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                            dtInvoiceTrans = dvStFS3.ToTable();

                            // statementBody is reassigned with "=" rather than appended, so
                            // nothing carries over from an earlier statement on this path.
                            statementBody = "<head><body><table width='100%'><tr><td>" + noticeTitle + "</td><td>" + school_name + "</td><td>" + school_date + "</td></tr><tr><td>&nbsp;</td><td>" + school_address + "</td><td>&nbsp;</td></tr><tr><td>&nbsp;</td><td>" + school_csz + "</td><td>&nbsp;</td></tr></table><br /><table width='100%'>";

                            // The advisor line appears only when sorting by advisor.
                            if (sRBL_Sort == "A")
                            {
                                statementBody += "<tr><td colspan='2'>&nbsp;</td><td>Advisor:  " + currAdvisorName + "</td></tr>";
                            }

                            //Statement Message
                            statementBody += "<tr><td>Student Name:  " + StudentFirstName + " " + StudentLastName + "</td><td>Grade: " + currRecordGrade + "</td><td><table border='1'><tr><td><b>Current Balance:  " + currBalance.ToString("N2") + "</b></td></tr></table></td></tr>"
                                + "<tr><td colspan='2'>&nbsp;</td><td>&nbsp;&nbsp;&nbsp;*Negative balance is amount due</td></tr>"
                                + "<tr><td><table><tr><td>" + ContactFirstName + " " + ContactLastName + "</td></tr><tr><td>" + currAddress + "</td></tr><tr><td>" + currCity + ", " + currState + "  " + currZip + "</td></tr></table></td><td>&nbsp;</td><td><table>";
                            // A zero suggested payment prints an empty row in its place, which
                            // keeps the table layout.
                            if (dbSuggPayment != 0)
                            {
                                statementBody += "<tr><td>Suggested Monthly Payment:  " + sTxtSuggPayment + "</td></tr>";
                            }
                            else
                            {
                                statementBody += "<tr><td>&nbsp;</td></tr>";
                            }
                            statementBody += "</table></td></tr>" 
                                + "<tr><td colspan='3'>&nbsp;</td></tr>"
                                + "<tr><td colspan='3'>Statement Message:  " + sFeeStatementMessage + "</td></tr>"
                                + "<tr><td colspan='3'>&nbsp;</td></tr></table>";
                        }
                        else if (currIsChild == false) //Section 04 - Contact Email; get the contact transactions list
                        {
                            //Get the Contact balance by summing the childrens' current balance
                            string strFilter = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";
                            // The family branch always adds a child row with the same FamRefNum,
                            // so this SUM matches at least one row. Contact 10.00 plus children
                            // -50.00 and -25.00 gives -65.00.
                            double dbCTCBalance = Convert.ToDouble(dtSorted.Compute("SUM(balance)", strFilter));

                            currBalance = currBalance + dbCTCBalance;

                            statementBody = "<head><body><table width='100%'><tr><td>" + noticeTitle + "</td><td>" + school_name + "</td><td>" + school_date + "</td></tr><tr><td>&nbsp;</td><td>" + school_address + "</td><td>&nbsp;</td></tr><tr><td>&nbsp;</td><td>" + school_csz + "</td><td>&nbsp;</td></tr></table><br /><table width='100%'><tr><td valign='top'><table><tr><td>" + ContactFirstName + " " + ContactLastName + "</td></tr><tr><td>" + currAddress + "</td></tr><tr><td>" + currCity + ", " + currState + "  " + currZip + "</td></tr></table></td><td valign='top'><table><tr><td>Students with this Fee Contact:</td></tr>";

                            // Only children reached through RecordType 8 are listed under
                            // "Students with this Fee Contact".
                            string strContactFilter = "FamRefNum = " + famrefnum + " AND IsChild = 'true' AND RecordType = 8";
                            string strContactFilter2 = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";

                            DataRow[] foundRowsContact;
                            DataRow[] foundRowsChildren;

                            // Using the Select method of DataTable.
                            foundRowsContact = dtSorted.Select(strContactFilter, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");
                            foundRowsChildren = dtSorted.Select(strContactFilter2, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");

                            // Contact transactions use sWhereClause, which holds a StudentID
                            // restriction only under include option "R".
                            dtInvoiceTrans = LoadContactFeeTransactions(famrefnum, sWhereClause, sBillingEndDate);

                            DataTable dtLinkedStudentsRow = new DataTable();
                            if (foundRowsContact.Length > 0)
                            {
                                // Each listed student shows as "Name - Grade".
                                foreach (DataRow rowContact in foundRowsContact)
                                {
                                    string sFullName = rowContact["Name"].ToString();
                                    string sGradeName = rowContact["Grade"].ToString();
                                    statementBody += "<tr><td>" + sFullName + " - " + sGradeName + "</td></tr>";
                                }
                            }
                            statementBody += "</table></td><td valign='top'><table>";
                            if (sRBL_Sort == "A")
                            {
                                statementBody += "<tr><td>Advisor:  " + currAdvisorName + "</td></tr>";
                            }
                            // The header balance is the contact-plus-children sum from above. The
                            // transaction running balance is then recalculated from the contact's
                            // transactions only.
                            statementBody += "<tr><td><table border='1'><tr><td><b>Current Family Balance:  " + currBalance.ToString("N2") + "</b></td></tr></table></td></tr>"
                                + "<tr><td>&nbsp;&nbsp;&nbsp;*Negative balance is amount due</td></tr>";
                            if (dbSuggPayment != 0)
                            {
                                statementBody += "<tr><td>Suggested Monthly Payment:  " + sTxtSuggPayment + "</td></tr>";
                            }
                            else
                            {
                                statementBody += "<tr><td>&nbsp;</td></tr>";
                            }
                            statementBody += "</table></td></tr>"
                                + "<tr><td colspan='3'>&nbsp;</td></tr>"
                                + "<tr><td colspan='3'>Statement Message:  " + sFeeStatementMessage + "</td></tr>"
                                + "<tr><td colspan='3'>&nbsp;</td></tr></table>";

                            // Same oldest-first ordering as the individual path, so the running
                            // balance accumulates in date order.
                            DataView dvStFS = dtInvoiceTrans.DefaultView;
                            dvStFS.Sort = "TransactionDateOrderBy ASC, TransactionType ASC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                            dtInvoiceTrans = dvStFS.ToTable();

                            currBalance = 0;
                            //Calculate at the individual student level first BEFORE changing the sort
                            for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                            {
                                double dbAmount = Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]);
                                string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                                int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                                //Skip if it's zero, don't add to Balance
                                if (FeeStatus != "Z")
                                {
                                    currBalance = currBalance + dbAmount;
                                }
                                //Update the balance
                                dtInvoiceTrans.Rows[j2]["balance"] = currBalance;
                            }
                            // The rows are reversed to newest first for display, keeping their
                            // running balances.
                            DataView dvStFS2 = dtInvoiceTrans.DefaultView;
                            dvStFS2.Sort = "TransactionDateOrderBy DESC, TransactionType DESC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                            dtInvoiceTrans = dvStFS2.ToTable();
                        }
                        //At least one transaction debit/credit has to exist to add it to the email
                        if (dtInvoiceTrans.Rows.Count > 0)
                        {
                            // With no transactions, only the header row and the closing tag go
                            // out.
                            for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                            {
                                string TransactionDate = dtInvoiceTrans.Rows[j2]["TransactionDate"].ToString();
                                string TransactionType = dtInvoiceTrans.Rows[j2]["TransactionTypeDescription"].ToString();
                                string Charge = dtInvoiceTrans.Rows[j2]["Charge"].ToString();
                                string Comment = dtInvoiceTrans.Rows[j2]["Comment"].ToString();
                                string StudentName = dtInvoiceTrans.Rows[j2]["StudentName"].ToString();
                                string CourseName = dtInvoiceTrans.Rows[j2]["CourseName"].ToString();
                                string FeeDueDate = dtInvoiceTrans.Rows[j2]["FeeDueDate"].ToString();
                                string Amount = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]));
                                string Balance = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Balance"]));
                                string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                                int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                                // Rows with FeeStatus "Z" still show their amount, but their
                                // balance cell is blank because they were left out of the running
                                // total.
                                if (FeeStatus == "Z")
                                {
                                    Balance = "";
                                }

                                // Empty values become &nbsp; so every HTML cell keeps its height.
                                // Amount and Balance are formatted before this point, so only a
                                // blanked "Z" balance is changed here.
                                if (TransactionDate == "")
                                {
                                    TransactionDate = "&nbsp;";
                                }
                                if (TransactionType == "")
                                {
                                    TransactionType = "&nbsp;";
                                }
                                if (Charge == "")
                                {
                                    Charge = "&nbsp;";
                                }
                                if (Comment == "")
                                {
                                    Comment = "&nbsp;";
                                }
                                if (StudentName == "")
                                {
                                    StudentName = "&nbsp;";
                                }
                                if (CourseName == "")
                                {
                                    CourseName = "&nbsp;";
                                }
                                if (FeeDueDate == "")
                                {
                                    FeeDueDate = "&nbsp;";
                                }
                                if (Amount == "")
                                {
                                    Amount = "&nbsp;";
                                }
                                if (Balance == "")
                                {
                                    Balance = "&nbsp;";
                                }

                                sTransactionsMessage += "<tr><td>" + TransactionDate + "</td><td>" + TransactionType + "</td><td>" + Charge + "</td><td>" + Comment + "</td><td>" + StudentName + "</td><td>" + CourseName + "</td><td>" + FeeDueDate + "</td><td>" + Amount + "</td><td>" + Balance + "</td></tr>";
                            }
                        }

                        sTransactionsMessage += "</table>";

                        int myUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        MySql.Data.MySqlClient.MySqlConnection myConn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                        // The signature is looked up by the current user's ID using a new
                        // connection object.
                        string myEmailSig = Common_thread_safe.GetEmailSignatureOffice(myUserID, myConn);

                        // The body is assembled in this order: editor content, statement header,
                        // transaction table, signature.
                        string myEmailBody = sEmailBody + "<br/><br/>"
                            + statementBody + sTransactionsMessage + "<br/><br/>"
                            + myEmailSig;

                        System.Net.Mail.MailMessage myMailMessage = new System.Net.Mail.MailMessage();
                        // The display name depends on the building number. Convert.ToInt16 throws
                        // if sBuildingID does not fit a short.
                        myMailMessage.From = new System.Net.Mail.MailAddress(emailFrom, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(sBuildingID)));
                        myMailMessage.ReplyToList.Add(sReplyToAddress);
                        myMailMessage.To.Add(sEmailaddresses[j]);
                        myMailMessage.Subject = emailSubject;
                        myMailMessage.Body = myEmailBody;
                        myMailMessage.IsBodyHtml = true;
                        myMailMessage.Priority = MailPriority.Normal;
                        string sTempReason = "";
                        // SendEmail reports success through its return value and fills sTempReason
                        // on failure.
                        if (PrireTia.Common.SendEmail(myMailMessage, ref sTempReason))
                        {
                            // Index j selects which flag is set, matching the address array.
                            switch (j)
                            {
                                case 0:
                                    dtSorted.Rows[i]["EmailSent1"] = true;
                                    break;

                                case 1:
                                    dtSorted.Rows[i]["EmailSent2"] = true;
                                    break;

                                case 2:
                                    dtSorted.Rows[i]["EmailSent3"] = true;
                                    break;

                                case 3:
                                    dtSorted.Rows[i]["EmailSent4"] = true;
                                    break;

                                case 4:
                                    dtSorted.Rows[i]["EmailSent5"] = true;
                                    break;

                                case 5:
                                    dtSorted.Rows[i]["EmailSent6"] = true;
                                    break;

                                case 6:
                                    dtSorted.Rows[i]["EmailSent7"] = true;
                                    break;

                                case 7:
                                    dtSorted.Rows[i]["EmailSent8"] = true;
                                    break;
                            }
                            EmailsSentCount += 1;
                        }
                        else
                        {
                            // On failure the flag is set false and the returned reason is stored
                            // in the matching column for the log.
                            switch (j)
                            {
                                case 0:
                                    dtSorted.Rows[i]["EmailSent1"] = false;
                                    dtSorted.Rows[i]["Reason1"] = sTempReason;
                                    break;

                                case 1:
                                    dtSorted.Rows[i]["EmailSent2"] = false;
                                    dtSorted.Rows[i]["Reason2"] = sTempReason;
                                    break;

                                case 2:
                                    dtSorted.Rows[i]["EmailSent3"] = false;
                                    dtSorted.Rows[i]["Reason3"] = sTempReason;
                                    break;

                                case 3:
                                    dtSorted.Rows[i]["EmailSent4"] = false;
                                    dtSorted.Rows[i]["Reason4"] = sTempReason;
                                    break;

                                case 4:
                                    dtSorted.Rows[i]["EmailSent5"] = false;
                                    dtSorted.Rows[i]["Reason5"] = sTempReason;
                                    break;

                                case 5:
                                    dtSorted.Rows[i]["EmailSent6"] = false;
                                    dtSorted.Rows[i]["Reason6"] = sTempReason;
                                    break;

                                case 6:
                                    dtSorted.Rows[i]["EmailSent7"] = false;
                                    dtSorted.Rows[i]["Reason7"] = sTempReason;
                                    break;

                                case 7:
                                    dtSorted.Rows[i]["EmailSent8"] = false;
                                    dtSorted.Rows[i]["Reason8"] = sTempReason;
                                    break;
                            }
                        }
                    }
                }
            }
            // The count is saved as text, and the summary paragraph at the top of the PDF reads
            // it.
            hdn_emails_sent_counter = Convert.ToString(EmailsSentCount);
        }
        // The PDF is written to a temp file on Letter pages, and that file is streamed to the
        // response at the end.
        Document document = new Document(PageSize.LETTER);
        string tempFileName = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(tempFileName, System.IO.FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();
        // cb is the direct-content layer, used to draw at absolute positions such as the address
        // block and its mark.
        PdfContentByte cb = writer.DirectContent;
        Rectangle pagesize = document.PageSize;
        // The fonts are all Helvetica: 10 pt normal and bold for headers, 9 pt for the note, and 8
        // pt for transaction tables.
        iTextSharp.text.Font default_font = FontFactory.GetFont(FontFactory.HELVETICA, 10, iTextSharp.text.Font.NORMAL);
        iTextSharp.text.Font default_boldfont = FontFactory.GetFont(FontFactory.HELVETICA, 10, iTextSharp.text.Font.BOLD);
        iTextSharp.text.Font small_font = FontFactory.GetFont(FontFactory.HELVETICA, 9, iTextSharp.text.Font.NORMAL);
        iTextSharp.text.Font tiny_font = FontFactory.GetFont(FontFactory.HELVETICA, 8, iTextSharp.text.Font.NORMAL);
        Paragraph parBlankSpace = new Paragraph();
        Paragraph parBlankSpace2 = new Paragraph();
        Paragraph parBlankSpace3 = new Paragraph();
        // The negative offset draws the separator line below the text baseline.
        iTextSharp.text.pdf.draw.VerticalPositionMark seperator = new iTextSharp.text.pdf.draw.LineSeparator();
        seperator.Offset = -6f;

        //Lists the email address and the sender name only
        if (bEmail == true)
        {
            // The first summary line joins school, address, year, date and title with wide
            // spacing.
            Paragraph paraEmailSent = new Paragraph(school_name + "          " + school_address + "          " + school_year + "          " + school_date + "          " + "Fee/Tuition Statements (Emailed)", default_font);
            paraEmailSent.Alignment = Element.ALIGN_LEFT;

            document.Add(new Paragraph(paraEmailSent));

            Paragraph paraEmailSent2 = new Paragraph();
            paraEmailSent2 = new Paragraph("Emailed " + hdn_emails_sent_counter + " Fee/Tuition Statements.", default_font);
            paraEmailSent2.Alignment = Element.ALIGN_LEFT;
            paraEmailSent2.Add(seperator);


            document.Add(new Paragraph(paraEmailSent2));

            document.Add(new Paragraph("\n"));

            // Ten-column table: the contact name spans 4 columns and the address list spans 6.
            PdfPTable tableEmailsSent = new PdfPTable(10);
            tableEmailsSent.HorizontalAlignment = Element.ALIGN_LEFT;

            PdfPCell cellEmailsSent_0 = new PdfPCell(new Phrase("Contact Name", default_font));
            cellEmailsSent_0.Colspan = 4;
            cellEmailsSent_0.Border = 0;
            tableEmailsSent.AddCell(cellEmailsSent_0);

            PdfPCell cellEmailsSent_1 = new PdfPCell(new Phrase("Email Address", default_font));
            cellEmailsSent_1.Colspan = 6;
            cellEmailsSent_1.Border = 0;
            tableEmailsSent.AddCell(cellEmailsSent_1);

            for (int i = 0; i < dtSorted.Rows.Count; i++)
            {
                if (dtSorted.Rows[i].RowState != System.Data.DataRowState.Deleted)
                {
                    Boolean EmailSent1 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent1"]);
                    Boolean EmailSent2 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent2"]);
                    Boolean EmailSent3 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent3"]);
                    Boolean EmailSent4 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent4"]);
                    Boolean EmailSent5 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent5"]);
                    Boolean EmailSent6 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent6"]);
                    Boolean EmailSent7 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent7"]);
                    Boolean EmailSent8 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent8"]);

                    // Only rows with at least one delivered address are listed.
                    if (EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8)
                    {
                        string famrefnum = dtSorted.Rows[i]["FamRefNum"].ToString();

                        string sEmailAddrList = "";
                        if (EmailSent1)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail1"].ToString() + ";";
                        }
                        if (EmailSent2)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail2"].ToString() + ";";
                        }
                        if (EmailSent3)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail3"].ToString() + ";";
                        }
                        if (EmailSent4)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail4"].ToString() + ";";
                        }
                        if (EmailSent5)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail5"].ToString() + ";";
                        }
                        if (EmailSent6)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail6"].ToString() + ";";
                        }
                        if (EmailSent7)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail7"].ToString() + ";";
                        }
                        if (EmailSent8)
                        {
                            sEmailAddrList += dtSorted.Rows[i]["ContactEmail8"].ToString() + ";";
                        }
                        // At least one flag is true here, so the list is not empty, and removing
                        // its last character drops the trailing ";".
                        sEmailAddrList = sEmailAddrList.Remove(sEmailAddrList.Length - 1, 1);

                        int iRecordType = Convert.ToInt32(dtSorted.Rows[i]["RecordType"]);
                        // Individual rows show the addressee name. Family rows list each non-child
                        // row sharing the FamRefNum.
                        if (famrefnum == "0" || iRecordType == 1)
                        {
                            PdfPCell cellEmailsSent_2 = new PdfPCell(new Phrase(dtSorted.Rows[i]["AddressFirstName"].ToString() + " " + dtSorted.Rows[i]["AddressLastName"].ToString(), default_font));
                            cellEmailsSent_2.Colspan = 4;
                            cellEmailsSent_2.Border = 0;
                            tableEmailsSent.AddCell(cellEmailsSent_2);

                            PdfPCell cellEmailsSent_3 = new PdfPCell(new Phrase(sEmailAddrList, default_font));
                            cellEmailsSent_3.Colspan = 6;
                            cellEmailsSent_3.Border = 0;
                            tableEmailsSent.AddCell(cellEmailsSent_3);
                        }
                        else
                        {
                            string strFilter = "FamRefNum = " + famrefnum;
                            DataRow[] foundRows;

                            // Using the Select method of DataTable.
                            foundRows = dtSorted.Select(strFilter);
                            for (int j = 0; j < foundRows.Length; j++)
                            {
                                if (!Convert.ToBoolean(foundRows[j]["IsChild"]))
                                {
                                    PdfPCell cellEmailsSent_2 = new PdfPCell(new Phrase(foundRows[j]["ContactFirstName"].ToString() + " " + foundRows[j]["ContactLastName"].ToString(), default_font));
                                    cellEmailsSent_2.Colspan = 4;
                                    cellEmailsSent_2.Border = 0;
                                    tableEmailsSent.AddCell(cellEmailsSent_2);

                                    PdfPCell cellEmailsSent_3 = new PdfPCell(new Phrase(sEmailAddrList, default_font));
                                    cellEmailsSent_3.Colspan = 6;
                                    cellEmailsSent_3.Border = 0;
                                    tableEmailsSent.AddCell(cellEmailsSent_3);
                                }
                            }
                        }
                    }
                }
            }

            document.Add(tableEmailsSent);

            // Starts a new page so the first printed statement does not share the summary page.
            document.NewPage();
        }

        // A Letter page's top is 792 points. With fInterval 42, newPage is 792 - 84 - 11 = 697,
        // the estimated height past which a table is split onto a new page.
        float fHight = pagesize.GetTop(0);
        float fAddressArea = fHight / 2;
        float fInterval = 42;
        float newPage = fHight - fInterval * 2 - 11;//11 = one space

        // iPageCount rises once per printed statement.
        int iPageCount = 0;
        for (int i = 0; i < dtSorted.Rows.Count; i++)
        {
            // y is an estimated height used so far on the current page, in points. It restarts at
            // 42 for each row and grows by 11 per printed line.
            float y = fInterval;//start position
            // _first stays true until this statement's first page break, which limits the
            // address-area rule to its first page.
            bool _first = true;//first page?

            string current_StuRefNum = dtSorted.Rows[i]["StuRefNum"].ToString();
            string famrefnum = dtSorted.Rows[i]["FamRefNum"].ToString();
            string individualID = dtSorted.Rows[i]["ID"].ToString();
            string ContactFirstName = dtSorted.Rows[i]["ContactFirstName"].ToString();
            string ContactLastName = dtSorted.Rows[i]["ContactLastName"].ToString();
            string currAddress = dtSorted.Rows[i]["ContactAddress"].ToString();
            string currAddress2 = dtSorted.Rows[i]["ContactAddress2"].ToString();
            string currCity = dtSorted.Rows[i]["ContactCity"].ToString();
            string currState = dtSorted.Rows[i]["ContactState"].ToString();
            string currZip = dtSorted.Rows[i]["ContactZip"].ToString();
            string currAdvisorName = dtSorted.Rows[i]["AdvisorName"].ToString();
            double currBalance = Convert.ToDouble(dtSorted.Rows[i]["Balance"]);
            bool currIsChild = Convert.ToBoolean(dtSorted.Rows[i]["IsChild"]);
            bool EmailSent1 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent1"]);
            bool EmailSent2 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent2"]);
            bool EmailSent3 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent3"]);
            bool EmailSent4 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent4"]);
            bool EmailSent5 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent5"]);
            bool EmailSent6 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent6"]);
            bool EmailSent7 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent7"]);
            bool EmailSent8 = Convert.ToBoolean(dtSorted.Rows[i]["EmailSent8"]);
            string currBuilding = dtSorted.Rows[i]["Building"].ToString();
            string AddressFirstName = dtSorted.Rows[i]["AddressFirstName"].ToString();
            string AddressLastName = dtSorted.Rows[i]["AddressLastName"].ToString();

            double dbSuggPayment = Math.Round(Convert.ToDouble(dtSorted.Rows[i]["SuggestedPayment"]) / 100, 2, MidpointRounding.AwayFromZero);
            string sTxtSuggPayment = String.Format("$ {0:f2}", dbSuggPayment);

            int iRecordType = Convert.ToInt32(dtSorted.Rows[i]["RecordType"]);

            // On a Letter page, 612 wide, the text column runs from x 30 to 582 and from y 65 to
            // 762.
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(30, pagesize.GetBottom(65), pagesize.GetRight(30), pagesize.GetTop(30));

            // The address block is printed only for form height "2", on a row that is neither a
            // child nor emailed.
            if (!(currIsChild || EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8) && !(sRBL_Form_Height == "1") && sRBL_Form_Height == "2")
            {
                // Draws a 20 by 1 point mark at the right edge, 792 - 537 = 255 points above the
                // bottom.
                cb.Rectangle(pagesize.Width - 20, pagesize.GetTop(537), 20, 1);
                cb.FillStroke();

                // xw is the font's descent for the lowercase alphabet, used to shift each address
                // line from its baseline.
                float xw = default_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", default_font.Size);
                // Lines step by 13 points (10 + 3). The first line sits at GetTop(741) = 51 points
                // above the bottom, then 38, then 25, between x 85 and 360.
                int address_limiter = Convert.ToInt16(default_font.Size + 3);
                int aInterval = 741;
                string sPageHeaderVar = string.Empty;
                sPageHeaderVar = AddressFirstName + " " + AddressLastName; AddToCanvas(cb, sPageHeaderVar, default_font, 85, pagesize.GetTop(aInterval) - xw, 360, pagesize.GetTop(aInterval - address_limiter) - xw, "Left"); aInterval += address_limiter;
                // Only Adult rows with FamRefNum "0" skip the street and city lines. The name line
                // above is always printed.
                if (famrefnum != "0" || individualID != "Adult")
                {
                    sPageHeaderVar = currAddress;
                    AddToCanvas(cb, sPageHeaderVar, default_font, 85, pagesize.GetTop(aInterval) - xw, 360, pagesize.GetTop(aInterval - address_limiter) - xw, "Left");
                    aInterval += address_limiter;

                    // A non-empty Address2 takes its own line, and city/state/zip moves down one
                    // line.
                    if (currAddress2.Length > 0)
                    {
                        AddToCanvas(cb, currAddress2, default_font, 85, pagesize.GetTop(aInterval) - xw, 360, pagesize.GetTop(aInterval - address_limiter) - xw, "Left");
                        aInterval += address_limiter;
                        AddToCanvas(cb, currCity + ", " + currState + "  " + currZip, default_font, 85, pagesize.GetTop(aInterval) - xw, 360, pagesize.GetTop(aInterval - address_limiter) - xw, "Left");
                    }
                    else
                    {
                        AddToCanvas(cb, currCity + ", " + currState + "  " + currZip, default_font, 85, pagesize.GetTop(aInterval) - xw, 360, pagesize.GetTop(aInterval - address_limiter) - xw, "Left");
                    }
                    cb.EndText();
                }
            }
            DataTable dtInvoiceTrans = new DataTable();
            // Individual statements are printed only when none of their addresses was delivered.
            if (famrefnum == "0" || iRecordType == 1)
            {
                if (!(EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8))
                {
                    // Marks a printed statement that stands in for an email which did not go out.
                    if (bEmail == true)
                    {
                        parBlankSpace2 = new Paragraph("*Unable To Email Notice", default_font);
                        parBlankSpace2.Alignment = Element.ALIGN_LEFT;
                        ct.AddElement(new Paragraph(parBlankSpace2));
                        y += 11;
                    }

                    // Three-column header table. AddCell fills the next column in order, so blank
                    // cells hold alignment, and each logical line adds 11 to y.
                    PdfPTable tableTemp6 = new PdfPTable(3);
                    tableTemp6.WidthPercentage = 100; //passed 100% of the area set above
                    PdfPCell cellFooter1 = new PdfPCell(new Phrase(noticeTitle, default_font));
                    cellFooter1.Colspan = 1;
                    cellFooter1.Border = 0;
                    tableTemp6.AddCell(cellFooter1);

                    PdfPCell cellFooter2 = new PdfPCell(new Phrase(school_name, default_font));
                    cellFooter2.Colspan = 1;
                    cellFooter2.Border = 0;
                    tableTemp6.AddCell(cellFooter2);

                    PdfPCell cellFooter3 = new PdfPCell(new Phrase(school_date, default_font));
                    cellFooter3.Colspan = 1;
                    cellFooter3.Border = 0;
                    tableTemp6.AddCell(cellFooter3);

                    //End First Line
                    y += 11;
                    //Begins Second Line, Columns are resetting, so we need to set a null one for every line
                    PdfPCell cellSchoolAdd1 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd1.Colspan = 1;
                    cellSchoolAdd1.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd1);

                    PdfPCell cellSchoolAdd2 = new PdfPCell(new Phrase(school_address, default_font));
                    cellSchoolAdd2.Colspan = 1;
                    cellSchoolAdd2.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd2);

                    PdfPCell cellSchoolAdd3 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd3.Colspan = 1;
                    cellSchoolAdd3.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd3);
                    //End Second Line
                    y += 11;
                    //Begins Third Line
                    PdfPCell cellSchoolAdd4 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd4.Colspan = 1;
                    cellSchoolAdd4.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd4);

                    PdfPCell cellSchoolAdd5 = new PdfPCell(new Phrase(school_csz, default_font));
                    cellSchoolAdd5.Colspan = 1;
                    cellSchoolAdd5.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd5);

                    PdfPCell cellSchoolAdd6 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd6.Colspan = 1;
                    cellSchoolAdd6.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd6);
                    y += 11;
                    //End Third Line
                    PdfPCell cellSchoolAdd7 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd7.Colspan = 1;
                    cellSchoolAdd7.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd7);

                    PdfPCell cellSchoolAdd8 = new PdfPCell(new Phrase("", default_font));
                    cellSchoolAdd8.Colspan = 1;
                    cellSchoolAdd8.Border = 0;
                    tableTemp6.AddCell(cellSchoolAdd8);
                    //End 4th line, update
                    if (sRBL_Sort == "A")
                    {
                        PdfPCell cellAdvsr = new PdfPCell(new Phrase("Advisor:  " + currAdvisorName, default_font));
                        cellAdvsr.Colspan = 1;
                        cellAdvsr.Border = 0;
                        tableTemp6.AddCell(cellAdvsr);
                    }
                    else
                    {
                        PdfPCell cellAdvsrDummy = new PdfPCell(new Phrase("", default_font));
                        cellAdvsrDummy.Colspan = 1;
                        cellAdvsrDummy.Border = 0;
                        tableTemp6.AddCell(cellAdvsrDummy);
                    }
                    y += 11;
                    PdfPCell cellContactName = new PdfPCell(new Phrase(ContactFirstName + " " + ContactLastName, default_font));
                    cellContactName.Colspan = 1;
                    cellContactName.Border = 0;
                    tableTemp6.AddCell(cellContactName);

                    PdfPCell cellStmtMsg1 = new PdfPCell(new Phrase("", default_font));
                    cellStmtMsg1.Colspan = 1;
                    cellStmtMsg1.Border = 0;
                    tableTemp6.AddCell(cellStmtMsg1);

                    // This header shows the row's query balance. currBalance is recalculated from
                    // the transactions only after the header is built.
                    PdfPCell cellStmtMsg2 = new PdfPCell(new Phrase("Current Balance:  $ " + currBalance.ToString("N2"), default_boldfont));
                    cellStmtMsg2.Colspan = 1;
                    cellStmtMsg2.Border = 1;
                    cellStmtMsg2.HorizontalAlignment = Element.ALIGN_CENTER;
                    cellStmtMsg2.VerticalAlignment = Element.ALIGN_MIDDLE;
                    cellStmtMsg2.BorderWidthLeft = 0.5f;
                    cellStmtMsg2.BorderWidthRight = 0.5f;
                    tableTemp6.AddCell(cellStmtMsg2);
                    y += 11;
                    PdfPCell cellContactAdd = new PdfPCell(new Phrase(currAddress, default_font));
                    cellContactAdd.Colspan = 1;
                    cellContactAdd.Border = 0;
                    tableTemp6.AddCell(cellContactAdd);

                    PdfPCell cellStmtMsg4 = new PdfPCell(new Phrase("", default_font));
                    cellStmtMsg4.Colspan = 1;
                    cellStmtMsg4.Border = 0;
                    tableTemp6.AddCell(cellStmtMsg4);

                    PdfPCell cellStmtMsg5 = new PdfPCell(new Phrase("   *Negative balance is amount due", small_font));
                    cellStmtMsg5.Colspan = 1;
                    cellStmtMsg5.Border = 1;
                    tableTemp6.AddCell(cellStmtMsg5);
                    y += 11;
                    // City/state/zip prints only when both city and state are present; otherwise a
                    // blank cell keeps the columns aligned.
                    if (currCity != "" && currState != "")
                    {
                        PdfPCell cellContactCSZ = new PdfPCell(new Phrase(currCity + ", " + currState + "  " + currZip, default_font));
                        cellContactCSZ.Colspan = 1;
                        cellContactCSZ.Border = 0;
                        tableTemp6.AddCell(cellContactCSZ);
                    }
                    else
                    {
                        PdfPCell cellContactAddBlank = new PdfPCell(new Phrase("", default_font));
                        cellContactAddBlank.Colspan = 1;
                        cellContactAddBlank.Border = 0;
                        tableTemp6.AddCell(cellContactAddBlank);
                    }

                    PdfPCell cellStmtMsg7 = new PdfPCell(new Phrase("", default_font));
                    cellStmtMsg7.Colspan = 1;
                    cellStmtMsg7.Border = 0;
                    tableTemp6.AddCell(cellStmtMsg7);
                    // A zero suggested payment leaves a blank cell instead of the payment line.
                    if (dbSuggPayment != 0)
                    {
                        PdfPCell cellStmtMsg8 = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + sTxtSuggPayment, default_font));
                        cellStmtMsg8.Colspan = 1;
                        cellStmtMsg8.Border = 0;
                        tableTemp6.AddCell(cellStmtMsg8);
                    }
                    else
                    {
                        PdfPCell cellStmtMsgBlank = new PdfPCell(new Phrase("", default_font));
                        cellStmtMsgBlank.Colspan = 1;
                        cellStmtMsgBlank.Border = 0;
                        tableTemp6.AddCell(cellStmtMsgBlank);
                    }
                    y += 11;
                    // The message cell spans all three columns.
                    PdfPCell cellStmtMsg10 = new PdfPCell(new Phrase("Fee Statement Message:  " + sFeeStatementMessage, default_font));
                    cellStmtMsg10.Colspan = 3;
                    cellStmtMsg10.Border = 0;
                    tableTemp6.AddCell(cellStmtMsg10);

                    float multipliedLeading = 1.1f;
                    int paddingbottom2 = 10;
                    int stroke2 = 2;
                    string tempMessage = "Fee Statement Message:  " + sFeeStatementMessage;
                    Rectangle myRct2 = new Rectangle(30, y, (int)pagesize.Width - 30, y + 11);
                    // DrawDataTest's result plus 20 points of padding is added to y, so the
                    // message's height counts toward the next page break.
                    int myTxtH2 = 2 * paddingbottom2 + DrawDataTest(tempMessage, cb, default_font, multipliedLeading, pagesize, stroke2, myRct2, "Left", 11);
                    myRct2 = new Rectangle(30, y, (int)pagesize.Width-60, y + 11 + myTxtH2);
                    y += myTxtH2;

                    // The header table is queued in the column here, and it is written when Go
                    // runs.
                    ct.AddElement(tableTemp6);
                    ct.AddElement(new Paragraph("\n"));
                    y += 11;

                    // Transaction table of 12 columns at 105% width. Its cell spans 1, 2, 2, 2, 1,
                    // 1, 1, 1, 1 add up to 12.
                    PdfPTable tableTemp7 = new PdfPTable(12);
                    tableTemp7.WidthPercentage = 105;
                    PdfPCell cellInvsHdr1 = new PdfPCell(new Phrase("Date", tiny_font));
                    cellInvsHdr1.Colspan = 1;
                    cellInvsHdr1.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr1);

                    PdfPCell cellInvsHdr2 = new PdfPCell(new Phrase("Trans Type", tiny_font));
                    cellInvsHdr2.Colspan = 2;
                    cellInvsHdr2.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr2);

                    PdfPCell cellInvsHdr3 = new PdfPCell(new Phrase("Trans Desc", tiny_font));
                    cellInvsHdr3.Colspan = 2;
                    cellInvsHdr3.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr3);

                    PdfPCell cellInvsHdr4 = new PdfPCell(new Phrase("Comment", tiny_font));
                    cellInvsHdr4.Colspan = 2;
                    cellInvsHdr4.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr4);

                    PdfPCell cellInvsHdr5 = new PdfPCell(new Phrase("Student", tiny_font));
                    cellInvsHdr5.Colspan = 1;
                    cellInvsHdr5.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr5);

                    PdfPCell cellInvsHdr6 = new PdfPCell(new Phrase("Course", tiny_font));
                    cellInvsHdr6.Colspan = 1;
                    cellInvsHdr6.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr6);

                    PdfPCell cellInvsHdr7 = new PdfPCell(new Phrase("Due Date", tiny_font));
                    cellInvsHdr7.Colspan = 1;
                    cellInvsHdr7.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr7);

                    PdfPCell cellInvsHdr8 = new PdfPCell(new Phrase("Amount", tiny_font));
                    cellInvsHdr8.Colspan = 1;
                    cellInvsHdr8.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr8);

                    PdfPCell cellInvsHdr9 = new PdfPCell(new Phrase("Balance", tiny_font));
                    cellInvsHdr9.Colspan = 1;
                    cellInvsHdr9.Border = 0;
                    tableTemp7.AddCell(cellInvsHdr9);
                    y += 11;

                    dtInvoiceTrans = LoadStudentFeeTransactions(current_StuRefNum, currBuilding, sBillingEndDate);

                    DataView dvStFS = dtInvoiceTrans.DefaultView;
                    // Oldest first for the running balance, with TransactionType descending as a
                    // tie-breaker.
                    dvStFS.Sort = "TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                    dtInvoiceTrans = dvStFS.ToTable();

                    /*****  Calculate Balance for each student Invoice ******/
                    currBalance = 0;
                    //Calculate at the individual student level first BEFORE changing the sort
                    for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                    {
                        // Rows with FeeStatus "Z" are left out of the total but still receive the
                        // running value reached so far.
                        double dbAmount = Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]);
                        string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                        if (FeeStatus != "Z")
                        {
                            currBalance = currBalance + dbAmount;
                        }
                        dtInvoiceTrans.Rows[j2]["Balance"] = currBalance;
                    }
                    DataView dvStFS2 = dtInvoiceTrans.DefaultView;
                    // Newest first for printing, each row keeping its running balance.
                    dvStFS2.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                    dtInvoiceTrans = dvStFS2.ToTable();
                    for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                    {
                        string TransactionDate = dtInvoiceTrans.Rows[j2]["TransactionDate"].ToString();
                        string TransactionType = dtInvoiceTrans.Rows[j2]["TransactionTypeDescription"].ToString();
                        string Charge = dtInvoiceTrans.Rows[j2]["Charge"].ToString();
                        string Comment = dtInvoiceTrans.Rows[j2]["Comment"].ToString();
                        string StudentName = dtInvoiceTrans.Rows[j2]["StudentName"].ToString();
                        string CourseName = dtInvoiceTrans.Rows[j2]["CourseName"].ToString();
                        string FeeDueDate = dtInvoiceTrans.Rows[j2]["FeeDueDate"].ToString();
                        string Amount = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]));
                        string Balance = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Balance"]));
                        string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                        int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                        // Rows with FeeStatus "Z" print their amount with a blank balance.
                        if (FeeStatus == "Z")
                        {
                            Balance = "";
                        }

                        PdfPCell cellStuInvline1 = new PdfPCell(new Phrase(TransactionDate, tiny_font));
                        cellStuInvline1.Colspan = 1;
                        cellStuInvline1.Border = 0;
                        tableTemp7.AddCell(cellStuInvline1);

                        PdfPCell cellStuInvline2 = new PdfPCell(new Phrase(TransactionType, tiny_font));
                        cellStuInvline2.Colspan = 2;
                        cellStuInvline2.Border = 0;
                        tableTemp7.AddCell(cellStuInvline2);

                        PdfPCell cellStuInvline3 = new PdfPCell(new Phrase(Charge, tiny_font));
                        cellStuInvline3.Colspan = 2;
                        cellStuInvline3.Border = 0;
                        tableTemp7.AddCell(cellStuInvline3);

                        PdfPCell cellStuInvline4 = new PdfPCell(new Phrase(Comment, tiny_font));
                        cellStuInvline4.Colspan = 2;
                        cellStuInvline4.Border = 0;
                        tableTemp7.AddCell(cellStuInvline4);

                        PdfPCell cellStuInvline5 = new PdfPCell(new Phrase(StudentName, tiny_font));
                        cellStuInvline5.Colspan = 1;
                        cellStuInvline5.Border = 0;
                        tableTemp7.AddCell(cellStuInvline5);

                        PdfPCell cellStuInvline6 = new PdfPCell(new Phrase(CourseName, tiny_font));
                        cellStuInvline6.Colspan = 1;
                        cellStuInvline6.Border = 0;
                        tableTemp7.AddCell(cellStuInvline6);

                        PdfPCell cellStuInvline7 = new PdfPCell(new Phrase(FeeDueDate, tiny_font));
                        cellStuInvline7.Colspan = 1;
                        cellStuInvline7.Border = 0;
                        tableTemp7.AddCell(cellStuInvline7);

                        PdfPCell cellStuInvline8 = new PdfPCell(new Phrase(Amount, tiny_font));
                        cellStuInvline8.Colspan = 1;
                        cellStuInvline8.Border = 0;
                        tableTemp7.AddCell(cellStuInvline8);

                        PdfPCell cellStuInvline9 = new PdfPCell(new Phrase(Balance, tiny_font));
                        cellStuInvline9.Colspan = 1;
                        cellStuInvline9.Border = 0;
                        tableTemp7.AddCell(cellStuInvline9);

                        /***** Section 03 - Student Notice; Add anticipated rows to the table here, add a new page and a new table as necessary ******/
                        if (TransactionType.Length > 25 || Charge.Length > 20 || Comment.Length > 20 || StudentName.Length > 10 || CourseName.Length > 10)
                        {
                            y = y + 22; // wordwrap: row takes two lines so Amount / Balance will align with header Amount & Balance
                        }
                        else
                        {
                            y = y + 11;
                        }

                        // Applies only on the statement's first page with form height "2", where
                        // the address area starts lower on the page.
                        if (_first == true && sRBL_Form_Height == "2")
                        {
                            //Reset
                            float addressheight = fHight - pagesize.GetTop(537);
                            // addressheight is 792 - 255 = 537. Once y reaches it, y becomes 803,
                            // which is past 697 and forces the page break below.
                            if (y >= addressheight) { y = fHight + 11; }
                        }
                        // Flushes the table built so far, writes it with Go, starts a new page,
                        // and rebuilds the header row. A new ColumnText is needed because the old
                        // one has already laid out its column.
                        if (y > newPage)
                        {
                            ct.AddElement(tableTemp7);
                            ct.AddElement(new Paragraph("\n"));
                            ct.Go();
                            _first = false;

                            document.NewPage();

                            // y restarts at 42 for the continuation page.
                            y = fInterval;//first page addition left last time

                            //Create a new table with the header for the next page
                            tableTemp7 = new PdfPTable(12);
                            tableTemp7.WidthPercentage = 105;
                            PdfPCell cellInvsHdr3LL1 = new PdfPCell(new Phrase("Date", tiny_font));
                            cellInvsHdr3LL1.Colspan = 1;
                            cellInvsHdr3LL1.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL1);

                            PdfPCell cellInvsHdr3LL2 = new PdfPCell(new Phrase("Trans Type", tiny_font));
                            cellInvsHdr3LL2.Colspan = 2;
                            cellInvsHdr3LL2.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL2);

                            PdfPCell cellInvsHdr3LL3 = new PdfPCell(new Phrase("Trans Desc", tiny_font));
                            cellInvsHdr3LL3.Colspan = 2;
                            cellInvsHdr3LL3.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL3);

                            PdfPCell cellInvsHdr3LL4 = new PdfPCell(new Phrase("Comment", tiny_font));
                            cellInvsHdr3LL4.Colspan = 2;
                            cellInvsHdr3LL4.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL4);

                            PdfPCell cellInvsHdr3LL5 = new PdfPCell(new Phrase("Student", tiny_font));
                            cellInvsHdr3LL5.Colspan = 1;
                            cellInvsHdr3LL5.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL5);

                            PdfPCell cellInvsHdr3LL6 = new PdfPCell(new Phrase("Course", tiny_font));
                            cellInvsHdr3LL6.Colspan = 1;
                            cellInvsHdr3LL6.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL6);

                            PdfPCell cellInvsHdr3LL7 = new PdfPCell(new Phrase("Due Date", tiny_font));
                            cellInvsHdr3LL7.Colspan = 1;
                            cellInvsHdr3LL7.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL7);

                            PdfPCell cellInvsHdr3LL8 = new PdfPCell(new Phrase("Amount", tiny_font));
                            cellInvsHdr3LL8.Colspan = 1;
                            cellInvsHdr3LL8.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL8);

                            PdfPCell cellInvsHdr3LL9 = new PdfPCell(new Phrase("Balance", tiny_font));
                            cellInvsHdr3LL9.Colspan = 1;
                            cellInvsHdr3LL9.Border = 0;
                            tableTemp7.AddCell(cellInvsHdr3LL9);

                            y += 11;
                            ct = new ColumnText(cb);
                            ct.SetSimpleColumn(30, pagesize.GetBottom(65), pagesize.GetRight(30), pagesize.GetTop(30));

                            // A centred banner opens each continuation page above the repeated
                            // header.
                            parBlankSpace = new Paragraph("Continued from previous page", default_font);
                            parBlankSpace.Alignment = Element.ALIGN_CENTER;

                            ct.AddElement(new Paragraph(parBlankSpace));
                            ct.AddElement(new Paragraph("\n"));
                            y = y + 11;
                        }
                    }
                    // Writes the remaining rows. For short statements this is the only Go call.
                    ct.AddElement(tableTemp7);
                    ct.AddElement(new Paragraph("\n"));
                    ct.Go();
                }
            }
            else if (!currIsChild && !(EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8)) //Section 02 - Fee Contact; get all children
            {
                // Family statement, printed only when none of its addresses was delivered. The SUM
                // matches at least one child row and is added to the contact's own balance.
                string strFilter = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";
                double dbCTCBalance = Convert.ToDouble(dtSorted.Compute("SUM(balance)", strFilter));

                currBalance = currBalance + dbCTCBalance;

                if (bEmail == true)
                {
                    parBlankSpace2 = new Paragraph("*Unable To Email Notice", default_font);
                    parBlankSpace2.Alignment = Element.ALIGN_LEFT;
                    ct.AddElement(new Paragraph(parBlankSpace2));
                    y += 11;
                }

                PdfPTable tableTemp8 = new PdfPTable(3);
                tableTemp8.WidthPercentage = 100; //passed 100% of the area set above

                PdfPCell cellFooter1 = new PdfPCell(new Phrase(noticeTitle, default_font));
                cellFooter1.Colspan = 1;
                cellFooter1.Border = 0;
                tableTemp8.AddCell(cellFooter1);

                PdfPCell cellFooter2 = new PdfPCell(new Phrase(school_name, default_font));
                cellFooter2.Colspan = 1;
                cellFooter2.Border = 0;
                tableTemp8.AddCell(cellFooter2);

                PdfPCell cellFooter3 = new PdfPCell(new Phrase(school_date, default_font));
                cellFooter3.Colspan = 1;
                cellFooter3.Border = 0;
                tableTemp8.AddCell(cellFooter3);
                //End First Line
                y += 11;
                //Begins Second Line
                PdfPCell cellSchoolAdd1 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd1.Colspan = 1;
                cellSchoolAdd1.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd1);

                PdfPCell cellSchoolAdd2 = new PdfPCell(new Phrase(school_address, default_font));
                cellSchoolAdd2.Colspan = 1;
                cellSchoolAdd2.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd2);

                PdfPCell cellSchoolAdd3 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd3.Colspan = 1;
                cellSchoolAdd3.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd3);
                //End Second Line
                y += 11;
                //Begins Third Line
                PdfPCell cellSchoolAdd4 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd4.Colspan = 1;
                cellSchoolAdd4.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd4);

                PdfPCell cellSchoolAdd5 = new PdfPCell(new Phrase(school_csz, default_font));
                cellSchoolAdd5.Colspan = 1;
                cellSchoolAdd5.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd5);

                PdfPCell cellSchoolAdd6 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd6.Colspan = 1;
                cellSchoolAdd6.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd6);
                //End Third Line
                y += 11;
                //Begins 4th Line
                PdfPCell cellSchoolAdd7 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd7.Colspan = 1;
                cellSchoolAdd7.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd7);

                PdfPCell cellSchoolAdd8 = new PdfPCell(new Phrase("", default_font));
                cellSchoolAdd8.Colspan = 1;
                cellSchoolAdd8.Border = 0;
                tableTemp8.AddCell(cellSchoolAdd8);
                //end Fourth Line
                if (sRBL_Sort == "A")
                {
                    PdfPCell cellAdvsr = new PdfPCell(new Phrase("Advisor:  " + currAdvisorName, default_font));
                    cellAdvsr.Colspan = 1;
                    cellAdvsr.Border = 0;
                    tableTemp8.AddCell(cellAdvsr);
                }
                else
                {
                    PdfPCell cellAdvsrDummy = new PdfPCell(new Phrase("", default_font));
                    cellAdvsrDummy.Colspan = 1;
                    cellAdvsrDummy.Border = 0;
                    tableTemp8.AddCell(cellAdvsrDummy);
                }
                y += 11;
                PdfPCell cellContactName = new PdfPCell(new Phrase(ContactFirstName + " " + ContactLastName, default_font));
                cellContactName.Colspan = 1;
                cellContactName.Border = 0;
                tableTemp8.AddCell(cellContactName);

                PdfPCell cellStmtMsg1 = new PdfPCell(new Phrase("", default_font));
                cellStmtMsg1.Colspan = 1;
                cellStmtMsg1.Border = 0;
                tableTemp8.AddCell(cellStmtMsg1);

                // Family statements label the summed value "Account Balance".
                PdfPCell cellStmtMsg2 = new PdfPCell(new Phrase("Account Balance:  $ " + currBalance.ToString("N2"), default_boldfont));
                cellStmtMsg2.Colspan = 1;
                cellStmtMsg2.Border = 1;
                cellStmtMsg2.HorizontalAlignment = Element.ALIGN_CENTER;
                cellStmtMsg2.VerticalAlignment = Element.ALIGN_MIDDLE;
                cellStmtMsg2.BorderWidthLeft = 0.5f;
                cellStmtMsg2.BorderWidthRight = 0.5f;
                tableTemp8.AddCell(cellStmtMsg2);
                y += 11;
                PdfPCell cellContactAdd = new PdfPCell(new Phrase(currAddress, default_font));
                cellContactAdd.Colspan = 1;
                cellContactAdd.Border = 0;
                tableTemp8.AddCell(cellContactAdd);

                PdfPCell cellStmtMsg4 = new PdfPCell(new Phrase("", default_font));
                cellStmtMsg4.Colspan = 1;
                cellStmtMsg4.Border = 0;
                tableTemp8.AddCell(cellStmtMsg4);

                PdfPCell cellStmtMsg5 = new PdfPCell(new Phrase("   *Negative balance is amount due", small_font));
                cellStmtMsg5.Colspan = 1;
                cellStmtMsg5.Border = 1;
                tableTemp8.AddCell(cellStmtMsg5);
                y += 11;
                if (currCity != "" && currState != "")
                {
                    PdfPCell cellContactCSZ = new PdfPCell(new Phrase(currCity + ", " + currState + "  " + currZip, default_font));
                    cellContactCSZ.Colspan = 1;
                    cellContactCSZ.Border = 0;
                    tableTemp8.AddCell(cellContactCSZ);
                }
                else
                {
                    PdfPCell cellContactAddBlank = new PdfPCell(new Phrase("", default_font));
                    cellContactAddBlank.Colspan = 1;
                    cellContactAddBlank.Border = 0;
                    tableTemp8.AddCell(cellContactAddBlank);
                }

                PdfPCell cellStmtMsg7 = new PdfPCell(new Phrase("", default_font));
                cellStmtMsg7.Colspan = 1;
                cellStmtMsg7.Border = 0;
                tableTemp8.AddCell(cellStmtMsg7);
                //If the suggested monthly payment is zero, it won't show up
                if (dbSuggPayment != 0)
                {
                    PdfPCell cellStmtMsg8 = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + sTxtSuggPayment, default_font));
                    cellStmtMsg8.Colspan = 1;
                    cellStmtMsg8.Border = 0;
                    tableTemp8.AddCell(cellStmtMsg8);
                }
                else
                {
                    PdfPCell cellStmtMsgBlank = new PdfPCell(new Phrase("", default_font));
                    cellStmtMsgBlank.Colspan = 1;
                    cellStmtMsgBlank.Border = 0;
                    tableTemp8.AddCell(cellStmtMsgBlank);
                }
                y += 11;

                ct.AddElement(tableTemp8);
                ct.AddElement(new Paragraph("\n"));
                y += 11;

                /***** Children Records: Section 02a - Display Students - Customize font here *****/
                //Siblings are displayed above transaction detail
                string strContactFilter = "FamRefNum = " + famrefnum + " AND IsChild = 'true' AND RecordType = 8";
                // The names come from foundRowsContact, which holds RecordType 8 children ordered
                // by grade and then by name.
                string strContactFilter2 = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";

                DataRow[] foundRowsContact;
                DataRow[] foundRowsChildren;

                // Using the Select method of DataTable.
                foundRowsContact = dtSorted.Select(strContactFilter, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");
                foundRowsChildren = dtSorted.Select(strContactFilter2, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");

                // Three-column table with a spanning label, then one spanning cell per listed
                // student, each adding 11 to y.
                PdfPTable tableSiblings = new PdfPTable(3);
                PdfPCell cellSibLbl = new PdfPCell(new Phrase("Students with this Fee Contact:", default_font));
                cellSibLbl.Colspan = 3;
                cellSibLbl.Border = 0;
                tableSiblings.AddCell(cellSibLbl);
                y += 11;

                // The contact's transactions are loaded with sWhereClause and the quoted end date,
                // or an empty string when no date was given.
                dtInvoiceTrans = LoadContactFeeTransactions(famrefnum, sWhereClause, sBillingEndDate);

                DataTable dtLinkedStudentsRow = new DataTable();

                foreach (DataRow rowContact in foundRowsContact)
                {
                    string sFullName = rowContact["Name"].ToString();
                    string sGradeName = rowContact["Grade"].ToString();

                    PdfPCell cellStudent1 = new PdfPCell(new Phrase(sFullName + " - " + sGradeName, default_font));
                    cellStudent1.Colspan = 3;
                    cellStudent1.Border = 0;
                    tableSiblings.AddCell(cellStudent1);
                    y += 11;
                }
            
                DataView dvStFS = dtInvoiceTrans.DefaultView;
                // Same oldest-first ordering as individual statements, so the running balance
                // accumulates in date order.
                dvStFS.Sort = "TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                dtInvoiceTrans = dvStFS.ToTable();

                /*****  Calculate currBalance for each student Invoice ******/
                currBalance = 0;
                //Calculate at the individual student level first BEFORE changing the sort
                for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                {
                    double dbAmount = Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]);
                    string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                    int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                    if (FeeStatus != "Z")
                    {
                        currBalance = currBalance + dbAmount;
                    }
                    dtInvoiceTrans.Rows[j2]["balance"] = currBalance;
                }
                DataView dvStFS2 = dtInvoiceTrans.DefaultView;
                dvStFS2.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                // Newest first for printing.
                dtInvoiceTrans = dvStFS2.ToTable();

                // Order on the page: header table, sibling list, statement message, then the
                // transaction table.
                ct.AddElement(tableSiblings);
                ct.AddElement(new Paragraph("\n"));
                y += 11;

                parBlankSpace3 = new Paragraph("Fee Statement Message:  " + sFeeStatementMessage, default_font);
                parBlankSpace3.Alignment = Element.ALIGN_LEFT;
                // KeepTogether stops the message paragraph from being split across a column break.
                parBlankSpace3.KeepTogether = true;
                ct.AddElement(new Paragraph(parBlankSpace3));
                ct.AddElement(new Paragraph("\n"));
                float multipliedLeading = 1.1f;
                int paddingbottom2 = 10;
                int stroke2 = 2;
                string tempMessage = "Fee Statement Message:  " + sFeeStatementMessage;
                Rectangle myRct2 = new Rectangle(30, y, (int)pagesize.Width-30, y + 11);
                // The message height plus 20 points is added to y, as on individual statements.
                int myTxtH2 = 2 * paddingbottom2 + DrawDataTest(tempMessage, cb, default_font, multipliedLeading, pagesize, stroke2, myRct2, "Left", 11);
                myRct2 = new Rectangle(30, y, (int)pagesize.Width-60, y + 11 + myTxtH2);
                y += myTxtH2;

                PdfPTable tableTemp9 = new PdfPTable(12);
                tableTemp9.WidthPercentage = 105;
                PdfPCell cellInvsHdr11 = new PdfPCell(new Phrase("Date", tiny_font));
                cellInvsHdr11.Colspan = 1;
                cellInvsHdr11.Border = 0;
                tableTemp9.AddCell(cellInvsHdr11);

                PdfPCell cellInvsHdr22 = new PdfPCell(new Phrase("Trans Type", tiny_font));
                cellInvsHdr22.Colspan = 2;
                cellInvsHdr22.Border = 0;
                tableTemp9.AddCell(cellInvsHdr22);

                PdfPCell cellInvsHdr32 = new PdfPCell(new Phrase("Trans Desc", tiny_font));
                cellInvsHdr32.Colspan = 2;
                cellInvsHdr32.Border = 0;
                tableTemp9.AddCell(cellInvsHdr32);

                PdfPCell cellInvsHdr42 = new PdfPCell(new Phrase("Comment", tiny_font));
                cellInvsHdr42.Colspan = 2;
                cellInvsHdr42.Border = 0;
                tableTemp9.AddCell(cellInvsHdr42);

                PdfPCell cellInvsHdr52 = new PdfPCell(new Phrase("Student", tiny_font));
                cellInvsHdr52.Colspan = 1;
                cellInvsHdr52.Border = 0;
                tableTemp9.AddCell(cellInvsHdr52);

                PdfPCell cellInvsHdr6_2 = new PdfPCell(new Phrase("Course", tiny_font));
                cellInvsHdr6_2.Colspan = 1;
                cellInvsHdr6_2.Border = 0;
                tableTemp9.AddCell(cellInvsHdr6_2);

                PdfPCell cellInvsHdr7_2 = new PdfPCell(new Phrase("Due Date", tiny_font));
                cellInvsHdr7_2.Colspan = 1;
                cellInvsHdr7_2.Border = 0;
                tableTemp9.AddCell(cellInvsHdr7_2);

                PdfPCell cellInvsHdr82 = new PdfPCell(new Phrase("Amount", tiny_font));
                cellInvsHdr82.Colspan = 1;
                cellInvsHdr82.Border = 0;
                tableTemp9.AddCell(cellInvsHdr82);

                PdfPCell cellInvsHdr92 = new PdfPCell(new Phrase("Balance", tiny_font));
                cellInvsHdr92.Colspan = 1;
                cellInvsHdr92.Border = 0;
                tableTemp9.AddCell(cellInvsHdr92);
                y += 11;

                /***** Contact Rows; Section 02; Add anticipated rows to the table here, add a new page and a new table as necessary ******/
                for (int j2 = 0; j2 < dtInvoiceTrans.Rows.Count; j2++)
                {
                    // Each transaction row adds 11 to y, or 22 when any text field is long enough
                    // to wrap.
                    string TransactionDate = dtInvoiceTrans.Rows[j2]["TransactionDate"].ToString();
                    string TransactionType = dtInvoiceTrans.Rows[j2]["TransactionTypeDescription"].ToString();
                    string Charge = dtInvoiceTrans.Rows[j2]["Charge"].ToString();
                    string Comment = dtInvoiceTrans.Rows[j2]["Comment"].ToString();
                    string StudentName = dtInvoiceTrans.Rows[j2]["StudentName"].ToString();
                    string CourseName = dtInvoiceTrans.Rows[j2]["CourseName"].ToString();
                    string FeeDueDate = dtInvoiceTrans.Rows[j2]["FeeDueDate"].ToString();
                    string Amount = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Amount"]));
                    string Balance = String.Format("$ {0:f2}", Convert.ToDouble(dtInvoiceTrans.Rows[j2]["Balance"]));
                    string FeeStatus = dtInvoiceTrans.Rows[j2]["FeeStatus"].ToString();
                    int iTransType = Convert.ToInt32(dtInvoiceTrans.Rows[j2]["TransactionType"]);
                    if (FeeStatus == "Z")
                    {
                        Balance = "";
                    }

                    PdfPCell cellStuInvline1 = new PdfPCell(new Phrase(TransactionDate, tiny_font));
                    cellStuInvline1.Colspan = 1;
                    cellStuInvline1.Border = 0;
                    tableTemp9.AddCell(cellStuInvline1);

                    PdfPCell cellStuInvline2 = new PdfPCell(new Phrase(TransactionType, tiny_font));
                    cellStuInvline2.Colspan = 2;
                    cellStuInvline2.Border = 0;
                    tableTemp9.AddCell(cellStuInvline2);

                    PdfPCell cellStuInvline3 = new PdfPCell(new Phrase(Charge, tiny_font));
                    cellStuInvline3.Colspan = 2;
                    cellStuInvline3.Border = 0;
                    tableTemp9.AddCell(cellStuInvline3);

                    PdfPCell cellStuInvline4 = new PdfPCell(new Phrase(Comment, tiny_font));
                    cellStuInvline4.Colspan = 2;
                    cellStuInvline4.Border = 0;
                    tableTemp9.AddCell(cellStuInvline4);

                    PdfPCell cellStuInvline5 = new PdfPCell(new Phrase(StudentName, tiny_font));
                    cellStuInvline5.Colspan = 1;
                    cellStuInvline5.Border = 0;
                    tableTemp9.AddCell(cellStuInvline5);

                    PdfPCell cellStuInvline6 = new PdfPCell(new Phrase(CourseName, tiny_font));
                    cellStuInvline6.Colspan = 1;
                    cellStuInvline6.Border = 0;
                    tableTemp9.AddCell(cellStuInvline6);

                    PdfPCell cellStuInvline7 = new PdfPCell(new Phrase(FeeDueDate, tiny_font));
                    cellStuInvline7.Colspan = 1;
                    cellStuInvline7.Border = 0;
                    tableTemp9.AddCell(cellStuInvline7);

                    PdfPCell cellStuInvline8 = new PdfPCell(new Phrase(Amount, tiny_font));
                    cellStuInvline8.Colspan = 1;
                    cellStuInvline8.Border = 0;
                    tableTemp9.AddCell(cellStuInvline8);

                    PdfPCell cellStuInvline9 = new PdfPCell(new Phrase(Balance, tiny_font));
                    cellStuInvline9.Colspan = 1;
                    cellStuInvline9.Border = 0;
                    tableTemp9.AddCell(cellStuInvline9);

                    if (TransactionType.Length > 25 || Charge.Length > 20 || Comment.Length > 20 || StudentName.Length > 10 || CourseName.Length > 10)
                    {
                        y = y + 22; // wordwrap: row takes two lines so Amount / Balance will align with header Amount & Balance
                    }
                    else
                    {
                        y = y + 11;
                    }

                    // The same first-page address-area rule as individual statements: reaching 537
                    // forces a break.
                    if (_first == true && sRBL_Form_Height == "2")
                    {
                        //Reset
                        float addressheight = fHight - pagesize.GetTop(537);
                        if (y >= addressheight) { y = fHight + 11; }
                    }
                    // Same page-break steps as individual statements: flush, new page, repeated
                    // header and continuation banner.
                    if (y > newPage)
                    {
                        ct.AddElement(tableTemp9);
                        ct.AddElement(new Paragraph("\n"));
                        ct.Go();
                        _first = false;

                        document.NewPage();

                        y = fInterval;//first page addition left last time

                        //Create a new table with the header for the next page
                        tableTemp9 = new PdfPTable(12);
                        tableTemp9.WidthPercentage = 105;
                        PdfPCell cellInvsHdr12 = new PdfPCell(new Phrase("Date", tiny_font));
                        cellInvsHdr12.Colspan = 1;
                        cellInvsHdr12.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr12);

                        cellInvsHdr22 = new PdfPCell(new Phrase("Trans Type", tiny_font));
                        cellInvsHdr22.Colspan = 2;
                        cellInvsHdr22.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr22);

                        cellInvsHdr32 = new PdfPCell(new Phrase("Trans Desc", tiny_font));
                        cellInvsHdr32.Colspan = 2;
                        cellInvsHdr32.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr32);

                        cellInvsHdr42 = new PdfPCell(new Phrase("Comment", tiny_font));
                        cellInvsHdr42.Colspan = 2;
                        cellInvsHdr42.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr42);

                        cellInvsHdr52 = new PdfPCell(new Phrase("Student", tiny_font));
                        cellInvsHdr52.Colspan = 1;
                        cellInvsHdr52.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr52);

                        cellInvsHdr6_2 = new PdfPCell(new Phrase("Course", tiny_font));
                        cellInvsHdr6_2.Colspan = 1;
                        cellInvsHdr6_2.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr6_2);

                        cellInvsHdr7_2 = new PdfPCell(new Phrase("Due Date", tiny_font));
                        cellInvsHdr7_2.Colspan = 1;
                        cellInvsHdr7_2.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr7_2);

                        cellInvsHdr82 = new PdfPCell(new Phrase("Amount", tiny_font));
                        cellInvsHdr82.Colspan = 1;
                        cellInvsHdr82.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr82);

                        cellInvsHdr92 = new PdfPCell(new Phrase("Balance", tiny_font));
                        cellInvsHdr92.Colspan = 1;
                        cellInvsHdr92.Border = 0;
                        tableTemp9.AddCell(cellInvsHdr92);
                        y += 11;
                        ct = new ColumnText(cb);
                        ct.SetSimpleColumn(30, pagesize.GetBottom(65), pagesize.GetRight(30), pagesize.GetTop(30));

                        parBlankSpace = new Paragraph("Continued from previous page", default_font);
                        parBlankSpace.Alignment = Element.ALIGN_CENTER;

                        ct.AddElement(new Paragraph(parBlankSpace));
                        ct.AddElement(new Paragraph("\n"));
                        y = y + 11;
                    }
                }
                // Writes the rows that remain after the last page break.
                ct.AddElement(tableTemp9);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();
            }

            BaseFont bfTimes = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
            cb = writer.DirectContent;

            BaseFont bfTimesBold = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, false);

            // Each printed statement ends with a page break, so the next one starts on a fresh
            // page. Child rows and emailed rows add no page.
            if (!currIsChild && !(EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8))
            {
                iPageCount = iPageCount + 1;
                document.NewPage();
            }
        }

        //If they select Arts and they choose a wrong advisor name, it won't find any record.
        if (dtSorted.Rows.Count == 0)
        {

            // With no rows, the page shows an alert and no file is downloaded.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false);

            // iTextSharp throws when a document with no content is closed, so a placeholder
            // paragraph is added before Close and the temp file is then deleted.
            document.Add(new Paragraph("."));
            document.Close();

            System.IO.FileInfo fi = new System.IO.FileInfo(tempFileName);
            fi.Delete();
        }
        else
        {

            // Closing the document finishes the PDF in the temp file before it is streamed.
            document.Close();

            System.IO.FileInfo finfo = new System.IO.FileInfo(tempFileName);

            if (bEmail == true)
            {
                // The log records the grade range as the text shown in the dropdowns.
                string sLogMessage = "<b>From:  </b>" + ddl_grade_from.SelectedItem.Text + " <b>to: </b>" + ddl_grade_to.SelectedItem.Text;

                string sLogMessageInclude = "<b>Include:  </b>";
                // Only "NZ", "B" and "A" add a description. Under "B", the two minimum-balance
                // boxes are recorded as typed.
                switch (sRBL_Include)
                {
                    case "NZ":
                        sLogMessageInclude += _rbl_include.SelectedItem.Text;
                        break;

                    case "B":
                        sLogMessageInclude += _rbl_include.SelectedItem.Text + " - Minimum Balance:  " + _txt_balance.Text + "; Minimum Balance (Reduced):  " + _txt_balance_reduced.Text;
                        break;

                    case "A":
                        sLogMessageInclude += _rbl_include.SelectedItem.Text;
                        break;

                    default:
                        break;
                }

                string _temp_list = "";
                string _temp_list2 = "";
                for (int i = 0; i < dtSorted.Rows.Count; i++)
                {
                    string tempEmailList = "";
                    string tempEmailList2 = "";
                    string tempReasons = "";
                    string individualName = dtSorted.Rows[i]["ContactFirstName"].ToString() + " " + dtSorted.Rows[i]["ContactLastName"].ToString();

                    string Email1 = dtSorted.Rows[i]["ContactEmail1"].ToString();
                    string Email2 = dtSorted.Rows[i]["ContactEmail2"].ToString();
                    string Email3 = dtSorted.Rows[i]["ContactEmail3"].ToString();
                    string Email4 = dtSorted.Rows[i]["ContactEmail4"].ToString();
                    string Email5 = dtSorted.Rows[i]["ContactEmail5"].ToString();
                    string Email6 = dtSorted.Rows[i]["ContactEmail6"].ToString();
                    string Email7 = dtSorted.Rows[i]["ContactEmail7"].ToString();
                    string Email8 = dtSorted.Rows[i]["ContactEmail8"].ToString();


                    // Every non-empty address is sorted into the sent or not-sent list. An address
                    // that failed validation was never tried, so it appears as not sent with an
                    // empty reason.
                    if (Email1 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent1"]))
                        {
                            tempEmailList += Email1 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email1 + ";";
                            // Reasons are trimmed and joined with no separator.
                            tempReasons += dtSorted.Rows[i]["Reason1"].ToString().Trim();
                        }
                    }
                    if (Email2 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent2"]))
                        {
                            tempEmailList += Email2 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email2 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason2"].ToString().Trim();
                        }
                    }
                    if (Email3 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent3"]))
                        {
                            tempEmailList += Email3 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email3 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason3"].ToString().Trim();
                        }
                    }
                    if (Email4 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent4"]))
                        {
                            tempEmailList += Email4 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email4 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason4"].ToString().Trim();
                        }
                    }
                    if (Email5 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent5"]))
                        {
                            tempEmailList += Email5 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email5 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason5"].ToString().Trim();
                        }
                    }
                    if (Email6 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent6"]))
                        {
                            tempEmailList += Email6 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email6 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason6"].ToString().Trim();
                        }
                    }
                    if (Email7 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent7"]))
                        {
                            tempEmailList += Email7 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email7 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason7"].ToString().Trim();
                        }
                    }
                    if (Email8 != "")
                    {
                        if (Convert.ToBoolean(dtSorted.Rows[i]["EmailSent8"]))
                        {
                            tempEmailList += Email8 + ";";
                        }
                        else
                        {
                            tempEmailList2 += Email8 + ";";
                            tempReasons += dtSorted.Rows[i]["Reason8"].ToString().Trim();
                        }
                    }

                    // Each row adds at most one line to each list, named by its contact names.
                    if (tempEmailList != "")
                    {
                        _temp_list = _temp_list + "<tr><td>" + individualName + ": " + tempEmailList + "</td></tr>";
                    }
                    if (tempEmailList2 != "")
                    {
                        _temp_list2 = _temp_list2 + "<tr><td>" + individualName + ": " + tempEmailList2 + " - Reason(s): " + tempReasons + "</td></tr>";
                    }
                }

                // The building number is left-padded to three digits, so "7" becomes "007". The
                // not-emailed list comes before the emailed list.
                string sLogMessage2 = "<table><tr><td><b>" + school_year + " " + school_name + "(" + sBuildingID.PadLeft(3, '0') + ") Family Fee Statement Emails sent by user: </b>" + sCurrentUsername + ". </td></tr>"
                + "<tr><td><b>Select By:  </b>" + rbl_select.SelectedItem.Text + "</td></tr>"
                + "<tr><td>" + sLogMessage + "</td></tr>" //From/To Grade
                + "<tr><td><b>Billing End Date:  </b>" + mybEndDate + "</td></tr>"
                + "<tr><td>" + sLogMessageInclude + "</td></tr>" //Message clarification
                + "<tr><td><b>Sort By:  </b>" + rbl_sort.SelectedItem.Text + "</td></tr>"
                + "<tr><td><b>Form Height:  </b>" + rbl_form_height.SelectedItem.Text + "</td></tr>"
                + "<tr><td><b>Building:  </b>" + _ddl_building.SelectedItem.Text + "</td></tr>"
                + "<tr><td><b>" + _cb_inactive_students.Text + ":  </b>" + _cb_inactive_students.Checked.ToString() + "</td></tr>"
                + "<tr><td><b>Fee Statement Message:  </b>" + _txt_fee_notice_message.Text + "</td></tr>"
                + "<tr><td><b>From:  </b>" + emailFrom + "</td></tr>"
                + "<tr><td><b>Reply To Address:  </b>" + sReplyToAddress + "</td></tr>"
                + "<tr><td><b>Subject:  </b>" + emailSubject + "</td></tr>"
                + "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + _temp_list2
                + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + _temp_list + "</table>";

                // The padded building number, the school year and the user name go into the
                // external communication log along with the HTML message.
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, sBuildingID.PadLeft(3, '0'), school_year, sLogMessage2, (short)17, sCurrentUsername);
            }

            //Clear the response prior to the file write
            HttpContext.Current.Response.Clear();

            // Clearing the response first leaves only the PDF bytes. The content-disposition
            // header makes the browser download the file as FeeTuitionStatement.pdf.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + sFilename);
            HttpContext.Current.Response.ContentType = "application/pdf";
            // WriteFile and Flush send the file before it is deleted. Response.End then stops the
            // request, so nothing after it runs.
            HttpContext.Current.Response.WriteFile(finfo.FullName);
            HttpContext.Current.Response.Flush();
            finfo.Delete();
            HttpContext.Current.Response.End();
        }
    }
}
